/*
 * Edits a command that reads machine macro variables. The user lists variable addresses with
 * comments in a grid backed by a MacroVariableListViewModel. The same view model instance is
 * shared by the form, by ShowForm which fills it from an edited command, by UpdateCommand which
 * rebuilds the command's MacroVariables from it, and by Execute_Click which writes read values
 * back into it. The Add button saves the command, updating the program node in edit mode or
 * creating a new command and clearing the grid in create mode. Readiness of inputs arrives through
 * the form's eInputFieldsReady event and drives TriggerUI.
 */
using System;
using NCLiteUI.Forms.Construction;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;
using System.Windows.Forms;
using GlobalResource;
using Utilities;
using NCLiteUI.Forms;
using NCLiteUI.Forms.GraphicHelp;
using NCLiteCore.Commands;
using Utility.NC.Metrology;
using UserControlLibrary.ViewModel.Controls;
using System.Linq;

namespace NCLiteUI.Code.Construction
{
    public class ReadVar : ConstructFeature
    {
        /// <summary>
        /// Created together with the form in CreateForm and handed to it, so the grid rows and this
        /// field refer to the same objects.
        /// </summary>
        private MacroVariableListViewModel _macroVariableListViewModel;
        #region Construct


        public ReadVar() : base()
        {
            m_cmdType = CommandType.CReadMacroVar;
            m_helpContent = "start.htm#Read_Variable";
        }
        protected override void InitializeIcons()
        {
            NCLiteCore.GlobalManager gm = NCLiteCore.Core.GlobalManager;
            m_Face = gm.DefaultFace;

            // Buttons are defined here with their click handlers; the Add button's tooltip then
            // depends on whether a command is being created or edited.
            SetupFormIcons(new[] { 
				    new ButtonDefinition(eButtonNames.Delete.ToString(),ImageResource.IconResource.Program_delete_96,eButtonType.eCommon,StringRes.PCD_TIP_DELETE_COMMAND,new ButtonDefinition.EventClick(Delete_Click)),
                    new ButtonDefinition(eButtonNames.StartMeasure.ToString(), ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eAdd, StringRes.PCD_TIP_ADD_COMMAND, new ButtonDefinition.EventClick(Add_Click)),
                    new ButtonDefinition(eButtonNames.Execute.ToString(),ImageResource.IconResource.Program_executeBlock_96,eButtonType.eGrouped,StringRes.PCD_EXECUTE_COMMAND,new ButtonDefinition.EventClick(Execute_Click)),
                    new ButtonDefinition(eButtonNames.Help.ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
                    new ButtonDefinition(eButtonNames.Return.ToString(),ImageResource.IconResource.Return_96,eButtonType.eReturn,StringRes.PCD_RETURN,new ButtonDefinition.EventClick(Return_Click))
                });

            if (EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }
            CustomizeIcons();
        }

        eEventType Add_Click()
        {
            var frm = (m_frm as Form_ReadVar);

            // Invalid inputs stop here before the command is touched.
            if (!frm.ValidateInputs(true))
            {
                return eEventType.eNone; 
            }
            baseCode bf = null;
            CommandReadVariable command = m_command as CommandReadVariable;
            // The command is refreshed from the grid before it is saved or created.
            UpdateCommand(false);

            if (EditingStatus == FormStatus.eEdit)
            {
                programViewObj.UpdateNode(this);
                // A non-null result from FormClosed is passed to Feature_OpenNewFormNotify when
                // the feature frame exists.
                bf = FormClosed();
            }
            else
            {
                MakeNewFeature();
                ToCreateCommand();
                // In create mode the grid is emptied so the next command starts without rows.
                _macroVariableListViewModel.MacroVariables.Clear();
            }

            if (bf != null && m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(bf);

            return eEventType.eNone;
        }

        eEventType Execute_Click()
        {
            CommandReadVariable command = m_command as CommandReadVariable;
            // The command is updated from the grid first, so it reads the addresses currently
            // listed.
            UpdateCommand(false);

            if (command.Execute(false))
            {
                // Results are keyed by address; ToDictionary throws if the command holds the same
                // address twice.
                var macros = command.MacroVariables.ToDictionary(k => k.MacroVariableAddress, v => v.MacroVariableValue);

                foreach (var m in _macroVariableListViewModel.MacroVariables)
                {
                    // Each row's address text is parsed as a 16-bit integer, which throws on
                    // non-numeric text or on values outside -32768..32767. Rows whose address has
                    // no result keep their old value; for example, with rows 100 and 101 and a
                    // result only for 100, just row 100 is updated.
                    short address = Convert.ToInt16(m.Address);
                    if (macros.ContainsKey(address))
                        m.Value = globalManager.FormatValue(macros[address], true);
                }
            }

            return eEventType.eNone;
        }
        bool PressOKForInsert()
        {
            // Works as a two-step toggle. The first call constructs the feature and shows its info
            // on success, or shows the command's message on failure. The next call after a success
            // makes a new feature and resets the ready flag. It returns true in every case.
            if (m_bFeatureReady)
            {
                Form_ReadVar frm = (m_frm as Form_ReadVar);
                isInsertAllowed = true;

                MakeNewFeature();
                m_bFeatureReady = false;
            }
            else
            {
                m_bFeatureReady = CreateFeature();
                if (m_bFeatureReady)
                    LoadFeatureInfo();
                else
                    GuideInfo = (m_command as ConstructCommand).CommandMessage;
            }

            return true;
        }

        public override bool isNeedGraphicHelp() { return false; }
        public override string getTitle() { return StringRes.PCD_NAME_READ_VAR; }
        public override string getDefaultGuide() { return ""; }
        public override bool IsFeatureCommand() { return true; }

        public override void CreateForm()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                // A fresh view model comes with each new form, so rows from a destroyed form are
                // not carried over.
                _macroVariableListViewModel = new MacroVariableListViewModel();
                m_frm = new Form_ReadVar(_macroVariableListViewModel);
                CreateFormEvent();
            }
        }


        protected override void CreateFunctionalEvents()
        {
            base.CreateFunctionalEvents();

            (m_frm).eInputFieldsReady += new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        protected override void DestroyFunctionalEvents()
        {
            // The handler removal below matches the one added in CreateFunctionalEvents because C#
            // delegates with the same target and method compare equal.
            base.DestroyFunctionalEvents();

            (m_frm).eInputFieldsReady -= new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        protected override void TriggerUI()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
                return;
            m_frm.EnableControls(true);

            // Add and Execute need both ready parameters and CanCreate; Delete follows
            // CanDelPrevCommand alone. The guide text changes only when parameters are ready.
            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = m_frm.IsParametersReady && CanCreate();
            searchButtonBy(eButtonNames.Execute.ToString()).Enabled = m_frm.IsParametersReady && CanCreate();
            searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanDelPrevCommand;

            if (m_frm.IsParametersReady)
            {
                GuideInfo = StringRes.PCD_ADD_COMMAND;
            }

            RefreshButtonLayout(false);
        }
        void m_frm_eInputFieldsReady(EventArgs e)
        {
            TriggerUI();

            // An empty message restores the stored guide; any other text is passed on as the guide
            // message.
            if ((e as StringPassingEventArgs).STR == "")
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg(((e as StringPassingEventArgs).STR));
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            Form_ReadVar frm = (m_frm as Form_ReadVar);

            base.ShowForm(pParent);

            frm.Show();
            // NeedUpdateUI is off while the grid is filled from the edited command.
            frm.NeedUpdateUI = false;
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                BackUpCommand();
                var cmd = (EditingCommand as CommandReadVariable);
                // Rows are appended to the view model's collection only when the edited command
                // exists and its Tip is set; each value is shown through FormatValue.
                if (cmd != null && cmd.Tip != null)
                {
                    cmd.MacroVariables.ForEach(c => {
                        _macroVariableListViewModel.MacroVariables.Add(new MacroVariableItem()
                        {
                            Address = c.MacroVariableAddress.ToString(),
                            Value = globalManager.FormatValue(c.MacroVariableValue, true),
                            Comment = c.Comment
                        });
                    });
                }
            }

            frm.NeedUpdateUI = true;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            var cmd = m_command as CommandReadVariable;
            var frm = m_frm as Form_ReadVar;

            // The command's list is rebuilt from the grid rows in order. Each value is parsed,
            // formatted with FormatValue and parsed again, so the stored number is the formatted
            // text read back rather than the raw entry. Address text is parsed as Int16 and fails
            // the same way as in Execute_Click.
            cmd.MacroVariables = _macroVariableListViewModel.MacroVariables.Select(c => new MacroVariable()
            {
                MacroVariableAddress = Convert.ToInt16(c.Address),
                MacroVariableValue = Convert.ToDouble(globalManager.FormatValue(Convert.ToDouble(c.Value))),
                Comment = c.Comment
            }).ToList();
            CommonUpdateCommand(cmd);
            return true;
        }


        public override ancestorForm GetFormObject() { return m_frm; }
        #endregion
    }
}
