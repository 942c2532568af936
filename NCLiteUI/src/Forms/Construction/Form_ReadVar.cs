/*
 * Hosts a WPF macro variable list inside a WinForms ElementHost and checks the addresses the user
 * enters. The view model comes from the constructor, is bound as DataContext on Load, and triggers
 * ValidateInputs whenever its collection changes or any item's address changes. Dispose undoes
 * those hooks and tears down the host through DispatcherHelper.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using MvvmBase.Helper;
using UserControlLibrary.ViewModel.Controls;
using UserControlLibrary.Views.Controls;

namespace NCLiteUI.Forms.Construction
{
    public partial class Form_ReadVar : Form_ConstructFeature
    {
        private MacroVariableListViewModel _macroVariableListViewModel;

        /// <summary>
        /// Subscriptions are made before InitializeComponent. OnAddressChanged is a static delegate
        /// on MacroVariableItem, so this assignment replaces any earlier one and address edits call
        /// back into the most recently constructed form.
        /// </summary>
        public Form_ReadVar(MacroVariableListViewModel macroVariableListViewModel)
        {
            _macroVariableListViewModel = macroVariableListViewModel;
            _macroVariableListViewModel.MacroVariables.CollectionChanged += MacroVariables_CollectionChanged;

            MacroVariableItem.OnAddressChanged = () => this.ValidateInputs(true);
            
            InitializeComponent();
            this.SetTopLevel(false);
            InitialResourceString();
        }

        

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.Style = (int)(KeyBoard.Flags.WindowStyles.WS_BORDER | KeyBoard.Flags.WindowStyles.WS_CHILD);

                param.Height = Global.SubFormHeight;
                param.Width = Global.SubFormWidth;
                param.X = Global.SubFormLocation.X;
                param.Y = Global.SubFormLocation.Y;
                param.Parent = Global.FeatureHandle;
                
                return param;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["READVARIABLE"];
        }
        
        public override bool CheckNominalAvailable()
        {            
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {

        }

        /// <summary>
        /// Checks run in order and the first failure returns: a blank address or an empty list
        /// gives the not-empty warning, then any address failing
        /// NCGApplication.IsPositiveIntegerValue gives the positive-number warning. A null
        /// collection passes as valid.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool val = true;

            var macroVariables = _macroVariableListViewModel.MacroVariables;
            if (macroVariables != null)
            {
                // Any is false on an empty list, so the Count test is what rejects a list with no
                // entries.
                if (macroVariables.Any(v => String.IsNullOrWhiteSpace(v.Address)) || macroVariables.Count == 0)
                {
                    m_bIsInputFieldsReady = val = false;
                    if (bMsgRequired)
                        this.FireMsgtoUI(val, GlobalResource.StringRes.WARNING_Macro_Address_Not_Empty);

                    return val;
                }

                bool bNot_Positive_Int = macroVariables.Any(v => !NCGApplication.IsPositiveIntegerValue(v.Address));
                if (bNot_Positive_Int)
                {
                    m_bIsInputFieldsReady = val = false;
                    if (bMsgRequired)
                        this.FireMsgtoUI(val, GlobalResource.StringRes.WARNING_Macro_Address_be_Positive_Number);

                    return val;
                }
            }

            m_bIsInputFieldsReady = val;

            // On success with messages requested, the UI gets the add-command prompt rather than a
            // warning.
            if (val & bMsgRequired)
                this.FireMsgtoUI(false, GlobalResource.StringRes.PCD_ADD_COMMAND);

            return val;
        }

        public override void EnableControls(bool bEnabled)
        {
        }

        public override void ClearAllInput()
        {
        }

        public override void SetDefaultFocus()
        {
        }

        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (this.NeedUpdateUI)
            {
                this.ValidateInputs(true);
            }
        }

        private void Form_ReadVar_Load(object sender, EventArgs e)
        {
            // Binding happens at Load, not in the constructor, so the view model reaches the WPF
            // view only once the host exists.
            var wpfMacroVariableListView = macroVariableHost.Child as MacroVariableListView;
            wpfMacroVariableListView.DataContext = _macroVariableListViewModel;            
            this.SetDefaultFocus();
        }
        
        /// <summary>
        /// Teardown runs through DispatcherHelper.CheckBeginInvokeOnUI. Inside it the static
        /// callback is reset to a no-op so later address edits no longer reach this form, the
        /// collection handler is removed, and the child is disposed and detached before
        /// base.Dispose and the host's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (this.macroVariableHost != null)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    MacroVariableItem.OnAddressChanged = () => { };
                    _macroVariableListViewModel.MacroVariables.CollectionChanged -= MacroVariables_CollectionChanged;
                    (macroVariableHost.Child as IDisposable)?.Dispose();
                    macroVariableHost.Child = null;
                    base.Dispose(disposing);
                    macroVariableHost.Dispose();
                    macroVariableHost.Parent = null;
                    macroVariableHost = null;
                });
            }
            else
            {
                // With no host there is nothing to unhook, so base disposal runs directly.
                base.Dispose(disposing);
            }
        }
    }
}
