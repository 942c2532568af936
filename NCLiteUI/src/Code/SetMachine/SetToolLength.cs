/*
 * Drives the immediate set-tool-length screen. On load it creates a set-tool-length command with
 * the current orientation tip and the selected work offset, and starts learning. The user then
 * reads or removes points. When motion finishes, the measured point fills both the measured and
 * nominal fields. Pressing the start button again, which now acts as confirm, validates the
 * inputs, writes the tool offset through the form's tool info object and returns to the default
 * screen. Edits to the nominal value and target-type updates recompute the deviation shown in the
 * tool info panel; nominal edits do this on a pool thread. TriggerUI recomputes every button from
 * the command state, with later rules overriding earlier ones.
 */
using System;
using System.Threading;
using ImageResource;
using GlobalResource;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetMachine;
using Utilities;
using Utility.NC.Metrology;
using NCLiteUI.Forms.SetMachine;
using NCLiteUI.Forms.CustomControl;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Code.Measure;

namespace NCLiteUI.Code.SetMachine
{
    public class SetToolLength : MeasureFeature
    {
        /// <summary>
        /// Created lazily by ShowForm; most members dereference it without a null check.
        /// </summary>
        private Form_SetToolLength m_frm = null;
        public TipObject m_tip = null;
        /// <summary>
        /// Tool-offset memory type read once from the machine manager at construction.
        /// </summary>
        private MemoryType m_tofsMemType = MemoryType.eNew;

        public SetToolLength():base()
        {
            m_cmdType = CommandType.eSetToolLength;
            m_helpContent = "start.htm#Set_Tool_Length_Immediate";
            MachineManager manager = Core.MachineManager;
            m_tofsMemType = manager.GetToolOffsetMemoryType();
        }

        public override void ShowForm(baseCode parent)
        {
            // Events are hooked only when a new form is built, so a reused form does not get
            // duplicate handlers.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_SetToolLength();
                CreateFormEvent();
            }

            m_frm.Show();

            // Refresh is held off while the work offset and the prehit and search distances are
            // copied from global settings, then inputs are validated once.
            m_frm.NeedUpdateUI = false;
            base.ShowForm(parent);
            m_frm.set_WorkOffset();

            GlobalManager manager = Core.GlobalManager;
            m_frm.PrehitDistance = manager.PreHit;
            m_frm.SearchDistance = manager.SearchDistance;
            m_frm.NeedUpdateUI = true;
            m_frm.ValidateInputs(true);
        }

        protected override void CreateMoreEvent()
        {
            if(m_frm != null)
            {
                // Routes input-ready, nominal-edit and work-offset-change notifications from the
                // form to this class.
                m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
                m_frm.pUserInputNominal = new ancestorForm.Invokingdelegate(UserDefineNominalInputEvent);
                m_frm.pWorkOffsetChanged = new ancestorForm.Invokingdelegate(WorkOffsetChanged);
                //Add More event
                m_frm.getToolInfoObject().PelvavelToolTargetTypeUpdate += new NCGEventHandler(PelvavelToolTargetTypeUpdate);
            }
            // Assigned even when there is no form, so step messages have a handler.
            FeatureLearningStepInfoChanged = new baseCode.InvokingEventArgs(UpdateToolLength_FeatureLearningStepInfoChanged);
        }

        public override void Destroy()
        {
            // The base class is torn down before the form's handlers are detached.
            base.Destroy();
            if (m_frm != null)
            {
                m_frm.eInputFieldsReady = null;
                m_frm.pUserInputNominal = null;
                m_frm.pWorkOffsetChanged = null;
                //Remove More event
                m_frm.getToolInfoObject().PelvavelToolTargetTypeUpdate -= new NCGEventHandler(PelvavelToolTargetTypeUpdate);
            }
            FeatureLearningStepInfoChanged = null;
        }

        private void PelvavelToolTargetTypeUpdate(object sender)
        {
            var command = m_command as CommandSetToolLength;
            // The deviation only makes sense after learning, so updates before that are ignored.
            if(command.IsLearnCompleted)
            {
                m_frm.NeedUpdateUI = false;
                var ui = sender as PelvavelToolUpdate;
                // The form's nominal value is pushed into the command before the deviation is
                // computed from it.
                command.NominalMeasurePoint = m_frm.NominalValue;
                ui.SetValueDifference(command.GetDeviationInNormalForUpdateTool());
                m_frm.NeedUpdateUI = true;
            }
        }

        private void WorkOffsetChanged()
        {
            var command = m_command as CommandSetToolLength;
            // Before a command exists this does nothing. Otherwise the new offset is applied and
            // learning restarts under it.
            if (command != null)
            {
                command.WorkOffset = Core.MachineManager.GetWorkOffset(m_frm.workOffsetName);
                command.StartLearn();
            }
        }

        private void UserDefineNominalInputEvent()
        {
            Thread thread = null;
            // The deviation recompute runs on a named pool thread rather than in the form's event.
            NCGThreadPool.Instance.CreateThread(ref thread,
                new ThreadStart(UserDefineNominalInput), "Set tool length");
        }
        
        private void UserDefineNominalInput()
        {
            try
            {
                // The pool's thread count is incremented here and decremented in the finally, so
                // it stays balanced even when the work throws.
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[SetToolLength]UserDefineNominalInput");

                var command = m_command as CommandSetToolLength;
                m_frm.NeedUpdateUI = false;
                // Both the form parameters and learning must be complete before the nominal value
                // is used.
                if(m_frm.IsParametersReady && command.IsLearnCompleted)
                {
                    command.NominalMeasurePoint = m_frm.NominalValue;
                    m_frm.getToolInfoObject().SetValueDifference(command.GetDeviationInNormalForUpdateTool());
                }
                m_frm.NeedUpdateUI = true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the thread ends quietly.
                Bugout.CreateException(ex);
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        private void m_frm_eInputFieldsReady(EventArgs e)
        {
            TriggerUI();
            if (e != null)
            {
                // An empty string restores the stored guide message; any other text is shown as
                // guidance.
                if ((e as StringPassingEventArgs).STR == String.Empty)
                {
                    GuideInfo = m_GuideMsg;
                }
                else
                {
                    UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
                }
            }
        }

        private void UpdateToolLength_FeatureLearningStepInfoChanged(EventArgs e)
        {
            StringPassingEventArgs message = (StringPassingEventArgs)e;
            m_frm.UpdateMachineStatusInfo(message.STR);
        }

        protected override void InitializeIcons()
        {
            GlobalManager manager = Core.GlobalManager;
            // Face used when the graphic help is initialised.
            m_Face = manager.DefaultFace;

            // The command is captured first because its learn state picks the start button's
            // tooltip below.
            CommandFeature cmd = m_command;
            SetupFormIcons(new ButtonDefinition[]{
                new ButtonDefinition(eButtonNames.RemovePoint.ToString(), IconResource.RemovePoint_74, eButtonType.eCommon,
                    StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(RemovePoint_Click)),
                new ButtonDefinition(eButtonNames.ReadPoint.ToString(), IconResource.ReadPoint_74, eButtonType.eCommon,
                    StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(ReadPoint_Click)),
                new ButtonDefinition(eButtonNames.SelectWko.ToString(), IconResource.WORKOFFSET_SELECT_96, eButtonType.eCommon,
                    StringRes.PCD_SELECT_WKO_TO_USE, new ButtonDefinition.EventClick(SelectWko_Click)),
                new ButtonDefinition(eButtonNames.SelectDiameterMode.ToString(), IconResource.DIAMETERMode, eButtonType.eCommon,
                    StringRes.PCD_SELECT_DIAM_MODE, new ButtonDefinition.EventClick(SelectDiameterMode_Click)),
                new ButtonDefinition(eButtonNames.SelectSignMode.ToString(), IconResource.SIGNMODE_EDIT, eButtonType.eCommon,
                    StringRes.PCD_SELECT_SIGN_MODE, new ButtonDefinition.EventClick(SelectSignMode_Click)),
                new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Measure_startMeasure_96, eButtonType.eDouble,
                    StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(StartMeasure_Click)),
                new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped,
                    StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(Cancel_Click)),
                new ButtonDefinition(eButtonNames.SetupProbe.ToString(), IconResource.PROBE, eButtonType.eCommon,
                    StringRes.PCD_SELECT_PROBE, new ButtonDefinition.EventClick(SetupProbe_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty,
                    new ButtonDefinition.EventClick(ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn,
                    StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click)),
            });

            // After learning, the start button's tooltip asks for confirmation of the update
            // instead of offering to execute.
            if (cmd != null && cmd.IsLearnCompleted)
            {
                this.searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM_UPDATE_WORKOFFSET;
            }
            else
            {
                this.searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
            }
            CustomizeIcons();
        }

        private eEventType RemovePoint_Click()
        {
            // Removes a learned point and redraws the graphic help for the new state.
            m_command.RemovePoint();
            DrawMeasureFeatureGraphicHelp(false);
            return eEventType.eNone;
        }

        protected eEventType SelectDiameterMode_Click()
        {
            m_frm.getToolInfoObject().SelectDiameterMode();
            return eEventType.eNone;
        }

        protected eEventType SelectSignMode_Click()
        {
            m_frm.getToolInfoObject().SelectSignMode();
            return eEventType.eNone;
        }

        protected eEventType SelectWko_Click()
        {
            m_frm.set_WorkOffset();
            return eEventType.eNone;
        }

        private eEventType ReadPoint_Click()
        {
            // A point is read only when the trigger-stage parameter test passes; otherwise the
            // click does nothing and shows no message.
            if (m_command.TestParameters(CommandTestStage.TestForTrigger) == CommandTestFailure.Success)
            {
                m_command.Trigger();
                DrawMeasureFeatureGraphicHelp(true);
            }
            return eEventType.eNone;
        }

        private eEventType StartMeasure_Click()
        {
            // PressOK either starts learning or confirms the update, depending on whether learning
            // is complete.
            PressOK();
            return eEventType.eNone;
        }

        private eEventType Cancel_Click()
        {
            // The graphic help is reset for the command type before cancelling and re-enabling the
            // controls.
            InitGraphicHelp(m_command.Type, m_Face);
            CancelOperation();
            EnableUIControls(true);
            return eEventType.eNone;
        }

        private void CancelOperation()
        {
            // Clears the learned flag and inputs, stops execution, then restores the original
            // state before a new command is created and learning restarts.
            m_frm.m_bLearnCompleted = false;
            m_frm.ClearAllInput();
            CancelExecuting();
            BacktoOriginal();
            FeatureLearnStart();
            // Work-offset selection is reopened because no point has been learned on the new
            // command.
            m_frm.EnableWorkOffsetSelected(true);
            m_frm.ValidateInputs(true);
        }

        private eEventType SetupProbe_Click()
        {
            CFeature feature = new CFeature();
            // Opens probe selection limited to loading a probe; the result is assumed to be a
            // CSelectProbe.
            baseFeature form = feature.ShowFeature(this, CommandType.eSetupProbe, EditingStatus, null);
            (form as CSelectProbe).LoadProbeOnly = true;
            OpenNewFormNotify(feature);
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            GraphicHelpDispose();
            baseCode returnform = PressReturn();
            OpenNewFormNotify(returnform);
            return eEventType.eNone;
        }

        protected virtual baseCode PressReturn()
        {
            baseCode returnForm = null;
            // The timer stops and the core is cleared before the command is closed and this screen
            // is destroyed; only then is the parent shown and returned.
            WindowsTimer.Enabled = false;
            Core.Clear();
            getCommand().CloseCommand();
            Destroy();
            baseCode parentForm = GetParentForm();
            parentForm.ShowForm(null);
            returnForm = parentForm;
            return returnForm;
        }

        protected override eEventType ButtonYes_Click()
        {
            // Both Yes and No rebuild the icons and report a button change.
            eEventType evt = eEventType.eButtonChanged;
            InitializeIcons();
            if (m_operation == OperationType.LoadProbe)
            {
                // After a probe load the operation is cancelled so learning restarts with the new
                // probe.
                ExecuteLoadProbe();
                CancelOperation();
            }
            return evt;
        }

        protected override eEventType ButtonNo_Click()
        {
            eEventType evt = eEventType.eButtonChanged;
            InitializeIcons();
            CancelOperation();
            return evt;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            Form_SetToolLength form = m_frm;
            var command = m_command as CommandSetToolLength;
            // The distances are always copied. The nominal value is copied only when
            // isPropertyOnly is true, so PressOK's call before learning leaves it untouched.
            command.SearchDistance = form.SearchDistance;
            command.PrehitDistance = form.PrehitDistance;
            if (isPropertyOnly)
            {
                command.NominalMeasurePoint = m_frm.NominalValue;
            }
            return true;
        }

        protected void PressOK()
        {            
            // First stage: copy the distances, mark the run as learning and start the machine. The
            // learned flag stays false until MotionDone sets it.
            if (m_command != null && !m_command.IsLearnCompleted)
            {
                UpdateCommand(false);
                m_execType = ExecType.Learn;
                PrepareMachineRunning();
                m_frm.m_bLearnCompleted = false;
            }
            else
            {
                // Second stage: inputs and running-stage parameters must pass before the offset is
                // written.
                if (CheckValidation(CommandTestStage.TestForRunning))
                { 
                    // The offset is written before Destroy, then the default screen is shown and
                    // announced.
                    m_frm.getToolInfoObject().UpdateToolOffset();
                    Destroy();
                    baseCode form = Global.gDefaultUI;
                    form.ShowForm(null);
                    OpenNewFormNotify(form);
                }
            }            
        }

        protected bool CheckValidation(CommandTestStage testStage)
        {
            bool bresult = true;
            CommandTestFailure testResult = CommandTestFailure.Success;
            // A format error returns false with no message; a parameter failure also posts the
            // reported error as guidance.
            if (m_frm.ValidateInputs(true))
            {
                if ((testResult = m_command.TestParameters(testStage)) != CommandTestFailure.Success)
                {
                    UpdateInternalGuideMsg(Global.ReportParameterTestError(testResult));
                    bresult = false;
                }
            }
            else
                bresult = false; // data format error
            return bresult;
        }

        protected override void MotionDone()
        {
            // The learned flag is set before AfterLearnCompleted fills the values and the UI is
            // refreshed.
            m_frm.m_bLearnCompleted = true;
            AfterLearnCompleted();
            EnableUIControls(true);
            TriggerUI();
        }

        public override void FormLoaded()
        {
            // The graphic help box is attached before learning starts.
            if (isNeedGraphicHelp())
                AddGraphicHelp(m_frm.GraphicHelpPicBox);
            FeatureLearnStart();
        }

        public override void FeatureLearnStart()
        {
            CreateCommand(false);
            MachineManager machineManager = Core.MachineManager;
            // The command uses the offset currently named on the form.
            m_command.WorkOffset = machineManager.GetWorkOffset(m_frm.workOffsetName);
            // Without a current tip the command is created but not started, and TriggerUI then
            // asks for a calibrated probe.
            if (Core.TipManager != null && Core.TipManager.GetCurrentOrientationTip() != null)
            {
                m_command.StartLearn();
                m_frm.m_bLearnCompleted = false;
            }
        }

        public override bool isNeedGraphicHelp()
        {
            return true;
        }

        protected override void ToCreateCommand()
        {
            TriggerUI();
            FeatureLearnStart();
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            // Always creates a set-tool-length command, whatever m_cmdType holds.
            return CreateCommandWork(CommandType.eSetToolLength, isInsertedCommand);
        }

        protected CommandFeature CreateCommandWork(CommandType type, bool isInsertedCommand)
        {
            ProgramsManager mgr = get_ProgramsManager();
            m_command = mgr.CreateCommand(type, false, isInsertedCommand, Core.TipManager.GetCurrentOrientationTip()) as CommandFeature;
            // Registered as the manager's learning command before the graphic help is set up for
            // its type.
            mgr.LearningCommand = m_command;

            InitGraphicHelp(m_command.Type, m_Face);
            return m_command;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override void TriggerUI()
        {
            Program curProgram = ProgramsManager.GetCurrentProgram();
            CommandFeature cmd = m_command;
            // Button rules need both a command and a live form; the tip check after this block
            // runs regardless.
            if (cmd != null && m_frm != null && m_frm.IsHandleCreated)
            {
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = cmd.ShowRemoveButton;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = cmd.ShowTriggerButton;
                // The work offset, probe and search distance can change only before the first
                // point is learned.
                searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = cmd.CurrentLearnPoint == 0;
                searchButtonBy(eButtonNames.SetupProbe.ToString()).Enabled = cmd.CurrentLearnPoint == 0;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = cmd.ShowCancelButton;
                m_frm.EnableWorkOffsetSelected(cmd.CurrentLearnPoint == 0);
                m_frm.EnableSearchDistance(cmd.CurrentLearnPoint == 0);

                // Once every point is taken, for example 1 of 1, the start button is enabled and
                // Return is locked.
                if (cmd.CurrentLearnPoint == cmd.TotalLearnPoints)
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), false); // regardless return and not be able to change the value.
                }
                else
                {
                    // When learning is complete but the counts differ, the start button turns into
                    // confirm with the apply icon and is enabled only if the parameters are ready.
                    if (cmd.IsLearnCompleted)
                    {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = m_frm.IsParametersReady;
                        EnableButton(eButtonNames.Return.ToString(), false);
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).ChangeScreen = StringRes.PCD_CONFIRM;
                    }
                    else
                    {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                        EnableButton(eButtonNames.Return.ToString(), true);
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
                    }
                }
                // While the probe moves or monitoring is pending, removing points and starting are
                // blocked, Cancel stays available and Return is locked.
                if (cmd.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
                {
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), false);
                }
                // A faulted command leaves only Cancel and Help untouched.
                if(cmd != null && cmd.Status == CommandStatus.FAULTED)
                {
                    searchButtonBy(eButtonNames.SetupProbe.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                    EnableButton(eButtonNames.Return.ToString(), false);
                }
                if (m_frm.IsParametersReady)
                {
                    // While learning and not faulted, the command's own guidance is shown;
                    // otherwise the confirm prompt appears only for a tool pocket above zero.
                    if (!cmd.IsLearnCompleted && cmd.Status != CommandStatus.FAULTED)
                        GuideInfo = cmd.GuideMessage;
                    else
                    {
                        if (m_frm.getToolInfoObject().GetToolPocket() > 0)
                            GuideInfo = StringRes.MSG_CONFIRM_UPDATE_TOOL_LEN;
                    }
                }
                // Invalid parameters disable the action buttons but reopen Return and Help,
                // overriding the earlier rules.
                if(!m_frm.IsParametersReady)
                {
                    searchButtonBy(eButtonNames.SetupProbe.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), true);
                }

                // check if the command can be learned with the current tip or not.
                ProgramsManager progManager = NCLiteCore.Core.ProgramsManager;
                // In offline mode this check is skipped, so learning stays allowed with any tip.
                if (!progManager.CommandOKToLearn(FormCommandType, NCLiteCore.Core.TipManager.GetCurrentOrientationTip(), null) &&
                    !NCLiteCore.Core.GlobalManager.OfflineMode)
                {
                    searchButtonBy(eButtonNames.SetupProbe.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), true);
                    GuideInfo = StringRes.MSG_CALIBRATED_PROBE_REQUIRED;
                }
            }
            // With no tip manager or no current tip, every button is switched off except probe
            // setup, Help and Return.
            if (Core.TipManager == null || Core.TipManager.GetCurrentOrientationTip() == null)
            {
                SetAllButtonsEnabled(false);
                searchButtonBy(eButtonNames.SetupProbe.ToString()).Enabled = true;
                searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), true);
                GuideInfo = StringRes.MSG_CALIBRATED_PROBE_REQUIRED;
            }
            // The layout is refreshed once, after all rules have been applied.
            RefreshButtonLayout(false);
        }

        protected override void EnableUIControls(bool bEnabled)
        {
            if (m_frm != null)
            {
                m_frm.EnableControls(bEnabled);
            }
        }

        protected override void AfterLearnCompleted()
        {
            CommandSetToolLength commandSetTool = m_command as CommandSetToolLength;
            m_frm.NeedUpdateUI = false;
            // The nominal value starts at the measured value, so the user edits from the measured
            // point.
            m_frm.MeasuredValue = commandSetTool.ActualMeasurePoint;

            m_frm.NominalValue = commandSetTool.ActualMeasurePoint;
            // The axis index taken from the nominal normal limits target entry to that single
            // axis.
            int idx = Utilities.NCGUtility.GetAvailableAxisIndex(commandSetTool.NominalNormal);
            m_frm.EnableTargetsForOneAxisInPartCoords(idx);

            // Refresh is resumed and inputs are validated once with the new values.
            m_frm.NeedUpdateUI = true;
            m_frm.ValidateInputs(true);
        }

        protected override void MinimizeNcGage()
        {
            NotifyFrameWithEvent(new FormEventArgs(this, EventType.Minimize));
        }
    }
}
