/*
 * Holds one current part program in a static field, runs a background loop that watches it, and
 * builds, checks, loads and saves programs and their commands. Constructing a ProgramsManager
 * stores it as the static instance, and GetCurrentProgram uses that instance to create a program
 * with the reserved name on first use. CreateProgram, LoadProgram and ResetCurrentProgram each
 * replace the current program. StartWorking runs ProgramLoop on a pool thread until StopThread
 * clears the loop flag; the loop handles abort requests and a stopped monitor while the program
 * executes, polls the learning command or the DCM supervisor when idle, and refreshes the active
 * work offset about every 15 s. Programs are stored as XML under a "Program" root with Name and
 * FileVersion attributes. CreateCommand maps each CommandType to a command class, and
 * CommandOKToLearn, CanInsert and the consistency checks decide what may be learned or moved.
 */
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

using Kinematics;
using NCLiteCore.Commands;
using NCLiteCore.Commands.CalibrationCommand;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.External;
using NCLiteCore.Commands.FindSphereTool;
using NCLiteCore.Commands.Move;
using NCLiteCore.Commands.SetMachine;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteCore.Commands.TeachIn;
using NCLiteCore.Errors;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;


using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using System.Threading;
using System.Xml;
using System.Xml.Linq;

using Utilities;
using Utilities.EventArgs;

using Utility.NC.Metrology;
using System.Globalization;

using GlobalResource;
using NCLiteCore.Commands.SetWorkOffsetCommand;
namespace NCLiteCore
{
    public class ProgramsManager
    {
        /// <summary>
        /// Static, so every instance shares it. GetCurrentProgram creates it on first use, and
        /// CreateProgram, LoadProgramInDetail and ResetCurrentProgram overwrite it. When a load
        /// fails it is set to null, and the next GetCurrentProgram call then creates a new reserved
        /// program.
        /// </summary>
        private static Program m_CurrentProgram = null;
        /// <summary>
        /// Written into the FileVersion attribute by SaveProgramAs. Comment attributes are read and
        /// written only when the stored version is above 6.
        /// </summary>
        public static int FileVersion = 246;
        /// <summary>
        /// LoadProgramInDetail and LoadProgramFromFile both set this from the FileVersion attribute
        /// of the file they read, or to 0 when the attribute is absent. Because it is static, a
        /// LoadProgramFromFile call also replaces the value left by the last full load.
        /// </summary>
        public static int LoadedFileVersion = 0;
        /// <summary>
        /// Filled through ref by NCGThreadPool.CreateThread in StartWorking, and joined in
        /// StopThread.
        /// </summary>
        private Thread m_programThread = null;
        /// <summary>
        /// Source of command IDs. CreateCommand increments it before using it, so the first command
        /// gets 1. Creating or loading a new program does not reset it.
        /// </summary>
        private int m_currentID = 0;
        /// <summary>
        /// Volatile so that ProgramLoop's while condition sees the write StopThread makes from
        /// another thread.
        /// </summary>
        private volatile bool m_loop = true;
        /// <summary>
        /// The command being taught. ProgramLoop polls it while no program executes, and
        /// CreateCommand sets it for commands that are neither loaded nor inserted.
        /// </summary>
        private Command m_learningCommand = null;

        /// <summary>
        /// ProgramLoop raises this when the monitor stops. It is passed by out to
        /// MachineManager.addErrorEvent while executing and released through releaseErrorEvent when
        /// the loop ends.
        /// </summary>
        public event EventHandler MachineErrorReport_Prg;

        public delegate void ExecutingForSlaveEvent(ProgramExecuteArgs arg);
        public ExecutingForSlaveEvent ExecuteProgramInSlaveMode = null;

        /// <summary>
        /// The most recently constructed instance. The static members use it to reach CreateProgram
        /// and as their lock object.
        /// </summary>
        private static ProgramsManager _instance;
        public ProgramsManager()
        {
            // Each construction overwrites the static instance, so GetCurrentProgram always works
            // through the newest ProgramsManager.
            _instance = this;
        }
        public void Init()
        {
            // The rooted path points at the root of the current drive. File.Delete does not throw
            // when the file is missing, so a first start is fine.
            File.Delete("\\GeomFitBugOut.txt");
            _dcmInstance = new DCMLoopSupervisor();
        }

        public void StartWorking()
        {           
            // Both current cultures are passed on to the new pool thread, so ProgramLoop formats
            // and parses text the same way as the thread that started it.
            Console.WriteLine("ProgramsManager_ProgramLoop() Current Culture: {0}", Thread.CurrentThread.CurrentUICulture.ToString());
            NCGThreadPool.Instance.CreateThread(ref m_programThread, new ThreadStart(ProgramLoop), "ProgramsManager ProgramLoop(ProgramManager.cs)", CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture);
        }
        public static bool NeedDefineRotaryAxes
        {
            get
            {
                // Returns true only when the machine reports more than three axes.
                var machine = Core.MachineManager;

                if (machine.IsAxesMoreThan3Machine)
                {
                    return true;
                }

                return false;

            }
        }

        DCMLoopSupervisor _dcmInstance;

        /// <summary>
        /// Thread body started by StartWorking. It repeats until m_loop is cleared or the
        /// application stops. The pool thread count is raised on entry and lowered in finally, so
        /// the count stays balanced even after an exception.
        /// </summary>
        public void ProgramLoop()
        {
            try
            {
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[ProgramsManager]ProgramLoop");
                Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "##### ProgramsManager.ProgramLoop Thread Started " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name, false);

                // The managers are read from Core once. Only the execute manager is looked up
                // again, and only when its cached reference is null at abort time.
                GlobalManager gm = Core.GlobalManager;
                ExecuteManagerClass em = Core.ExecuteManager;
                MachineManager mgr = Core.MachineManager;

                // Starting at now delays the first work offset refresh by about 15 s after the
                // loop begins.
                DateTime lastCheckTime2 = DateTime.Now;

                // Passed by ref to CheckDCMRunning, which may update it from one pass to the next.
                var dcmOnCheckTime = DateTime.Now;
                while (m_loop && NCGUtility.ApplicationRunning)
                {
                    // On this thread the instance already exists, so GetCurrentProgram creates a
                    // program if none is present rather than returning null.
                    if (GetCurrentProgram().Executing)
                    {
                        Bugout.WriteFileTimer(DebugLevels.DEBUGLEVEL_L1, "ProgramExecuting is true inside  ProgramLoop");
                        // While the program executes, the error event is registered with the
                        // machine manager on every 100 ms pass.
                        mgr.addErrorEvent(out MachineErrorReport_Prg);
                        Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "Program is executing. ProgramLoop calling CheckForThingsToDo", false);
                        // A true result is taken as an abort request. The program is aborted first
                        // and the execute manager second.
                        if (m_CurrentProgram.CheckForThingsToDo())
                        {
                            m_CurrentProgram.Abort();
                            if (em == null)
                            {
                                em = Core.ExecuteManager;
                            }
                            em.Abort();
                        }
                        // Catches a monitor that was started and has since stopped. The start flag
                        // is cleared only when a handler is attached, so the fatal error is raised
                        // once per stop. With no handler, the flag stays set and the check repeats
                        // on the next pass.
                        if (gm.IsMonitorStart && !Core.MachineManager.IsMonitorRunning())
                        {
                            if (this.MachineErrorReport_Prg != null)
                            {
                                gm.IsMonitorStart = false;
                                ErrorReportArgs evtArg = new ErrorReportArgs();
                                evtArg.errmsg = StringRes.ERROR_MONITOR_STOPPED;
                                evtArg.warningLevel = Utilities.ErrorLevel.Fatal;
                                evtArg.Reason = Utilities.FailureReason.STOP_MONITOR;
                                this.MachineErrorReport_Prg(this, evtArg);

                                Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "*******Monitor stopped in Program manager execution.*********", false);

                            }
                        }
                    }
                    else
                    {

                        //Check monitor status in DCM mode
                        if (DCMLoopSupervisor.DCMRunning)
                        {
                            // When the slave monitor is not up yet, this pass waits an extra 200
                            // ms on top of the normal 100 ms pause.
                            bool IsSlaveStarted = DCMLoopSupervisor.DCMInstance.CheckDCMRunning(ref dcmOnCheckTime, 2);
                            if (IsSlaveStarted == false)
                            {
                                Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "[DCM Check] Slave monitor is NOT started yet.... Skip", false);
                                Thread.Sleep(200);
                            }
                        }
                        else
                        {
                            // Runs only while no program executes and DCM is not running. Only
                            // feature and constructed-feature commands being learned are polled.
                            if (m_learningCommand != null)
                            {
                                if (m_learningCommand is CommandFeature || m_learningCommand is ConstructCommandFeature)
                                    m_learningCommand.CheckForThingsToDo();
                            }
                        }


                    }


                    // Called on every pass, whether or not the program executes. It does work only
                    // once more than 15 s have passed.
                    CheckWorkOffsetChange(ref lastCheckTime2);
                    // This pause sets the polling rate at about ten passes per second.
                    Thread.Sleep(100);
                }
                // After the loop ends, the execution thread is reported as ending, and the event
                // registration is released if handlers remain.
                mgr = Core.MachineManager;
                mgr.EndExecutionThread();

                if (this.MachineErrorReport_Prg != null)
                {
                    mgr.releaseErrorEvent(ref MachineErrorReport_Prg);
                }

                Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "##### ProgramsManager.ProgramLoop Thread Is Ending " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name, false);

            }
            catch (Exception ex)
            {
                // Any exception ends the loop for good. It is logged, and finally still lowers the
                // thread count.
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Refreshes the active work offset from the machine at most every 15 s, and restarts the
        /// caller's timer through ref. For example, with startTime 16 s ago, 16 &gt; 15, so the
        /// offset is read and startTime becomes now; at 14 s nothing happens.
        /// </summary>
        private void CheckWorkOffsetChange(ref DateTime startTime)
        {
            var currenttTime = DateTime.Now;
            var runLoopdelaySS = currenttTime - startTime;
            MachineManager machineManager = Core.MachineManager;
            GlobalManager globalManager = Core.GlobalManager;
            if (runLoopdelaySS.TotalSeconds > 15)
            {
                // A new WorkOffsets object carries only the active offset's name into the machine
                // query, which fills its axes.
                WorkOffsets preWorkerOffsetInfo = new WorkOffsets();
                preWorkerOffsetInfo.gName = globalManager.ActiveWorkOffset.gName;

                // The global active offset is replaced only on ErrorCode.NONE. The timer below
                // restarts whether or not the read succeeded.
                if (machineManager.GetMachineWorkOffset(preWorkerOffsetInfo.gName, ref preWorkerOffsetInfo.gAxes) == ErrorCode.NONE)
                {
                    globalManager.ChangeActiveWorkOffset(preWorkerOffsetInfo);
                }

                startTime = currenttTime;

            }
        }

        /// <summary>
        /// Get the current program being used
        /// </summary>
        /// <returns></returns>
        public static Program GetCurrentProgram()
        {
            // Returns null only before any ProgramsManager has been constructed.
            if (_instance == null)
                return null;
            // The lock makes concurrent first callers create only one program. Monitor locks are
            // re-entrant, so AddDefaultProbe can call back in here on the same thread.
            lock (_instance)
            {
                if (m_CurrentProgram == null)
                {
                    // CreateProgram assigns the field before it adds the default probe. A nested
                    // GetCurrentProgram call from AddDefaultProbe therefore finds a program and
                    // does not recurse.
                    m_CurrentProgram = _instance.CreateProgram(GlobalUtility.ReservedProgramName, true);
                }
            }
            return m_CurrentProgram;
        }

        /// <summary>
        /// Reset current program to a new program without executing
        /// </summary>
        /// <returns></returns>
        public void ResetCurrentProgram()
        {
            // The program is created without the default probe. After the spindle 1 probe file
            // info is reloaded, AddDefaultProbe adds the spindle and probe commands, whatever the
            // default setting version is.
            m_CurrentProgram = _instance.CreateProgram(GlobalUtility.ReservedProgramName, false);
            Core.DefaultSetting.LoadProbeFileInfo(eSpindleType.Spindle1);
            AddDefaultProbe();
        }


        /// <summary>
        /// Get the program folder
        /// </summary>
        public static string ProgramFolder
        {
            get
            {
                // Built by plain string concatenation, so no separator is added between the two
                // parts.
                return NCGUtility.PublicDocPath + ConstantDef.PCD_FILE_FOLDER;
            }
        }

        /// <summary>
        /// Find if a probe is in the current program
        /// </summary>
        /// <param name="probe"></param>
        /// <returns></returns>
        public bool IsProbeUsed(TipManager i_Probe)
        {
            Program prg = GetCurrentProgram();
            bool result = false;
            // Returns false for an empty program. Otherwise it stops at the first SelectProbe
            // command whose probe has the same pocket number and a file name that matches ignoring
            // case.
            foreach (Command aCommand in prg.CommandList)
            {
                if (aCommand.Type == CommandType.SelectProbe && (aCommand as CommandSelectProbe).ProbeObject != null)
                {
                    if (i_Probe.PocketNumber == (aCommand as CommandSelectProbe).ProbeObject.PocketNumber &&
                        String.Compare(i_Probe.FileName, (aCommand as CommandSelectProbe).ProbeObject.FileName, true) == 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        public void ChangeProbe(TipManager i_NewProbe)
        {
            // Replaces the probe object only on the last select-probe command, and only when its
            // pocket number matches the new probe's. In every other case the program is left
            // unchanged.
            Program prg = GetCurrentProgram();
            CommandSelectProbe last = prg.getLastProbe(true) as CommandSelectProbe;
            if (last != null && last.ProbeObject.PocketNumber == i_NewProbe.PocketNumber)

                last.ProbeObject = i_NewProbe;
        }

        private int m_numberOutofTolerance = 0;
        private int m_numberToleranceCheck = 0;
        public int OutOfToleranceCommandNumber
        {
            get
            {
                return m_numberOutofTolerance;
            }
        }
        public int CheckToleranceCommandNumber
        {
            get
            {
                return m_numberToleranceCheck;
            }
        }

        /// <summary>
        /// Evaluate the program. If the current program is null, then do nothing
        /// </summary>
        public void DoEvaluationWork(Command writeCommand)
        {
            // Uses GetCurrentProgram, so a program is created if none exists.
            Program prg = GetCurrentProgram();

            // Both counters are reset first, so they reflect only this pass.
            m_numberToleranceCheck = 0;
            m_numberOutofTolerance = 0;

            for (int i = 0; i < prg.CommandsCount; ++i)
            {
                Command cmd = prg.GetCommand(i);
                // When writeCommand is given, only the commands before it are evaluated and
                // counted. When it is null, the whole program is.
                if (writeCommand != null && cmd == writeCommand)
                    break;
                cmd.ResetTolChecks();
                cmd.DoEvaluationWork();
                // For example, with three commands before writeCommand, two of which check
                // tolerances and one of which finished with a failed check,
                // CheckToleranceCommandNumber is 2 and OutOfToleranceCommandNumber is 1.
                if (cmd.NumTolChecked > 0)
                    m_numberToleranceCheck++;
                // A failed tolerance counts as out of tolerance only if the command finished.
                // Unfinished commands are never counted as failing.
                if (cmd.Status == Utilities.CommandStatus.Finished)
                {
                    if (cmd.NumTolFailed > 0)
                        m_numberOutofTolerance++;
                }
            }
        }

        /// <summary>
        /// ClearancePlaneForCommand
        /// </summary>
        /// <param name="command">the command to search clearance plane</param>
        /// <param name="plane">the clearane plane</param>
        /// <returns>true if found</returns>
        public bool ClearancePlaneForCommand(CommandFeature command, ref Features.FeaturePlane plane)
        {
            // Cleared before the null check, so a caller sees ClearancePlaneUse unset when there
            // is no program.
            plane.ClearancePlaneUse = false;
            if (m_CurrentProgram == null)
                return false;
            return m_CurrentProgram.ClearancePlaneForCommand(command, ref plane);
        }

        public bool CurrentProgramBuildExecutionQueue()
        {
            // Reads the field directly rather than calling GetCurrentProgram, so it returns false
            // instead of creating a program.
            if (m_CurrentProgram != null)
            {
                return m_CurrentProgram.BuildExecutionQueue();
            }
            return false;
        }

        public Utilities.CommandStatus CurrentProgramExecutionStatus
        {
            get
            {
                // Returns CommandStatus.None when no program exists, and does not create one.
                if (m_CurrentProgram == null)
                    return CommandStatus.None;
                return m_CurrentProgram.ProgramExecutionStatus;
            }
        }


        /// <summary>
        /// Reads the whole file and closes it before reopening it with FileMode.Create, which
        /// truncates the file. The Comment attribute is replaced only when FileVersion is above 6,
        /// and the document is written back in either case. Errors are logged, not thrown.
        /// </summary>
        public void SaveProgramComment(string filename, string comment)
        {
            try
            {
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlDocument doc = new XmlDocument();

                doc.Load(fs);
                fs.Close();
                // Takes the first element named Program, wherever it sits in the document.
                XmlNodeList list = doc.GetElementsByTagName("Program");
                XmlElement programRoot = null;
                foreach (XmlNode n in list)
                {
                    XmlElement el = (XmlElement)n;
                    if (el.Name == "Program")
                    {
                        programRoot = el;
                        break;
                    }
                }

                int value = 0;
                // A missing FileVersion counts as 0, so such files never receive a comment.
                if (!XMLUtilities.GetAttribute(doc, programRoot, "FileVersion", out value))
                    value = 0;
                if (value > 6)
                {
                    XMLUtilities.ReplaceAttribute(doc, programRoot, "Comment", comment);
                }



                fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                doc.Save(fs);
                fs.Close();

            }

            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }
        }


        /// <summary>
        /// Refresh Probe Info in Current Program
        /// </summary>
        public bool RefreshProbeInfoInCurrentProgram()
        {
            if (m_CurrentProgram != null)
            {
                // Saves the current program over its own path as a normal save, which clears the
                // dirty flag. It is then reloaded from that path, so the program is rebuilt from
                // the file just written.
                SaveProgramAs(m_CurrentProgram.FullPath, false);

            }
            return LoadProgram(m_CurrentProgram.FullPath);
        }

        /// <summary>
        /// Load the program from a file. The settings for the current program will also be the loaded program
        /// </summary>
        /// <param name="stream">The input stream</param>
        public bool LoadProgram(string fullPath)
        {
            bool result = false;

            // The invariant-culture context keeps number parsing in the XML the same on every
            // machine culture, and it is disposed when loading returns or throws.
            using (var context = new Utilities.InvariantCultureContext())
            {
               result = LoadProgramInDetail(fullPath);
            }

            return result;
        }

        private bool LoadProgramInDetail(string fullPath)
        {
            // Returns false for a missing file, a missing Program root, an unsupported file, or a
            // program the machine cannot run. Other NCGException reasons raised by Program.Load
            // are rethrown to the outer handler. Exceptions that are not NCGException reach
            // LoadProgram's caller.
            bool result = false;
            ErrorManager em = Core.ErrorManager;

            try
            {
                GlobalManager gm = Core.GlobalManager;

                if (!System.IO.File.Exists(fullPath))
                {
                    return false;
                }

                FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                XmlDocument doc = new XmlDocument();
                doc.Load(fs);
                XmlElement root = XMLUtilities.GetRootElement(doc, "Program");
                if (root == null)
                    return result;
                string name = null;
                // CreateProgram keeps only the text after the last backslash of this name
                // attribute.
                XMLUtilities.GetAttribute(doc, root, "Name", ref name);
                if (!XMLUtilities.GetAttribute(doc, root, "FileVersion", out LoadedFileVersion))
                    LoadedFileVersion = 0;

                // Replaces the current program with an empty one that Program.Load then fills,
                // without adding the default probe commands.
                CreateProgram(name, false);

                try
                {

                    result = m_CurrentProgram.Load(doc, root);
                }
                catch (NCGException ex)
                {
                    if (ex.Reason == ExceptionReason.UnsupportedFile)
                    {
                        // The current program is cleared and an error is recorded, but nothing is
                        // thrown. The null check below then returns false.
                        m_CurrentProgram = null;
                        em.AddError(Utilities.ErrorLevel.fault, Utilities.FailureReason.PROGRAM_FILE_UNSUPPORTED, ex.ErrorMessage);
                        fs.Close();
                        Bugout.CreateException(ex);
                        Bugout.WriteException(ex);
                    }
                    else
                    {
                        // Cleared before rethrowing, so the half-loaded program is not left
                        // current.
                        m_CurrentProgram = null;
                        fs.Close();
                        throw;
                    }
                }
                fs.Close();

                if (m_CurrentProgram == null)
                    return false;

                // Only a program that passes the machine check is marked clean. A rejected one is
                // cleared, and a fault-level error is added.
                if (CheckProgramOK(m_CurrentProgram))
                {
                    Core.GlobalManager._isDirty = false;
                }
                else
                {
                    m_CurrentProgram = null;
                    string message = string.Format(GlobalResource.StringRes.ERROR_5AXES_PRG_NOT_SUPPORT);
                    em.AddError(Utilities.ErrorLevel.fault, Utilities.FailureReason.PROGRAM_NOT_SUPPORTED, message);

                }
            }
            catch (NCGException ex)
            {
                // A serialization error is added to the error list only for InvalidOperation.
                // Every NCGException reaching here is logged and results in false.
                if (ex.Reason == ExceptionReason.InvalidOperation)
                {
                    Bugout.WriteException(ex);
                    Bugout.CreateException(ex);
                    string str = string.Format(GlobalResource.StringRes.MSG_SERIALIZATION_PROBLEM, ex.Message);
                    em.AddError(Utilities.ErrorLevel.error, Utilities.FailureReason.PROGRAM_FILE_PROBLEM, str);
                    Console.WriteLine(str);
                }
                Bugout.CreateException(ex);
                result = false;
            }
            return result;
        }

        private bool CheckProgramOK(Program prg)
        {
            MachineManager mm = Core.MachineManager;
            // Rejects only one case: a program that uses rotary axes on a machine with three or
            // fewer axes.
            if (!mm.IsAxesMoreThan3Machine && prg.HasRotaryAxes)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Save the current program as another file
        /// </summary>
        /// <param name="stream">The output stream</param>
        public bool SaveProgramAs(string strName, bool bTempSave)
        {
            // Returns the result of Program.Save. Any exception while building or writing the file
            // is logged and gives false.
            bool result = false;

            try
            {
                // Saving runs in the invariant-culture context too, so numbers are written the way
                // LoadProgram parses them.
                using (var context = new Utilities.InvariantCultureContext())
                {
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.PreserveWhitespace = true;

                        XmlDeclaration xmldecl;
                        xmldecl = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.EncodingName, "yes");
                        doc.AppendChild(xmldecl);
                        XmlComment comment = doc.CreateComment("NC Gage Part Program.");
                        doc.AppendChild(comment);
                        XmlNode root = doc.CreateElement("Program");
                        doc.AppendChild(root);
                        // Only the file name is stored as the program name, not the folder.
                        string nameOnly = Path.GetFileName(strName);
                        XMLUtilities.AddAttribute(doc, root as XmlElement, "Name", nameOnly, true);
                        // Stamps the current FileVersion, so the comment functions treat every
                        // file saved here as version 246.
                        XMLUtilities.AddAttribute(doc, root as XmlElement, "FileVersion", FileVersion, true);
                        result = m_CurrentProgram.Save(doc, root);

                        // FileMode.Create overwrites any existing file at this path.
                        using (System.IO.FileStream fsDestination = new System.IO.FileStream(strName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        {
                            doc.Save(fsDestination);
                        }
                    }
                }
                // A temporary save leaves the dirty flag as it was, so unsaved changes are still
                // tracked.
                if (!bTempSave)
                    Core.GlobalManager._isDirty = false;

            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Console.WriteLine("Save Program --- Failed.");
                Bugout.CreateException(ex);
            }

            return result;
        }

        /// <summary>
        /// Delete the file with strName in folder programsfs
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public bool DeleteProgram(string strName)
        {
            bool result = false;

            return result;
        }

        /// <summary>
        /// Create a new program and set it as current one
        /// </summary>
        /// <param name="strName">The program name</param>
        /// <returns></returns>
        public Program CreateProgram(string strName, bool isAddDefaultProbe)
        {
            // Always replaces the current program, including when called from GetCurrentProgram's
            // first-use path.
            m_CurrentProgram = new Program();
            // Keeps only the text after the last backslash. For example, "parts\\A.xml" becomes
            // "A.xml". A name with no backslash, or with one only at index 0, is kept whole
            // because the index must be above 0.
            int length = strName.LastIndexOf("\\");
            if (length > 0)
            {
                strName = strName.Substring(length + 1);
            }
            m_CurrentProgram.Name = strName;

            XmlDocument defaultSettingDoc = null;
            XmlElement defaultSettingRoot = null;
            int defaultVersion = 0;
            // The success flag is not checked. Only the returned version decides whether the
            // default probe is added.
            bool bRet = Core.DefaultSetting.ReadDefaultRoot(out defaultSettingDoc, out defaultSettingRoot, out defaultVersion);


            MachineManager mm = Core.MachineManager;
            // The default probe is added only when the caller asks for it and the default setting
            // version is 6 or higher.
            if (defaultVersion >= 6 && isAddDefaultProbe)
            {
                AddDefaultProbe();
                return m_CurrentProgram;

            }

            return m_CurrentProgram;
        }

        public bool AddDefaultProbe()
        {
            TipManager tMgr = Core.TipManager;
            // The default spindle comes from this new DefaultSetting object, while the probe file
            // name below comes from Core.DefaultSetting.
            DefaultSetting defaultSetting = new DefaultSetting();
            TipObject defaultTip = tMgr.GetDefaultTip();

            MachineManager mm = Core.MachineManager;
            GlobalManager gm = Core.GlobalManager;
            var program = ProgramsManager.GetCurrentProgram();
            // A SelectSpindle command is added only on a machine with more than three axes and a
            // sub-spindle, and only when the program has no spindle yet.
            bool isAxesMoreThan3Machine = mm.IsAxesMoreThan3Machine && mm.HasSubSpindle && !program.HasSpindle;
            if (isAxesMoreThan3Machine == true)
            {
                eSpindleType spindleType;
                // SaveSpindleType changes only when the default spindle loads. Spindle2 is kept,
                // and any other value becomes Spindle1. If loading fails, the earlier
                // SaveSpindleType is used.
                if (defaultSetting.LoadDefaultSpindle(out spindleType))
                {
                    if (spindleType == eSpindleType.Spindle2)
                        gm.SaveSpindleType = spindleType;
                    else
                        gm.SaveSpindleType = eSpindleType.Spindle1;
                }


                // isFromLoading and isInsertedCommand are both false, so CreateCommand names this
                // command and makes it the learning command.
                CommandSelectSpindle ffcmd = CreateCommand(CommandType.SelectSpindle, false, false, defaultTip) as CommandSelectSpindle;
                ffcmd.SelectedSpindle = gm.SaveSpindleType;
                m_CurrentProgram.AddCommand(ffcmd);
            }

            // Load default probe
            string name = Core.DefaultSetting.LastUsedProbeFileName;
            bool bRet = false;
            try
            {
                // Concatenated path, so the folder constant is expected to end in a separator.
                string defaultProbeFileLocation = NCGUtility.PublicDocPath + ConstantDef.PCD_PROBE_FOLDER + name;

                if (System.IO.File.Exists(defaultProbeFileLocation))
                {
                    if (tMgr.LoadProbeFile(name))
                    {
                        CommandSelectProbe selectProbeCmd = CreateCommand(CommandType.SelectProbe, false, false, defaultTip) as CommandSelectProbe;
                        // The command holds the TipManager taken from Core, not a separate probe
                        // object.
                        selectProbeCmd.ProbeObject = tMgr;
                        m_CurrentProgram.AddCommand(selectProbeCmd);
                        // Marked clean after the default probe is added, so a new program does not
                        // count as modified.
                        Core.GlobalManager._isDirty = false;
                        NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_PROBE_CALI_DATETIME_TYPE, new object[]{tMgr.GetDefaultTip().CalibrationTime,
                    tMgr.GetDefaultTip().TipCalType.ToString()});
                        // True is returned only on this path. A missing file, a failed probe load
                        // or an exception gives false after a console message.
                        bRet = true;
                    }
                    else
                    {
                        Console.WriteLine(StringRes.MSG_LOAD_PROBE_FILE_ERROR);
                    }
                }
                else
                {
                    Console.WriteLine(StringRes.MSG_DEFAULT_PROBE_FILE_NOT_EXIST);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
            }
            return bRet;

        }

        private void LoadRecoveryFile()
        {
            //Check if recovery file(saved before crashed) exists
            string recoveryPath = NCGUtility.PublicDocPath + ConstantDef.CONSTANT_RECOVERY_SAVE_PATH;


            // On a successful load, LoadProgram replaces the current program with the recovery
            // file's content. A failure is only logged.
            if (File.Exists(recoveryPath))//If exists, try to load it
            {

                bool bLoad = false;
                bLoad = LoadProgram(recoveryPath);
                if (bLoad)
                    Console.WriteLine(bLoad);
                else
                    Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "##### AddDefaultProbe Failed to load Recovery File!", false);
            }

        }

        /// <summary>
        /// Stop the driver thread
        /// </summary>
        public void StopThread()
        {
            // The loop checks this flag each pass, about every 100 ms.
            m_loop = false;
            Thread.Sleep(200);
            // Join waits up to 500 ms and then returns even if the loop thread is still running.
            m_programThread.Join(500);
        }


        /// <summary>
        /// Get the selected probe
        /// </summary>
        public TipObject LastProbeInCurrentProgram
        {
            get
            {
                TipObject ret = null;
                // Reads the field directly, so it returns null, without creating a program, when
                // there is no program or it has no commands.
                if (m_CurrentProgram != null && m_CurrentProgram.CommandsCount > 0)
                {
                    // The search starts at the last command. The result is null when no effective
                    // probe command is found.
                    Command cmd = m_CurrentProgram.SearchEffectiveProbe(m_CurrentProgram.CommandsCount - 1, false);
                    if (cmd != null)
                    {
                        ret = cmd.Tip;

                    }
                }
                return ret;
            }

        }


        public Command LearningCommand
        {
            get
            {
                return m_learningCommand;
            }
            set
            {
                m_learningCommand = value;
                // The setter only stores and logs. ProgramLoop picks up the new value on its next
                // idle pass.
                if (m_learningCommand != null)
                {

                    Console.WriteLine($"Current Learning command is {m_learningCommand.Type}");
                }
                else
                    Console.WriteLine("Current Learning command is cleared");


            }


        }

        public bool CheckProbeCalibrated()
        {
            Program prg = ProgramsManager.GetCurrentProgram();
            bool result = false;
            // True only when the last select-probe command exists, has a probe object, and that
            // object has a calibrated tip.
            CommandSelectProbe last = prg.getLastProbe(true) as CommandSelectProbe;
            if (last != null && last.ProbeObject != null && last.ProbeObject.GetCalibratedTip() != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Create a command
        /// </summary>
        /// <param name="eType">The command type</param>
        /// <returns></returns>
        public Command CreateCommand(Utility.NC.Metrology.CommandType eType, bool isFromLoading, bool isInsertedCommand, TipObject tip = null)
        {
            // Incremented before the switch, so a type that throws still uses up an ID.
            ++m_currentID;
            Command commandRet = null;

            ExecuteManagerClass em = Core.ExecuteManager;
            GlobalManager gm = Core.GlobalManager;
            MachineManager mgr = Core.MachineManager;
            // Feature types also get IDOD set here: ID for CircleID, ConeID, CornerID, PocketID
            // and CylinderID, and OD for the other feature types that set it. Calibration, move,
            // setup and construct commands leave IDOD unset.
            switch (eType)
            {
                case CommandType.CircleID:
                    {
                        commandRet = new CommandCircle(ref em, m_currentID, CommandType.CircleID, tip);
                        commandRet.IDOD = DiameterType.ID;
                        break;
                    }
                case CommandType.CircleOD:
                    {
                        commandRet = new CommandCircle(ref em, m_currentID, CommandType.CircleOD, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                //A new OD circle feature, same as CircleOD, rename this feature to "Shaft"
                case CommandType.TaoCircle:
                    {
                        commandRet = new CommandShaft(ref em, m_currentID, CommandType.TaoCircle, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.ConeID:
                    {
                        commandRet = new CommandCone(ref em, m_currentID, CommandType.ConeID, tip);
                        commandRet.IDOD = DiameterType.ID;
                        break;
                    }
                case CommandType.ConeOD:
                    {
                        commandRet = new CommandCone(ref em, m_currentID, CommandType.ConeOD, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.CornerID:
                    {
                        commandRet = new CommandCorner(ref em, m_currentID, CommandType.CornerID, tip);
                        commandRet.IDOD = DiameterType.ID;
                        break;
                    }
                case CommandType.CornerOD:
                    {
                        commandRet = new CommandCorner(ref em, m_currentID, CommandType.CornerOD, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.PocketID:
                    {
                        commandRet = new CommandPocket(ref em, m_currentID, CommandType.PocketID, tip);
                        commandRet.IDOD = DiameterType.ID;
                        break;
                    }
                case CommandType.PostOD:
                    {
                        commandRet = new CommandWeb(ref em, m_currentID, CommandType.PostOD, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Line:
                    {
                        commandRet = new CommandLine(ref em, m_currentID, CommandType.Line, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Point:
                    {
                        commandRet = new CommandPoint(ref em, m_currentID, CommandType.Point, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.SkewedPoint:
                    {
                        commandRet = new CommandSkewedPoint(ref em, m_currentID, CommandType.SkewedPoint, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Keyway:
                    {
                        commandRet = new CommandKeyway(ref em, m_currentID, CommandType.Keyway, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Key:
                    {
                        commandRet = new CommandKey(ref em, m_currentID, CommandType.Key, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Flat:
                    {
                        commandRet = new CommandFlat(ref em, m_currentID, CommandType.Flat, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.ThreeDMeasurement:
                    {
                        commandRet = new Measure3DCurveCommand(ref em, m_currentID, CommandType.ThreeDMeasurement, tip);
                        break;
                    }
                case CommandType.SurfacePoint:
                    {
                        commandRet = new CommandMeasureSurfacePoint(ref em, m_currentID, CommandType.SurfacePoint, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.CalibrateSphereDown:
                    {
                        commandRet = new CommandSphereCalibration(ref em, m_currentID, CommandType.CalibrateSphereDown, tip);
                        break;
                    }
                case CommandType.CalibrateSphereUp:
                    {
                        commandRet = new CommandSphereFindCenter(ref em, m_currentID, CommandType.CalibrateSphereUp, tip);
                        break;
                    }

                case CommandType.CalibrateRingDown:
                    {
                        commandRet = new CommandRingCalibration(ref em, m_currentID, CommandType.CalibrateRingDown, tip);
                        break;
                    }
                case CommandType.CalibrateRingUp:
                    {
                        commandRet = new CommandRingFindCenter(ref em, m_currentID, CommandType.CalibrateRingUp, tip);
                        break;
                    }
                case CommandType.CalibrateRotTable:
                    {
                        commandRet = new CommandRotTableCalibration(ref em, m_currentID, CommandType.CalibrateRotTable, tip);
                        break;
                    }
                case CommandType.CalibrateWristHead:
                    {
                        commandRet = new CommandWristHeadCalibration(ref em, m_currentID, CommandType.CalibrateWristHead, tip);
                        break;
                    }
                case CommandType.SetSphereWorkOffset:
                    {
                        commandRet = new CommandSet3AxesSphereWorkOffset(ref em, m_currentID, CommandType.SetSphereWorkOffset, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Sphere:
                    {
                        commandRet = new CommandSphere(ref em, m_currentID, CommandType.Sphere, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.Plane:
                    {
                        commandRet = new CommandPlane(ref em, m_currentID, CommandType.Plane, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.CylinderID: //Add Cylinder Command to NCG (planned for 3.0)
                    {
                        commandRet = new CommandCylinder(ref em, m_currentID, CommandType.CylinderID, tip);
                        commandRet.IDOD = DiameterType.ID;
                        break;
                    }
                case CommandType.CylinderOD:
                    {
                        commandRet = new CommandCylinder(ref em, m_currentID, CommandType.CylinderOD, tip);
                        commandRet.IDOD = DiameterType.OD;
                        break;
                    }
                case CommandType.MovePoint:
                    {
                        commandRet = new CommandMovePoint(ref em, m_currentID, CommandType.MovePoint, tip);
                        break;
                    }
                case CommandType.GoToClearancePlane://Clearance plane command 3.16
                    {
                        commandRet = new CommandClearancePlane(ref em, m_currentID, CommandType.GoToClearancePlane, tip);
                        break;
                    }
                case CommandType.GoToCylinderClearancePlane://Clearance plane command 3.16
                    {
                        commandRet = new CommandCylinderClearancePlane(ref em, m_currentID, CommandType.GoToCylinderClearancePlane, tip);
                        break;
                    }
                case CommandType.SetOffsetReference:
                    {
                        commandRet = new CommandSelectWorkOffset(ref em, m_currentID, CommandType.SetOffsetReference, tip);
                        break;
                    }
                case CommandType.SelectProbe:
                    {
                        commandRet = new CommandSelectProbe(ref em, m_currentID, CommandType.SelectProbe, tip);
                        break;
                    }
                case CommandType.Calibrate1DTipLength:
                    {
                        commandRet = new CommandUpdateToolLength(m_currentID, tip);
                        break;
                    }
                case CommandType.SetCenterLine:
                    {
                        commandRet = new CommandSetOneAxisWorkOffset(ref em, m_currentID, CommandType.SetCenterLine, tip);
                        break;
                    }
                case CommandType.SetTwoAxesBoreCenter:
                    {
                        commandRet = new CommandSetTwoAxesBoreWorkOffset(ref em, m_currentID, CommandType.SetTwoAxesBoreCenter, tip);
                        break;
                    }
                case CommandType.SetTwoAxesBossCenter:
                    {
                        commandRet = new CommandSetTwoAxesBossWorkOffset(ref em, m_currentID, CommandType.SetTwoAxesBossCenter, tip);
                        break;
                    }
                case CommandType.SetInsideCorner:
                    {
                        commandRet = new CommandSetTwoAxesIDCornerWorkOffset(ref em, m_currentID, CommandType.SetInsideCorner, tip);
                        break;
                    }
                case CommandType.SetOutsideCorner:
                    {
                        commandRet = new CommandSetTwoAxesODCornerWorkOffset(ref em, m_currentID, CommandType.SetOutsideCorner, tip);
                        break;
                    }
                // Construct and relation commands are built from just the ID and tip, without the
                // execute manager.
                case CommandType.ConstructPoint:
                    {
                        commandRet = new CommandConstructPoint(m_currentID, tip);
                        break;
                    }
                case CommandType.CreateDistance:
                    {
                        commandRet = new CommandDistance(m_currentID, tip);
                        break;
                    }
                case CommandType.Concentricity:
                    {
                        commandRet = new CommandConcentricity(m_currentID, tip);
                        break;
                    }
                case CommandType.CreateAngle:
                    {
                        commandRet = new CommandAngleBetween(m_currentID, tip);
                        break;
                    }
                case CommandType.Parallelism:
                    {
                        commandRet = new CommandParallelism(m_currentID, tip);
                        break;
                    }
                case CommandType.Perpendicularity:
                    {
                        commandRet = new CommandPerpendicularity(m_currentID, tip);
                        break;
                    }
                case CommandType.ConstructLine:
                    {
                        commandRet = new CommandConstructLine(m_currentID, tip);
                        break;
                    }
                case CommandType.WriteVariable:
                    {
                        commandRet = new CommandWriteVariable(m_currentID, tip);
                        break;
                    }
                case CommandType.ReadVariable:
                    {
                        commandRet = new CommandReadVariable(m_currentID, tip);
                        break;
                    }
                case CommandType.ConstructCircle:
                    {
                        commandRet = new CommandConstructCircle(m_currentID, tip);
                        break;
                    }
                case CommandType.ConstructCylinder:
                    {
                        commandRet = new CommandConstructCylinder(m_currentID, tip);
                        break;
                    }

                case CommandType.UpdateWorkOffset:
                    {
                        commandRet = new CommandUpdateWorkOffset(ref em, m_currentID, tip);
                        break;
                    }
                case CommandType.CommandG68:
                    {
                        commandRet = new CommandG68(ref em, m_currentID, tip);
                        break;
                    }
                case CommandType.MoveToRotaryTable:
                    {
                        commandRet = new CommandMoveRotaryTable(ref em, m_currentID, CommandType.MoveToRotaryTable, tip);
                        break;
                    }
                case CommandType.MoveToRotateHead:
                    {
                        commandRet = new CommandRotateHead(ref em, m_currentID, CommandType.MoveToRotateHead, tip);
                        break;
                    }
                case CommandType.SetProbeLength:
                    {
                        commandRet = new CommandSetProbeLength(ref em, m_currentID, CommandType.SetProbeLength, tip);
                        break;
                    }
                case CommandType.TeachinSphereTool:
                    {
                        commandRet = new CommandTeachInSphereTool(ref em, m_currentID, CommandType.TeachinSphereTool, tip);
                        break;
                    }
                case CommandType.TeachinSphere3DTool:
                    {
                        commandRet = new CommandTeachIn3DSphereWithWristHead(ref em, m_currentID, CommandType.TeachinSphere3DTool, tip);
                        break;
                    }
                case CommandType.SetToolLength:
                    {
                        commandRet = new CommandSetToolLength(ref em, m_currentID, CommandType.SetToolLength, tip);
                        break;
                    }
                case CommandType.SetAngleLineWorkOffset:
                    {
                        commandRet = new CommandSetAngleLineWorkOffset(ref em, m_currentID, CommandType.SetAngleLineWorkOffset, tip);
                        break;
                    }
                case CommandType.SetAngleByPlane:
                    {
                        commandRet = new CommandSetAngleFromPlane(ref em, m_currentID, CommandType.SetAngleByPlane, tip);
                        break;
                    }
                case CommandType.SetRotaryMidWorkRef:
                    {
                        commandRet = new CommandSetOneAxisToMidPoint(ref em, m_currentID, CommandType.SetRotaryMidWorkRef, tip);
                        break;
                    }
                case CommandType.SetRotaryKeyWay:
                    {
                        commandRet = new CommandSetRotaryAxisKeyWay(ref em, m_currentID, CommandType.SetRotaryKeyWay, tip);
                        break;
                    }
                case CommandType.SetRotaryKey:
                    {
                        commandRet = new CommandSetRotaryAxisKey(ref em, m_currentID, CommandType.SetRotaryKey, tip);
                        break;
                    }
                case CommandType.SetRotaryFlat:
                    {
                        commandRet = new CommandSetRotaryAxisFlat(ref em, m_currentID, CommandType.SetRotaryFlat, tip);
                        break;
                    }
                case CommandType.CommandMoveRotaryAxes:
                    {
                        commandRet = new CommandMoveRotaryAxes(ref em, m_currentID, CommandType.CommandMoveRotaryAxes, tip);
                        break;
                    }
                case CommandType.SelectSpindle:
                    {
                        commandRet = new CommandSelectSpindle(ref em, m_currentID, CommandType.SelectSpindle, tip);
                        break;
                    }
                default:
                    // Any type not listed throws a plain Exception instead of returning null.
                    throw new Exception("Unknown Feature Type in CommandManager.cs");
            }

            // Loaded commands skip naming, work offset assignment and learning. Their data comes
            // from the file being loaded.
            if (!isFromLoading)
            {
                int typeIndex = 0;
                // The program supplies both the display name and the per-type index for this type.
                commandRet.DisplayName = GetCurrentProgram().getFeatureDisplayName(eType, out typeIndex);
                commandRet.FeatureTypeUsedIndex = typeIndex;
                if (commandRet is CommandFeature)
                {
                    // The command gets its own WorkOffsets object, filled from the active offset
                    // by CopyTo.
                    WorkOffsets wo = new WorkOffsets();
                    gm.ActiveWorkOffset.CopyTo(ref wo);
                    (commandRet as CommandFeature).WorkOffset = wo;
                    (commandRet as CommandFeature).SearchDistance = gm.SearchDistance;
                }
                // Inserted commands leave the current learning command unchanged.
                if (!isInsertedCommand)
                    LearningCommand = commandRet;
            }

            return commandRet;
        }

        /// <summary>
        /// Check if selected command is OK to learn currently
        /// </summary>
        /// <param name="eType">The command type</param>
        /// <param name="tip">The selected probe</param>
        /// <param name="cmdToSearchFrom"></param>
        /// <returns>if can learn, return true</returns>
        public bool CommandOKToLearn(CommandType eType, TipObject tip, Command cmdToSearchFrom = null)
        {
            // Without a tip, every rule that needs a probe fails.
            bool bHasSelectedProbe = tip == null ? false : tip.IsCalibrated;
            bool bWristCalibrated = true;
            bool bTipCalibrated = true;

            MachineManager machine = Core.MachineManager;

            // For example, a calibrated tip whose TipCalType is OVER_TIME_CALIBRATION gives
            // bHasSelectedProbe true but bTipCalibrated false. A circle may then be learned, but a
            // cone or sphere may not.
            bTipCalibrated = bHasSelectedProbe == true && tip.TipCalType != CalType.OVER_TIME_CALIBRATION ? true : false;
            // Wrist calibration matters only on machines that have wrists. Otherwise it stays
            // true.
            if (machine.NumWrists > 0)
                bWristCalibrated = Core.TipManager.isWristCalibrated;
            bool bHasClearancePlane = false, bHasWorkOffset = false;
            // Defaults to true and is read from the program only on machines with more than three
            // axes. It therefore restricts clearance-plane moves only on such machines.
            bool bHasRotaryAxis = true;

            // Without a current program, the clearance plane and work offset flags stay false, so
            // most feature types are refused.
            if (m_CurrentProgram != null)
            {
                bHasClearancePlane = m_CurrentProgram.isMeasureFeatureAllowed(cmdToSearchFrom);
                bHasWorkOffset = m_CurrentProgram.HasWorkOffset;
                if (machine.IsAxesMoreThan3Machine)
                    bHasRotaryAxis = m_CurrentProgram.HasRotaryAxes;
            }

            bool ret = false;
            switch (eType)
            {
                case CommandType.CircleID:
                case CommandType.CircleOD://Clearance plane command 3.16
                case CommandType.Plane://Clearance plane command 3.16                        
                case CommandType.Point://Clearance plane command 3.16                        
                case CommandType.Line://Clearance plane command 3.16                        
                case CommandType.CylinderID://Clearance plane command 3.16                        
                case CommandType.CylinderOD://Clearance plane command 3.16                        
                case CommandType.PostOD://Clearance plane command 3.16                        
                case CommandType.PocketID://Add Pocket ID Command. This is a 3.0 feature.
                case CommandType.CornerID:
                case CommandType.ThreeDMeasurement:
                case CommandType.CornerOD:
                case CommandType.SkewedPoint:
                case CommandType.Keyway:
                case CommandType.Key:
                case CommandType.Flat:
                case CommandType.TaoCircle: //Rename this feature to "Shaft", rename the feature in final version
                    {
                        // Most features need a probe, a calibrated wrist, a valid clearance plane
                        // and a work offset, but not a tip that is within its calibration time.
                        ret = bHasSelectedProbe && bWristCalibrated && bHasClearancePlane && bHasWorkOffset;
                        break;
                    }
                case CommandType.ConeID:
                case CommandType.ConeOD:
                case CommandType.Sphere:
                    {
                        // Cones and spheres also need bTipCalibrated, so a tip whose calibration
                        // is over time blocks them.
                        ret =
                            bHasSelectedProbe &&
                            bWristCalibrated &&
                            bTipCalibrated &&
                            bHasClearancePlane &&
                            bHasWorkOffset;
                        break;
                    }
                //All code for clearance plane should be in CommandFlow.
                case CommandType.MovePoint:
                case CommandType.CommandMoveRotaryAxes:
                    {
                        // Moves need only a probe and a work offset. Clearance plane checks are
                        // not made here.
                        ret =
                            bHasSelectedProbe &&
                            bHasWorkOffset;
                        break;
                    }
                case CommandType.GoToClearancePlane:
                case CommandType.GoToCylinderClearancePlane:
                    {
                        // Clearance-plane moves also need rotary axes defined in the program when
                        // the machine has more than three axes.
                        ret =
                            bHasSelectedProbe &&
                            bHasWorkOffset &&
                            (machine.IsAxesMoreThan3Machine ? bHasRotaryAxis : true);

                        break;
                    }
                case CommandType.CalibrateSphereDown://Clearance plane command 3.16
                case CommandType.CalibrateSphereUp:
                case CommandType.CalibrateRingDown:
                case CommandType.CalibrateRingUp:
                case CommandType.Calibrate1DTipLength:
                case CommandType.SelectSpindle:
                case CommandType.SelectTool:
                case CommandType.SelectProbe:
                case CommandType.SetProbeLength:
                case CommandType.CalibrateRotTable:
                case CommandType.CalibrateWristHead:
                case CommandType.SetToolLength:
                    {
                        // Calibration, selection and length commands are always allowed, even with
                        // no probe or program.
                        ret = true;
                        break;
                    }
                case CommandType.SetOffsetReference:
                case CommandType.SetCenterLine:
                case CommandType.SetTwoAxesBoreCenter:
                case CommandType.SetTwoAxesBossCenter:
                case CommandType.SetInsideCorner:
                case CommandType.SetOutsideCorner:
                case CommandType.MoveToRotaryTable:
                case CommandType.MoveToRotateHead:
                case CommandType.SetSphereWorkOffset:
                case CommandType.SetAngleLineWorkOffset:
                case CommandType.SetAngleByPlane:
                case CommandType.SetRotaryMidWorkRef:
                case CommandType.SetRotaryKeyWay:
                case CommandType.SetRotaryKey:
                case CommandType.SetRotaryFlat:

                    {
                        // Work offset and rotary setup commands need a probe and a calibrated
                        // wrist, but neither a clearance plane nor an existing work offset.
                        ret = bHasSelectedProbe && bWristCalibrated;
                        break;
                    }


            }
            // Types not named in the switch, such as the construct and relation commands, return
            // false.
            return ret;
        }



        /// <summary>
        /// Check whether the program sets a work offset reference; if it doesn't, a work offset is required
        /// </summary>
        /// <returns></returns>
        public bool IsWorkOffsetRequired()
        {
            bool result = false;

            // Only the command at index 1 is examined. A program with zero or one command always
            // needs a work offset.
            if (m_CurrentProgram.CommandsCount > 1)
            {
                // For example, [SelectProbe, SetOffsetReference, ...] gives false, and
                // [SelectProbe, Circle] gives true.
                Command pCommand = m_CurrentProgram.GetCommand(1);
                if (!(pCommand.Type == CommandType.SetOffsetReference))
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Check first item of every command before constructing command
        /// </summary>
        /// <returns></returns>
        public List<Command> CheckProgramConsistency()
        {
            // Returns every top-level constructed command that fails the dependency order check.
            // An empty list means the program is consistent.
            List<Command> errors = new List<Command>();
            foreach (Command cmd in m_CurrentProgram.CommandList)
            {
                if (cmd.CreatedType == CommandType.CommandConstruct)
                {
                    ConstructCommand constructedCommand = cmd as ConstructCommand;
                    if (CheckConstructedCommandConsistency(constructedCommand) == false)
                    {
                        errors.Add(cmd);
                    }
                }
            }

            return errors;
        }

        private bool CheckConstructedCommandConsistency(ConstructCommand cmd)
        {
            // Starts false, so a constructed command whose sub-command list is empty or holds only
            // nulls counts as inconsistent. Checking stops at the first failing sub-command.
            bool bRet = false;
            foreach (Command subCmd in cmd.CommandList)
            {
                if (subCmd == null)
                {
                    continue;
                }
                // A nested constructed sub-command is checked against its own sub-commands. Its
                // position relative to the parent is not compared here.
                if (subCmd != null && subCmd.CreatedType == CommandType.CommandConstruct)
                {
                    ConstructCommand subCons = subCmd as ConstructCommand;
                    bRet = CheckConstructedCommandConsistency(subCons);
                }
                else
                    bRet = CheckDependentOrder(cmd, subCmd);

                if (bRet == false)
                {
                    break;
                }
            }
            return bRet;
        }

        private bool CheckDependentOrder(Command parent, Command dependent)
        {
            bool bRet = false;
            // Walks the program's linked list from the first command through NextCommand, matching
            // commands by DisplayName with a case-sensitive comparison.
            Command currentProgramCommand = m_CurrentProgram.GetCommand(0);
            bool bFound = false;
            do
            {
                // Reaching the parent ends the walk. The result is true only if the dependent's
                // name was seen earlier. For example, with order Circle1, Dist1, parent Dist1 and
                // dependent Circle1, the result is true. If Dist1 came first, the walk stops with
                // bFound false. If the parent's name never appears, the result stays false.
                if (String.Compare(parent.DisplayName, currentProgramCommand.DisplayName) == 0)
                {
                    if (bFound)
                        bRet = true;

                    break;
                }
                if (String.Compare(dependent.DisplayName, currentProgramCommand.DisplayName) == 0)
                {
                    bFound = true;
                }
                currentProgramCommand = currentProgramCommand.NextCommand;
            } while (currentProgramCommand != null);


            return bRet;
        }

        /// <summary>
        /// Check if the command is serialized properly in order to be insert as expected in another position based on Clearance Plane be valid
        /// </summary>
        /// <param name="newCmd">the command waited to insert</param>
        /// <param name="targetPosition"></param>
        /// <returns></returns>
        public bool CanInsert(Command newCmd, string targetPosition)
        {
            bool bRet = false;
            // The target is looked up by its string position. If either command is null, the
            // result is false.
            Command targetCmd = m_CurrentProgram.GetCommand(targetPosition);
            if (newCmd != null && targetCmd != null)
            {
                if (newCmd.CreatedType != CommandType.CommandConstruct)
                {
                    // A normal command may go there only when an effective clearance plane is
                    // found for the target.
                    Command anyClearCmd = m_CurrentProgram.SearchEffectiveClearancePlane(targetCmd);
                    if (anyClearCmd != null)
                    {
                        bRet = true;
                    }
                }
                //To change sub-command order for constructed command, make sure all the sub-commands are after dependent commands
                else
                {
                    ConstructCommand constructedCommand = newCmd as ConstructCommand;
                    bRet = CommandAfterDependents(constructedCommand, targetCmd);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns true for an empty sub-command list. Otherwise every sub-command must sit at or
        /// before insertafter in the program. For example, sub-commands at indexes 2 and 5 with the
        /// target at 4 fail at 5, since 5 &gt; 4, while a sub-command at exactly 4 passes.
        /// </summary>
        private bool CommandAfterDependents(ConstructCommand cmd, Command insertafter)
        {
            bool bRet = true;

            foreach (Command subCmd in cmd.CommandList)
            {
                // A nested constructed command's own sub-commands are checked first. The nested
                // command itself then goes through the same index comparison below.
                if (subCmd is ConstructCommand)
                {
                    ConstructCommand subCons = subCmd as ConstructCommand;
                    bRet = CommandAfterDependents(subCons, insertafter);
                    if (bRet == false)
                    {
                        break;
                    }
                }

                int currentIndex = m_CurrentProgram.GetCommandIndex(subCmd);
                int newIndex = m_CurrentProgram.GetCommandIndex(insertafter);
                if (currentIndex > newIndex)
                {
                    bRet = false;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// When rescontructing a command, multi actions may be not needed because rotary axes position in current has been the same with other executed MoveRotaryAxes commands.
        /// </summary>
        /// <param name="featCmd">the constructed command</param>
        /// <param name="ffcmd">the last rotary axes command created</param>
        /// <returns></returns>
        public bool GetMoveRotaryAxesCommand(Command featCmd, out CommandMoveRotaryAxes ffcmd)
        {
            bool bFound = false;
            ffcmd = null;
            // Walks backwards from the command before featCmd, so featCmd itself is never
            // returned.
            for (Command cmd = featCmd.PrevCommand; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.CommandMoveRotaryAxes)
                {
                    ffcmd = cmd as CommandMoveRotaryAxes;
                    bFound = true;
                    break;
                }
            }
            // When nothing is found before featCmd, the search falls back to the overload that
            // starts from the end of the whole program.
            if (ffcmd == null)
            {
                GetMoveRotaryAxesCommand(out ffcmd);
                bFound = true;
            }
            return bFound;
        }

        /// <summary>
        /// Get command for Moving rotary axes
        /// </summary>
        /// <param name="LastCmra">the last command created</param>
        /// <returns></returns>
        public bool GetMoveRotaryAxesCommand(out CommandMoveRotaryAxes LastCmra)
        {
            bool bFound = false;
            LastCmra = null;
            // Starts at the last command and follows PrevCommand. LastCmra stays null and the
            // result false when no such command exists.
            for (Command cmd = m_CurrentProgram.CommandList[m_CurrentProgram.CommandsCount - 1]; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.CommandMoveRotaryAxes)
                {
                    LastCmra = cmd as CommandMoveRotaryAxes;
                    bFound = true;
                    break;
                }
            }
            return bFound;
        }

        /// <summary>
        /// To read a program static info w/o loading the program
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public static Program LoadProgramFromFile(string fullPath)
        {
            // Builds a separate Program from the file. m_CurrentProgram is not assigned here, but
            // the static LoadedFileVersion is overwritten.
            if (!System.IO.File.Exists(fullPath))
                return null;

            Program tmpProgram = null;
            // The using block closes the stream even on the early null return for a missing root.
            using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fs);
                XmlElement root = XMLUtilities.GetRootElement(doc, "Program");
                if (root == null)
                    return null;
                string name = null;
                XMLUtilities.GetAttribute(doc, root, "Name", ref name);
                if (!XMLUtilities.GetAttribute(doc, root, "FileVersion", out LoadedFileVersion))
                    LoadedFileVersion = 0;

                try
                {
                    tmpProgram = new Program();
                    // The name comes from the file's own name, not the Name attribute read above.
                    tmpProgram.Name = Path.GetFileName(fullPath);
                    // A false Load result gives null, the same as any NCGException. Other
                    // exceptions reach the caller.
                    if (!tmpProgram.Load(doc, root))
                        tmpProgram = null;

                }
                catch (NCGException ex)
                {
                    if (ex.Reason == ExceptionReason.UnsupportedFile)
                    {
                        Bugout.CreateException(ex);
                        Bugout.WriteException(ex);

                    }
                    tmpProgram = null;
                }

            }
            return tmpProgram;
        }


        public static string LoadProgramComment(string filename)
        {
            try
            {
                // Returns an empty string when there is no Program element, when FileVersion is
                // missing or 6 or lower, or when any exception occurs. This matches
                // SaveProgramComment's version rule, so comments written there are read back here.
                string comment = string.Empty;

                XmlDocument doc = new XmlDocument();
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    XmlElement programRoot = null;

                    doc.Load(fs);
                    foreach (var item in doc.GetElementsByTagName("Program"))
                    {
                        var el = (XmlElement)item;
                        if (el?.Name == "Program")
                        {
                            programRoot = el;
                            break;
                        }
                    }

                    // Returns empty here; otherwise the Comment attribute is read into the empty
                    // string, which also holds when the attribute is absent.
                    if (programRoot == null) return string.Empty;

                    int value = 0;
                    if (!XMLUtilities.GetAttribute(doc, programRoot, "FileVersion", out value)
                        || value <= 6) return string.Empty;
                    XMLUtilities.GetAttribute(doc, programRoot, "Comment", ref comment);
                }

                return comment;
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
                return string.Empty;
            }
        }


        /// <summary>
        /// Edits one report characteristic in a saved program file without loading it into the
        /// current program. Null for isReported and NaN for a limit mean that value is left
        /// unchanged. For example, passing only upperTol = 0.05 rewrites plusTol and keeps Enabled,
        /// minTol and both warning limits. Returns false for a missing file, command or
        /// characteristic, or on any exception, which is only logged.
        /// </summary>
        public static bool ChangeProgram(string filePath, string commandName, string charName, bool? isReported,
        double upperTol = double.NaN, double lowerTol = double.NaN, double upperWaning = double.NaN, double lowerWarning = double.NaN)
        {
            try
            {
                if (!File.Exists(filePath))
                    return false;
                XDocument doc = File.Exists(filePath) ? XDocument.Load(filePath) : new XDocument();
                // Takes the first Command element anywhere in the document whose DisplayName
                // matches exactly. Commands without that attribute are skipped.
                var command = doc.Descendants("Command").ToList().FirstOrDefault(p => p.Attribute("DisplayName")?.Value == commandName);
                // The characteristic is the child of that command's Report element whose name is
                // charName. A missing Report or characteristic gives null, so the method returns
                // false.
                var character = command?.Element("Report")?.Element(charName);
                if (character == null)
                    return false;
                if (isReported != null)
                    character.SetAttributeValue("Enabled", (bool)isReported);
                if (!double.IsNaN(upperTol))
                    character.SetAttributeValue("plusTol", upperTol);
                if (!double.IsNaN(lowerTol))
                    character.SetAttributeValue("minTol", lowerTol);
                if (!double.IsNaN(upperWaning))
                    character.SetAttributeValue("UWarningLimit", upperWaning);
                if (!double.IsNaN(lowerWarning))
                    character.SetAttributeValue("LWarningLimit", lowerWarning);


                // Saves the whole document back to the same path, replacing the file.
                doc.Save(filePath);

                return true;

            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.DEBUGLEVEL_L1, "ProgramManager ChangeProgram Exception " + ex.Message, false);
                return false;
            }
        }
    }
}
