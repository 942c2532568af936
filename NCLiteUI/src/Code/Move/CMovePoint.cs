/*
 * Runs the Move Point screen, which either learns a target point with the probe or takes a typed
 * value, then appends, updates or executes a CommandMovePoint. InitializeIcons defines the
 * buttons, and TriggerUI sets their enabled states again from the command's learn progress,
 * status, probe motion, monitor state and value mode. TriggerUI runs after most actions and from
 * the core trigger-point event. FeatureLearnStart builds a new command, resets graphic help and
 * clears the inputs. UpdateCommand copies the form's target point and comment into the command
 * before apply, insert or execute. CreateForm must have made the form before ShowForm and the
 * handlers run.
 */
namespace NCLiteUI.Code.Move
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    using ImageResource;
    using GlobalResource;
    using Utilities;
    using Utility.NC.Metrology;
    using NCLiteUI.Forms.CustomControl;
    using NCLiteCore;
    using NCLiteCore.Commands.Move;
    using NCLiteCore.Commands;

    public class CMovePoint : MeasureFeature
    {
        /// <summary>
        /// Created in CreateForm and also stored in m_myFeature, so the base class works with the
        /// same form.
        /// </summary>
        private NCLiteUI.Forms.Move.Move_Point m_frm = null;

        public CMovePoint()
        {
            m_cmdType = CommandType.MovePoint;
        }

        public override Control getForm() { return m_frm; }

        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[] 
            {
                new ButtonDefinition(eButtonNames.RemovePoint.ToString(),    IconResource.RemovePoint_74,  eButtonType.eCommon,                                        StringRes.PCD_REMOVE_POINT,           RemovePoint_Click),
                new ButtonDefinition(eButtonNames.ReadPoint.ToString(),      IconResource.ReadPoint_74,    eButtonType.eCommon,                                        StringRes.PCD_READ_POINT,             ReadPoint_Click),
                new ButtonDefinition(eButtonNames.Delete.ToString(),         IconResource.Program_delete_96,  eButtonType.eCommon,                                       StringRes.PCD_DEL_CURRENT_COMMAND,    Delete_Click),
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(),    IconResource.Setup_applyChanges_96, eButtonType.eCommon|eButtonType.eReturn,                StringRes.PCD_APPEND_COMMAND_TO_END,  ApplyChange_Click),
                new ButtonDefinition(eButtonNames.Cancel.ToString(),         IconResource.Program_cancel_96,  eButtonType.eGrouped,                                      StringRes.PCD_CANCEL_ALL,             Cancel_Click),
                new ButtonDefinition(eButtonNames.Execute.ToString(),        IconResource.Program_executeBlock_96, eButtonType.eGrouped,                                 StringRes.PCD_EXECUTE_COMMAND,        Execute_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(),           IconResource.HELP,            eButtonType.eHelp,                                            string.Empty,                         ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(),         IconResource.Return_96,       eButtonType.eReturn,                                          StringRes.PCD_RETURN,                 Return_Click)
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
            // Removing the point restarts learning, so the form is flagged as not learnt and the
            // nominal check runs again; the result of that check is not used here.
            m_command.RemovePoint();
            m_command.StartLearn();
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
           
            return eEventType.eNone;
        }

        private eEventType SwitchFocus_Click()
        {
            if (!m_bTreeFocused)
            {
                programViewObj.TreeViewObj.SetFocus();
            }
            else
            {
                m_frm.SetDefaultFocus();
            }
            // The flag is flipped after the focus moves, so the next call sends focus the other
            // way.
            m_bTreeFocused = !m_bTreeFocused;
            return eEventType.eNone;
        }

        private eEventType Delete_Click()
        {            
            // Nothing happens outside a feature frame. Otherwise the pending operation is recorded
            // for the Yes/No handlers, and eButtonChanged reports that the button bar now holds
            // the confirmation buttons.
            if (m_FeatFrame != null)
            {
                GuideInfo = StringRes.MSG_DELETE_COMMAND;
                m_operation = OperationType.Delete;
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_DELETE, StringRes.PCD_CANCEL_DELETE);
            }

            return eEventType.eButtonChanged;
        }

        private eEventType ApplyChange_Click()
        {            
             // Nothing is saved unless the form reports a usable nominal point.
             if (m_frm.CheckNominalAvailable())
             {
                UpdateCommand(false);
                // In edit mode the tree node is updated and the screen closes. In create mode the
                // command is added with isInsertAllowed false, unlike the insert path, and
                // learning restarts for another point.
                if (base.EditingStatus == FormStatus.eEdit)
                {
                    programViewObj.UpdateNode(this);
                    baseCode reachObj = FormClosed();
                    if (m_FeatFrame != null)
                        m_FeatFrame.Feature_OpenNewFormNotify(reachObj);
                    Destroy();
                }
                else if (base.EditingStatus == FormStatus.eCreate)
                {
                    isInsertAllowed = false;
                    MakeNewFeature();
                    AfterLearnCompleted();
                }
             }
            return eEventType.eNone;
        }

        private eEventType InsertCommand_Click()
        {
            baseCode formHandel = null;
            if (m_frm.CheckNominalAvailable())
            {
                UpdateCommand(false);
                if (base.EditingStatus == FormStatus.eEdit)
                {
                    programViewObj.UpdateNode(this);
                    formHandel = FormClosed();
                }
                else if (base.EditingStatus == FormStatus.eCreate)
                {
                    NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();
                    ProgramTreeView programTreeView = programViewObj.TreeViewObj;
                    string lastSel = programTreeView.SelectedCommand;
                    NCLiteCore.Commands.Command commandObj = program.GetCommand(lastSel);

                    // Insertion is refused when the selected command's tip angle location differs
                    // from this command's; the guide message explains it and no command is made.
                    if(commandObj.Tip.AngleLocation != m_command.Tip.AngleLocation)
                    {
                        GuideInfo = StringRes.MSG_INSERT_NOT_ALLOWED;
                        return eEventType.eNone;
                    }

                    isInsertAllowed = true;
                    MakeNewFeature();
                    AfterLearnCompleted();
                }
            }
            // Only the edit path sets formHandel, so create mode stays on this screen.
            if(formHandel != null)
                OpenNewFormNotify(formHandel);
            return eEventType.eNone;
        }

        private eEventType Execute_Click()
        {
            if (m_frm.CheckNominalAvailable())
            {
                UpdateCommand(false);
                // ExecType.Execute makes TriggerUI show the stop icon on Cancel while running.
                m_execType = ExecType.Execute;
                PrepareMachineRunning();
            }
            
            return eEventType.eNone;
        }

        private eEventType Cancel_Click()
        {
            // Graphic help is reset, execution is cancelled and the original state is restored.
            // Returning to Learn mode puts the normal cancel icon back on the next TriggerUI.
            InitGraphicHelp(m_command.Type, m_Face);
            CancelExecuting();
            BacktoOriginal();
            m_execType = ExecType.Learn;
            TriggerUI();

            return eEventType.eButtonChanged;

        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            baseCode reachObj = FormClosed();
            if (m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(reachObj);

            Destroy();
            return eEventType.eNone;
        }

        protected override eEventType ButtonNo_Click()
        {
            eEventType ret = eEventType.eButtonChanged;
            
            // The normal buttons are rebuilt because the confirmation query replaced them. A
            // declined LoadProbe cancels execution and enables the controls again; any other
            // declined operation, such as Delete, restores the original.
            InitializeIcons();
            if (m_operation == OperationType.LoadProbe)
            {
                CancelExecuting();                
                EnableUIControls(true);
            }
            else
                BacktoOriginal();

            return ret;
        }

        protected override eEventType ButtonYes_Click()
        {
            // The base class carries out the confirmed operation, and the buttons are then
            // refreshed for the resulting state.
            eEventType ret = base.ButtonYes_Click();
            TriggerUI();
            return ret;
        }

        public override string getTitle()
        {
            return StringRes.PCD_TITLE_MOVE_POINT;
        }

        public override Image getIcon() 
        {
            return Global.get_LogoImageList().Images["MOVE_POINT"];
        }

        public override void CreateForm()
        {
            // A new form is built when none exists or its window handle is gone, which is the case
            // after a WinForms form has been closed.
            if (this.m_frm == null || !this.m_frm.IsHandleCreated)
            {
                m_frm = new NCLiteUI.Forms.Move.Move_Point();
                m_myFeature = m_frm;
                this.CreateFormEvent();
            }
        }

        protected override void CreateMoreEvent()
        {
            // These delegates are cleared again in Destroy.
            m_frm.eUseValueModeCheckedChanged = new ancestorForm.Invokingdelegate(m_frm_eUseValueModeCheckedChanged);
            m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
            
        }

        public override void Destroy()
        {
            base.Destroy();
            // The delegates are detached after base cleanup, so the form stops calling into this
            // object.
            m_frm.eUseValueModeCheckedChanged = null;
            m_frm.eInputFieldsReady = null;
        }

        void m_frm_eInputFieldsReady(EventArgs e)
        {
            // Empty text restores the general guide message m_GuideMsg; any other text becomes the
            // internal guide message.
            if ((e as StringPassingEventArgs).STR == "")
                GuideInfo = m_GuideMsg;
            else
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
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
            this.UpdateStatusText(this);
            // When editing, value mode is switched on in the form, and the stored nominal point
            // and comment are loaded, but only if the edited command is a CommandMovePoint.
            if (base.EditingStatus == FormStatus.eEdit)
            {
                CommandMovePoint mp = EditingCommand as CommandMovePoint;
                if (mp != null)
                {
                    setUseValueInCtrl(m_frm, true);
                    m_frm.TargetPoint = mp.NominalMeasurePoint;
                    m_frm.Comment = mp.Comment;
                }
            }      
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public void CreateCommandByLocation()
        {
            // Nominal and actual points both start from the current tip center, read into the same
            // array; the core is cleared afterwards.
            m_command = CreateCommand(true) as CommandFeature;
            m_command.SetPartTransform();
            double[] coordinate = new double[3];
            m_command.GetCurrentTipCenterPosition(ref coordinate);
            m_command.NominalMeasurePoint = coordinate;
            m_command.ActualMeasurePoint = coordinate;
            NCLiteCore.Core.Clear();
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager manager = ProgramsManager;
            CommandMovePoint cmd = m_command as CommandMovePoint;

            // The command is registered as the manager's learning command. The method returns true
            // every time, whatever isPropertyOnly is.
            manager.LearningCommand = cmd;
            cmd.NominalMeasurePoint = m_frm.TargetPoint;
            cmd.Comment = m_frm.Comment;
            
            return true;
        }

        public override bool isNeedGraphicHelp()
        {
            return true;
        }

        public override bool Learn()
        {
            // LearnCompleted runs whether or not LearnMeasure succeeded; the caller gets
            // LearnMeasure's result.
            bool ret = m_command.LearnMeasure();
            LearnCompleted();
            return ret;
        }

        protected override void AfterLearnCompleted()
        {            
            CommandFeature moveComand = m_command;
            NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();

            // Only a command that is already in the program is remembered as m_preCommand, which
            // lets TriggerUI enable Delete; learning then starts again on a fresh command.
            if (program.IsCommandInList(moveComand))  // update
            {
                m_preCommand = moveComand;
                FeatureLearnStart();
            }
        }

        protected override void ToCreateCommand()
        {
            this.EnableUseValueInControl(true);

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
            NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();
            CommandFeature commandObj = m_command;
            // The method returns early when there is no command, no form or no form handle.
            if (!(commandObj != null && m_frm != null) || (m_frm == null  || !m_frm.IsHandleCreated))
                return;

            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
            if (!m_bValueMode)
            {
                if (m_frm != null)
                    m_frm.EnableUseValueOnScreenControl(commandObj.CurrentLearnPoint == 0);
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = commandObj.ShowRemoveButton;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = commandObj.ShowTriggerButton;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = (commandObj.CurrentLearnPoint > 0 || commandObj.IsLearnCompleted);
                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = commandObj.IsLearnCompleted && m_frm.IsParametersReady; 
 
                // Once every learn point is taken, Apply and Cancel are enabled. Before that both
                // are off, which overrides the Cancel state set just above.
                if (commandObj.CurrentLearnPoint == commandObj.TotalLearnPoints)
                {
                    m_frm.m_bLearnCompleted = true;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                }
                else
                {
                    EnableUIControls(true);
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;
                }
                
                // True while the command is processing, the monitor has started, or the monitor
                // start is awaited. Only Help is forced on then; otherwise Return is enabled.
                if (!(commandObj.Status != CommandStatus.CMD_STATUS_PROCESSING && !IsMonitorStart) || WaitForMonitorStart)
                {
                    searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                }
                else
                {
                    EnableButton(eButtonNames.Return.ToString(), true);
                }

                // An error status leaves GuideInfo as it was, so the error text stays on screen.
                if (commandObj.Status == CommandStatus.CMD_STATUS_PROCESSING)
                    GuideInfo = StringRes.MSG_EXECUTING;
                else if (commandObj.Status != CommandStatus.CMD_STATUS_ERROR)
                    GuideInfo = commandObj.GuideMessage;

                if (m_execType == ExecType.Execute)
                {
                    searchButtonBy(eButtonNames.Cancel.ToString()).AddIcon = IconResource.Program_stop_96;
                }
                else
                {
                    searchButtonBy(eButtonNames.Cancel.ToString()).AddIcon = IconResource.Program_cancel_96 ;
                }               

                // This check comes last in the learning branch, so while the probe moves or the
                // monitor is active it overrides the earlier states and leaves only Cancel and
                // Help usable.
                if (!(!commandObj.IsProbeMoving && !IsMonitorStart) || WaitForMonitorStart)
                {
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                    searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                    EnableButton(eButtonNames.Return.ToString(), false);
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                }
            }
            else
            {
                // Value mode works from a typed value, so only Apply and Return stay active. The
                // on-screen value control is turned off when the parent is EditProgram.
                EnableUIControls(true);
                if (m_frm != null)
                {
                    baseCode formObj = GetParentForm();
                    if (formObj is EditProgram)
                    {
                        m_frm.EnableUseValueOnScreenControl(false);                   
                    }
                }
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                EnableButton(eButtonNames.Return.ToString(), true);
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                GuideInfo = StringRes.MSG_USE_VALUE_IN_CONTROL;
            }            
                        
            // Delete is enabled only in create mode, and only while the last applied command is
            // still in the program.
            if (EditingStatus == FormStatus.eCreate)
            {
                if (m_preCommand != null && program.IsCommandInList(m_preCommand))
                {
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
                }
                else
                {
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                }
            }
            else
            {
                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
            }
            RefreshButtonLayout(false);
        }

        protected override void EnableUIControls(bool bEnabled)
        {
            m_frm.EnableControls(bEnabled);
        }

        public override void FeatureLearnStart()
        {
            // The order matters: a new command first, then its graphic help, then learning, then
            // cleared inputs.
            CreateCommand(false);

            //Specified for this command, since any other command including 
            //'MovePoint' should first initialize the graphic help.
            InitGraphicHelp(m_command.Type, m_Face);

            m_command.StartLearn();
            m_frm.ClearAllInput();
        }

        protected override void BuildCoreEventsPool()
        {
            // The handler is attached only when a command exists; a null command gets no
            // subscription.
            if(m_command != null)
                m_command.hTriggerPointEventHandler = new NCLiteCore.Commands.Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
        }

        void m_command_hTriggerPointEventHandler(Utilities.EventArgs.CommandArgs arg)
        {
            // On LEARN_DONE the form shows the actual measured point as its target; TriggerUI runs
            // for every event type.
            if (arg.Type == Utilities.EventArgs.CommandArgsType.LEARN_DONE && m_frm != null)
                m_frm.TargetPoint = (m_command as NCLiteCore.Commands.Command).ActualMeasurePoint;

            TriggerUI();
        }
    }
}
