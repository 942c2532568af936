/*
 * Runs the direct connect mode home screen. The constructor reports a setup-complete state to the
 * control when the machine is connected. ShowForm creates or re-shows Form_Default and then
 * subscribes this object to execution, program-load and error events from DCMLoopSupervisor,
 * MachineManager and ErrorManager. From then on, each executed command updates the status line,
 * the tree selection and the report, and the last command starts a background auto-save of report
 * and stat files. Most button handlers call Destroy and UnsubscribeEvents before showing the next
 * screen, and a per-instance mutex keeps ShowForm and Destroy from overlapping.
 */
using System;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore;
using Utility.NC.Metrology;
using System.Threading;
using System.Globalization;
using LicenseModelLib;
using Utilities;
using Utilities.EventArgs;
using HelperLib.Constant;
using ImageResource;
using GlobalResource;
using NCLiteCore.Commands;
using Kinematics;
using static Utilities.NCGUtility;
using NCLiteUI.Forms.Main;
using MvvmBase;
using System.IO;
using NCLiteUI.Code;


namespace NCLiteUI.Code
{
    /// <summary>
    /// Screen controller for direct connect mode. Its form, its event subscriptions and the DCM
    /// running flag live only between ShowForm and the Destroy/UnsubscribeEvents pair that runs
    /// when another screen is opened.
    /// </summary>
    public class CDefault : baseCode
    {
        private delegate void DestroyCALLBACK();

        /// <summary>
        /// Holds the CommandText of the latest execution event. After the last command it is passed
        /// to the tree view's LoopNext.
        /// </summary>
        private string m_executingCmd;

        private Code.Setup.CSetup m_setup = null;
        private CProgram m_program = null;
        private Code.WorkOffset.CWorkOffsetMenu m_workoffsetMenu = null;
        private CErrorReport m_errReport = null;
        /// <summary>
        /// Serializes ShowForm and Destroy on this instance. A Mutex must be released by the thread
        /// that acquired it, which is why ShowForm releases it before marshalling itself to the UI
        /// thread.
        /// </summary>
        private Mutex m_MutexProtection = new Mutex();
        /// <summary>
        /// Starts as the spindle type saved at construction. LoadProgramOnUI compares it with the
        /// current saved type and resets the form counter only when the two differ.
        /// </summary>
        private Kinematics.eSpindleType m_loadedSpindleType = Core.GlobalManager.SaveSpindleType;

        CFileManager m_fileManager = null;
        ReportManager m_reportManager = null;
        CReport m_report = null;
        /// <summary>
        /// Created in ShowForm and disposed in Destroy. The event handlers use it without a null
        /// check, so they rely on ShowForm having run first.
        /// </summary>
        protected Form_Default m_frm = null;
        Calibration.CalibrationMenu m_calibration = null;
        


        /// <summary>
        /// Reports NCLite_SetupComplete to the control only when the machine is already connected,
        /// then caches the report manager and sets the help page anchor.
        /// </summary>
        public CDefault() : base()
        {
            MachineManager mm = Core.MachineManager;
            if ( mm.IsConnected() ) {
                DCMLoopSupervisor.DCMInstance.SetStatusToControl(SlaveState.NCLite_SetupComplete);
            }

            m_reportManager = Core.ReportManager;
            this.m_helpContent = "start.htm#Direct_Connect_Mode";
        }

        /// <summary>
        /// Process triggered by executing command
        /// </summary>
        /// <param name="e"></param>
        private void OnDCMProgramExecution(CommonEventArgs e)
        {

            // The `as` cast yields null for any other argument type, and then the whole handler
            // does nothing.
            CommandExecutingArgs args = e as CommandExecutingArgs;
            string msg = String.Empty;
            bool bLast = false;
            if ( args != null ) {
                // A failed command only posts its message text: the report is not refreshed and
                // bLast stays false, so the tree is not rebuilt.
                if ( args.IsFailed ) {
                    msg = args.MessageText;
                }
                else {
                    // The report is refreshed on every successful event. IsLastCommand is passed
                    // on so that the auto-save thread starts only after the final command.
                    RefreshReport(args.IsLastCommand);
                    if ( args.IsLastCommand ) {
                        // Tells the control that the macro finished, then posts the completion
                        // text and logs the program name and time to the information manager.
                        DCMLoopSupervisor.DCMInstance.SetStatusToControl(Utilities.SlaveState.NCLite_MacroCompleted);
                        msg = StringRes.PCD_MSG_EXECUTION_COMPLETED;
                        bLast = true;
                        
                        //Add an information
                        NCGUtility.InfoManager.AddBasicInformation( StringRes.MSG_PROGRAM_EXECUTED_ON_DATETIME,
                                                                           ProgramsManager.GetCurrentProgram().Name,
                                                                           NCGUtility.InfoManager.CurrentTime );
                        m_frm.CancelScrolltoEnd();
                    }
                    else {
                        // For an intermediate command the text depends on its status. Failed and
                        // Invalid share the same failure prefix, and any other status leaves msg
                        // empty, so nothing is posted.
                        switch ( args.ExecutingStatus ) {
                            case CommandStatus.Done:
                                // For example, a command "C1" with status Done posts "C1" followed
                                // by a space and the MSG_DONE text.
                                msg = string.Format( "{0} {1}", args.CommandText, StringRes.MSG_DONE );
                                break;
                            case CommandStatus.Failed:
                                msg = StringRes.MSG_FAILED_TO_MEASURE + args.CommandText;
                                break;
                            case CommandStatus.Measuring:
                                msg = StringRes.MSG_MEASURING + args.CommandText;
                                break;
                            case CommandStatus.Pending:
                                msg = StringRes.MSG_PENDING + args.CommandText;
                                break;
                            case CommandStatus.Invalid:
                                msg = StringRes.MSG_FAILED_TO_MEASURE + args.CommandText;
                                break;
                        }
                    }

                }

                // Empty text is skipped so the status line keeps its previous message.
                if ( !String.IsNullOrEmpty( msg ) )
                    PostMessage( msg );

                m_executingCmd = args.CommandText;

                // Must to check every time
                Forms.CustomControl.ProgramTreeView tv = programViewObj.TreeViewObj;
                // The tree selection follows execution and is changed only when the selected node
                // differs from the command just reported.
                string selectedCmd = tv.SelectedCommand;
                if ( !selectedCmd.Equals(args.CommandText) ) {
                    tv.SelectNode(args.CommandText);
                }


                // After the final command the tree is rebuilt first, and then LoopNext receives
                // the name of the last executed command.
                if ( bLast ) {
                    programViewObj.UpdateProgramTreeView();

                    if ( !String.IsNullOrEmpty( m_executingCmd ) ) {
                        tv.LoopNext(m_executingCmd);
                    }
                }

            } 


        }

        /// <summary>
        /// Load Ncf file to DCM UI Tree View
        /// </summary>
        /// <param name="args"></param>
        private void LoadProgramOnUI(CommonEventArgs args)
        {
            // If any step below throws, control is told IOWarning, the monitor is suspended when
            // running, the execution thread is ended, and the exception is logged.
            try {
                // The counter is reset only when the loaded program uses another spindle than the
                // one before it.
                Kinematics.eSpindleType type = Core.GlobalManager.SaveSpindleType;
                if ( type != m_loadedSpindleType ) {
                    m_loadedSpindleType = type;
                    m_frm.ResetCounter();
                }

                // After the tree is rebuilt, the first command's DisplayName is selected. A
                // program with no commands selects the last node instead.
                Forms.CustomControl.ProgramTreeView tv = programViewObj.TreeViewObj;

                Program prog = ProgramsManager.GetCurrentProgram();
                    programViewObj.UpdateProgramTreeView();
                     // Select the first Node
                    if ( prog.CommandsCount > 0 ) {
                        NCLiteCore.Commands.Command cmd = prog.GetCommand(0);
                        tv.SelectNode(cmd.DisplayName);
                    } else
                        tv.SelectLastNode();

            }
            catch ( Exception e ) {
                // The log entry includes args.TextObject so the failed program can be identified.
                Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Error, "[DCM LoadProgramOnUI] Load program <{0}> failed. Set Slave error in Macro variable.", args.TextObject);
                DCMLoopSupervisor.DCMInstance.SetStatusToControl(SlaveState.NCLite_IOWarning);
                MachineManager mm = Core.MachineManager;
                if ( mm.IsMonitorRunning() )
                    mm.SuspendMonitor();
                mm.EndExecutionThread();

                Bugout.WriteException(e);

            }
        }

        /// <summary>
        /// Post Message
        /// </summary>
        /// <param name="message"></param>
        private void PostMessage(string message)
        {
            // Progress texts are routed through the same handler as machine and error-manager
            // reports, so all of them end up in the form's status info line.
            ErrorReportArgs e = new ErrorReportArgs();
            e.errmsg = message;
            OnDCMErrorMessage(e);
        }

        /// <summary>
        /// Show all Error
        /// </summary>
        /// <param name="args"></param>
        private void OnDCMErrorMessage(ErrorReportArgs args)
        {

            // Only errmsg is used. The warning level and colour of the args are ignored here,
            // unlike in ShowErrorMessage.
            string MachineStatusString = args.errmsg;
            this.m_frm.UpdateMachineStatusInfo(MachineStatusString);
            
        }


        #region ancestorForm Implementaion

        /// <summary>
        /// Called by Application, to initialize the Dialog Handle
        /// </summary>
        /// <param name="parent"></param>
        public override void ShowForm(baseCode parent)
        {
            // A new form is built when none exists or its handle was never created. The probe
            // gadget is initialized with the tip manager right after the first Show.
            if ( m_frm == null || !m_frm.IsHandleCreated ) {
                m_frm = new Form_Default();
                m_frm.Show();
                if ( this.m_frm.ProbeGadget != null ) {
                    this.m_frm.ProbeGadget.Init(NCLiteCore.Core.TipManager);
                }
            }

            // Blocks until any Destroy running on another thread has finished with the form.
            m_MutexProtection.WaitOne();

            if ( m_frm != null ) {
                // When called from a thread other than the form's own, the mutex is released and
                // the whole call is sent again on the UI thread, which takes the mutex itself.
                if ( m_frm.InvokeRequired ) {
                    m_MutexProtection.ReleaseMutex();
                    ShowFormCALLBACK d = new ShowFormCALLBACK(ShowForm);
                    // Invoke blocks until the UI thread has run ShowForm. That re-entered call
                    // sees InvokeRequired as false, takes the mutex itself and does the full
                    // setup.
                    m_frm.Invoke(d, parent);
                    return;
                } else {
                    if ( !m_frm.IsHandleCreated ) {
                        m_frm.Show();

                        Global.BringToFront(m_frm.Handle);
                    }
                }
            }

            // The base class setup runs before events are subscribed and the counter is forced to
            // update.
            base.ShowForm(parent);


            MachineManager machineMan = Core.MachineManager;
            
            // Runs on every ShowForm. Duplicate handlers are avoided only by the null checks
            // inside SubscribeEvents.
            SubscribeEvents();
            

            m_frm.Show();
            machineMan.ForceUpdatingCounter();

            // Registers the MTM connection handler only if the key has no registration yet.
            // Destroy unregisters this object from the Mediator again.
            if ( !Mediator.Instance.IsRegistered(StatusNotificationKeys.MTMConnectionChanged) ) {
                Mediator.Instance.Register(StatusNotificationKeys.MTMConnectionChanged, new Action<Object>( OnMTMConnectionChanged) , Options.BOOLEAN);
            }

            // check rail position
            if (!machineMan.IsInStrokeEndRange() )
            {
                PostMessage(StringRes.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES );
            }

            // When the current program is the DCM program and a report exists, the report is
            // redisplayed. Because true is passed, this also starts the auto-save thread.
            if ( ProgramsManager.GetCurrentProgram().Name == DCMLoopSupervisor.DCMProgramID &&
                    Core.ReportManager.IsReportAvailable)
            {
                RefreshReport(true );
            }
            // Every path that reaches this point acquired the mutex above, so this release is
            // paired.
            m_MutexProtection.ReleaseMutex();
        }

        /// <summary>
        /// Subscribe event
        /// </summary>
        protected void SubscribeEvents()
        {
            // Starts the monitor and announces a DCM program in executing state with an empty
            // name. UnsubscribeEvents sends the same notice with IsDCM false.
            Core.pcdMonitor.StartMonitor();
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.NewProgramOpened, new NCGProgramArgs() { Status = eProgramStatus.Executing, ProgramName = String.Empty, IsDCM = true });

            MachineManager mach = Core.MachineManager;
            // Each handler is attached only when the event has no subscriber at all. If some other
            // handler is already attached, this class's handler is not added.
            if ( mach.hMgr_ErrorReport == null )
                mach.hMgr_ErrorReport += new MachineManager.ErrorReportEvent(OnDCMErrorMessage);

            NCLiteCore.Errors.ErrorManager errMng = Core.ErrorManager;
            if ( errMng.err_mgr_passingerrorhandler == null )
                errMng.err_mgr_passingerrorhandler += new NCLiteCore.Errors.ErrorManager.PassingErrorHandler(OnDCMErrorMessage);


            // The three DCMLoopSupervisor events use the same null-guard rule, and
            // UnsubscribeEvents clears them.
            if ( DCMLoopSupervisor.DCMProgramExecution == null )
                DCMLoopSupervisor.DCMProgramExecution += new DCMLoopSupervisor.DCMProgramExecutionEvent(OnDCMProgramExecution);

            if ( DCMLoopSupervisor.DCMProgramLoaded == null )
                DCMLoopSupervisor.DCMProgramLoaded += new DCMLoopSupervisor.DCMProgramLoadedEvent(LoadProgramOnUI);

            if ( DCMLoopSupervisor.DCMErrorMessage == null )
                DCMLoopSupervisor.DCMErrorMessage += new DCMLoopSupervisor.DCMErrorMessageEvent(OnDCMErrorMessage);

            // Enabling DCM running comes last, after every handler that should receive its events
            // has been attached.
            DCMLoopSupervisor.DCMInstance.EnableDCMRunning(true);
        }

        /// <summary>
        /// Unsubscribe event
        /// </summary>
        protected void UnsubscribeEvents()
        {
            // Undoes SubscribeEvents in the same order and finishes by disabling DCM running.
            Core.pcdMonitor.StopMonitor();
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.NewProgramOpened, new NCGProgramArgs() { Status = eProgramStatus.Executing, ProgramName = String.Empty, IsDCM = false });

            MachineManager mach = Core.MachineManager;
            // Removing a newly created delegate works because C# delegate removal matches on
            // target and method. Only this object's handler is removed.
            if ( mach.hMgr_ErrorReport != null )
                mach.hMgr_ErrorReport -= new MachineManager.ErrorReportEvent(OnDCMErrorMessage);

            NCLiteCore.Errors.ErrorManager errMng = Core.ErrorManager;
            if ( errMng.err_mgr_passingerrorhandler != null )
                errMng.err_mgr_passingerrorhandler -= new NCLiteCore.Errors.ErrorManager.PassingErrorHandler(OnDCMErrorMessage);

            // These events are set to null rather than unsubscribed, so every subscriber is
            // dropped, not only this class's handler.
            if ( DCMLoopSupervisor.DCMProgramExecution != null )
                DCMLoopSupervisor.DCMProgramExecution = null;

            if ( DCMLoopSupervisor.DCMProgramLoaded != null )
                DCMLoopSupervisor.DCMProgramLoaded = null;

            if ( DCMLoopSupervisor.DCMErrorMessage != null )
                DCMLoopSupervisor.DCMErrorMessage = null;


            DCMLoopSupervisor.DCMInstance.EnableDCMRunning(false);
        }

        /// <summary>
        /// Refresh report after each last command executed
        /// </summary>
        /// <param name="bAllFinished"></param>
        private void RefreshReport(bool bAllFinished)
        {

            // The folder and template name are joined by plain string concatenation, so
            // AppInstalledFolder has to end with a path separator.
            string path = NCGUtility.AppInstalledFolder + ConstantDef.PCD_REPORT_TEMPLATE_FILE_NAME;
            m_reportManager.LoadTemplate(path);
            int outOfToleranceFeatures = m_reportManager.OutOfToleranceFeatureNumbers;
            // The template is reloaded before the form redraws the report, so each refresh shows
            // the latest results.
            m_frm.ShowReport();

            //If all finished, do the automaticly save
            if ( bAllFinished ) {
                Thread thread = null;
                // Saving runs on a named pool thread that is given the current UI and formatting
                // cultures. The UI handler returns without waiting for the files to be written.
                NCGThreadPool.Instance.CreateThread(ref thread, new ThreadStart(AutoSaveFile), "Auto save file on dashboard",
                                                                          CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Auto save file(report and Stat)
        /// </summary>
        private void AutoSaveFile()
        {
            try {
                // Raises the pool's active-thread count. The matching decrement sits after the
                // catch, so it runs whether saving succeeds or throws an exception that is caught.
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[SetToolLength]UserDefineNominalInput");

                // Create report file
                if ( globalManager.AutoSaveTypeReport != AutoSaveType.None ) {
                    AutoSaveReport();
                }

                // Create stat file
                if ( globalManager.AutoSaveTypeStat != AutoSaveType.None ) {
                    AutoSaveStat();
                }
            }
            catch ( Exception e ) {
                NCGUtility.InfoManager.AddBasicInformation(e.Message);
                Bugout.CreateException(e);
            }

            NCGThreadPool.Instance.DecrementalThread();
        }

        /// <summary>
        /// Auto save report file
        /// </summary>
        private void AutoSaveReport()
        {
            string desPath;
            // Text format is chosen only when a license manager exists and its method is NCPMode.
            // In every other case an RTF report is generated.
            bool textFileFormat = (LicenseModel.LicMgrObj != null && LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.NCPMode);
            string strError = m_reportManager.GenerateRTFReport(out desPath, textFileFormat);
            // Create recovery file
            Global.CreateRecoveryFile();

            // An empty error string means success, and the information manager then records the
            // saved path instead of the error.
            if ( String.IsNullOrEmpty(strError) ) {
                NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_REPORT_AUTO_SAVED_PATH, desPath);
            } else {
                NCGUtility.InfoManager.AddBasicInformation(strError);
            }
        }

        /// <summary>
        /// Auto save stat in Xmcd xml file
        /// </summary>
        private void AutoSaveStat()
        {
            // Try to write file, report will take log care catch part.
            try {
                // Exports the stat data as XML to StatFilePath and converts that file to CSV when
                // CSV output is configured. Only a missing drive is handled here; any other
                // exception reaches AutoSaveFile's catch.
                XmlOutputData xml = new XmlOutputData();
                string path = m_reportManager.StatFilePath;
                xml.ExportToXML(path);

                if ( globalManager.StatFileFormat == OutputFormat.eCSV ) {
                    xml.XmlToCSV(path);
                }

                NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_STAT_AUTO_SAVE_PATH, path);
            }
            catch ( DriveNotFoundException e ) {
                PostMessage(e.Message);
                Bugout.CreateException(e);
            }
        }
        /// <summary>
        /// Returns false when the probe or wrist is not calibrated, table 1 is not calibrated, or
        /// table 2 is outdated. On machines with a sub-spindle, table 1 being EccentricityMeasured
        /// blocks the head spindle, and table 2 being EccentricityNeededUnavailable blocks the
        /// other spindle. Otherwise it returns true.
        /// </summary>
        private bool isAllCalibrated() {
            MachineManager mMgr = Core.MachineManager;
            CalibrationStatus cs = new CalibrationStatus();
            CalibrationStatusObject co = cs.GetCalibrationStatus();

            if ( co.ProbeStatus == eProbeCalibrationStatus.NotCalibrated )
                return false;
            if ( co.WristStatus != eWristCalibrationStatus.NotExist && co.WristStatus == eWristCalibrationStatus.NotCalibrated )
                return false;
            if ( co.Table1Status != eTableCalibrationStatus.NotExist && co.Table1Status == eTableCalibrationStatus.NotCalibrated )
                return false;
            if ( co.Table2Status != eTableCalibrationStatus.NotExist && co.Table2Status == eTableCalibrationStatus.Outdated )
                return false;
            if (mMgr.HasSubSpindle) {
                if ( Core.GlobalManager.SaveSpindleType == Kinematics.eSpindleType.HEAD_SPINDLE ) {
                    if ( co.Table1Status == eTableCalibrationStatus.EccentricityMeasured )
                        return false;
                } else {
                    if ( co.Table2Status == eTableCalibrationStatus.EccentricityNeededUnavailable )
                        return false;
                }

            }
            return true;
        }
        

        /// <summary>
        /// Builds the button bar. The statistics entry exists only for the Stat OEM, and in any
        /// other case null is passed in its slot of the array.
        /// </summary>
        protected override void InitializeIcons()
        {
            ButtonDefinition statisticsBtn;
            
            Program currentProgram = ProgramsManager.GetCurrentProgram();
            // Statistics function only offered for SPC licence
            if ( Utilities.NCGUtility.OEM == eOEMType.Stat ) {
                statisticsBtn = new ButtonDefinition(
                    eButtonNames.Statistics.ToString(),
                    IconResource.STAT_GRAPH,
                    eButtonType.eCommon,
                    String.Empty,
                    Statistics_Click);
            }
            else {    // if no SPC licence, this button is invisible
                statisticsBtn = null;
            }
            SetupFormIcons( new ButtonDefinition[] {
                new ButtonDefinition (
                    eButtonNames.FileManager.ToString(),
                    IconResource.Main_fileManager_96,
                    eButtonType.eCommon,
                    StringRes.PCD_FILE_MANAGER,
                    FileManager_Click),
                     new ButtonDefinition(
					eButtonNames.Probe.ToString(),
					IconResource.PROBE,
					eButtonType.eCommon,
					StringRes.PCD_PROBE,
					ProbeSetup_Click),
                    new ButtonDefinition(
                        eButtonNames.SetWko.ToString(),
                        IconResource.WORKOFFSET_DEFINE_96,
                        eButtonType.eCommon,
                        StringRes.PCD_WORKOFFSET_SETTINGS,
                        SetWorkOffset_Click ),
                    new ButtonDefinition(
                        eButtonNames.EditProgram.ToString(),
                        IconResource.Main_measure_96,
                        eButtonType.eCommon,
                        StringRes.PCD_MEASURE,
                        ExecuteProgram_Click),
                    new ButtonDefinition(
                        eButtonNames.Report.ToString(),
                        IconResource.Report_96,
                        eButtonType.eCommon,
                        StringRes.PCD_TITLE_REPORT,
                        ReportSwitch_Click),
                     statisticsBtn,
                    new ButtonDefinition(
                        eButtonNames.Setup.ToString(),
                        IconResource.Main_setup_96,
                        eButtonType.eSecondPage,
                        StringRes.PCD_TITLE_SETUP,
                        Setup_Click),
                    new ButtonDefinition(
                        eButtonNames.Help.ToString(),
                        IconResource.HELP,
                        eButtonType.eHelp,
                        String.Empty,
                        ViewHelp_Click),
                    new ButtonDefinition(
                        eButtonNames.InforManager.ToString(),
                        IconResource.errReport,
                        eButtonType.eSecondPage,
                        StringRes.PCD_TITLE_INFORMATION_MANAGER,
                        InformationManager_Click ),
                    new ButtonDefinition(
                        eButtonNames.Exit.ToString(),
                        IconResource.Main_exit_96,
                        eButtonType.eReturn,
                        StringRes.PCD_EXIT,
                        Exit_Click )
                        } );
            
            // The special definitions are applied after the standard list so they can replace
            // entries in it before CustomizeIcons runs.
            this.InsertSpecialButtonDefinition();
            CustomizeIcons();
        }

        /// <summary>
        /// For the Stat OEM, removes the eReturn button and appends an eExit-type exit button wired
        /// to the same Exit_Click handler.
        /// </summary>
        public override void InsertSpecialButtonDefinition()
        {
            if ( Utilities.NCGUtility.OEM == eOEMType.Stat ) {
                RemoveButtonDefinition(eButtonType.eReturn);

                ButtonDefinition exitBtn = new ButtonDefinition(
                                                    eButtonNames.Exit.ToString(),
                                                    IconResource.Main_exit_96,
                                                    eButtonType.eExit,
                                                    String.Empty,
                                                    Exit_Click );
                m_buttonList.Add( exitBtn );
            }
        }

        #region Event handler of Button click
        /// <summary>
        /// Screen switch: Destroy disposes the form and ends the execution thread,
        /// UnsubscribeEvents detaches the DCM handlers, and the new screen is shown with this
        /// object as its parent and then announced.
        /// </summary>
        private eEventType FileManager_Click() 
        {
            Destroy();

            UnsubscribeEvents();

            m_fileManager = new CFileManager();
            m_fileManager.ShowForm(this);
            this.OpenNewFormNotify( m_fileManager );

            return eEventType.eNone;
        }

     

        private eEventType ProbeSetup_Click()
        {
            // Leaves the screen only if CheckSelectedWorkOffset passes. Otherwise the warning
            // stays shown and nothing is torn down.
            if ( !CheckSelectedWorkOffset() ) {
                return eEventType.eNone;
            }

            Destroy();

            UnsubscribeEvents();

            m_calibration = new Calibration.CalibrationMenu();
            m_calibration.ShowForm(this);

            this.OpenNewFormNotify(m_calibration);

            // Forces a collection and waits for finalizers after the switch, so objects released
            // by the old screen are finalized before returning.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            return eEventType.eNone; 
        }


        private eEventType ReportSwitch_Click()
        {
            Destroy();

            UnsubscribeEvents();

            m_report = new CReport();
            m_report.ShowForm(this);
            this.OpenNewFormNotify(m_report);

            return eEventType.eNone;
        }

        private eEventType ExecuteProgram_Click()
        {

            Destroy();

            UnsubscribeEvents();

            // The program screen is created once and reused on later clicks, while the other
            // buttons build a new screen each time.
            if ( m_program == null )
                m_program = new CProgram();
            m_program.ShowForm(this);
            this.OpenNewFormNotify( m_program );

            return eEventType.eNone;
        }

        private eEventType Setup_Click()
        {
            Destroy();

            UnsubscribeEvents();

            // The setup screen is not shown directly but handed to RequireProtectedForm together
            // with two flags.
            m_setup = new Code.Setup.CSetup();

            RequireProtectedForm(m_setup, true, false);

            return eEventType.eNone;
        }

        private eEventType Statistics_Click()
        {
            Destroy();

            UnsubscribeEvents();

            var statistics = new Code.WorkOffset.CStatistics();
            statistics.ShowForm(this);
            this.OpenNewFormNotify(statistics);

            return eEventType.eNone;
        }

        private eEventType SetWorkOffset_Click() 
        { 
            if ( !CheckSelectedWorkOffset() ) {
                return eEventType.eNone;
            }

            Destroy();

            UnsubscribeEvents();

            m_workoffsetMenu = new Code.WorkOffset.CWorkOffsetMenu();
            m_workoffsetMenu.ShowForm(this);
            this.OpenNewFormNotify( m_workoffsetMenu );

            return eEventType.eNone;
        }

        private eEventType InformationManager_Click()
        {
            Destroy();

            UnsubscribeEvents();

            m_errReport = new CErrorReport();
            m_errReport.ShowForm(this);
            this.OpenNewFormNotify(m_errReport);

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }


        /// <summary>
        /// With the NotShowWarning option the application quits at once. Otherwise the bar turns
        /// into Yes/No query buttons, with an extra Save choice when the file is dirty, and
        /// eButtonChanged tells the caller the bar was replaced.
        /// </summary>
        protected eEventType Exit_Click() 
        {
            if ( globalManager.ExitOption == eExitBehavior.NotShowWarning ) { QuitNcGage(); return eEventType.eNone; }
            if ( globalManager.IsDirtyFile ) {
                CreateInformationQueryButtons(eButtonInformationType.eYesNoSave, StringRes.PCD_EXIT_PROGRAM, StringRes.PCD_PROGRAM_EXIT_NO, StringRes.PCD_PROGRAM_SAVE_EXIT);
            } else {
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_EXIT_PROGRAM, StringRes.PCD_PROGRAM_EXIT_NO);
            }
            return eEventType.eButtonChanged;
        }

        #endregion
        #region Event handler of Information box and Information Buttons
        /// <summary>
        /// Event handlers are detached before the base Yes action runs.
        /// </summary>
        protected override eEventType SetupYesAction()
        {
            UnsubscribeEvents();
            return base.SetupYesAction();
        }

        protected override eEventType ButtonYes_Click()
        {
            QuitNcGage();

            return eEventType.eNone;
        }

        /// <summary>
        /// Answering No rebuilds the normal icon set and reports that the button bar changed.
        /// </summary>
        protected override eEventType ButtonNo_Click() // No button
        {
            InitializeIcons();
            return eEventType.eButtonChanged;
        }

      

        /// <summary>
        /// Restores the normal icons, then leaves for the file manager. Unlike the other screen
        /// switches, this path does not call UnsubscribeEvents.
        /// </summary>
        protected override eEventType ButtonSave_Click()
        {
            InitializeIcons();

            Destroy();
            m_fileManager = new CFileManager();
            m_fileManager.ShowForm(this);
            this.OpenNewFormNotify(m_fileManager);
            return eEventType.eNone;
        }
        #endregion

        /// <summary>
        /// Check if the current Wko is 0
        /// </summary>
        /// <returns></returns>
        private bool CheckSelectedWorkOffset()
        {
            // Only the DynImage OEM is checked. A work offset that cannot be read or parsed
            // passes. For example "0" shows the warning and returns false, while "54" returns
            // true.
            if ( Utilities.NCGUtility.OEM == eOEMType.DynImage ) {
                MachineManager machMan = Core.MachineManager;

                string wkoString;
                if ( machMan.GetActiveWorkOffset(out wkoString) ) {
                    int wko;
                    if ( int.TryParse(wkoString, out wko) ) {
                        if ( wko == 0 ) {
                            m_frm.UpdateMachineStatusInfo(StringRes.WARN_LORVELIO_WKO_NOT_ZERO);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion

        #region Destroy form
        /// <summary>
        /// Unregisters from the Mediator and runs the base teardown. Then, under the mutex, it ends
        /// the execution thread and disposes the form. WaitOne without a timeout returns only once
        /// the mutex is held.
        /// </summary>
        public override void Destroy()
        {
            Mediator.Instance.UnRegisterObject(this);
            (this as baseCode).BaseDestroy();

            if ( m_MutexProtection.WaitOne() ) {
                EraseEvents();

                if ( m_frm != null ) {
                    m_frm.Dispose();
                }

                m_MutexProtection.ReleaseMutex();
            }
        }

        public override void InitControlStates()
        {
            // States are set only while the normal button bar is shown, not while query buttons
            // are up.
            if ( FormButtonType == eButtonInformationType.eNormal ) {
                Program Current = ProgramsManager.GetCurrentProgram();
                MachineManager machMgr = Core.MachineManager;

                // While disconnected, only Help, Setup, Exit and the information manager are
                // enabled. File manager is enabled only when the machine spindle differs from the
                // saved one and the AND category is not licensed.
                if ( !machMgr.IsConnected() ) {

                    SetAllButtonsEnabled(false);

                    searchButtonBy( eButtonNames.Help.ToString() ).Enabled = true;
                    searchButtonBy( eButtonNames.Setup.ToString() ).Enabled = true;
                    EnableButton(eButtonNames.Exit.ToString(), true);
                    searchButtonBy( eButtonNames.InforManager.ToString() ).Enabled = true;

                    if ( machMgr.GetMachineSpindle() != this.globalManager.SaveSpindleType )
                        searchButtonBy( eButtonNames.FileManager.ToString() ).Enabled = !LicenseCategory.Instance.IsLicensedCategory(eFunctionCategory.AND);

                    RefreshButtonLayout( false );
                } else {

                    // While connected, Probe is also enabled, and the file manager is allowed
                    // unless the AND category is licensed.
                    SetAllButtonsEnabled(false);
                    searchButtonBy( eButtonNames.Setup.ToString() ).Enabled = true;
                    EnableButton(eButtonNames.Exit.ToString(), true);
                    searchButtonBy( eButtonNames.InforManager.ToString() ).Enabled = true;
                    searchButtonBy( eButtonNames.Probe.ToString() ).Enabled = true;
                    searchButtonBy( eButtonNames.Help.ToString() ).Enabled = true;
                    searchButtonBy( eButtonNames.FileManager.ToString() ).Enabled = !LicenseCategory.Instance.IsLicensedCategory(eFunctionCategory.AND);
                    // Report is enabled only when report viewing is licensed and a report exists.
                    // If either is missing, it stays disabled from SetAllButtonsEnabled(false).
                    if ( LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eShowReport) &&
                         Core.ReportManager.IsReportAvailable )
                        searchButtonBy( eButtonNames.Report.ToString() ).Enabled = true;

                    // Work offset needs the AND category to be unlicensed and full calibration.
                    // Measure needs calibration only and is skipped when its button is absent.
                    bool calibrated = isAllCalibrated();
                    searchButtonBy( eButtonNames.SetWko.ToString() ).Enabled = !LicenseCategory.Instance.IsLicensedCategory(eFunctionCategory.AND) && calibrated;
                    if ( searchButtonBy( eButtonNames.EditProgram.ToString() ) != null )
                        searchButtonBy( eButtonNames.EditProgram.ToString() ).Enabled = calibrated;

                    RefreshButtonLayout( false );
                }
            }
        }

        /// <summary>
        /// Adds messages above Info level to the form's error list, but only while the form's
        /// handle exists. Info-level messages are ignored.
        /// </summary>
        protected override void ShowErrorMessage( ErrorReportArgs e )
        {
            if ( m_frm != null && m_frm != null && m_frm.IsHandleCreated ) {
                if ( e.warningLevel > ErrorLevel.Info ) {

                    Utilities.ErrMsgStruct msg = new Utilities.ErrMsgStruct();
                    msg.text = e.errmsg;
                    msg.forecolor = e.forecolor;
                    this.m_frm.AddErrorMsg(msg);
                }
            }
        }

        /// <summary>
        /// Ends the machine's execution thread. Destroy calls this while holding the mutex, before
        /// the form is disposed.
        /// </summary>
        protected void EraseEvents()
        {
            MachineManager mach = Core.MachineManager;
            mach.EndExecutionThread();
        }

        #endregion

        #region Getter Method

        public override ancestorForm GetFormObject() {
            return m_frm;
        }

        #endregion

        /// <summary>
        /// Stop Motion after command execution(error occur)
        /// </summary>
        private void StopMotion()
        {
            MachineManager machineMan = Core.MachineManager;
            machineMan.CleanMachine();

            Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Error, "[DCM Check] Stop motion of DCM and set slave error to macro variable.", false);
            DCMLoopSupervisor.DCMInstance.SetStatusToControl(SlaveState.NCLite_IOWarning);
            machineMan.KillMonitor();
            ProgramsManager.GetCurrentProgram().Stop();
            PostMessage(StringRes.PCD_MSG_EXECUTION_STOP);
        }

        /// <summary>
        /// Sizes the form to the global frame dimensions and requires m_frm to exist.
        /// </summary>
        public override void ResizeForm() {
            m_frm.Size = new System.Drawing.Size( Global.FrameWidth, Global.FrameHeight );
        }


        /// <summary>
        /// Refresh programtree view when projecever changed
        /// </summary>
        public override void RefreshTreeView()
        {
            Forms.CustomControl.ProgramTreeView treeView = programViewObj.TreeViewObj;
            if ( treeView != null ) {
                treeView.RefrenshTreeNodes();
            }
        }

        /// <summary>
        /// Shows the payload's string form as the MTM connection state. A null payload is ignored.
        /// </summary>
        private void OnMTMConnectionChanged(object obj) {
            if ( obj != null )
                m_frm.UpdateMTMConnections(obj.ToString());
        }
    }
}
