/*
 * Runs the screen that writes a value into a macro variable. Form_WriteVar lists two fixed items
 * followed by every feature in the current program. Picking a feature fills a dimension-type list
 * from that feature's report parameters, headed by a user-entered entry. Form choices reach
 * CommandWriteVariable through UpdateCommand and the change handlers, and the command supplies the
 * reference value shown back in the form. Add and Execute both refresh the command and stop when
 * the variable address cannot be used. Add then updates an edited node or creates a new command,
 * while Execute only runs the command.
 */
using ImageResource;
using System;
using static Utilities.NCGUtility;
using System.Windows.Forms;
using NCLiteUI.Forms.Construction;
using System.Collections.Generic;
using Utilities;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using Utility.NC.Metrology;
using NCLiteCore;
using NCLiteUI.Forms;

using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Code.Construction
{
    public class WriteVar : ConstructFeature
    {
        List<Command> m_cmdList;
        /// <summary>
        /// This field holds the report parameters of the selected source feature and is replaced on
        /// each InitDimensionTypeList call. Its entry i matches dimension-list entry i+1, because
        /// entry 0 is always the user-entered entry.
        /// </summary>
        List<EvaluationStruct> m_evaluationlist;

        public WriteVar()
            : base()
        {
            m_cmdType = CommandType.WriteVariable;
        }

        protected override void InitializeIcons()
        {
            NCLiteCore.GlobalManager GlobalManager = NCLiteCore.Core.GlobalManager;
            m_Face = GlobalManager.DefaultFace;

            // The StartMeasure button carries the Add action, and its tooltip is reset just below
            // according to the editing status.
            SetupFormIcons(new ButtonDefinition[]{
                new ButtonDefinition(eButtonNames.Delete.ToString(), IconResource.Program_delete_96, eButtonType.eCommon,GlobalResource.StringRes.PCD_TIP_DELETE_COMMAND, new ButtonDefinition.EventClick(this.Delete_Click)),
                new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eView,GlobalResource.StringRes.PCD_TIP_ADD_COMMAND, new ButtonDefinition.EventClick(this.Add_Click)),
                new ButtonDefinition(eButtonNames.Execute.ToString(), IconResource.Program_executeBlock_96, eButtonType.eGrouped, GlobalResource.StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(this.Execute_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(this.ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN, new ButtonDefinition.EventClick(this.Return_Click))
            });

            if (EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }

            this.CustomizeIcons();

        }

        private eEventType Add_Click()
        {
            baseCode NextForm = null;
            CommandWriteVariable commandWV = this.m_command as CommandWriteVariable;
            
            // The command is refreshed from the form first, so the address check sees the address
            // currently typed in.
            UpdateCommand(false);
            // When the address is rejected, the warning is shown and nothing is saved or created.
            if (!commandWV.CheckTheVariableAddressCanbeUsed())
            {
                GuideInfo = string.Format(GlobalResource.StringRes.WARN_VARIBALE_CANNOT_BE_USED, OEMBehavior.ProductName());
                return eEventType.eNone;
            }

            // Editing updates the tree node and closes the form, which may hand back a next form.
            // Creating builds a new command and leaves NextForm null, so no next form is opened.
            if (EditingStatus == FormStatus.eEdit)
            {
                programViewObj.UpdateNode(this);

                NextForm = FormClosed();
            }
            else
            {
                MakeNewFeature();
                ToCreateCommand();
            }

            if (NextForm != null && m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(NextForm);

            return eEventType.eNone;
        }

        private eEventType Execute_Click()
        {
            CommandWriteVariable commandWV = this.m_command as CommandWriteVariable;

            // As in Add_Click, the form values are written to the command before the address
            // check.
            UpdateCommand(false);

            if (!commandWV.CheckTheVariableAddressCanbeUsed())
            {
                GuideInfo = string.Format(GlobalResource.StringRes.WARN_VARIBALE_CANNOT_BE_USED, OEMBehavior.ProductName());
                return eEventType.eNone;
            }

            // The command is run directly from the form, without being saved or added to the
            // program.
            commandWV.Execute(false);
            return eEventType.eNone;
        }


        private eEventType Insert_Click()
        {
            baseCode NextForm = null;
            CommandWriteVariable commandWV = this.m_command as CommandWriteVariable;
     
            UpdateCommand(false);

            commandWV.Execute(false);


            if (EditingStatus == FormStatus.eEdit)
            {
                programViewObj.UpdateNode(this);
                NextForm = FormClosed();
            }

            else if (EditingStatus == FormStatus.eCreate)
            {
                m_bFeatureReady = m_frm.IsParametersReady;
                PressOKForInsert();

            }
            return eEventType.eNone;
        }



        private bool PressOKForInsert()
        {

            if (m_bFeatureReady)
            {
                Program p = ProgramsManager.GetCurrentProgram();
                string strCmdName = this.programViewObj.TreeViewObj.SelectedCommand;
                Command cmd = p.GetCommand(strCmdName);
                int maxIndex = p.GetCommandIndex(cmd);
                bool b = true;

                List<Command> cList = (m_command as ConstructCommand).CommandList;
                foreach (Command c in cList)
                {
                    if (c == null)
                        continue;
                    int temp = p.GetCommandIndex(c);
                    if (temp == -1 || temp > maxIndex)
                        b = false;
                }

                if (b)
                {
                    isInsertAllowed = true;
                    MakeNewFeature();
                    m_bFeatureReady = false;

                }

                else
                {
                    GuideInfo = GlobalResource.StringRes.MSG_INSERT_NOT_ALLOWED_CONSTRUCT;
                }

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

        public override bool isNeedGraphicHelp()
        {
            return false;
        }

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_NAME_WRITE_VAR;
        }

        public override string getDefaultGuide()
        {
            return "";
        }

        public override bool IsFeatureCommand()
        {
            return true;
        }

        public override void CreateForm()
        {
            if (this.m_frm == null || !this.m_frm.IsHandleCreated)
            {
                m_frm = new Form_WriteVar();
                this.CreateFormEvent();
            }
        }

        protected override void CreateFunctionalEvents()
        {
            base.CreateFunctionalEvents();

            (this.m_frm as Form_WriteVar).TriggerDimTypeChanged += new ancestorForm.Invokingdelegate(this.Event_DimTypeChanged);
            (this.m_frm as Form_WriteVar).TriggerSelectedTextChanged += new ancestorForm.Invokingdelegate(this.Event_FeatureSelectChanged);
            // Each input-fields-ready event from the form leads to TriggerUI, which re-evaluates
            // the button states.
            this.m_frm.eInputFieldsReady += new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        protected override void DestroyFunctionalEvents()
        {
            base.DestroyFunctionalEvents();

            (this.m_frm as Form_WriteVar).TriggerDimTypeChanged -= new ancestorForm.Invokingdelegate(this.Event_DimTypeChanged);
            (this.m_frm as Form_WriteVar).TriggerSelectedTextChanged-= new ancestorForm.Invokingdelegate(this.Event_FeatureSelectChanged);
            // Removing with a freshly built delegate works because C# delegates bound to the same
            // method and target compare equal.
            this.m_frm.eInputFieldsReady -= new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        void Event_DimTypeChanged()
        {
            Form_WriteVar frm = (this.m_frm as Form_WriteVar);
            // For a measured dimension, the command takes the current selection and type, and its
            // computed value is shown as the reference value. For the user-entered type, the
            // reference value is left as it is.
            if (frm.DimensionType != ExpressionType.UserEntered)
            {
                (this.m_command as CommandWriteVariable).SelectedText = frm.SelectedText;
                (this.m_command as CommandWriteVariable).DiemensionType = frm.DimensionType;
                frm.ReferenceValue = (this.m_command as CommandWriteVariable).GetMaroVariableValue();
            }

            this.m_frm.ValidateInputs(true);
        }

        void InitDimensionTypeList(string cmdName)
        {
            // The source is the construct's FirstCommand, whose report parameters provide the
            // dimension choices.
            Command sourceCmd = ((this.m_command as CommandWriteVariable) as ConstructCommand).FirstCommand;

            Form_WriteVar frm = (this.m_frm as Form_WriteVar);
            this.m_evaluationlist = sourceCmd.GetReportParametersList();

            List<string> props = new List<string>();
            List<Utilities.ExpressionType> types = new List<Utilities.ExpressionType>();

            // The user-entered entry always comes first, ahead of the report parameters.
            props.Add(Utilities.GlobalEnumToString.ExpressionTypeToString[ExpressionType.UserEntered]);

            foreach (EvaluationStruct p in this.m_evaluationlist)
            {
                Utilities.ExpressionType ptc = p.m_type;

                // Each label comes from the parameter's FormTitle, then from the shared
                // enum-to-string table, and finally from the raw enum name.
                if (p.FormTitle != null)
                    props.Add(p.FormTitle.ToString());
                else
                {
                    if (GlobalEnumToString.ExpressionTypeToString.ContainsKey(ptc))
                    {
                        props.Add(GlobalEnumToString.ExpressionTypeToString[ptc]);
                    }
                    else
                    {
                        props.Add(ptc.ToString());
                    }
                }
            }

            frm.AddDimensionTypeList(props);
        }

        void Event_FeatureSelectChanged()
        {
            Form_WriteVar frm = (this.m_frm as Form_WriteVar);
            CommandWriteVariable conCmd = this.m_command as CommandWriteVariable;

            // Reselecting the feature that is already the command's first command returns early,
            // so the dimension list is not rebuilt.
            if (conCmd != null && conCmd.FirstCommand != null && conCmd.FirstCommand.DisplayName == frm.SelectedText)
                        return;

            conCmd.SelectedText = frm.SelectedText;

            this.LoadFeatureInfo();
            this.m_frm.ValidateInputs(true);
        }

        protected override void LoadFeatureInfo()
        {
            base.LoadFeatureInfo();

            Form_WriteVar frm = (this.m_frm as Form_WriteVar);
            CommandWriteVariable cmd = this.m_command as CommandWriteVariable;

            // With a source feature, the dimension list is rebuilt, enabled and reset to the
            // user-entered type. Without one, the list is cleared and disabled, and the reference
            // value comes straight from the command.
            if (cmd.FirstCommand != null)
            {

                InitDimensionTypeList(frm.SelectedText);
                frm.EnableDimensionSelect(true);
                frm.DimensionType = ExpressionType.UserEntered;
            }
            else
            {
                frm.ClearDimensionTypeList();
                frm.EnableDimensionSelect(false);
                frm.ReferenceValue = cmd.GetMaroVariableValue();
            }
        }

        protected override void TriggerUI()
        {
            // Button states are left alone until the form has a live handle.
            if (this.m_frm == null || !this.m_frm.IsHandleCreated)
                return;

            this.m_frm.EnableControls(true);
            // Add and Execute share one condition: the form's parameters are ready and CanCreate
            // allows it.
            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = (this.m_frm.IsParametersReady && this.CanCreate());
            searchButtonBy(eButtonNames.Execute.ToString()).Enabled = (this.m_frm.IsParametersReady && this.CanCreate());
            searchButtonBy(eButtonNames.Delete.ToString()).Enabled = this.CanDelPrevCommand;
            if (this.m_frm.IsParametersReady)
            {
                GuideInfo = GlobalResource.StringRes.PCD_ADD_COMMAND;
            }

            RefreshButtonLayout(false);

        }

        void m_frm_eInputFieldsReady(EventArgs e)
        {
            this.TriggerUI();

            // An empty message restores the stored guide text; otherwise the form's message
            // becomes the internal guide message.
            if ((e as StringPassingEventArgs).STR == "")
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            Form_WriteVar frm = (this.m_frm as Form_WriteVar);

            base.ShowForm(pParent);
            frm.Show();
            // The update flag stays off while the list is filled and edit values are restored, and
            // it is set back on at the end.
            frm.NeedUpdateUI = false;

            // The feature list is filled before the stored selection is assigned, so the saved
            // name can be found in it.
            this.SetupFeatureList();
            frm.EnableReferenceValue(false);

            if (EditingStatus == FormStatus.eEdit)
            {
                base.DoCommonEditWorkForShowForm();
                base.BackUpCommand();

                CommandWriteVariable cmd = (CommandWriteVariable)(this.EditingCommand);
                // Stored settings are restored only when the edited command has a non-null Tip.
                if (cmd != null && cmd.Tip != null)
                {
                    frm.SelectedText = cmd.SelectedText;

                    if ((cmd as ConstructCommand).FirstCommand != null)
                    {

                        // The dimension list is built before DimensionType is set, so the stored
                        // type has matching entries to select.
                        InitDimensionTypeList(frm.SelectedText);
                        frm.DimensionType = cmd.DiemensionType;
                    }

                    frm.MacroVariableAddr = cmd.MacroVariableAddress;
                }
            }

            frm.NeedUpdateUI = true;
        }

        void SetupFeatureList()
        {
            this.m_cmdList = new List<Command>();
            NCLiteCore.Program p = NCLiteCore.ProgramsManager.GetCurrentProgram();

            List<Command> clist = p.CommandList;
            List<string> nameList = new List<string>();

            // The two fixed items always come first, ahead of the program's features.
            nameList.Add(GlobalResource.StringRes.PCD_WV_ITEM_NUMBER_CHECKED);
            nameList.Add(GlobalResource.StringRes.PCD_WV_ITEM_NUMBER_OUTOFSPEC);

            foreach (Command c in clist)
            {
                // Only commands that report themselves as features are offered, in program order.
                if (c.IsFeature())
                {
                    nameList.Add(c.DisplayName);
                    this.m_cmdList.Add(c);
                }
            }

            (this.m_frm as Form_WriteVar).AddSelectedList(nameList);
            this.m_frm.ValidateInputs(true);
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandWriteVariable cmd = this.m_command as CommandWriteVariable;
            Form_WriteVar frm = (this.m_frm as Form_WriteVar);


            // All three form settings are copied before CommonUpdateCommand, so that call works on
            // the current values.
            cmd.SelectedText = frm.SelectedText;
            cmd.DiemensionType = frm.DimensionType;
            cmd.MacroVariableAddress = frm.MacroVariableAddr;
            

            this.CommonUpdateCommand(cmd);
            return true;
        }


    }//public class WriteVar : ConstructFeature


}//namespace
