/*
 * Watches for a program request from the controller while DCM (slave) mode is on, then loads the
 * matching PCD file from the public documents folder and runs it. CheckDCMRunning is the entry
 * point, called repeatedly with a caller-held timestamp: it reads the requested name, checks the
 * file exists, loads it through LoadDCMProgram and then runs it with ExecuteProgram. Results go
 * back to the controller through SetStatusToControl, and to the UI through mediator messages and
 * the static delegates. The mode flag and the last started program ID are static and shared by
 * every instance. NCGProgramArgs carries the mediator message payload.
 */
using System;
using HelperLib.Constant;
using System.IO;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using NCLiteCore.Errors;

namespace NCLiteCore {
    public class DCMLoopSupervisor:IDisposable {
        /// <summary>
        /// Set by the constructor, so DCMInstance returns the most recently constructed object.
        /// </summary>
        static DCMLoopSupervisor _instance = null;

        public delegate void DCMErrorMessageEvent(ErrorReportArgs e);
        public delegate void DCMProgramExecutionEvent(CommandExecutingArgs e);
        public delegate void DCMProgramLoadedEvent(CommonEventArgs e);
        /// <summary>
        /// These are public static delegate fields, not events, so any code can assign or replace
        /// them; null means no handler, which is why each raise checks for null first.
        /// </summary>
        public static DCMProgramExecutionEvent DCMProgramExecution = null;
        public static DCMProgramLoadedEvent DCMProgramLoaded = null;
        public static DCMErrorMessageEvent DCMErrorMessage = null;
        /// <summary>
        /// Holds the name, with extension, of the last program DCM started; it is set only after
        /// execution starts successfully.
        /// </summary>
        static string _dcmProgramID;

        /// <summary>
        /// Reads the static flag, so the value is the same through any instance.
        /// </summary>
        public static bool DCMRunning { get { return _StartDCMMode; } }
        public static string DCMProgramID { get { return _dcmProgramID; } }


        public DCMLoopSupervisor()
        {
            _instance = this;
        }

        /// <summary>
        /// The program name sent with the Error status is _dcmProgramID, the last program DCM
        /// started, not the name involved in the current call.
        /// </summary>
        private void PostErrorMessageEvent(string errMsg){
            Bugout.WriteFile(DebugLevels.Base, "PostError - {0}", errMsg);

            ErrorReportArgs E = new ErrorReportArgs();
            E.errmsg = errMsg;
            MvvmBase.Mediator.Instance.NotifyColleagues(StatusNotificationKeys.Program, new NCGProgramArgs() { ErrorMsg = errMsg, Status = eProgramStatus.Error, ProgramName = _dcmProgramID, IsDCM = true });
            DCMErrorMessage?.Invoke(E); 
             
        }

        /// <summary>
        /// Publishes a None status under the given name, then raises DCMProgramLoaded with that
        /// name in TextObject.
        /// </summary>
        private void PostProgramLoadedEvent(string programName){
            CommonEventArgs e = new CommonEventArgs(); e.TextObject = programName;
            MvvmBase.Mediator.Instance.NotifyColleagues(StatusNotificationKeys.Program, new NCGProgramArgs() { Status = eProgramStatus.None, ProgramName = programName, IsDCM = true });
            DCMProgramLoaded?.Invoke(e);
        }

        /// <summary>
        /// Drops the event unless DCM mode is on and a handler is assigned.
        /// </summary>
        public static void TriggerProgramExecutionEvent(CommandExecutingArgs arg)
        {
            if (DCMRunning && DCMProgramExecution != null)
            {
                DCMProgramExecution(arg);
            }
        }

        /// <summary>
        /// Throws if no instance has been constructed yet.
        /// </summary>
        public static DCMLoopSupervisor DCMInstance { get { if (_instance == null) throw new Exception("DCM instance shouldn't be null."); return _instance; } }

        /// <summary>
        /// Disabling writes END_OF_EXECUTION to the controller before slave mode is turned off; the
        /// monitor is killed for every OEM type except SRR_E_DCM.
        /// </summary>
        public void EnableDCMRunning(bool bEnabled){
            if (bEnabled)
            {
                _StartDCMMode = true;
                Core.MachineManager.SetSlaveMode(true);
            }
            else
            {
                _StartDCMMode = false;
                SetStatusToControl((SlaveState)E_DCM_STATUS.END_OF_EXECUTION);

                Core.MachineManager.SetSlaveMode(false);
                
                if (NCGUtility.OEM != eOEMType.SRR_E_DCM)
                {
                    Core.MachineManager.KillMonitor();
                    Bugout.WriteFile(DebugLevels.Base, "EnableDCMRunning After KillMonitorX.", false);
                }
            }

            // In both branches the stored ID is kept only while it still equals the name of the
            // current program; otherwise it is cleared.
            if(!string.IsNullOrEmpty(_dcmProgramID) && !_dcmProgramID.Equals(ProgramsManager.GetCurrentProgram().Name))
            {
                _dcmProgramID = string.Empty;
            }
           
        }

        /// <summary>
        /// Registers with the thread pool counter and polls the slave monitor for as long as the
        /// mode flag stays set.
        /// </summary>
        void DCMLooping()
        {
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[DCMLoopSupervisor]DCMLooping");

            try
            {
                while (_StartDCMMode)
                {
                    MachineManager mm = Core.MachineManager;
                    bool bRunning = mm.CheckSlaveMonitorRunning();
                }
            }
            catch(Exception ex)
            {
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
            }
            finally
            {
                // Decrementing in finally keeps the pool's thread count balanced even when an
                // exception ends the loop.
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        //Recently, <prevDateTime> automatic setted as just now when DCM has detect program. thus not to start to check over some seconds.
        public bool CheckDCMRunning(ref DateTime prevDateTime, int intervalSeconds = 2)
        {
            // Returns true only when a request was read, its file was found and loaded, and
            // execution started. With prevDateTime at 10:00:00 and an interval of 2, a call at
            // 10:00:02 gives 2.0 <= 2 and returns false; a call at 10:00:02.5 proceeds.
            bool bRet = false;

            if (!_StartDCMMode) return bRet;
            try
            {
                DateTime curDateTime = DateTime.Now;
                TimeSpan ts = curDateTime - prevDateTime;

                MachineManager mm = Core.MachineManager;
                // Skipped checks leave prevDateTime unchanged, so the next call measures from the
                // same time.
                if (!mm.CheckSlaveMonitorRunning() || ts.TotalSeconds <= intervalSeconds) return bRet;
                
                // The timestamp moves before the lookup, so a failed attempt also waits a full
                // interval before the next one.
                prevDateTime = curDateTime;

                string programName = string.Empty;
                bRet = GetDCMProgramName(ref programName);
                // No request or an empty name returns false without writing any status.
                if (!bRet || string.IsNullOrEmpty(programName)) return false;

                bRet = CheckProgramFullPath(ref programName);
                if (!bRet) {
                    // A missing file is reported to the controller as ERR_STATUS_1 and to the UI
                    // as an error.
                    SetStatusToControl((SlaveState)E_DCM_STATUS.ERR_STATUS_1);
                    PostErrorMessageEvent(GlobalResource.StringRes.MSG_PROGRAM_NOT_EXIST);
                    return bRet;
                } 

                Bugout.WriteFile(DebugLevels.Base, "[DCMSupervisor]Detect the program <{0}> and execute it.", programName);

                programName = GetProgramFullName(programName);

                // The controller sees END_OF_EXECUTION before the load is attempted, including
                // when the load then fails.
                SetStatusToControl((SlaveState)E_DCM_STATUS.END_OF_EXECUTION);
                
                string pcdFilePath = NCGUtility.PublicDocPath + ConstantDef.PCD_FILE_FOLDER + programName;
                bRet = LoadDCMProgram(pcdFilePath);
                if (bRet)
                {
                    mm.SetUnit(Core.GlobalManager.MeasurementUnit);
                    mm.WriteActiveSpindleToMonitor(Core.GlobalManager.SaveSpindleType);
                    Bugout.WriteFile(DebugLevels.Base, "[DCMSupervisor] Write Used spindle in the program to the variable. {0} ", Core.GlobalManager.SaveSpindleType.ToString());

                    PostProgramLoadedEvent(programName);
                    bRet = ExecuteProgram();
                    if (bRet)
                    {
                        // The ID is recorded only when Execute returns true.
                        _dcmProgramID = programName;

                        MvvmBase.Mediator.Instance.NotifyColleagues(StatusNotificationKeys.Program, new NCGProgramArgs() { Status = eProgramStatus.Executing, ProgramName = programName, IsDCM = true });

                        Console.WriteLine("DCM is executing the program - ~~{0}~~", _dcmProgramID);
                    }
                }
                else
                {
                    PostErrorMessageEvent(string.Format("{0} {1}", GlobalResource.StringRes.PCD_NAME_NOT_AVAILABLE, programName));
                }
            }
            catch (Exception e)
            {
                // Resetting the timestamp here makes the next attempt wait a full interval after
                // an exception.
                prevDateTime = DateTime.Now;
                Bugout.WriteException(e);
            }
            return bRet;
        }

        /// <summary>
        /// The stroke-end and probe checks run before any machine call, so a failed check posts a
        /// message and returns false without cleaning or initializing the machine.
        /// </summary>
        bool ExecuteProgram(){
            bool bRet = false;
            MachineManager mm = Core.MachineManager;
            
            if (!mm.IsInStrokeEndRange()) {
                PostErrorMessageEvent(GlobalResource.StringRes.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES);
                return bRet;
            }
            
            ProgramsManager pm = Core.ProgramsManager;
            if (!pm.CheckProbeCalibrated())
            {
                PostErrorMessageEvent(GlobalResource.StringRes.MSG_PROBE_NOT_CALIBRATED);
                return bRet;
            }

            mm.CleanMachine(); 
            mm.InitMonitor(); //Init RadiusMode, and Direction
            mm.SetUnit(Core.GlobalManager.MeasurementUnit);

            Program prog = ProgramsManager.GetCurrentProgram();
            // Both indexes are inclusive: with 5 commands this runs 0 through 4.
            bRet = prog.Execute(0, prog.CommandsCount-1);
            return bRet;
        }

        /// <summary>
        /// Builds the path the same way CheckDCMRunning does, so the existence check and the load
        /// use the same file; for "12" it is PublicDocPath, PCD_FILE_FOLDER and "12." plus the
        /// extension, joined with no separator added.
        /// </summary>
        bool CheckProgramFullPath(ref string programName){
            ProgramsManager pm = Core.ProgramsManager;
            string programFullPath = NCGUtility.PublicDocPath+ConstantDef.PCD_FILE_FOLDER + GetProgramFullName(programName);
            Bugout.WriteFile(DebugLevels.Base, "[DCM] Looking for the program in the program folder - {0}", programFullPath);

            return File.Exists(programFullPath);
        }

        /// <summary>
        /// The error list is cleared first so only errors from this load are counted; success needs
        /// LoadProgram to return true and no errors to be recorded.
        /// </summary>
        bool LoadDCMProgram(string programFullPath){
            bool bRet = false;
            try
            {
                Bugout.WriteFile(DebugLevels.Base, "<DCMSupervisor> Load DCM program ({0})", programFullPath);
                ErrorManager em = Core.ErrorManager;
                em.ResetList();
                ProgramsManager pm = Core.ProgramsManager;
                bool bLoadProgram = pm.LoadProgram(programFullPath);
                int errCount = em.Count;
                if(errCount>0){
                    string errMsgs = string.Empty;
                    for (int nErrIdx = 0; nErrIdx < errCount; nErrIdx++)
                    {
                        NCLiteError err = em.GetError(nErrIdx);
                        if (err == null) continue;
                        if (errMsgs.Length > 0) errMsgs += "\n";
                        errMsgs += err.ToString();
                    }
                }
                if(bLoadProgram && !(errCount > 0) ){
                    bRet = true;
                }
            }
            catch (FileNotFoundException fnfEx)
            {
                Bugout.CreateException(fnfEx);
                Bugout.WriteException(fnfEx);
                bRet = false;    
            }
            return bRet;
        }

        /// <summary>
        /// Callers cast E_DCM_STATUS values to SlaveState before passing them here.
        /// </summary>
        public void SetStatusToControl(SlaveState state)
        {
            MachineManager mm = Core.MachineManager;
            mm.ChangeSlaveStateVariableValue(state);
        }

        /// <summary>
        /// Returns true when the monitor reports NoError and the trimmed name is non-empty; "12"
        /// passes the numeric test, while "ABC" or "0" pass through the length branch.
        /// </summary>
        public bool GetDCMProgramName(ref string programName){

            bool bRet = false;
            MachineManager mm = Core.MachineManager;
            ErrorCode ec = mm.CheckExecuteProgramForSlaveMode(ref programName);
            if (ec == ErrorCode.NoError)
            {
                programName = programName.Trim();
                if (!string.IsNullOrEmpty(programName))
                {
                    int nProgramID = 0;
                    int.TryParse(programName, out nProgramID);
                    if (nProgramID > 0)
                    {
                        bRet = true;
                    }
                    else
                    {
                        if (programName.Length > 0)
                        {
                            bRet = true;
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Appends a dot and the PCD extension, so "12" becomes "12." plus the extension.
        /// </summary>
        private string GetProgramFullName(string programName){
            return string.Format("{0}.{1}", programName, ConstantDef.PCD_FILE_EXTENSION);
        }

        /// <summary>
        /// Does nothing; the static flag, program ID and _instance stay as they are.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Static so that DCMRunning, TriggerProgramExecutionEvent and every instance read the same
        /// mode.
        /// </summary>
        static bool _StartDCMMode = false;
    }

    /// <summary>
    /// Payload for StatusNotificationKeys.Program mediator messages.
    /// </summary>
    public class NCGProgramArgs
    {
        /// <summary>
        /// Defaults let object initializers set only the fields that differ, such as Status and
        /// IsDCM.
        /// </summary>
        public NCGProgramArgs()
        {
            Status = eProgramStatus.None;
            ProgramName = string.Empty;
            ErrorMsg = string.Empty;
            IsDCM = false;
        }

        public eProgramStatus Status { get; set; }
        public string ProgramName { get; set; }
        public string ErrorMsg { get; set; }
        public bool IsDCM { get; set; } //Checking if the program flow is started by DCM or not.
    }
}
