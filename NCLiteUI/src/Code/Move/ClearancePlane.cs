/*
 * Drives the screen that creates or edits a clearance-plane command by learning it from a probe
 * point or from a value typed into the form. FeatureLearnStart creates a fresh command and starts
 * learning. ReadPoint triggers a point, and the command's add-point event copies the learned
 * height back into the form. TriggerUI recomputes which buttons are enabled from the learn
 * progress or, in value mode, from the form. ApplyChange writes the form into the command, then
 * either inserts a new feature or re-tests and updates the edited one. Delete asks for a yes/no
 * confirmation, and ButtonYes_Click carries out the removal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utility.NC.Metrology;
using GlobalResource;
using ImageResource;
using NCLiteUI.Forms.Move;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.Move;
using NCLiteUI.Forms;
using HelperLib.Constant;
using Utilities;
using Utilities.EventArgs;

namespace NCLiteUI.Code.Move
{
    public class ClearancePlane : MeasureFeature
    {
        private Clearance_Plane m_frm = null;
        public ClearancePlane()
        {
            m_cmdType = CommandType.eClearancePlane;
        }

        public override Control getForm()
        {
            return m_frm;
        }

        ~ClearancePlane()
        {
        }

        protected override void InitializeIcons()
        {
            GlobalManager globalManager = Core.GlobalManager;
            m_Face = globalManager.DefaultFace;
            SetupFormIcons(new ButtonDefinition[]
            {
                new ButtonDefinition(eButtonNames.RemovePoint.ToString(),IconResource.RemovePoint_74, eButtonType.eCommon,StringRes.PCD_REMOVE_POINT, RemovePoint_Click), 
                new ButtonDefinition(eButtonNames.ReadPoint.ToString(),IconResource.ReadPoint_74, eButtonType.eCommon,StringRes.PCD_READ_POINT, ReadPoint_Click),
                new ButtonDefinition(eButtonNames.Delete.ToString(),IconResource.Program_delete_96, eButtonType.eCommon,StringRes.PCD_DEL_CURRENT_COMMAND, Delete_Click),
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(),IconResource.Setup_applyChanges_96, eButtonType.eOutput,StringRes.PCD_APPEND_COMMAND_TO_END, ApplyChange_Click),
                new ButtonDefinition(eButtonNames.Cancel.ToString(),IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, Cancel_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp,string.Empty, ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(),IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click)
            });

            CustomizeIcons();
        }

        private eEventType ReadPoint_Click()
        {
            m_command.Trigger();
            return eEventType.eNone;
        }
        private eEventType RemovePoint_Click()
        {
            m_command.RemovePoint();
            // Removing a point clears the form's learn-complete flag so the form re-checks whether
            // nominal input can be used.
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
            return eEventType.eNone;
        }
        private eEventType SwitchFocus_Click()
        {
            // Moves keyboard focus to the program tree or back to the form's default control,
            // alternating on each call.
            if (!m_bTreeFocused)
            {
                programViewObj.TreeViewObj.SetFocus();
            }
            else
            {
                m_frm.SetDefaultFocus();
            }
            m_bTreeFocused = !m_bTreeFocused;
            return eEventType.eNone;
        }
        private eEventType Delete_Click()
        {
            if (m_FeatFrame != null)
            {
                // The normal buttons are replaced by a yes/no query; the actual deletion happens
                // in ButtonYes_Click once the user confirms.
                GuideInfo = StringRes.MSG_DELETE_COMMAND;
                m_operation = OperationType.Delete;
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, new object[] { StringRes.PCD_CONFIRM_DELETE, StringRes.PCD_CANCEL_DELETE });
            }
            return eEventType.eButtonChanged;
        }
        private eEventType ApplyChange_Click()
        {
            CommandTestFailure failure = CommandTestFailure.eNone;
            baseCode pForm = null;
            // The form values are copied into the command before validation, so the edit-mode
            // parameter test below checks what the user entered.
            UpdateCommand(false);

            if (m_frm.ValidateInputs(true) == false)
                return eEventType.eNone;

            if (EditingStatus == FormStatus.eCreate)
            {
                // In create mode the new feature is finalized, its command closed and a recovery
                // file written before the parent form is shown again.
                isInsertAllowed = false;
                MakeNewFeature();
                if (m_command != null)
                    (m_command as NCLiteCore.Commands.Command).CloseCommand();

                Global.CreateRecoveryFile();
                pForm = GetParentForm();
                pForm.ShowForm(null);
            }
            else if (EditingStatus == FormStatus.eEdit)
            {
                // In edit mode a failed parameter test keeps the user on this screen and shows the
                // reason instead of saving.
                if((failure = m_command.TestParameters(CommandTestStage.eFeatApply)) != CommandTestFailure.eNone)
                {
                    UpdateInternalGuideMsg(Global.ReportParameterTestError(failure));
                    return eEventType.eNone;
                }

                programViewObj.UpdateNode(this);
                pForm = FormClosed();
            }
            // Control is passed back to the feature frame and this screen is destroyed only when a
            // parent form was obtained.
            if (pForm != null && m_FeatFrame != null)
            {
                m_FeatFrame.Feature_OpenNewFormNotify(pForm);
                Destroy();
            }
            return eEventType.eNone;
        }
        private eEventType Cancel_Click()
        {
            // The graphic help is reset for the command's type and face before reverting the
            // entered changes.
            InitGraphicHelp(m_command.Type, m_Face);
            BacktoOriginal();
            return eEventType.eNone;
        }
        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }
        protected override eEventType Return_Click()
        {
            baseCode pForm = FormClosed();
            if (m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(pForm);
            Destroy();
            return eEventType.eNone;
        }
        protected override eEventType ButtonYes_Click()
        {
            eEventType result = eEventType.eButtonChanged;
            // Rebuilds the standard button set in place of the yes/no query buttons.
            InitializeIcons();
            if (EditingStatus == FormStatus.eCreate)
            {
                if (m_preCommand != null)
                {
                    // In create mode the target is the previously learned command; if deletion
                    // fails, a message is shown. Either way the reference is dropped so Delete is
                    // not offered for it again.
                    if (!DeleteFeature(m_preCommand))
                    {
                        GuideInfo = StringRes.MSG_REMOVE_COMMAND;
                    }
                    m_preCommand = null;
                }
            }
            else if (EditingStatus == FormStatus.eEdit)
            {                
                if(m_command != null)
                {
                    NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
                    if (prog.IsRemoveAllowed(m_command))
                    {
                        // A command at index 0 or 1 is not deleted and shows the
                        // top-clearance-plane message instead; a command at index 2 or higher is
                        // deleted, provided the program allows its removal.
                        if (prog.GetCommandIndex(m_command) > 1)
                        {
                            DeleteFeature(m_command);
                        }
                        else
                        {
                            GuideInfo = StringRes.MSG_REMOVE_TOP_CLP;
                        }
                    }
                    else
                    {
                        GuideInfo = StringRes.MSG_REMOVE_CLP_WITH_CMDS;
                    }
                }                
            }
            return result;
        }
        protected override eEventType ButtonNo_Click()
        {
            eEventType result = eEventType.eButtonChanged;
            // Declining clears the confirmation prompt and restores the normal buttons without
            // deleting anything.
            GuideInfo = "";
            InitializeIcons();
            return result;
        }
        public override string getTitle()
        {
            return StringRes.PCD_CLEARANCE_PLANE;
        }
        public override System.Drawing.Image getIcon()
        {
            return Global.LogoImageList.Images["CLEARANCE_PLANE"];
        }
        public override void CreateForm()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Clearance_Plane();
                // The same form is also stored as m_myFeature so the base class works with it too.
                m_myFeature = m_frm;
                CreateFormEvent();
            }
        }
        protected override void CreateMoreEvent()
        {
            m_frm.eUseValueModeCheckedChanged = new ancestorForm.Invokingdelegate(m_frm_eUseValueModeCheckedChanged);
            m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        public override void Destroy()
        {
            base.Destroy();
            // The form's callbacks are cleared after base teardown so the form no longer calls
            // into this object.
            m_frm.eUseValueModeCheckedChanged = null;
            m_frm.eInputFieldsReady = null;
        }

        void m_frm_eInputFieldsReady(EventArgs e)
        {
            // An empty string restores the standard guide message, while any other text is shown
            // as a validation message. Either way the buttons are then recomputed.
            if ((e as StringPassingEventArgs).STR == "")
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
            }
            TriggerUI();
        }

        void m_frm_eUseValueModeCheckedChanged()
        {
            ProcessUseValueModeCheckedChanged(m_frm);
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            m_frm.Show();
            m_frm.initUseValueInCtrl();
            UpdateStatusText(this);

            if (EditingStatus == FormStatus.eEdit)
            {
                // When editing, use-value mode is switched on and the stored height is loaded into
                // the form, so the command can be edited without probing again.
                CommandClearancePlane editCommand = (CommandClearancePlane)EditingCommand;
                if (editCommand != null)
                {
                    setUseValueInCtrl(m_frm, true);
                    m_frm.PlaneHeight = editCommand.ClearancePlaneHeight;
                    TriggerUI();
                }
            }
        }
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager pMgr = ProgramsManager;
            CommandClearancePlane clp = (CommandClearancePlane)m_command;
            // Marks this command as the one being learned, then copies the height, face and
            // comment from the form; it returns true whatever isPropertyOnly is.
            pMgr.LearningCommand = clp as CommandFeature;

            clp.ClearancePlaneHeight = m_frm.PlaneHeight;
            clp.Face = m_Face;
            clp.Comment = m_frm.Comment;
            System.Console.WriteLine("ClearancePlane face is " + m_Face.ToString());
            return true;
        }
        public override bool Learn()
        {
            // LearnCompleted runs whether or not LearnMeasure succeeded, and its result is
            // returned afterwards.
            bool result = m_command.LearnMeasure();
            LearnCompleted();
            return result;
        }
        protected override void LearnCompleted()
        {
            // UI updates are suppressed while the height is reset to 0, then turned back on before
            // the command is added to the program tree.
            m_frm.NeedUpdateUI = false;
            m_frm.PlaneHeight = 0;
            m_frm.NeedUpdateUI = true;

            programViewObj.AddNode(m_command, this);
        }

        public override bool isNeedGraphicHelp()
        {
            return true;
        }
        protected override void AfterLearnCompleted()
        {
            CommandFeature learnedFeature = m_command;
            NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();
            // The learned command is kept as m_preCommand only if it made it into the program,
            // which enables Delete for it. A new learn then begins so another plane can be taught.
            if (program.IsCommandInList(learnedFeature))
            {
                m_preCommand = learnedFeature;
                FeatureLearnStart();
            }
        }

        protected override void ToCreateCommand()
        {
            EnableUseValueInControl(true);
            TriggerUI();
            FeatureLearnStart();
        }


        public override void EnableUseValueInControl(bool bEnabled)
        {
            m_frm.EnableUseValueOnScreenControl(bEnabled);
        }
        public override void UpdateControls()
        {
            TriggerUI();
        }

        protected override void TriggerUI()
        {
            NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
            CommandFeature Command = m_command;
            // Nothing is recomputed without a command or a live form window.
            if (Command == null || m_frm == null || !m_frm.IsHandleCreated) return;

            SetAllButtonsEnabled(false);
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
            
            if (m_bValueMode == false)
            {
                if (m_frm != null)
                    m_frm.EnableUseValueOnScreenControl(Command.CurrentLearnPoint == 0);
                    
                m_frm.m_bLearnCompleted = (Command.CurrentLearnPoint == Command.TotalLearnPoints);

                // Apply needs every point learned and the form parameters ready; with
                // TotalLearnPoints 1 and CurrentLearnPoint 1, Apply is enabled as soon as
                // IsParametersReady is true.
                if ((Command.CurrentLearnPoint == Command.TotalLearnPoints || Command.IsLearnCompleted) && m_frm.IsParametersReady)
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;

                if (Command.CurrentLearnPoint > 0 || Command.IsLearnCompleted)
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;

                // Return is only offered before any point has been learned, whereas Cancel needs
                // at least one point or a completed learn.
                if (Command.CurrentLearnPoint <= 0)
                    EnableButton(eButtonNames.Return.ToString(), true);

                if (Command.ShowTriggerButton)
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = true;
                    
                if (Command.ShowRemoveButton)
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = true;
                    
                if (m_preCommand != null && prog.IsCommandInList(m_preCommand))
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;

                if(Command.Status != CommandStatus.eCompleted && m_frm.IsParametersReady)
                    GuideInfo = Command.GuideMessage;
            }
            else
            {
                if (m_frm != null)
                {
                    baseCode pForm = GetParentForm();
                    // In value mode, when the parent is the program editor, the use-value control
                    // is locked so the screen cannot switch back to learning there.
                    if (pForm is EditProgram)
                    {
                        m_frm.EnableUseValueOnScreenControl(false);
                    }
                }
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), true);
                GuideInfo = StringRes.MSG_USE_VALUE_IN_CONTROL;
            }
            RefreshButtonLayout(false);
        }
        public override void FeatureLearnStart()
        {
            // The command must be created before InitGraphicHelp reads its type, and learning
            // starts before the form inputs are cleared.
            CreateCommand(false);

            InitGraphicHelp(m_command.Type, m_Face);

            m_command.StartLearn();

            m_frm.ClearAllInput();
        }

        protected override void BuildCoreEventsPool()
        {
            if(m_command != null)
            {
                // Subscribes to point triggers only when a command exists; the handler is bound to
                // the current command instance.
                m_command.hTriggerPointEventHandler = new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
            }
        }

        void m_command_hTriggerPointEventHandler(CommandArgs arg)
        {
            // Only add-point events update the form height, but every event recomputes the
            // buttons.
            if (arg.Type == CommandArgsType.eCommand_Add_Point)
                m_frm.PlaneHeight = ((CommandClearancePlane)m_command).ClearancePlaneHeight;
            TriggerUI();
        }

    }
}
