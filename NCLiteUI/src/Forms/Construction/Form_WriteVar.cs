/*
 * Hosts the inputs for writing a feature value to a machine macro variable: a feature list, an
 * optional dimension-type combo box, a reference value and a macro variable address. The host
 * fills the lists through AddSelectedList and AddDimensionTypeList and reads the choices back
 * through DimensionType, ReferenceValue and MacroVariableAddr. Changes to the feature selection or
 * the dimension text are passed to the host through the two trigger delegates. ValidateInputs sets
 * the inherited m_bIsInputFieldsReady flag and, on request, posts a message to the UI.
 * ReferenceValue converts units by the current DimensionType, so the dimension should be set
 * before the value is written or read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using KeyBoard;
using GlobalResource;
using Utilities;
using Customization;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.Utility;

namespace NCLiteUI.Forms.Construction
{
    public partial class Form_WriteVar : Form_ConstructFeature
    {
        #region stringRes

        /// <summary>
        /// Form-type titles that the DimensionType setter matches against the combo items when
        /// FORM_RECTANGLE is requested.
        /// </summary>
        List<string> _formTitle = new List<string>(){StringRes.FORM_Default, StringRes.FORM_ConeForm,
               StringRes.FORM_Cylindricity,  StringRes.FORM_Flatness, StringRes.FORM_Roundness, 
               StringRes.FORM_Sphericity, StringRes.FORM_Straightness};

        #endregion

        /// <summary>
        /// Both delegates stay null unless the host assigns them; the combo and list event handlers
        /// call them only when they are non-null.
        /// </summary>
        public ancestorForm.Invokingdelegate TriggerDimTypeChanged = null;
        public ancestorForm.Invokingdelegate TriggerSelectedTextChanged = null;

        public Form_WriteVar()
        {
            InitializeComponent();
            // Lets the form be embedded as a child window, which the CreateParams override also
            // depends on.
            this.SetTopLevel(false);

            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            this.groupBox1.Text = StringRes.PCD_FEATURES;
            this.groupBox2.Text = StringRes.PCD_FEATURE_LOCATION;
            this.lbl_dim.Text = StringRes.PCD_SNAP_DIMENSION + ":";
            this.label2.Text = StringRes.PCD_VALUE + ":";
            this.label3.Text = StringRes.PCD_MACRO_VARIABLE + ":";
        }
                       

        /// <summary>
        /// The window is created inside Global.FeatureHandle, using the shared sub-form size and
        /// position instead of its own layout.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                Params.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                Params.Height = Global.SubFormHeight;
                Params.Width = Global.SubFormWidth;
                Params.X = Global.SubFormLocation.X;
                Params.Y = Global.SubFormLocation.Y;
                Params.Parent = Global.FeatureHandle;
                return Params;
            }
        }

        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["WRITEVARIABLE"];
        }

        /// <summary>
        /// Runs the same checks as ValidateInputs but posts no message.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
            
        }

        /// <summary>
        /// The checks run in this order: first a feature must be selected, then the dimension and
        /// macro-variable inputs are checked. If no feature is selected, the method returns before
        /// the warning label's visibility is updated.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bRet = true;
            if (lb_features.SelectedIndex == -1)
            {
                m_bIsInputFieldsReady = bRet = false;
                if (bMsgRequired) FireMsgtoUI(bRet, StringRes.PCD_SELECT_FEATURES_FOR_WRITE);
                return bRet;
            }
            else if ((lbl_warningDimension.Visible = (cb_dimension.Enabled &&
                                                            cb_dimension.SelectedIndex == 0)) ||
                      tb_macroVar.ValueOkay == false)
            {
                lbl_warningDimension.ForeColor = System.Drawing.Color.Red;
                bRet = false;
                m_bIsInputFieldsReady = bRet;
                if (bMsgRequired) FireMsgtoUI(bRet, StringRes.MSG_INPUT_VALUE_REQUIRED);
                return bRet;
            }

            m_bIsInputFieldsReady = bRet;
            // bRet is always true at this point, so this posts the add-command prompt only when
            // messages were requested.
            if (bRet & bMsgRequired) FireMsgtoUI(false, StringRes.PCD_ADD_COMMAND);
            return bRet;
        }

        public override void EnableControls(bool bEnabled)
        {

        }

        public override void ClearAllInput()
        {
            
        }

        public override void SetDefaultFocus()
        {
            lb_features.Focus();
        }

        /// <summary>
        /// Shared by both text boxes; it revalidates with messages only while the inherited
        /// NeedUpdateUI flag is true.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }            
        }

        private void Form_WriteVar_Load(object sender, EventArgs e)
        {
            SetDefaultFocus();
        }

        #region conversion set & get within

        /// <summary>
        /// The getter needs a selected item, because it calls ToString on SelectedItem.
        /// </summary>
        public string SelectedText
        {
            get { return lb_features.SelectedItem.ToString(); }
            set { lb_features.SelectedItem = value; }
        }

        /// <summary>
        /// Disabling the combo also stops ValidateInputs from rejecting the index-0 selection.
        /// </summary>
        public void EnableDimensionSelect(bool bEnable)
        {
            lbl_dim.Visible = bEnable;
            cb_dimension.Visible = bEnable;
            cb_dimension.Enabled = bEnable;
        }

        /// <summary>
        /// A read-only value box is also taken out of the tab order.
        /// </summary>
        public void EnableReferenceValue(bool bEnable)
        {
            tb_dimValue.ReadOnly = !bEnable;
            tb_dimValue.TabStop = bEnable;
        }

        public ExpressionType DimensionType
        {
            get
            {
                // If the combo has a selected item whose text matches no value in
                // ExpressionTypeToString, this FORM_RECTANGLE default is returned. If the combo is
                // empty or has no selection, the result is INVALID.
                ExpressionType e = ExpressionType.FORM_RECTANGLE;
                if (cb_dimension.Items.Count > 0 && cb_dimension.SelectedItem != null)
                {
                    foreach (ExpressionType type in GlobalEnumToString.ExpressionTypeToString.Keys)
                    {
                        if (GlobalEnumToString.ExpressionTypeToString[type]
                                                       .Equals(cb_dimension.SelectedItem.ToString()))
                        {
                            e = type;
                            break;
                        }
                    }
                }
                else
                {
                    e = ExpressionType.INVALID;
                }
                return e;                
            }
            set
            {
                // INVALID selects the first item and clears the value, but leaves the combo's
                // Enabled state as it is. Any other value enables the combo.
                if (value == ExpressionType.INVALID)
                {
                    cb_dimension.SelectedIndex = 0;
                    tb_dimValue.PCDText = string.Empty;
                }
                else
                {
                    cb_dimension.Enabled = true;
                    if (value == ExpressionType.FORM_RECTANGLE)
                    {
                        // The first combo item, in combo order, whose text appears in _formTitle
                        // is selected. If no item matches, the selection does not change.
                        foreach (object item in cb_dimension.Items)
                        {
                            int index = _formTitle.IndexOf(item.ToString());
                            if (index != -1)
                            {
                                cb_dimension.SelectedItem = _formTitle[index];
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A type with no entry in the map leaves the current selection unchanged.
                        if (GlobalEnumToString.ExpressionTypeToString.ContainsKey(value))
                        {
                            cb_dimension.SelectedItem = GlobalEnumToString.ExpressionTypeToString[value];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The value is parsed from the text box and formatted with the conversion type of the
        /// DimensionType selected at the time of the call.
        /// </summary>
        public double ReferenceValue
        {
            get 
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_dimValue.PCDText),
                                UnitConvertUtility.GetConvertType(DimensionType));
            }
            set { tb_dimValue.PCDText = globalManager.FormatValue(value, true, UnitConvertUtility.GetConvertType(DimensionType)); }
        }

        public short MacroVariableAddr
        {
            get
            {
                bool bRet = false;
                // A failed parse yields 0. The int is cast to short, so in an unchecked context a
                // value above 32767 wraps; for example, 40000 becomes -25536.
                short val = (short)NCConvert.StringToInt(tb_macroVar.PCDText, out bRet);
                if (!bRet) val = 0;
                return val;
            }
            set { tb_macroVar.PCDText = value.ToString(); }
        }

        /// <summary>
        /// Items are appended without clearing the list, so repeated calls keep duplicates.
        /// </summary>
        public void AddSelectedList(List<string> textList)
        {
            for (int i = 0; i < textList.Count; i++)
            {
                lb_features.Items.Add(textList[i]);
            }
        }

        public void AddDimensionTypeList(List<string> list)
        {
            // The caller's list is copied before it is handed to ComboBoxUtil.ChangeItemHeight.
            List<string> dimList = new List<string>();
            foreach (string item in list)
            {
                dimList.Add(item);
            }
            ComboBoxUtil.ChangeItemHeight(cb_dimension, dimList);
        }

        public void ClearDimensionTypeList()
        {
            cb_dimension.DataSource = null;
        }

        public void CheckInputs()
        {
            ValidateInputs(true);
        }

        #endregion

        private void cb_dimension_TextChanged(object sender, EventArgs e)
        {
            if (this.TriggerDimTypeChanged != null)
            {
                TriggerDimTypeChanged();
            }
        }

        /// <summary>
        /// Only a non-null selection is forwarded, so clearing the selection does not notify the
        /// host.
        /// </summary>
        private void lb_features_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox lb = sender as ListBox;
            if (lb != null && lb.SelectedItem != null &&
                this.TriggerSelectedTextChanged != null)
            {
                TriggerSelectedTextChanged();
            }
        }

        private void lb_features_DrawItem(object sender, DrawItemEventArgs e)
        {
            ListBoxHelper.DrawItemEvent(sender, e, 9);
        }
    }
}
