/*
 * Drives the rotary-table move command screen: it binds a RotateTable form to a command of type
 * Move_RotateTable and switches between learning values from the machine and typing them in by
 * hand ("use value" mode). Form edits reach the command only through UpdateCommand, which runs
 * before Apply and Execute. The command's trigger callback writes learned values back into the
 * form. TriggerUI is the single place that sets which panel buttons are enabled, and most actions
 * end by calling it. Apply, Return and Delete hand control to another screen through the feature
 * frame and then tear this one down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HelperLib.Constant;
using Utility.NC.Metrology;
using Utilities.EventArgs;
using Utilities;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands.Move;
using NCLiteCore.Commands;
using NCLiteUI.Forms.Move;
using HelperLib;
using GlobalResource;

namespace NCLiteUI.Code.Move
{
    public class CRotTable : MeasureFeature
    {
        #region Data Area
        /// <summary>
        /// Axis definitions taken from the machine manager when the object is built; ShowForm
        /// passes them to the form so it can enable the matching axis fields.
        /// </summary>
        private Kinematics.AxisDef[] m_axisFieldList;

        /// <summary>
        /// Created lazily by CreateForm and reused while its window handle exists.
        /// </summary>
        protected RotateTable m_frm = null;
        #endregion

        #region Create Destroy and Initialize

        public CRotTable()
        {
            // Selects which command kind the shared CreateCommand logic builds for this screen.
            m_cmdType = Utility.NC.Metrology.CommandType.Move_RotateTable;

            MachineManager managerObj = NCLiteCore.Core.MachineManager;
            m_axisFieldList = managerObj.Axes;
        }

        public override Control getForm()
        {
            return m_frm;
        }

        protected override void InitializeIcons()
        {
            // Each button's name is later passed to searchButtonBy and EnableButton, so TriggerUI
            // can only toggle buttons registered here.
            SetupFormIcons(new ButtonDefinition[]
                {
                    new ButtonDefinition(eButtonNames.RemovePoint.ToString().ToString(), ImageResource.IconResource.RemovePoint_74, eButtonType.eCommon, StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(RemovePoint_Click)),
                    
                    new ButtonDefinition(eButtonNames.ReadPoint.ToString().ToString(), ImageResource.IconResource.ReadPoint_74, eButtonType.eCommon, StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(ReadPoint_Click)),
                            
                    new ButtonDefinition(eButtonNames.Delete.ToString().ToString(), ImageResource.IconResource.Program_delete_96, eButtonType.eCommon, StringRes.PCD_DEL_CURRENT_COMMAND, new ButtonDefinition.EventClick(Delete_Click)),
                
                    new ButtonDefinition(eButtonNames.ApplyChange.ToString().ToString(), ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eDebut, StringRes.PCD_APPEND_COMMAND_TO_END, new ButtonDefinition.EventClick(ApplyChange_Click)),

                    new ButtonDefinition(eButtonNames.Cancel.ToString().ToString(), ImageResource.IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(Cancel_Click)),

                    new ButtonDefinition(eButtonNames.Execute.ToString().ToString(), ImageResource.IconResource.Program_executeBlock_96, eButtonType.eGrouped, StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(Execute_Click)),
                   
                    new ButtonDefinition(eButtonNames.Help.ToString().ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
                
                    new ButtonDefinition(eButtonNames.Return.ToString().ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click)),
                });
            CustomizeIcons();
        }

        #endregion

        #region Event Handlers (icons on panel)

        private eEventType ReadPoint_Click()
        {
            // Asks the command to read a point; the learned values come back through
            // m_command_hTriggerPointEventHandler, not from this call.
            m_command.Trigger();
            return eEventType.eNone;
        }

        private eEventType RemovePoint_Click()
        {
            m_command.RemovePoint();
            // Removing a point leaves the learn incomplete, so the form flag is cleared and the
            // nominal check is run again.
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
            return eEventType.eNone;
        }

        //BEGIN-Tab Order-20130901-add keyboard accessor to UI by Tab key
        private eEventType SwitchFocus_Click()
        {
            // Tab-key handler that moves focus back and forth between the program tree and the
            // form's default control, using m_bTreeFocused to track which side has it.
            if (!m_bTreeFocused)
            {
                programViewObj.get_TreeViewObj().SetFocus();
            }
            else
            {
                m_frm.SetDefaultFocus();
            }
            m_bTreeFocused = !m_bTreeFocused;

            return eEventType.eNone;
        }
        //END-Tab Order-20130901-add keyboard accessor by Tab key

        private eEventType Delete_Click()
        {
            // The yes/no confirmation is only offered when a feature frame exists; eButtonChanged
            // is returned in every case so the panel redraws.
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
            CommandTestFailure testOutput = CommandTestFailure.eNone;
            baseCode nextUI = null;   // the UI code object to be switched to.

            // When validation fails nextUI stays null, so the screen stays open with the entered
            // values.
            if (m_frm.ValidateInputs(true))
            {
                // Copies form values into the command first, so both the create branch and the
                // edit branch work on current data.
                UpdateCommand(false);

                if (EditingStatus == FormStatus.eCreate)//create mode, add new node to program tree.
                {
                    isInsertAllowed = false;

                    // In create mode the command is added, closed, written to a recovery file, and
                    // the default UI is shown as the next screen.
                    MakeNewFeature();// out put recovery file for this temporary command
                    
                    if (m_command != null) m_command.CloseCommand();
                    Global.CreateRecoveryFile();// out put recovery file for this command
                    nextUI = Global.gDefaultUI;
                    nextUI.ShowForm(null);
                }
                else if (EditingStatus == FormStatus.eEdit)// editing mode, update node in program tree
                {
                    // In edit mode the parameters are tested before the tree node is updated; on
                    // failure the error is shown and the method returns early, so the node is not
                    // changed and the screen stays open.
                    if ((testOutput = m_command.TestParameters(CommandTestStage.ePromptInput))
                        != CommandTestFailure.eNone)
                    {
                        UpdateInternalGuideMsg(Global.ReportParameterTestError(testOutput));
                        return eEventType.eNone;
                    }
                    
                    programViewObj.UpdateNode(this);
                    nextUI = FormClosed();
                }
            }

            // Moving to the next screen needs both a target UI and a frame to notify; Destroy runs
            // only after the frame has been told.
            if (nextUI != null && m_FeatFrame != null)//have back ground form
            {
                m_FeatFrame.Feature_OpenNewFormNotify(nextUI);
                Destroy();
            }


            return eEventType.eNone;
        }

        private eEventType Execute_Click()
        {
            // Execution starts only when the form reports usable nominal values; the command is
            // refreshed from the form before the machine run is prepared.
            if (m_frm.CheckNominalAvailable())
            {
                UpdateCommand(false);
                m_execType = ExecType.Execute;
                PrepareMachineRunning();
                
            }

            return eEventType.eNone;
        }
        
        private eEventType Cancel_Click()
        {
            // Stops any running execution, clears the command's manual steps, then refreshes
            // buttons and re-enables the form's controls.
            CancelExecuting();
            BacktoOriginal();
            TriggerUI();
            EnableUIControls(true);

           return eEventType.eButtonChanged;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // FormClosed supplies the screen to return to; the frame is notified only if it
            // exists, but Destroy always runs.
            baseCode nextUI = FormClosed();
            if (m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(nextUI);
            Destroy();
            return eEventType.eNone;
        }

        #endregion


        #region Event Handlers (notification from feature form)

        public override string getTitle()
        {
            return StringRes.PCD_ROTATE_TABLE;
        }

        public override Image getIcon()
        {
            return Global.get_LogoImageList().Images["ROTARY_TABLE"];
        }


        public override void CreateForm()
        {
            // A new form is built when none exists or when the old one has lost its window handle;
            // m_myFeature is set to the same form for the shared base logic.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new RotateTable();
                m_myFeature = m_frm;

                CreateFormEvent();
            }
        }

        protected override void CreateMoreEvent()
        {
            // Hooks the form's use-value toggle and input-ready notifications; Destroy sets both
            // back to null.
            m_frm.eUseValueModeCheckedChanged = new ancestorForm.Invokingdelegate(m_frm_eUseValueModeCheckedChanged);
            m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        public override void Destroy()
        {
            // The base teardown runs first, then the form's delegates are cleared so the form no
            // longer calls back into this object.
            base.Destroy();
            m_frm.eUseValueModeCheckedChanged = null;
            m_frm.eInputFieldsReady = null;
        }

        void m_frm_eInputFieldsReady(EventArgs e)
        {
            // An empty string means the inputs are fine, so the normal guide message is put back;
            // any other text is shown as the current problem.
            if ((e as StringPassingEventArgs).STR == "")
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
            }
        }

        private void m_frm_eUseValueModeCheckedChanged()
        {
            ProcessUseValueModeCheckedChanged(m_frm);
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            // Returns after the base call if the form was never created, so nothing is shown or
            // filled.
            if (m_frm == null) return;
            m_frm.Show();
            m_frm.initUseValueInCtrl();
            UpdateStatusText(this);
            
            m_frm.EnableAxes(m_axisFieldList);
            m_frm.EnableControls(true);
            // In edit mode the saved command's angles, comment and nominal point are loaded into
            // the form in use-value mode, and TriggerUI then updates the buttons for that state.
            if (EditingStatus == FormStatus.eEdit)
            {
                //Displaying Data on Screen from Edit
                CommandMoveRotaryTable command = (CommandMoveRotaryTable)EditingCommand;
                if (command != null)
                {
                    setUseValueInCtrl(m_frm, true);

                    m_frm.RotAngles = command.RotAngles;
                    m_frm.Comment = command.Comment;

                    m_frm.SafePoint = command.NominalMeasurePoint;
                    TriggerUI();
                }
            }
        }
        
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override void BacktoOriginal()
        {
            // Clears the command's learned manual steps and marks the form as not learned, so the
            // learn starts again from the beginning.
            CommandFeature cmd = m_command;
            if (cmd != null)
            {
                cmd.ClearManualSteps();
            }
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
        }
        /// <summary>
        /// 从界面变数据
        /// </summary>
        /// <returns></returns>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // Registers this command as the manager's learning command and copies every form field
            // into it; it always returns true.
            ProgramsManager pmanager = get_ProgramsManager();
            CommandMoveRotaryTable cmd = m_command as CommandMoveRotaryTable;
            pmanager.LearningCommand = cmd;

            // The form's safe point is stored as the command's nominal measure point, and the
            // trigger handler reads it back into SafePoint the same way.
            cmd.NominalMeasurePoint = m_frm.SafePoint;
            cmd.RotAngles = m_frm.RotAngles;

            cmd.RotAxesEnable = m_frm.RotAxesEnable;
            cmd.Comment = m_frm.Comment;
            return true;
        }

        protected override void AfterLearnCompleted()
        {
            CommandFeature theCmdFeature = m_command;

            Program currentProg = ProgramsManager.GetCurrentProgram();
            // Once the learned command is in the current program it is remembered as m_preCommand
            // (this is what enables Delete in TriggerUI), and a new command starts learning
            // straight away.
            if (currentProg.IsCommandInList(theCmdFeature))
            {
                m_preCommand = theCmdFeature;
                //auto create new Rotarytable when learning completed
                FeatureLearnStart();
            }
        }

        protected override void ToCreateCommand()
        {
            // Enters create mode with the use-value control enabled, then starts a fresh learn.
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
            Program currentProg = ProgramsManager.GetCurrentProgram();
            CommandFeature cmd = m_command;
            // Returns without changing anything when there is no command, no form, or the form has
            // no window handle.
            if (!(cmd != null && m_frm != null) || (m_frm == null || !m_frm.IsHandleCreated)) return;
            
            if (!m_bValueMode)
            {
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = cmd.ShowCancelButton;

                // When all points are learned, Apply is enabled, Execute depends on the form's
                // parameters, and Return is disabled; for example with TotalLearnPoints 1 and
                // CurrentLearnPoint 1 this branch runs.
                if (cmd.CurrentLearnPoint == cmd.TotalLearnPoints)
                {
                    m_frm.m_bLearnCompleted = true;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;//can can append this command
                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = m_frm.IsParametersReady;
                    EnableButton(eButtonNames.Return.ToString(), false);//can not back
                }
                else
                {
                    // Part-way through a learn, Apply and Execute are enabled only if the command
                    // reports itself complete; otherwise Return stays available to leave create
                    // mode.
                    if (cmd.IsLearnCompleted)
                    {
                        searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                        searchButtonBy(eButtonNames.Execute.ToString()).Enabled = m_frm.IsParametersReady;
                        EnableButton(eButtonNames.Return.ToString(), false);//disable back
                    }
                    else
                    {
                        searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                        EnableButton(eButtonNames.Return.ToString(), true);//can back to create mode
                    }
                    
                }
                // Switching to typed values is only allowed before the first point is learned
                // (CurrentLearnPoint 0).
                if (m_frm != null) m_frm.EnableUseValueOnScreenControl(cmd.CurrentLearnPoint == 0);

                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = cmd.ShowTriggerButton;//can trigger when learning
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = cmd.ShowRemoveButton;//can delete last learn point

                // While the probe moves or monitoring is running or pending, Apply, Execute and
                // Return are forced off, overriding the choices above.
                if (cmd.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
                {
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;//can not append this command
                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                    EnableButton(eButtonNames.Return.ToString(), false);
                }
                else if (cmd.Status != CommandStatus.eManualLearning) GuideInfo = cmd.GuideMessage;
            }
            else
            {
                // In use-value mode under an EditProgram parent, the use-value control is disabled
                // so the user cannot switch back to learning.
                if (m_frm != null)
                {
                    baseCode parentForm = GetParentForm();
                    if (parentForm is EditProgram)
                    {
                        m_frm.EnableUseValueOnScreenControl(false);
                    }
                }

                // m_bValueMode is true in this branch, so Apply is always enabled here; the point
                // buttons are disabled because nothing is learned.
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = m_bValueMode;
                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = m_frm.IsParametersReady;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                EnableButton(eButtonNames.Return.ToString(), true);
                
                if (cmd.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
                {
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;//can not append this command
                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                    EnableButton(eButtonNames.Return.ToString(), false);
                }
                else GuideInfo = StringRes.MSG_USE_VALUE_IN_CONTROL;
            }

            // Delete is enabled only in create mode and only while the previously learned command
            // is still in the current program.
            if (EditingStatus == FormStatus.eCreate)
            {
                if (m_preCommand != null && currentProg.IsCommandInList(m_preCommand))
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

        public override void FeatureLearnStart()
        {
            // The command is built first because StartLearn, the form reset and TriggerUI all read
            // m_command.
            CreateCommand(false); //the real command doesn't exist; just pass "false"
            
            m_command.StartLearn();

            m_frm.ClearAllInput();
            TriggerUI();
            // Validation runs on the cleared form so the guide message matches the empty inputs.
            m_frm.ValidateInputs(true);
        }

        protected override void BuildCoreEventsPool()
        {
            if (m_command != null)
            {
                // Routes the command's trigger notifications to this screen; it only runs when a
                // command exists.
                m_command.hTriggerPointEventHandler = new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
            }

        }
        
        private void m_command_hTriggerPointEventHandler(CommandArgs arg)
        {
            // Only learning notifications copy the nominal point and NominalABC angles into the
            // form, but the buttons are refreshed for every notification.
            if (arg.Type == CommandArgsType.eArgsLearning)
            {
                m_frm.SafePoint = m_command.NominalMeasurePoint;
                m_frm.RotAngles = m_command.NominalABC;
            }
            TriggerUI();
        }
        
        protected override void EnableUIControls(bool bEnabled)
        {
            m_frm.EnableControls(bEnabled);
        }

        #endregion
    }
}
