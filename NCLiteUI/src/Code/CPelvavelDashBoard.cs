/*
 * Runs the dashboard screen used while the controller drives program execution in DCM mode
 * (`Core.g_isSlaveMode` is cleared on leaving). `ShowForm` builds the view model and form, then
 * `SubscribeEvents` starts the monitor, attaches handlers to the machine manager, error manager
 * and `DCMLoopSupervisor`, and enables DCM running; `UnsubscribeEvents` reverses that. Each
 * execution event goes through `OnDCMProgramExecution`, which refreshes the tab view, posts a
 * status line through `PostMessage` into `OnDCMErrorMessage`, and on the last command exports DFQ
 * and starts auto-saving on a worker thread. Leaving through `NavigationTo` or `SetupYesAction`
 * stops the program, unsubscribes, destroys the form and clears slave mode before opening the next
 * screen.
 */
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using LicenseModelLib;
using MvvmBase;
using MvvmBase.Helper;
using NCLiteCore;
using NCLiteCore.Aqdef;
using NCLiteCore.Commands;
using NCLiteCore.Errors;
using NCLiteUI.Code;
using NCLiteUI.Code.Setup;
using Statistics;
using Statistics.Interface;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities;
using Utilities.EventArgs;
using Utilities.MachineObject;
using Utility.NC.Metrology;
using static NCLiteCore.DCMLoopSupervisor;
using NCLiteUI.Forms.Main;
using NCLiteUI.Code.WorkOffset;
using GlobalResource;
using NCLiteUI.Code.Calibration;
using static Utilities.NCGUtility;
using HelperLib.Constant;
using NCLiteUI.Forms.CustomControl.Counter;
using UserControlLibrary.Model;
using UserControlLibrary.ViewModel;

namespace NCLiteUI.Code
{
    public class CPelvavelDashBoard : baseCode
    {
        /// <summary>
        /// Command text from the most recent execution event that carried a `CommandExecutingArgs`.
        /// </summary>
        private string m_executingCmd;
        private Form_PelvavelDashBoard m_frm;
        /// <summary>
        /// Last state applied by `EnableUIStatus`. It starts true, so an initial
        /// `EnableUIStatus(true)` does nothing until something has disabled the UI.
        /// </summary>
        private bool _IsEnabled = true;
        private MainScreenViewModel m_mainScreenViewModel;

        /// <summary>
        /// Reports IDLE to the controller only if the machine is already connected when the
        /// dashboard is constructed.
        /// </summary>
        public CPelvavelDashBoard()
        {
            var machineManager = Core.MachineManager;
            if (machineManager.IsConnected()) DCMInstance.SetStatusToControl(SlaveState.IDLE);
        }

        /// <summary>
        /// The view model must exist before the form, because the form takes it in its constructor.
        /// The MTMnet handler is registered only when the key has no registration yet, so a second
        /// `ShowForm` does not add a duplicate.
        /// </summary>
        public override void ShowForm(baseCode pParent)
        {
            m_mainScreenViewModel = new MainScreenViewModel();
            m_frm = new Form_PelvavelDashBoard(m_mainScreenViewModel);
            m_mainScreenViewModel.AddDisplayCount();
            // The displayed connection count is the gRPC server's current user count, stored as
            // text.
            m_mainScreenViewModel.MTMnetConnections = Core.MachineGrpcServer.GetUsersCount().ToString();
            base.ShowForm(pParent);
            var machineManager = Core.MachineManager;
            SubscribeEvents();
            m_frm.Show();

            if (!Mediator.Instance.IsRegistered(StatusNotificationKeys.MtMnetEnablerStatus_Changed))
                Mediator.Instance.Register(StatusNotificationKeys.MtMnetEnablerStatus_Changed,
                    OnMTMConnectionChanged);
        }

        public override void FormLoaded()
        {
            base.FormLoaded();

            // The home button is disabled once the form is loaded, and `EnableUIStatus` disables
            // it again after each toggle, so re-enabling the title bar never re-enables home.
            DisableHomeTitleBar();
        }

        protected void DisableHomeTitleBar()
        {
            // If the title bar view model is not registered in the container, nothing is disabled
            // and no error is raised.
            if (MvvmBase.Ioc.SimpleIoc.Default.IsRegistered<UserControlLibrary.ViewModel.Controls.CustomizedTitleBarViewModel>())
            {
                var vm = MvvmBase.Ioc.SimpleIoc.Default.GetInstance<UserControlLibrary.ViewModel.Controls.CustomizedTitleBarViewModel>();
                vm.IsHomeEnabled = false;
            }
        }

        /// <summary>
        /// Each handler is attached only while its delegate is null. Repeated calls therefore never
        /// double-subscribe, but a slot already held by another handler does not receive this
        /// dashboard's handler. Announcing END with `IsDCM` true resets any executing-program
        /// display before DCM running is enabled last.
        /// </summary>
        protected void SubscribeEvents()
        {
            Core.pcdMonitor.StartMonitor();
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ExecutingProgram_Changed,
                new NCGProgramArgs { Status = eProgramStatus.END, ProgramName = string.Empty, IsDCM = true });
            var machineManager = Core.MachineManager;
            if (machineManager.hMgr_ErrorReport == null)
                machineManager.hMgr_ErrorReport += OnDCMErrorMessage;
            var errMgr = Core.ErrorManager;
            if (errMgr.err_mgr_passingerrorhandler == null)
                errMgr.err_mgr_passingerrorhandler += OnDCMErrorMessage;
            if (DCMLoopSupervisor.DCMProgramExecution == null)
                DCMLoopSupervisor.DCMProgramExecution += OnDCMProgramExecution;
            if (DCMLoopSupervisor.DCMProgramLoaded == null) DCMLoopSupervisor.DCMProgramLoaded += LoadProgramOnUI;
            if (DCMLoopSupervisor.DCMErrorMessage == null) DCMLoopSupervisor.DCMErrorMessage += OnDCMErrorMessage;

            DCMLoopSupervisor.DCMInstance.EnableDCMRunning(true);
        }

        /// <summary>
        /// Machine and error manager handlers are removed with `-=`. The `DCMLoopSupervisor`
        /// delegates are set to null, which also drops any other subscriber attached to them.
        /// </summary>
        protected void UnsubscribeEvents()
        {
            Core.pcdMonitor.StopMonitor();
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ExecutingProgram_Changed,
                new NCGProgramArgs { Status = eProgramStatus.END, ProgramName = string.Empty, IsDCM = false });
            var machineManager = Core.MachineManager;
            if (machineManager.hMgr_ErrorReport != null)
                machineManager.hMgr_ErrorReport -= OnDCMErrorMessage;
            var errMgr = Core.ErrorManager;
            if (errMgr.err_mgr_passingerrorhandler != null)
                errMgr.err_mgr_passingerrorhandler -= OnDCMErrorMessage;
            if (DCMLoopSupervisor.DCMProgramExecution != null) DCMLoopSupervisor.DCMProgramExecution = null;
            if (DCMLoopSupervisor.DCMProgramLoaded != null) DCMLoopSupervisor.DCMProgramLoaded = null;
            if (DCMLoopSupervisor.DCMErrorMessage != null) DCMLoopSupervisor.DCMErrorMessage = null;

            DCMLoopSupervisor.DCMInstance.EnableDCMRunning(false);
        }

        /// <summary>
        /// The guard makes repeated calls cheap. `OnDCMProgramExecution` calls this with false on
        /// every event, but only the first of a run disables the title bar and menu, and the
        /// last-command branch turns them back on.
        /// </summary>
        private void EnableUIStatus(bool bEnabled)
        {
            if (_IsEnabled == bEnabled) return;
            _IsEnabled = bEnabled;
            EnableTitleBar(bEnabled);

            DisableHomeTitleBar();
            EnableMenuButton(bEnabled);
        }

        private void EnableMenuButton(bool bEnalbed)
        {
            m_frm.EnableMenuButton(bEnalbed);
        }

        private void OnDCMProgramExecution(CommonEventArgs e)
        {
            // When statistics are licensed and Qs-STAT is disconnected, a connection attempt
            // starts on the thread pool without being awaited. The check repeats on every
            // execution event.
            if (LicenseModel.IsStatisticsLicensed && QsStatManager.Instance.Status == ConnectionStatus.Disconnected)
                Task.Factory.StartNew(() => QsStatManager.Instance.ConnectQsStat(
                    NCGApplication.ExecutablePath + "\\Qdas\\"));
            var arg = e as CommandExecutingArgs;

            // The clone is null when the event argument is not a CommandExecutingArgs.
            var clonedArg = arg?.Clone();
            // For the last command the refresh uses `CheckInvokeOnUI`, which waits for the refresh
            // to finish before `ExportDFQ` runs. Intermediate refreshes use `CheckBeginInvokeOnUI`
            // and are only queued.
            if (arg != null && arg.IsLastCommand)
            {
                DispatcherHelper.CheckInvokeOnUI(() => { m_mainScreenViewModel.PelvavelTabControlViewModel?.Refresh(clonedArg); });
                ExportDFQ();
            }
            else
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => { m_mainScreenViewModel.PelvavelTabControlViewModel?.Refresh(clonedArg); });
            }

            var message = string.Empty;
            var isFinished = false;
            // This runs on every event, including one whose argument is not a
            // `CommandExecutingArgs`; in that case nothing else below is done.
            EnableUIStatus(false);
            if (arg != null)
            {
                // For a failed command the message is the event's own text, and the report is not
                // refreshed.
                if (arg.IsFailed)
                {
                    message = arg.MessageText;
                }
                else
                {
                    // The report is refreshed for every successful event; `RefreshReport` starts
                    // auto-saving only when this is the last command.
                    RefreshReport(arg.IsLastCommand);
                    if (arg.IsLastCommand)
                    {
                        // The last command reports `COMMAND_DONE` to the controller, re-enables
                        // the UI and logs the current program name with the time.
                        DCMInstance.SetStatusToControl(SlaveState.COMMAND_DONE);
                        message = StringRes.PCD_MSG_EXECUTION_COMPLETED;
                        isFinished = true;
                        EnableUIStatus(true);
                        NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_PROGRAM_EXECUTED_ON_DATETIME,
                            new object[2]
                            {
                                ProgramsManager.GetCurrentProgram().Name, NCGUtility.InfoManager.CurrentTime
                            });
                        m_mainScreenViewModel?.CancelScrolltoEnd();
                    }
                    else
                    {
                        // Failed and Unknown both show the failed-to-measure text. Done puts the
                        // command first, for example command `P1` gives "P1 " followed by the done
                        // text, while the other statuses prefix the resource text. Any other
                        // status leaves the message empty, so nothing is posted.
                        switch (arg.ExecutingStatus)
                        {
                            case CommandStatus.Done:
                                message = string.Format("{0} {1}", arg.CommandText, StringRes.MSG_DONE);
                                break;
                            case CommandStatus.Failed:
                                message = StringRes.MSG_FAILED_TO_MEASURE + arg.CommandText;
                                break;
                            case CommandStatus.Measuring:
                                message = StringRes.MSG_MEASURING + arg.CommandText;
                                break;
                            case CommandStatus.Pending:
                                message = StringRes.MSG_PENDING + arg.CommandText;
                                break;
                            case CommandStatus.Unknown:
                                message = StringRes.MSG_FAILED_TO_MEASURE + arg.CommandText;
                                break;
                        }
                    }
                }

                // The post goes through `OnDCMErrorMessage`. With `IsFailed` set the level is
                // Faulty, which stops the program and restarts DCM running.
                if (!string.IsNullOrEmpty(message)) PostMessage(arg.IsFailed, message);
                m_executingCmd = arg.CommandText;
                var selectedNode = m_frm.SelectedProgramTreeNode;
                // The tree selection is reassigned only when it differs from the current command,
                // avoiding a redundant update on every event.
                if (!selectedNode.Equals(arg.CommandText)) m_frm.SelectedProgramTreeNode = arg.CommandText;
                // After the last command the program view is reloaded.
                if (isFinished) m_frm.LoadProgramView();
            }
        }

        /// <summary>
        /// Writes only when DFQ transmission is enabled on the machine manager. The file name is
        /// the local time to the second in `yyyyMMddHHmmss` form plus the DFQ extension, so two
        /// exports within one second target the same name. Exceptions are logged and not rethrown,
        /// so event handling continues.
        /// </summary>
        private void ExportDFQ()
        {
            if (Core.MachineManager.EnableDFQTransmission)
            {
                var tmpPath = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_DFQ_FOLDER;
                try
                {
                    if (!Directory.Exists(tmpPath)) Directory.CreateDirectory(tmpPath);
                    var aqdef = new AqdefManager(ProgramsManager.GetCurrentProgram());

                    aqdef.ExportDFQ(Path.Combine(tmpPath, DateTime.Now.ToString("yyyyMMddHHmmss") + NCGApplication.DFQExtension));
                }
                catch (Exception ex)
                {
                    Bugout.CreateException(ex);
                }
            }
        }

        private void RefreshReport(bool bAllFinished)
        {
            // The template is reloaded from the install folder on every call, before the report is
            // shown.
            var filePath = NCGUtility.AppInstalledFolder + ConstantDef.PCD_REPORT_TEMPLATE_FILE_NAME;
            Core.ReportManager.LoadTemplate(filePath);

            m_mainScreenViewModel?.ShowReport();
            if (bAllFinished)
            {
                // Auto-saving runs on a separate thread so the event handler returns. The thread
                // is given the current culture and UI culture so saved files are formatted as on
                // the calling thread.
                var thread = new Thread(AutoSaveFile);
                thread.CurrentCulture = CultureInfo.CurrentCulture;
                thread.CurrentUICulture = CultureInfo.CurrentUICulture;
                thread.Start();
            }
        }

        /// <summary>
        /// The report is saved before the statistics. An exception from the report save skips the
        /// statistics save; it is shown in the info list and logged.
        /// </summary>
        private void AutoSaveFile()
        {
            try
            {
                if (globalManager.AutoSaveTypeReport != AutoSaveType.NONE) AutoSaveReport();
                if (globalManager.AutoSaveTypeStat != AutoSaveType.NONE) AutoSaveStat();
            }
            catch (Exception ex)
            {
                NCGUtility.InfoManager.AddBasicInformation(ex.Message);
                Bugout.CreateException(ex);
            }
        }

        private void AutoSaveReport()
        {
            string filePath;
            // PDF conversion is requested only when a license manager exists and its method is
            // RLM.
            var isNeedConvertPdf = LicenseModel.LicMgrObj != null &&
                                   LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.RLM;
            // The OEM logo is taken from the global setting only if none is set, leaving an
            // existing logo in place.
            if (Core.ReportManager.OEMReportLogo == null) Core.ReportManager.OEMReportLogo = Global.OEMReportLogo;
            var result = Core.ReportManager.GenerateRTFReport(out filePath, isNeedConvertPdf);
            // The recovery file is created whether or not report generation succeeded.
            Global.CreateRecoveryFile();

            // An empty result means success, and the saved path is shown. Otherwise the result is
            // itself the message to show.
            if (string.IsNullOrEmpty(result))
                NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_REPORT_AUTO_SAVED_PATH, new object[1] { filePath });
            else
                NCGUtility.InfoManager.AddBasicInformation(result);
        }

        /// <summary>
        /// The XML export always runs first. For CSV format the CSV is produced from that same file
        /// name. Failures here are only logged, not shown to the user.
        /// </summary>
        private void AutoSaveStat()
        {
            try
            {
                var outXml = new XmlOutputData();
                var fileName = Core.ReportManager.StatFilePath;
                outXml.ExportToXML(fileName);
                if (globalManager.StatFileFormat == OutputFormat.CSV) outXml.XmlToCSV(fileName);

                NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_STAT_AUTO_SAVE_PATH, new object[1] { fileName });
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }
        }

        /// <summary>
        /// Handler for `DCMProgramLoaded`. It reloads the tree, selects the first command when the
        /// program has any, and clears the report and tab views. If loading fails, it reports
        /// `ERROR_SKIP` to the controller, suspends a running monitor and ends the execution
        /// thread.
        /// </summary>
        private void LoadProgramOnUI(CommonEventArgs args)
        {
            try
            {
                var prg = ProgramsManager.GetCurrentProgram();
                m_frm.LoadProgramView();
                if (prg.CommandsCount > 0)
                {
                    var cmd = prg.GetCommand(0);
                    m_frm.SelectedProgramTreeNode = cmd.DisplayName;
                }
                m_mainScreenViewModel?.ResetReportView();
                DispatcherHelper.CheckBeginInvokeOnUI(() => { m_mainScreenViewModel.PelvavelTabControlViewModel?.Reset(); });
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Error,
                    "[DCM LoadProgramOnUI] Load program <{0}> failed. Set Slave error in Macro variable.",
                    args.TextObject);
                DCMInstance.SetStatusToControl(SlaveState.ERROR_SKIP);
                var machineManager = Core.MachineManager;
                if (machineManager.IsMonitorRunning()) machineManager.SuspendMonitor();
                machineManager.EndExecutionThread();
                Bugout.WriteException(ex);
            }
        }

        /// <summary>
        /// Maps a failure flag to Faulty and success to OK, so that status lines and real errors
        /// share one display path.
        /// </summary>
        private void PostMessage(bool isError, string message)
        {
            var args = new ErrorReportArgs();
            args.warningLevel = isError ? ErrorLevel.Faulty : ErrorLevel.OK;
            args.errmsg = message;
            OnDCMErrorMessage(args);
        }

        /// <summary>
        /// Every message is shown and written at Error debug level. Only Faulty or higher
        /// re-enables the UI, stops the program and restarts DCM running. The 500 ms `Thread.Sleep`
        /// between disabling and enabling blocks whichever thread raised the error.
        /// </summary>
        private void OnDCMErrorMessage(ErrorReportArgs args)
        {
            var message = args.errmsg;
            m_frm.ShowMessage(message);
            Bugout.WriteFile(DebugLevels.Error,
                string.Format("CPelvavelDashBoard OnDCMErrorMessage {0} {1}", args.warningLevel, message), false);
            if (args.warningLevel >= ErrorLevel.Faulty)
            {
                EnableUIStatus(true);
                var prg = ProgramsManager.GetCurrentProgram();
                prg.Stop();
                DCMInstance.EnableDCMRunning(false);
                m_frm.ShowMessage(StringRes.ERROR_MONITOR_STOPPED);
                Thread.Sleep(500);
                DCMInstance.EnableDCMRunning(true);
            }
        }

        protected override void InitializeIcons()
        {
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void Destroy()
        {
            // The form is closed and cleared only if present, so a second call skips that step.
            Mediator.Instance.UnRegisterObject(this);
            m_mainScreenViewModel?.CleanUp();
            if (m_frm != null)
            {
                m_frm.Close();
                m_frm = null;
            }
        }

        public override bool IsConfirmSetup()
        {
            return false;
        }

        public override void GoExit()
        {
            // Closing is left to the view model's confirmation.
            m_mainScreenViewModel?.CloseConfirm();
        }

        public override void ResizeForm()
        {
            // Sizes the form to the full screen dimensions from `Global` and raises its window.
            m_frm.Size = new Size(Global.ScreenWidth, Global.ScreenHeight);
            Global.BringToFront(m_frm.Handle);
        }

        /// <summary>
        /// Stops the current program but keeps the dashboard and its subscriptions. `await
        /// Task.Delay` pauses for one second without blocking the caller, unlike the sleep in
        /// `OnDCMErrorMessage`.
        /// </summary>
        private async void StopExec()
        {
            var prg = ProgramsManager.GetCurrentProgram();
            prg.Stop();
            DCMInstance.EnableDCMRunning(false);
            m_frm.ShowMessage(StringRes.ERROR_MONITOR_STOPPED);
            await Task.Delay(1000);
            DCMInstance.EnableDCMRunning(true);
        }

        /// <summary>
        /// Uses the same teardown as `NavigationTo` before opening setup. This is the only screen
        /// opened with the first protected-form flag set to true.
        /// </summary>
        protected override eEventType SetupYesAction()
        {
            var prg = ProgramsManager.GetCurrentProgram();
            prg.Stop();
            UnsubscribeEvents();
            Destroy();
            Core.g_isSlaveMode = false;
            var setup = new CSetup();
            RequireProtectedForm(setup, true, false);
            return eEventType.eNone;
        }

        public override void NavigationTo(eNavigations screen)
        {
            // `StopExecution` only pauses DCM running and returns before teardown.
            if (screen == eNavigations.StopExecution)
            {
                StopExec();
                return;
            }

            // The teardown runs for every other value, so a screen not matched below leaves the
            // dashboard destroyed with nothing opened.
            var prg = ProgramsManager.GetCurrentProgram();
            prg.Stop();
            UnsubscribeEvents();
            Destroy();
            Core.g_isSlaveMode = false;
            if (screen == eNavigations.WorkOffsetTable)
            {
                var setWorkOffsetContainer = new CSetWorkOffsetContainer();
                RequireProtectedForm(setWorkOffsetContainer, false, false);
            }
            else if (screen == eNavigations.Correction)
            {
                var calmenu = new CalibrationMenu();
                RequireProtectedForm(calmenu, false, false);
            }
            else if (screen == eNavigations.P_Manager)
            {
                var pManager = new CProgram();
                RequireProtectedForm(pManager, false, false);
            }
            else if (screen == eNavigations.Report)
            {
                var report = new CReport();
                RequireProtectedForm(report, false, false);
            }
            else if (screen == eNavigations.InspectionPlan)
            {
                var statistics = new CStatistics();
                RequireProtectedForm(statistics, false, false);
            }
            else if (screen == eNavigations.Execution)
            {
                // Execution is handled by `CloseYesAction` instead of opening a new screen.
                CloseYesAction();
            }
            else if (screen == eNavigations.Register)
            {
                var register = new CRegister();
                RequireProtectedForm(register, false, false);
            }
        }

        /// <summary>
        /// A null notification is ignored. Otherwise the text is applied on the UI thread without
        /// waiting.
        /// </summary>
        private void OnMTMConnectionChanged(object obj)
        {
            if (obj != null)
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    m_mainScreenViewModel.MTMnetConnections = obj.ToString();
                });
        }
    }
}
