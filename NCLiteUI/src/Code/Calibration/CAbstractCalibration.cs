/*
 * Provides the shared flow for calibration screens, with subclasses supplying the OK, Return,
 * Cancel and exit steps and the check run when motion ends. Button handlers call those hooks and
 * then do the common work around them: opening the next screen, cancelling and restoring a tip, or
 * refreshing the UI. CreateCommand makes the learning command with the current orientation tip and
 * registers it with the programs manager. MotionStart starts learning on that command. MotionDone
 * hands the probe and tip to MotionComplete and posts an alert when it returns false. Destroy
 * aborts and closes the command before it tears down events and closes the form.
 */
using System;
using NCLiteCore.Commands;
using NCLiteCore.Commands.CalibrationCommand;
using NCLiteCore;
using Utilities;

namespace NCLiteUI.Code.Calibration
{
    public abstract class CAbstractCalibration : MeasureFeature
    {
        /// <summary>
        /// Form driven by this feature, assigned by the subclass. CreateFunctionalEvents,
        /// FeatureLearnStart, MotionDone and the step-info handler use it without a null check, so
        /// it must be set before they run.
        /// </summary>
        protected baseForm m_baseForm = null;
        /// <summary>
        /// Calibration kind used by CancelOperation to look up the tip to restore. It defaults to
        /// Full.
        /// </summary>
        protected CalType m_calType = CalType.Full;

        /// <summary>
        /// Returns the screen to open next, or null to stay on this one.
        /// </summary>
        protected abstract baseCode PressOK();
        protected abstract void PressReturn();
        protected abstract void PressCancel();
        protected abstract void ExitForm();
        /// <summary>
        /// Returning false makes MotionDone post the calibration test alert.
        /// </summary>
        protected abstract bool MotionComplete(TipManager probeObj, TipObject tipObj);
               
        protected CAbstractCalibration():base()
        {
        }

        protected eEventType StartMeasure_Click()
        {
            baseCode form = PressOK();
            if (form != null)
                OpenNewFormNotify(form);
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            PressReturn();
            ExitForm();
            return eEventType.eNone;
        }

        protected eEventType Cancel_Click()
        {
            PressCancel();
            // Cancels the subclass's work first, then stops execution and restores the tip before
            // the buttons and focus are refreshed.
            CancelOperation();
            TriggerUI();
            SetDefaultFormFocus();
            return eEventType.eNone;
        }        

        protected eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected virtual void CancelOperation()
        {
            CancelExecuting();
            m_execType = ExecType.None;
            // The probe is reloaded before the lookup so the tip is chosen from current probe
            // data; the special full-cal tip for m_calType is preferred, falling back to the
            // current orientation tip.
            TipManager probeObj = Core.TipManager;
            probeObj.ReloadProbe();
            TipObject tipEntry = probeObj.GetSpecialTypeFullCalTip(m_calType);
            if (tipEntry == null)
            {
                tipEntry = probeObj.GetCurrentOrientationTip();
            }
            m_command.Tip = tipEntry;
            EnableUIControls(true);
        }

        public override void FormLoaded()
        {
            // The subclass builds its form content before the base class finishes loading.
            LoadForm();
            base.FormLoaded();
        }

        public override ancestorForm GetFormObject()
        {
            return m_baseForm;
        }

        public override void Destroy()
        {
            if (m_command != null)
            {
                // Abort comes before CloseCommand, and the field is nulled so a second Destroy
                // skips this block.
                m_command.Abort();
                m_command.CloseCommand();
                m_command = null;
            }
            if (m_baseForm != null)
            {                
                DestroyFunctionalEvents();
                ResetWorkOffsetToProgram();
                m_baseForm.Close();
            }
            // Cleared even when no form exists, so step-info messages stop arriving after
            // destruction.
            FeatureLearningStepInfoChanged = null;
        }

        protected override void EnableUIControls(bool bEnabled)
        {
            if (m_baseForm != null)
            {
                m_baseForm.EnableControls(bEnabled);
            }
        }

        protected override void CreateFunctionalEvents()
        {
            m_baseForm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(eInputFieldsReady);
            FeatureLearningStepInfoChanged = new baseCode.InvokingEventArgs(Calibration_FeatureLearningStepInfoChanged);
            base.CreateFunctionalEvents();
        }

        protected void eInputFieldsReady(EventArgs e)
        {
            TriggerUI();
            if (e != null)
            {
                // An empty string restores the stored guide message; any other text becomes the
                // guidance shown.
                if ((e as StringPassingEventArgs).STR == "")
                {
                    GuideInfo = m_GuideMsg;
                }
                else
                {
                    UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
                }
            }
        }

        protected void Calibration_FeatureLearningStepInfoChanged(EventArgs e)
        {
            StringPassingEventArgs message = (StringPassingEventArgs)e;
            m_baseForm.UpdateMachineStatusInfo(message.STR);
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            ProgramsManager mgr = get_ProgramsManager();
            CommandFeature command = (CommandFeature)mgr.CreateCommand(
                m_cmdType, false, false, Core.TipManager.GetCurrentOrientationTip());
            mgr.LearningCommand = command;
            m_command = command;
            // Also hooked here so step-info messages reach the form even when CreateCommand runs
            // without CreateFunctionalEvents.
            FeatureLearningStepInfoChanged = new baseCode.InvokingEventArgs(Calibration_FeatureLearningStepInfoChanged);
            return m_command;
        }

        public override void FeatureLearnStart()
        {
            CreateCommand(false);
            m_baseForm.ValidateInputs(true);
        }

        public override void MotionStart()
        {
            if (m_command != null)
            {
                WindowsTimer.Enabled = false;
                m_command.StartLearn();
                WindowsTimer.Start();
                TriggerUI();
            }
        }

        protected override void MotionDone()
        {
            // Assumes the command created for m_cmdType is a CommandCalibration.
            TipManager probeObj = (m_command as CommandCalibration).ProbeObject;
            TipObject tipObj = m_command.Tip;
            // Form refresh is held off while the subclass's completion check runs, then inputs are
            // validated once.
            m_baseForm.NeedUpdateUI = false;
            bool bResult = MotionComplete(probeObj, tipObj);
            m_baseForm.NeedUpdateUI = true;
            m_baseForm.ValidateInputs(true);
            if (!bResult)
            {
                m_baseForm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_CAL_TEST_ALERT);
            }                
        }

        protected override void MinimizeNcGage()
        {
            NotifyFrameWithEvent(new FormEventArgs(this, EventType.Minimize));
        }
    }
}
