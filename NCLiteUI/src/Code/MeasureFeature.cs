/*
 * Drives a measurement feature form through learning, executing and cancelling a probe command on
 * the machine, and keeps the graphic help and work-face selection in step with it.
 * PrepareMachineRunning resets the machine monitor, writes the probe pocket and spindle values,
 * and starts MonitorCheckThread. That thread waits for the monitor, asks the operator to load the
 * probe if the wrong one is in the spindle, then calls MotionStart to learn or execute. A 500 ms
 * timer then polls the command status in UpdateStatus and routes it to MotionDone, InFailure or
 * the progress hooks until the command ends or fails. CancelExecuting, HandleError and
 * ButtonNo_Click stop that timer and the monitor thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Utilities;
using NCLiteCore;
using Kinematics;
using NCLiteCore.Commands;
using static NCLiteCore.Core;
using NCLiteUI.Forms.CustomControl.Counter;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using Utilities.EventArgs;
using GraphicHelpControl;

namespace NCLiteUI.Code
{
    public class MeasureFeature : baseFeature
    {
        /// <summary>
        /// Graphic help view hosted in the form's picture box; it is created lazily by
        /// AddGraphicHelp and set back to null by GraphicHelpDispose, so every drawing helper
        /// checks it for null first.
        /// </summary>
        private DrawViewMeasure drawViewMeasure1;
        /// <summary>
        /// True when the form is in "use value" mode (MeasureFeature unchecked). It changes which
        /// parameter-test stage is used and whether StartExecuting copies the clearance plane.
        /// </summary>
        protected bool m_bValueMode = false;
        /// <summary>
        /// Polls command status every 500 ms while a learn or execute runs; its Enabled flag
        /// doubles as the IsProbeWorking indicator.
        /// </summary>
        protected System.Timers.Timer WindowsTimer = new System.Timers.Timer(500); // check status timer
        /// <summary>
        /// The type of the exec
        /// </summary>
        protected ExecType m_execType = ExecType.None;
        /// <summary>
        /// The dont measure
        /// </summary>
        protected bool m_DontMeasure = false;
        /// <summary>
        /// The CHK monitor thread
        /// </summary>
        private Thread chkMonitorThread = null;
        /// <summary>
        /// The load probe thread
        /// </summary>
        private Thread loadProbeThread = null;
        /// <summary>
        /// The m_load probe CMD
        /// </summary>
        private CommandSelectProbe m_loadProbeCmd = null;

        /// <summary>
        /// Work faces cycled by MoveNextFace, in order; only entries with Enabled set are ever
        /// selected. The constructor replaces this array with a five-entry list.
        /// </summary>
        public FaceAlignStruct[] m_FaceStatusList = new FaceAlignStruct[6];

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasureFeature"/> class.
        /// </summary>
        public MeasureFeature()
        {
            // Fixed cycle order Face_2, Face_3, Bottom, Wall, Top, all enabled; MoveNextFace walks
            // these indices and wraps from the last back to the first.
            m_FaceStatusList = new FaceAlignStruct[5];
            m_FaceStatusList[0].Face = Utilities.MeasurementFace.Face_2;
            m_FaceStatusList[0].Enabled = true;
            m_FaceStatusList[1].Face = Utilities.MeasurementFace.Face_3;
            m_FaceStatusList[1].Enabled = true;
            m_FaceStatusList[2].Face = Utilities.MeasurementFace.Bottom;
            m_FaceStatusList[2].Enabled = true;
            m_FaceStatusList[3].Face = Utilities.MeasurementFace.Wall;
            m_FaceStatusList[3].Enabled = true;
            m_FaceStatusList[4].Face = Utilities.MeasurementFace.Top;
            m_FaceStatusList[4].Enabled = true;
        }       
        /// <summary>
        /// Check that the parameters validation
        /// </summary>
        /// <param name="cmdstage">The cmdstage</param>
        /// <returns>true if OK, false otherwise</returns>
        protected bool CheckParametersValidation(CommandTestStage cmdstage)
        {
            bool bRes = false;
            CommandTestFailure code = CommandTestFailure.None;

            // Validates the form's inputs first; the command is only updated and tested when the
            // inputs pass, otherwise the result is false with no guide message from here.
            if (GetFormObject().ValidateInputs(true))
            {
                // Copies the form values into the command before testing, so TestParameters sees
                // what is on screen.
                UpdateCommand(false);

                // Any failure code other than None is shown as a guide message and the method
                // returns false.
                if ((code = m_command.TestParameters(cmdstage)) != CommandTestFailure.None)
                    UpdateInternalGuideMsg(Global.ReportParameterTestError(code));
                else
                    bRes = true;
            }
            return bRes;
        }
        /// <summary>
        /// Check that the parameters validation
        /// </summary>
        /// <returns>true if OK, false otherwise</returns>
        protected bool CheckParametersValidation()
        {
            bool bRes = false;
            CommandTestFailure code = CommandTestFailure.None;

            if (GetFormObject().ValidateInputs(true))
            {
                // In value mode the command is updated with false, in measure mode with true.
                UpdateCommand(!m_bValueMode);

                // Stage choice: create plus learned gives CHECK_LEARNED_PROPERTIES; create, not
                // learned, value mode gives CHECK_LEARNED_PROPERTIES; create, not learned, measure
                // mode gives COMPLETE_CHECK; edit gives CHECK_LEARNED_PROPERTIES; any other status
                // keeps CHECK_PARAMETERS.
                CommandTestStage stage = CommandTestStage.CHECK_PARAMETERS;
                if (EditingStatus == FormStatus.eCreate)
                {
                    if (m_command.IsLearnCompleted)
                    {
                        stage = CommandTestStage.CHECK_LEARNED_PROPERTIES;
                    }
                    else
                    {
                        stage = m_bValueMode ? CommandTestStage.CHECK_LEARNED_PROPERTIES :
                                               CommandTestStage.COMPLETE_CHECK;
                    }
                }
                else if (EditingStatus == FormStatus.eEdit)
                {
                    // In edit mode the command is updated a second time with false, overriding the
                    // value-mode-dependent update above.
                    UpdateCommand(false);
                    stage = CommandTestStage.CHECK_LEARNED_PROPERTIES;
                }
          
                if ((code = m_command.TestParameters(stage)) != CommandTestFailure.None)
                    UpdateInternalGuideMsg(Global.ReportParameterTestError(code));
                else
                    bRes = true;
            }
            return bRes;
        }
        /// <summary>
        /// Determines whether [is rot axis zero].
        /// </summary>
        /// <returns><c>true</c> if [is rot axis zero]; otherwise, <c>false</c>.</returns>
        protected bool IsRotAxisZero()
        {
            double[] arrABCPosition = new double[3], arrABCOffset = new double[3];
            // A negative index means the machine has no table rotary axis, which counts as "at
            // zero".
            int iRotIndex = Core.MachineManager.GetTableAxisIndex();
            if (iRotIndex < 0) return true;
            m_command.GetCurrentABCPosition(ref arrABCPosition);
            // Exact floating-point remainder test. For example 0, 360 and -720 give true, while
            // 359.999 or 0.001 give false.
            if ((arrABCPosition[iRotIndex] % 360) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Common the update command.
        /// </summary>
        /// <param name="frm">The form.</param>
        /// <param name="cmd">The command.</param>
        protected void CommonUpdateCommand(Feature frm, CommandFeature cmd)
        {
            // Copies the shared search, prehit, mode, comment and local clearance plane settings
            // from the form to the command; the LCP height is only copied when the LCP is in use,
            // so an unused height leaves the command's previous value.
            cmd.SearchDistance = frm.SearchDistance;
            cmd.PrehitDistance = frm.PrehitDistance;
            cmd.MeasMode = frm.MeasMode;
            cmd.Comment = frm.Comment;
            cmd.LocalClearancePlaneInUse = frm.UseLCP;
            if (frm.UseLCP)
            {
                cmd.LocalClearancePlaneHeight = frm.LCPHeight;
            }

            NCLiteUI.Forms.CustomControl.ZAxisMeasControl frmaxis = frm.get_3AxesReportingObj();
            if (frmaxis != null)
            {
                // With no referenced feature selected, axis reporting is switched off and the 3D
                // distance reset to 0.
                if (string.IsNullOrEmpty(frmaxis.getSelectedFeature()))
                {
                    cmd.FeatureIsReferencedForAxisMeasurement = false;
                    cmd.Reporting3DDistance = 0;
                }
                else
                {
                    cmd.FeatureIsReferencedForAxisMeasurement = true;
                    cmd.ReferencedFeatureForAxisMeasurement = frmaxis.getSelectedFeature();
                }
                // A non-empty Z nominal overrides the distance in both branches; double.Parse
                // throws a FormatException if the text is not a number in the current culture.
                if (!string.IsNullOrEmpty(frmaxis.getZReportNominal()))
                    cmd.Reporting3DDistance = double.Parse(frmaxis.getZReportNominal());
            } // end frmaxis != null

        }

        /// <summary>
        /// Gets the use value only.
        /// </summary>
        /// <value>The use value only.</value>
        protected bool UseValueOnly
        {
            // Inverse of the form's MeasureFeature flag: unchecked "measure feature" means only
            // the entered values are used.
            get { return !((Feature)m_myFeature).MeasureFeature; }
        }
        /// <summary>
        /// Sets the use value in control.
        /// </summary>
        /// <param name="frm">The form.</param>
        /// <param name="bUse">if set to <c>true</c> [use].</param>
        protected void setUseValueInCtrl(Feature frm, bool bUse)
        {
            // Stores the inverse, so setUseValueInCtrl(frm, true) unchecks MeasureFeature and
            // UseValueOnly then reads true.
            frm.MeasureFeature = !bUse;
        }
        /// <summary>
        /// Gets a value indicating whether [use learn then measure].
        /// </summary>
        /// <value><c>true</c> if [use learn then measure]; otherwise, <c>false</c>.</value>
        protected bool UseLearnThenMeasure
        {
            get { return ((Feature)m_myFeature).MeasMode == MeasurementMode.LearnThenMeasure; }
        }
        /// <summary>
        /// Sets the use measure in control.
        /// </summary>
        /// <param name="frm">The form.</param>
        /// <param name="bUse">if set to <c>true</c> [use].</param>
        protected void setUseMeasureInCtrl(Feature frm, bool bUse)
        {
            // Maps the flag to the two modes: true gives LearnThenMeasure, false gives LearnOnly.
            frm.MeasMode = bUse ? MeasurementMode.LearnThenMeasure : MeasurementMode.LearnOnly;
        }
        /// <summary>
        /// Motions the start.
        /// </summary>
        public override void MotionStart()
        {
            // Called from MonitorCheckThread once the monitor runs and the probe is correct, so it
            // runs on that worker thread.
            if (m_execType == ExecType.Learn)
            {
                LearnFeature();
            }
            else
            {
                StartExecuting();
            }
        }
        /// <summary>
        /// Learns the feature.
        /// </summary>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise</returns>
        public bool LearnFeature()
        {
            bool bRes = false;
            // The status timer is stopped before learning and restarted only if the learn starts;
            // the method returns true either way.
            WindowsTimer.Enabled = false;
            
            if (Learn())
            {
                WindowsTimer.Start();
            }           
            bRes = true;
            return bRes;
        }
        /// <summary>
        /// Learns this instance.
        /// </summary>
        /// <returns>true if XXXX, false otherwise</returns>
        public virtual bool Learn()
        {
            // Learning goes through StartMeasuring with the current command; subclasses can
            // override Learn to change this.
            return StartMeasuring(this, m_command);
        }

        /// <summary>
        /// Makes the new feature.
        /// </summary>
        protected void MakeNewFeature()
        {
            int iType = (int)m_command.Type;
            // The license counter only increases for a learned command whose type value is below
            // 100.
            if(m_command.IsLearnCompleted && iType<100)IncreaseLicenseCounter();

            // Adds the command to the program tree, marks the global state dirty and clears the
            // form's learn-completed flag.
            programViewObj.AddNode(m_command, this);

            Core.GlobalManager.SetDirty();

            (GetFormObject() as baseChildForm).m_bLearnCompleted = false;
        }

        /// <summary>
        /// Reports whether status polling is active, which is true from the start of a learn or
        /// execute until the timer is stopped.
        /// </summary>
        protected bool IsProbeWorking { get { return WindowsTimer.Enabled; } }

        /// <summary>
        /// Cancels the executing.
        /// </summary>
        protected void CancelExecuting()
        {
            // The monitor-check thread is torn down first so it cannot call MotionStart after the
            // command has been stopped.
            NCGThreadPool.Instance.DestroyThread(ref chkMonitorThread);

            WaitForMonitorStart = false;
            IsMonitorStart = false;

            if (m_command != null)
            {
                // A running execute is stopped with StopExec; a learn or any other state is
                // aborted.
                if(m_execType==ExecType.Execute)
                {
                    m_command.StopExec();
                }
                else
                {
                    m_command.Abort();
                }
                
                //If we don't, then we can have situations where we Run It and then immediately abort, 
                //in which case the monitor is still running. 
                //There are also situations (cancel before it starts typing) where we actually terminate 
                //but the IsMonitorRunning message hasn't been set because we cancelled too early, 
                //meaning that the next time we try to run it, it won't clean up the machine.
                MachineManager mm = Core.MachineManager;
                // Machine cleanup and monitor kill only happen when a command exists; the timer is
                // disabled in every case.
                mm.CleanMachine();
                mm.KillMonitor();
            }
            WindowsTimer.Enabled = false;
        }
        /// <summary>
        /// Gets or sets the form feature.
        /// </summary>
        /// <value>The form feature.</value>
        public CommandFeature m_command
        {
            // Typed view of the base command; it returns null when the stored command is not a
            // CommandFeature.
            get
            {
                return _command as CommandFeature;
            }
            set
            {
                // Core event handlers tied to the previous command are erased before it is
                // replaced; the pool is rebuilt after every assignment, including an assignment of
                // null.
                if (_command != null)
                {
                    EraseCoreEventsPool();
                }

                _command = value;

                BuildCoreEventsPool();
            }
        }
        /// <summary>
        /// Starts the executing.
        /// </summary>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise</returns>
        protected bool StartExecuting()
        {
            bool bRes = false;
            WindowsTimer.Enabled = false;

            Program prog = ProgramsManager.GetCurrentProgram();
            // Before a new command (or a value-mode command) runs, it takes its clearance plane
            // from the effective clearance-plane command found at or before eIdx in the current
            // program, and the clearance plane is then forced on.
            if (EditingStatus == FormStatus.eCreate || m_bValueMode)
            {
                // In create mode the search starts at the last command, for example index 9 in a
                // ten-command program; in edit with value mode it starts at this command's own
                // index.
                int eIdx = prog.CommandsCount - 1;
                if (EditingStatus == FormStatus.eEdit)
                    eIdx = prog.GetCommandIndex(m_command);

                CommandFeature pObj = prog.SearchEffectiveCLP(eIdx) as CommandFeature;
                m_command.ClearancePlaneFace = pObj.ClearancePlaneFace;
                m_command.ClearancePlaneHeight = pObj.ClearancePlaneHeight;
                m_command.ClearancePlaneUse = true;
            }
            // Execution starts regardless of the earlier steps; the status timer is started even
            // if Execute returns false, so UpdateStatus decides what happens next.
            bRes = m_command.Execute(true);

            WindowsTimer.Start();
            TriggerUI();
            return bRes;
        }
        /// <summary>
        /// Starts the measuring.
        /// </summary>
        /// <param name="bfeat">The bfeat.</param>
        /// <param name="cmd">The command.</param>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise</returns>
        public bool StartMeasuring(baseFeature bfeat, CommandFeature cmd)
        {
            bool bRes = false;

            // Without a command, a new one is created from the given feature with
            // CreateCommand(false) and learned directly; the feature's own command is not changed
            // here.
            if (cmd == null)
            {
                cmd = bfeat.CreateCommand(false) as CommandFeature;
            }

            bRes = cmd.LearnMeasure();
            return bRes;
        }
        /// <summary>
        /// Motions the done.
        /// </summary>
        protected virtual void MotionDone()
        {
            // Runs once UpdateStatus sees END. In edit mode it prompts to save the changes, then
            // marks learning complete and resets m_execType so the next MotionStart executes
            // rather than learns.
            if (EditingStatus == FormStatus.eEdit)
                GuideInfo = GlobalResource.StringRes.MSG_OK_SAVE_EDIT_CHANGES;
            if (m_myFeature != null)
                m_myFeature.m_bLearnCompleted = true;

            m_execType = ExecType.None;
            LearnCompleted();

            // UI refresh is skipped when the form or its window handle does not exist, for example
            // after the form is closed.
            if (GetFormObject() != null && GetFormObject().IsHandleCreated)
            {
                TriggerUI();
            }
        }

        /// <summary>
        /// Updates the status.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void UpdateStatus(object obj, EventArgs args)
        {
            // Timer callback, run on the form's thread through SynchronizingObject; it does
            // nothing when no command is set.
            if (m_command == null)
                return;
            // If the monitor was flagged as started but the machine reports it is not running, the
            // flag is cleared and logged and no status is handled on this tick.
            if (Core.GlobalManager.IsMonitorStart && !Core.MachineManager.IsMonitorRunning())
            {
					Core.GlobalManager.IsMonitorStart = false;
                    Console.WriteLine("[MeasureFeature-UpdateStatus] Monitor is started but not running");
					Bugout.WriteFile(DebugLevels.Errors, "[MeasureFeature-UpdateStatus] Macro Monitor is started but not running.");
            }
            else
                switch (m_command.Status)
                {
                // On END the timer and the monitor flag are cleared before MotionDone, so no
                // further ticks repeat the completion.
                case CommandStatus.END:
                    WindowsTimer.Enabled = false;
                    IsMonitorStart = false;
                    
                        MotionDone();
                        break;
                case CommandStatus.LEARNING:
                        InLearningProcess();
                        break;
                case CommandStatus.PENDING:
                        InPendingProcess();
                        break;
                // On ERROR polling stops, the core is aborted and InFailure shows a matching
                // message.
                case CommandStatus.ERROR:
                        WindowsTimer.Stop();
                        Core.Abort();
                        InFailure();
                        break;
                case CommandStatus.MEASURING:
                        InMeasuringProcess();
                        break;
                default:
                        break;
                }
        }
        /// <summary>
        /// Ins the measuring process.
        /// </summary>
        protected virtual void InMeasuringProcess()
        {
            GuideInfo = GlobalResource.StringRes.MSG_EXECUTING;
        }
        /// <summary>
        /// Afters the learn completed.
        /// </summary>
        protected virtual void AfterLearnCompleted()
        {
            // Remembers the command as m_preCommand only when it is already in the current
            // program, which lets ButtonYes_Click delete it in create mode.
            CommandFeature cmd = m_command;
            Program prog = ProgramsManager.GetCurrentProgram();
            if (prog.IsCommandInList(cmd))
            {
                m_preCommand = cmd;
            }
        }

        /// <summary>
        /// Learns the completed.
        /// </summary>
        protected virtual void LearnCompleted()
        {
        }
        /// <summary>
        /// Ins the learning process.
        /// </summary>
        protected virtual void InLearningProcess()
        {
            GuideInfo = GlobalResource.StringRes.MSG_LEARNING;
        }
        /// <summary>
        /// Ins the pending process.
        /// </summary>
        protected virtual void InPendingProcess()
        {
            GuideInfo = GlobalResource.StringRes.MSG_PENDING;
        }
        /// <summary>
        /// Ins the failure.
        /// </summary>
        protected virtual void InFailure()
        {
            // Maps the command's numeric error code to a specific guide message; any code not
            // listed leaves GuideInfo unchanged.
            WindowsTimer.Enabled = false;
            if ((int)m_command.ErrorMessage == -75)
            {
                GuideInfo = GlobalResource.StringRes.MSG_ERROR_PATH_OBSTRUCTED;
            }
            else if ((int)m_command.ErrorMessage == -76)
            {
                GuideInfo = GlobalResource.StringRes.MSG_ERROR_POINT_NOT_FOUND;
            }
            else if ((int)m_command.ErrorMessage == -77)
            {
                GuideInfo = GlobalResource.StringRes.MSG_ERROR_OUT_MULTI_TOUCH_DEVIATION_RANGE;
            }
            else if ((int)m_command.ErrorMessage == -14)
            {
                GuideInfo = GlobalResource.StringRes.MSG_ERROR_WRIST_HAVE_CHANGED;
            }
            else if ((int)m_command.ErrorMessage == -15)
            {
                GuideInfo = GlobalResource.StringRes.MSG_ERROR_ROTARY_SEARCH_FAILED;
            }
            else
            {
            }
        }
        /// <summary>
        /// Inserts the move point command.
        /// </summary>
        protected void InsertMovePointCommand()
        {
            // Builds a move-point command at the current machine location and appends it to the
            // program tree with its own runtime feature object.
            NCLiteUI.Code.Move.CMovePoint mp = new NCLiteUI.Code.Move.CMovePoint();
            mp.CreateCommandByLocation();

            baseFeature bObj = Global.RunTimeClass(mp.m_command);
            programViewObj.AddNode(mp.m_command, bObj);
        }
        /// <summary>
        /// Processes the use value mode checked changed.
        /// </summary>
        /// <param name="frm">The form.</param>
        protected void ProcessUseValueModeCheckedChanged(Feature frm)
        {
            // Value mode is the inverse of MeasureFeature; in create mode the choice is also
            // stored globally.
            m_bValueMode = !frm.MeasureFeature;
            if (EditingStatus == FormStatus.eCreate)
            {
                globalManager.IsLearnUseValueOnScreen = m_bValueMode;
            }

            if (m_bValueMode)
            {
            }
            else
            {
                // Leaving value mode resets the execute type and clears the form back to its
                // initial, enabled and validated state; entering value mode changes nothing here
                // beyond the refresh and option display.
                m_execType = ExecType.None;
                BacktoOriginal();
                frm.ClearUI();
                EnableUIControls(true);
                frm.ValidateInputs(true);
            }
            TriggerUI();
            frm.ShowOption(m_bValueMode);
        }
        /// <summary>
        /// Enables the use value in control.
        /// </summary>
        /// <param name="bEnabled">if set to <c>true</c> [b enabled].</param>
        public virtual void EnableUseValueInControl(bool bEnabled)
        {
        }

        /// <summary>
        /// Enables the controls for learn.
        /// </summary>
        /// <param name="bEnabled">if set to <c>true</c> [b enabled].</param>
        public virtual void EnableControlsForLearn(bool bEnabled)
        { 
        }
        /// <summary>
        /// Features the learn start.
        /// </summary>
        public virtual void FeatureLearnStart()
        {
        }

        /// <summary>
        /// Prepares the machine running.
        /// </summary>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise</returns>
        protected bool PrepareMachineRunning()
        {
            bool bRes = false;
            try
            {
                // UI controls stay disabled until the command finishes, is cancelled or the probe
                // is loaded.
                EnableUIControls(false);
                Console.WriteLine("Killing monitor and waiting for proceeding...");
                MachineManager mm = Core.MachineManager;

                mm.CleanMachine(); //确保正常的程序执行

                // Any running monitor is killed before it is reinitialised; if it still reports
                // running after InitMonitor, the operator is told to stop it and the method
                // returns false.
                if (mm.IsMonitorRunning())
                {
                    mm.KillMonitor();
                }

                mm.InitMonitor();
                string str = "";
                if (mm.IsMonitorRunning())
                {
                    str = string.Format(GlobalResource.StringRes.MSG_STOP_MACHINE_MONITOR, Core.MachineManager.MonitorProgram);
                    UpdateInternalGuideMsg(str);
                    return false;
                }

                // The monitor is loaded and given the current measurement unit before the pocket
                // variable is written.
                mm.LoadMonitor();

                mm.SetUnit(Core.GlobalManager.MeasurementUnit);

                bool ret = false;
                // For commands other than probe selection, the machine pocket is compared with the
                // probe pocket. A match writes to the monitor and its result decides success; a
                // mismatch only writes when no tool is loaded (pocket below 1) and always counts
                // as success, so MonitorCheckThread handles the wrong-probe case. Probe-selection
                // commands always write the no-probe value.
                if (m_command.Type != CommandType.CMD_MAINT_SELPROB)
                {
                    int iCurrentPocketNumber = -1;
                    mm.GetCurrentTool(ref iCurrentPocketNumber);
                    if (iCurrentPocketNumber == Core.TipManager.PocketNumber)
                        ret = mm.WriteCurrentPocketToMonitor(9998);//当新建的探头与机床上的探头一致时  向保隔变量写入 9998
                    else
                    {
                        if (iCurrentPocketNumber < 1)//机床上没有探头 向保护变量写入 9999
                            mm.WriteCurrentPocketToMonitor(9999);
                        ret = true;
                    }
                }
                else
                    ret = mm.WriteCurrentPocketToMonitor(9999);

                if (ret)
                {
                    mm.WriteActiveSpindleToMonitor(Core.GlobalManager.SaveSpindleType);
                    // WaitForMonitorStart is set and IsMonitorStart cleared before the check
                    // thread starts, and the thread reverses both once the monitor runs.
                    WaitForMonitorStart = true;
                    IsMonitorStart = false;
                    TriggerUI();
                    str = GlobalResource.StringRes.MSG_START_MACHINE_MONITOR;
                    UpdateInternalGuideMsg(str);

                    // Any earlier check thread is destroyed so only one waits for the monitor.
                    NCGThreadPool.Instance.DestroyThread(ref chkMonitorThread);

                    GlobalManager gm = Core.GlobalManager;
                    // The new thread gets the UI and working cultures from the global manager, so
                    // messages it produces use the same language and formatting.
                    NCGThreadPool.Instance.CreateThread(
                        ref chkMonitorThread
                        , MonitorCheckThread
                        , gm.CurrentUICulture
                        , gm.CurrentCulture
                        );

                    bRes = true;
                }
                else
                {
                    str = GlobalResource.StringRes.MSG_WRITE_POCKET_VARIABLE_ERROR;
                    UpdateInternalGuideMsg(str);
                }
            }
            catch (Exception e)
            {
                // Errors are logged, shown in a message box and passed to Bugout.CreateException;
                // the method then returns false.
                Bugout.WriteFile(DebugLevels.Errors,"MeasureFeature PrepareMachineRunning" + e.Message);
                if (MessageBox.Show(e.Message, "Exception", MessageBoxButtons.OK) == System.Windows.Forms.DialogResult.OK)
                {
                    Bugout.WriteFile(DebugLevels.Errors, e.Message);
                }                                               
                Bugout.CreateException(e);
            }
            return bRes;
        }
        /// <summary>
        /// Loads the probe thread.
        /// </summary>
        private void LoadProbeThread()
        {
            try
            {
                // Setting LoadProbe is what keeps MonitorCheckThread waiting and routes the Yes/No
                // buttons to the load-probe handlers.
                m_operation = OperationType.LoadProbe;
                UpdateInternalGuideMsg(GlobalResource.StringRes.MSG_LOAD_WRONG_PROBE);
                CreateInformationQueryButtons(eButtonInformationType.eYesNo,
                    GlobalResource.StringRes.PCD_CONFIRM, GlobalResource.StringRes.PCD_CANCEL);
                // The Yes button starts disabled.
                searchButtonBy(eButtonNames.Yes.ToString()).Enabled = false;
                RefreshButtonLayout(true);
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
            }
        }

        /// <summary>
        /// Monitors the check thread.
        /// </summary>
        private void MonitorCheckThread()
        {
            bool bok = true;

            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = "baseFeatureMonitorCheckThread";

            Bugout.WriteFile(DebugLevels.Errors, "##### baseFeature.MonitorCheckThread Thread Started " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name);

            MachineManager mm = Core.MachineManager;
            try
            {

                Bugout.WriteFile(DebugLevels.Errors , "Before Monitor Check Loop");
                
                // Polls every 500 ms with no timeout until the machine monitor is running; a
                // cancel ends the wait by destroying this thread.
                while (!mm.IsMonitorRunning())
                {
                    Thread.Sleep(500);
                }
                IsMonitorStart = true;
                WaitForMonitorStart = false;

                Bugout.WriteFile(DebugLevels.Errors, "Check Loaded the Right Probe");

                // Probe check: a missing TipManager or a pocket different from the probe pocket
                // opens the load-probe prompt on its own thread.
                if (m_command.Type != CommandType.CMD_MAINT_SELPROB)
                {
                    int iCurrentPocketNumber = -1;
                    mm.GetCurrentTool(ref iCurrentPocketNumber);
                    TipManager tip = Core.TipManager;
                    if (tip == null || iCurrentPocketNumber != tip.PocketNumber)
                    {
                        bok = false;

                        GlobalManager gm = Core.GlobalManager;
                        NCGThreadPool.Instance.CreateThread(
                            ref loadProbeThread
                            , LoadProbeThread
                            , gm.CurrentUICulture
                            , gm.CurrentCulture
                            );                        

                        // Keeps polling every 500 ms while the prompt thread is alive or the
                        // operation is still LoadProbe. When the machine reports the probe pocket,
                        // the operation is cleared and motion is allowed to start.
                        while (loadProbeThread.IsAlive || m_operation == OperationType.LoadProbe)
                        {
                            Thread.Sleep(500);
                            mm.GetCurrentTool(ref iCurrentPocketNumber);
                            if (iCurrentPocketNumber == tip.PocketNumber)
                            {
                                m_operation = OperationType.None;
                                bok = true;
                                break;
                            }
                        }                        
                    }
                }
                // The learn or execute starts only when the probe is confirmed; otherwise the
                // thread just ends the execution thread and exits.
                if (bok)
                {
                    MotionStart();
                }
                Bugout.WriteFile(DebugLevels.Errors, "##### baseFeature.MonitorCheckThread Thread Is Ending " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name);

                mm.EndExecutionThread();
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);

                //If we're trying to abort the thread, just return without mucking with any of the UI.
                if (ex is ThreadAbortException)
                {
                    mm.EndExecutionThread();
                    IsMonitorStart = false;
                    UpdateInternalGuideMsg("");
                    TriggerUI();
                }
            }
        }


        /// <summary>
        /// Initializes the command.
        /// </summary>
        /// <param name="isInsert">if set to <c>true</c> [is insert].</param>
        protected override void InitializeCommand( bool isInsert)
        {
            // For a new (non-insert) command that uses graphic help, the report axes are set up
            // during creation.
            if (!isInsert)
            {
                if (isNeedGraphicHelp())
                {
                    if (EditingStatus == FormStatus.eCreate)
                    {
                        m_command.UpdateReportAxes();
                    }
                }
            }
        }
        /// <summary>
        /// Creates the functional events.
        /// </summary>
        protected override void CreateFunctionalEvents()
        {
            // AutoReset makes the timer fire every 500 ms until disabled, and SynchronizingObject
            // makes each tick run on the form's UI thread so UpdateStatus can touch controls.
            WindowsTimer.Elapsed += new System.Timers.ElapsedEventHandler(UpdateStatus);
            WindowsTimer.AutoReset = true;
            WindowsTimer.SynchronizingObject = GetFormObject();
        }
        /// <summary>
        /// Destroys the functional events.
        /// </summary>
        protected override void DestroyFunctionalEvents()
        {
            // Removing a new delegate instance works because delegates compare equal when they
            // have the same target and method.
            WindowsTimer.Elapsed -= new System.Timers.ElapsedEventHandler(UpdateStatus);
        }
        /// <summary>
        /// Destroies this instance.
        /// </summary>
        public override void Destroy()
        {
            // Base cleanup runs first, then the graphic help view is disposed and the active work
            // offset is returned to the program's.
            base.Destroy();
            GraphicHelpDispose();
            ResetWorkOffsetToProgram();
        }

        protected virtual void ResetWorkOffsetToProgram()
        {
            // Skipped for FeatureCommand instances; otherwise the program's work offset becomes
            // active again.
            if (this is FeatureCommand) return;
            CounterManager counterMgr = Global.CounterManager;
           Program prog = ProgramsManager.GetCurrentProgram();
            globalManager.ActiveWorkOffset = prog.ProgramWorkOffset;
            if (counterMgr != null)
            {
                string wName = counterMgr.WorkOffsetName;
                string activeName = globalManager.ActiveWorkOffset.gName;
                // The counter view is only told to switch when its work offset name differs from
                // the active one.
                if (wName != activeName)
                    counterMgr.set_UserSelectedWorkoffset(activeName);
            }

        }
        /// <summary>
        /// Handles the error.
        /// </summary>
        /// <param name="e">The ErrorReportArgs</param>
        protected override void HandleError(Utilities.EventArgs.ErrorReportArgs e)
        {

            // Running commands are only cleared when status polling is active; the error text is
            // shown in every case.
            if (WindowsTimer.Enabled)
            {
                WindowsTimer.Enabled = false;
                if (m_command != null)
                {
                    m_command.Clear();
                }
                Core.Clear();
            }
            GuideInfo = e.errmsg;
           
        }

        /// <summary>
        /// Loads the form.
        /// </summary>
        public override void LoadForm()
        {
            // In create mode the graphic help is added (with a test timer around it) before the
            // command is created.
            if (EditingStatus == FormStatus.eCreate)
            {
                if (isNeedGraphicHelp())
                {
                    Utilities.TestToolkit.SetTestTimer("AddGraphicHelp");
                    AddGraphicHelp(m_FeatFrame.GraphicHelpPictureBox);
                    Utilities.TestToolkit.StopTestTimer(true, "AddGraphicHelp");
                }
                // 解决不生成命令的时候也不提示用户输入错误：强行初始化新的命令。
                if (m_command == null)
                    this.FeatureLearnStart();
            }

            // if command can't learn, tell user
            ProgramsManager pmgr = Core.ProgramsManager;
            TipObject prbObj = pmgr.LastProbeInCurrentProgram;
            // Outside offline mode, if the last probe in the program cannot learn this command
            // type, a line measurement asks for a feature frame and every other type asks for the
            // probe and clearance plane setup.
            if (!pmgr.CommandOKToLearn(FormCommandType, prbObj, null)
                && !Core.GlobalManager.OfflineMode)
            {
                if (FormCommandType == CommandType.CMD_MEAS_LINE)
                {
                    GuideInfo = GlobalResource.StringRes.MSG_FEATURE_FRAME_NEEDED;


                }
                else
                {
                    GuideInfo = GlobalResource.StringRes.MSG_TIPCAL_DEFCLEARPLANE;
                }
            }

            GetFormObject().refreshCounterView();

            TriggerUI();
        }
        /// <summary>
        /// Processes the manual trigger event.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void ProcessManualTriggerEvent(CommandArgs args)
        {
            // A successful manual trigger advances the graphic help one step; a failed one shows
            // the trigger's message.
            if (args.ISOK)
                DrawMeasureFeatureGraphicHelp(true);
            else
            {
                UpdateInternalGuideMsg(args.Message);
            }
        }

        #region Graphic Help
        protected void AddGraphicHelp(PictureBox picbox)
        {
            // Reuses an existing view; a new one is created only after GraphicHelpDispose or on
            // first use.
            if (drawViewMeasure1 == null)
            {
                drawViewMeasure1 = new DrawViewMeasure();
            }

            if (drawViewMeasure1 != null)
            {
                // The view fills the picture box, with vertical sync off and no tab stop.
                picbox.Controls.Add(drawViewMeasure1);
                drawViewMeasure1.Parent = picbox;
                drawViewMeasure1.Dock = DockStyle.Fill;
                drawViewMeasure1.VSync = false;
                drawViewMeasure1.TabStop = false;
            }
        }

        protected virtual void InitGraphicHelp(CommandType type, MeasurementFace face)
        {
            if (drawViewMeasure1 != null)
            {
                double wristAngle = 0;
                // The wrist angle is 0 unless this is a feature command on a model with a primary
                // wrist axis; then that axis's ID minus 6 selects the entry in the command's ABC
                // rotary angles.
                if (IsFeatureCommand())
                {
                    MachineManager mm = Core.MachineManager;
                    KinematicsModel m = mm.GetActiveModel();
                    AxisDef primaryWrist = null;
                    if (m.GetPrimaryWristAxis(out primaryWrist) && primaryWrist != null)
                    {
                        double[] arrCurWristAngles = m_command.GetMoveRotaryAxesABC();

                        wristAngle = arrCurWristAngles[(int)primaryWrist.MaptoNCGAxisID - 6];
                    }
                }

                GlobalManager gm = Core.GlobalManager;
                // Sub-spindle drawing is used only when the OEM type is PriroFen and the global
                // sub-spindle flag is set.
                bool bIsSubSpindleMode = eOEMType.PriroFen == NCGUtility.OEM && gm.IsSubSpindle;

                // The options are built from m_command.Type and m_Face.
                drawViewMeasure1.InitDrawView(new GraphicOptions()
                {
                    CommandType = m_command.Type,
                    Face = m_Face,
                    WristAngle = wristAngle,
                    IsManualPoint = Global.IsManualPointsMode,
                    IsVertical = gm.WorkFaceForMachineOption == WorkFaceForMachine.Vertical,
                    IsSubSpindleMode = bIsSubSpindleMode,
                });
            }
        }

        protected virtual void DrawMeasureFeatureGraphicHelp(bool drawNextStep)
        {
            if (drawViewMeasure1 != null)
            {
                // When advancing, a step beyond the command's learn-point count is not drawn. For
                // example, with DrawStep 3 and TotalLearnPoints 3, the next step would be 4, so
                // nothing is drawn; without a command the step is not checked.
                int drawStep = drawViewMeasure1.DrawStep;
                if (drawNextStep && m_command != null)
                {
                    if (++drawStep > m_command.TotalLearnPoints)
                    {
                        return;
                    }
                }
                // Passing false redraws the current step.
                drawViewMeasure1.DrawHelp(drawNextStep);
            }
        }
        
        protected virtual void ChangeWorkFaceInGraphicHelp(MeasurementFace face)
        {
            // The drawing helpers below forward to the view only when it exists, so they are
            // no-ops before AddGraphicHelp or after disposal.
            if (drawViewMeasure1 != null) drawViewMeasure1.ChangeWorkFace(face);
        }

        protected void ChangeSetMidPointType( eSetMidPointShape shape, MachineAxesEnum axis)
        {
            if(drawViewMeasure1 != null)
            {
                drawViewMeasure1.ChangeSetMidPointShape(shape, axis);
            }
        }

        protected void ChangeSetAngleWorkOffsetType(MachineAxesEnum axis)
        {
            if(drawViewMeasure1 != null)
            {
                drawViewMeasure1.ChangeSetAngleWorkOffsetType(axis);
            }
        }

        protected void ChangeGraphicHelpPlaneMeasureMethod(PlaneMeasureMethod method)
        {
            if (drawViewMeasure1 != null) drawViewMeasure1.ChangePlaneMeasureMethod(method);
        }

        protected void ChangeGraphicHelpShaftMeasureType(ShaftMeasureType type)
        {
            if (drawViewMeasure1 != null) drawViewMeasure1.ChangeShaftMeasureType(type);
        }


        protected void ChangeSphereToolFindCenterType(bool bHasStemInfoInFindCenter)
        {
            if (drawViewMeasure1 != null) drawViewMeasure1.ChangeSphereToolFindCenterType(bHasStemInfoInFindCenter);
        }

        protected void GraphicHelpDispose()
        {
            if (drawViewMeasure1 != null)
            {
                // Nulling the field after Dispose makes later helpers skip drawing and lets
                // AddGraphicHelp create a fresh view.
                drawViewMeasure1.Dispose();
                drawViewMeasure1 = null;
            }
        }
        #endregion

        #region Load Probe
        /// <summary>
        /// Executes the load probe.
        /// </summary>
        protected void ExecuteLoadProbe()
        {
            // Creates a probe-selection command for the current TipManager probe and starts it;
            // MonitorCheckThread detects the new pocket and clears the LoadProbe operation.
            m_loadProbeCmd = Core.ProgramsManager.CreateCommand(
                CommandType.CMD_MAINT_SELPROB, false, true) as CommandSelectProbe;
            m_loadProbeCmd.ProbeObject = Core.TipManager;
            m_loadProbeCmd.Execute(false);
            UpdateInternalGuideMsg(GlobalResource.StringRes.MSG_EXECUTING);
            // Waits half a second after starting the command before re-enabling the UI controls.
            Thread.Sleep(500);
            EnableUIControls(true);
        }
        #endregion

        /// <summary>
        /// Buttons the no_ click.
        /// </summary>
        /// <returns>eEventType.</returns>
        protected override eEventType ButtonNo_Click()
        {
            eEventType eType = eEventType.eButtonChanged;
            InitializeIcons();

            // Declining the probe load cancels the whole run, which also destroys the
            // monitor-check thread waiting in its load-probe loop, before the form is reset.
            if (m_operation == OperationType.LoadProbe)
            {
                CancelExecuting();
                BacktoOriginal();
                EnableUIControls(true);
            }
            else
                BacktoOriginal();

            // The operation is cleared for both branches so later Yes/No clicks are not treated as
            // a load-probe answer.
            m_operation = OperationType.None;

            return eType;
        }
        /// <summary>
        /// Buttons the yes_ click.
        /// </summary>
        /// <returns>eEventType.</returns>
        protected override eEventType ButtonYes_Click()
        {
            eEventType eType = eEventType.eButtonChanged;
            InitializeIcons();

            if (m_operation == OperationType.Delete)
            {
                // In create mode the delete targets m_preCommand, the learned command stored by
                // AfterLearnCompleted, and then forgets it; in edit mode it deletes the command
                // being edited.
                if (EditingStatus == FormStatus.eCreate)
                {
                    if (m_preCommand != null)
                    {
                        DeleteFeature(m_preCommand);
                        m_preCommand = null;
                    }
                }
                else if (EditingStatus == FormStatus.eEdit)
                {
                    if (m_command != null)
                        DeleteFeature(m_command);
                }
            }
            else if (m_operation == OperationType.LoadProbe)
            {
                ExecuteLoadProbe();
            }
            return eType;
        }

        /// <summary>
        /// Changes the work face.
        /// </summary>
        protected virtual void ChangeWorkFace()
        {
            // The icon and, in create mode, the report axes are only updated when MoveNextFace
            // found an enabled face.
            if (MoveNextFace())
            {
                UpdateWorkFaceButtonIcon();
                if (EditingStatus == FormStatus.eCreate)
                    m_command.UpdateReportAxes();
            }
        }
        /// <summary>
        /// Backtoes the original.
        /// </summary>
        protected override void BacktoOriginal()
        {
            CommandFeature cmd = m_command;
            Feature frm = getForm() as Feature;

            if (cmd != null)
            {
                // Clears the command's manual steps and resets the form's inputs, learn flag and
                // nominal availability; each part is skipped when missing.
                cmd.ClearManualSteps();
            }
            if (frm != null)
            {
                frm.ClearAllInput();
                frm.m_bLearnCompleted = false;
                frm.CheckNominalAvailable();

            }
        }
        /// <summary>
        /// Updates the work face button icon.
        /// </summary>
        protected void UpdateWorkFaceButtonIcon()
        {
            // Updates the icon only when the form has a WorkFace button.
            if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null)
                searchButtonBy(eButtonNames.WorkFace.ToString()).AddIcon =
                    Global.WorkFaceIcon(globalManager.GetWorkFaceAlign(m_Face));
        }

        /// <summary>
        /// Moves the next face.
        /// </summary>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise</returns>
        protected bool MoveNextFace()
        {
            bool changed = false;//创建的坐标系的方向是否发生了改变

            int iCurrentFaceIndex = -1;
            // Finds the index of the current face; if it is not in the list, the loop leaves the
            // index at the last entry, so the search below wraps to the first entry.
            foreach (FaceAlignStruct face in m_FaceStatusList)
            {
                iCurrentFaceIndex++;
                if (face.Face == m_Face)
                {
                    break;
                }
            }
            bool bContinue = false;
            int iAttempts = m_FaceStatusList.Length;
            // Advances cyclically, skipping disabled entries, for at most as many tries as the
            // list has entries. For example, with all five entries enabled and m_Face = Top (index
            // 4), the next face is Face_2; with Wall disabled and m_Face = Bottom, Wall is skipped
            // and Top is chosen.
            while(!bContinue)
            {
                if (iCurrentFaceIndex >= m_FaceStatusList.Length - 1)
                    iCurrentFaceIndex = 0;
                else
                    iCurrentFaceIndex++;
                int index = -1;

                foreach(FaceAlignStruct face in m_FaceStatusList)
                {
                    index++;
                    if (index == iCurrentFaceIndex)
                    {
                        if (!face.Enabled)
                        {
                            bContinue = false;
                            break;
                        }
                        else
                        {
                            bContinue = true;
                            m_Face = face.Face;
                            break;
                        }
                    }
                }
                iAttempts--;
                if (iAttempts == 0)
                {
                    break;
                }
            }
            // Returns true whenever an enabled entry was found, even if it is the current face
            // again. For example, if only Bottom is enabled, the fifth try lands on Bottom and
            // returns true with no change.
            if (bContinue)
            {
                changed = true;
            }
            return changed;
        }
    }
}
