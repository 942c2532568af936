/*
 * Holds a program as an ordered list of Command objects, chained by PrevCommand and NextCommand,
 * and runs an inclusive index range of them on a worker thread. ThreadExecuteCommands, started by
 * Execute, carries the running clearance plane and work offset into each command, calls its
 * Execute, polls its Status every 200 ms and reports through PostProgramExecutingEvent. Editing
 * methods keep list and links in step and gate inserts and removals by type and position. Search
 * helpers walk backward to find the probe, work offset, clearance or rotary axes command in force
 * at a point. Save and Load map the list to XML.
 */
using GlobalResource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
#region Includes
using Garrolor.Software.NCGage.HelperLib;

using Kinematics;
using Utility.NC.Metrology;
using Utilities;
using Utilities.EventArgs;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.Move;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using NCLiteCore.Errors;
using MvvmBase;
using System.Threading;
using HelperLib.Constant;
using LicenseModelLib;
using ConstructedFeature = NCLiteCore.Commands.ConstructedFeature;
#endregion

namespace NCLiteCore
{
    public class Program
    {

        #region Program events
        /// <summary>
        /// Worker thread running ThreadExecuteCommands. Execute aborts one that is still alive,
        /// waiting at most 100 ms, before asking NCGThreadPool to create the next one.
        /// </summary>
        private Thread procThread;

        /// <summary>
        /// Eventhandler for all program events.  Can be assigned by client program of library to receive events on
        /// execution of any programs.  To unassign, set to null. 
        /// </summary>
        public Program.ProgramEventHandler programEventHandler = null;
        public delegate void ProgramEventHandler(CommonEventArgs e);//for all programs

        /// <summary>
        /// set the program comment
        /// </summary>
        private string m_prgComment;
        /// <summary>
        /// last execute program time
        /// </summary>
        private string m_lastExecTime;

        /// <summary>
        /// True only while Load runs. The one-argument AddCommand skips GlobalManager.SetDirty
        /// while it is set, so reading a file does not mark the program as edited. The indexed
        /// AddCommand does not look at it.
        /// </summary>
        private bool m_isLoadingProgram = false;
        /// <summary>
        /// Report name that goes with the override below; GetGlobalReportFF hands it out only when
        /// the override is eWithin.
        /// </summary>
        private string m_globalReportFFName = "";
        /// <summary>
        /// Per-run report override. Execute resets it to eNoValue through ClearGlobalReportFF
        /// before each run, so only a value set after Execute begins survives into that run.
        /// </summary>
        private eGlobalReportFF m_globalReportFFOverride = eGlobalReportFF.eNoValue;
        /// <summary>
        /// Run flag read by both loops of ThreadExecuteCommands on every pass. Clearing it through
        /// Stop or SetExecutingStatus(false) ends the run at the next check, and the worker clears
        /// it itself when it finishes or throws.
        /// </summary>
        private bool _programExecuting = false;

        /// <summary>
        /// Pass a program execute command (command executed) along all the other exec command handlers
        /// </summary>
        /// <param name="eventArgs"></param>
        private void PostProgramExecutingEvent(CommandExecutingArgs eventArgs)
        {
            // Two status messages can go to the Mediator: Success when the worker marks the final
            // post of a completed run with IsLastCommand, and Error with the message text whenever
            // the args report a failure. The checks are separate, so args that are both last and
            // failed send both.
            if (eventArgs.IsLastCommand)
            {
                NCGProgramArgs ncgStatus = new NCGProgramArgs()
                {
                    Status = eProgramStatus.Success,
                    ProgramName = ProgramsManager.GetCurrentProgram().Name,
                    IsDCM = DCMLoopSupervisor.DCMRunning
                };

                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ProgramExecutionStatus, ncgStatus);
            }
            if (eventArgs.IsFailed)
            {
                var agentargs = new NCGProgramArgs() { Status = eProgramStatus.Error, 
                    ErrorMsg = eventArgs.MessageText, ProgramName = ProgramsManager.GetCurrentProgram().Name,
                    IsDCM = DCMLoopSupervisor.DCMRunning };
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ProgramExecutionStatus, agentargs);
            }

            // The args then go to one listener only: DCMLoopSupervisor while its loop runs,
            // otherwise programEventHandler if one is assigned, so a client handler sees nothing
            // during a DCMLoopSupervisor run.
            if (DCMLoopSupervisor.DCMRunning)
            {
                DCMLoopSupervisor.TriggerProgramExecutionEvent(eventArgs);
            }
            else if (programEventHandler != null)
                programEventHandler(eventArgs);

        }

        /// <summary>
        /// Indicator of whether or not the program is executing
        /// </summary>
        public	bool	Executing
        {
            get
            {
                return _programExecuting;
            }
        }

        /// <summary>
        /// This method is written for CMM controller use. Because this program is can be executed from input queue by itself on DMIS control. For this use, we will not call the program.Execute() to set this status.
        /// </summary>
        /// <param name="bExecuting"></param>
        public void SetExecutingStatus(bool bExecuting)
        {
            // Sets the flag with no other effect. ThreadExecuteCommands sets it to true just
            // before its command loop and false when it ends, and Stop uses it to end a run.
            _programExecuting = bExecuting;
        }
        #endregion



        /// <summary>
        /// The ref name stays untouched unless the override is eWithin. Example: after
        /// SetGlobalReportFF(eWithin, "R1") this returns eWithin and name "R1"; after
        /// ClearGlobalReportFF it returns eNoValue and leaves the caller's name as it was.
        /// </summary>
        public eGlobalReportFF GetGlobalReportFF(ref string name)
        {
            if (m_globalReportFFOverride == eGlobalReportFF.eWithin)
                name = m_globalReportFFName;
            return m_globalReportFFOverride;
        }

        /// <summary>
        /// Only eWithin replaces the stored name; for other values the old name stays in the field
        /// but GetGlobalReportFF no longer returns it.
        /// </summary>
        public void SetGlobalReportFF(eGlobalReportFF val, string name)
        {
            if (val == eGlobalReportFF.eWithin)
                m_globalReportFFName = name;
            m_globalReportFFOverride = val;
        }

        public void ClearGlobalReportFF()
        {
            SetGlobalReportFF(eGlobalReportFF.eNoValue, "");
        }

        /// <summary>
        /// Get the last execute program time
        /// </summary>
        public string LastExecuteTime
        {
            get
            {
                return m_lastExecTime;
            }
        }


        /// <summary>
        /// Get or set the program GUID
        /// </summary>
        public string ProgramGuid
        {
            get
            {
                // The constructor already assigns a GUID, so a new one is made here only after the
                // setter stored null or an empty string; the new value then stays fixed.
                if (string.IsNullOrEmpty(m_GUID))
                {
                    m_GUID = SystemGuid.NewGuid();
                }
                return m_GUID;
            }
            set
            {
                m_GUID = value;
            }
        }

        private List<Command> m_commandList = new List<Command>();
        private string m_name = "";
        private string m_GUID = string.Empty;

        CommandTypeMgr[] m_typeMgr = new CommandTypeMgr[17];

        public Program()
        {
            m_GUID = SystemGuid.NewGuid();
        }


        #region Program

        /// <summary>
        /// Obtain the index of the current command type/id
        /// </summary>
        /// <param name="featType"></param>
        /// <returns></returns>
        private int GetTypeIndex(CommandType featType)
        {
            // Returns the lowest positive number not yet used as FeatureTypeUsedIndex by a command
            // whose CategoryType equals featType, rescanning the whole list for each candidate.
            // Example: category commands numbered 1, 2 and 4 give 1 found, 2 found, 3 missing, so
            // 3 is returned; an empty list returns 1 at once. Numbers freed by removal are reused.
            int nindex = 1;
            int size = m_commandList.Count;
            if (size == 0)
                return nindex;
            // bfind marks that the candidate number is taken; it is reset after each hit so the
            // next candidate starts unmarked.
            bool bfind = false;
            while(true)
            {
                for (int i = 0; i < size; )
                {
                    Command pCmd = GetCommand(i++);
                    if (pCmd == null)
                        continue;
                    if (featType == pCmd.CategoryType)
                    {
                        if (pCmd.FeatureTypeUsedIndex == nindex)
                        {
                            bfind = true;
                            break;
                        }
                    }
                }//end for
                if (bfind)
                {
                    nindex++;
                    bfind = false;
                }
                else
                {
                    break;
                }
            }

            return nindex;
        }

        /// <summary>
        /// Returns the index of the first command whose CategoryType equals featType, or -1 if
        /// none, including for an empty list. GetEffectiveWKO relies on it, so it yields the
        /// earliest match, unlike the backward searches.
        /// </summary>
        private int GetCommandTypeIndex(CommandType featType)
        {
            
            int nindex = -1;
            int size = m_commandList.Count;
            if (size == 0)
                return nindex;

            for (int i = 0; i < size; )
            {
                Command pCmd = GetCommand(i++);
                if (pCmd == null)
                    continue;
                if (featType == pCmd.CategoryType)
                {
                        // GetCommand(i++) already advanced i, so the match sits at i - 1.
                        nindex = i - 1;
                       break;
                }
            }//end for
            return nindex;
        }

        public Command LastCommand
        {
            get
            {
                if(CommandsCount>0)
                    return m_commandList[CommandsCount - 1];

                return null;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                // Keeps only the part after the last backslash. Example: "dir\part.ncg" becomes
                // "part.ncg" and the report manager gets "part". A backslash at index 0 is kept
                // because nrpos must exceed 0, and a null value throws from LastIndexOf.
                string name = value;
                int nrpos = name.LastIndexOf("\\");
                if (nrpos > 0)
                {
                    name = name.Substring(nrpos+1);
                }
                m_name = name;
                // When no ReportManager is available only the name is stored.
                ReportManager theMgr = Core.get_ReportManager();
                string nakedName = System.IO.Path.GetFileNameWithoutExtension(name);
                if (theMgr != null)
                    theMgr.SetNakedReportName(nakedName);
            }
        }

        public string FullPath
        {
            get
            {
                // Plain concatenation, so ProgramFolder must already end in a separator for the
                // result to be a path.
                return ProgramsManager.ProgramFolder + m_name;
            }
        }

        public List<Command> CommandList
        {
            get
            {
                return m_commandList;
            }
        }

        /// <summary>
        /// Get or set the program comment
        /// </summary>
        public string Comment
        {
            get
            {
                return m_prgComment;
            }
            set
            {
                m_prgComment = value;
            }
        }


        /// <summary>
        /// Indicator of the current command being executed
        /// </summary>
        private Command m_CurrentCommand = null;
        public Command CurrentCommand
        {
            get
            {
                return m_CurrentCommand;
            }
            set
            {
                m_CurrentCommand = value;
            }
        }

        /// <summary>
        /// Check if there are queued motion commands for the active command (should clear at the end) should
        /// be checked during commands that TAKE TIME so that the abort works quick
        /// </summary>
        /// <returns></returns>
        public bool CheckForThingsToDo()
        {
            // Polls only a current command that is a CommandFeature, a ConstructCommandFeature or
            // of type MacroUpdateWorkOffset, and reports true only when that poll leaves it
            // eCancelled; any other current command gives false.
            bool retVal = false;

            // The field is read once so every check below uses the same object even if the worker
            // thread moves m_CurrentCommand meanwhile.
            Command cmd_local_scope = m_CurrentCommand;

            if (cmd_local_scope is CommandFeature || cmd_local_scope is ConstructedFeature.ConstructCommandFeature || cmd_local_scope.Type == CommandType.MacroUpdateWorkOffset)
            {
                cmd_local_scope.CheckForThingsToDo();
                if (cmd_local_scope.Status == CommandStatus.eCancelled)
                    retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Used to abort the program from executing
        /// </summary>
        public void Abort()
        {
            System.Console.WriteLine("Aborting Program");
            // Aborts only CommandFeature items that are eExecuting or ePending. It does not clear
            // Executing; the worker loop ends through the statuses those commands reach or through
            // Stop.
            foreach (Command cmd in m_commandList)
            {
                CommandFeature commandFeature = cmd as CommandFeature;
                if (commandFeature != null && (commandFeature.Status == CommandStatus.eExecuting || commandFeature.Status == CommandStatus.ePending))
                {
                    commandFeature.Abort();
                }
            }
        }

        /// <summary>
        /// Clear the queue so that it won't try to subsequent commands
        /// </summary>
        public void Clear()
        {
            // Calls Clear on every CommandFeature regardless of status; other command kinds are
            // left alone.
            foreach (Command cmd in m_commandList)
            {
                CommandFeature commandFeature = cmd as CommandFeature;
                if (commandFeature != null)
                {
                    commandFeature.Clear();
                }
            }
        }

        /// <summary>
        /// Build the command queue for all commands for all commands in the program 
        /// </summary>
        /// <returns></returns>
        public bool BuildExecutionQueue()
        {
            // Stops at the first feature whose BuildExecutionQueue fails and returns false;
            // features earlier in the list keep the queues they already built.
            foreach (Command cmd in m_commandList)
            {
                CommandFeature commandFeature = cmd as CommandFeature;
                if (commandFeature != null)
                {
                    if (!commandFeature.BuildExecutionQueue(false, false))
                        return false;
                }
            }
            return true;
        }

        public void Stop()
        {
            // Only clears the flag. The worker leaves its poll loop and then its command loop at
            // the next check of Executing, and its final event normally carries the cancel
            // message.
            SetExecutingStatus(false);
        }

        /// <summary>
        /// Will start execute all commands between indexes provided
        /// </summary>
        /// <param name="iStart"></param>
        /// <param name="iEnd"></param>
        public	bool	Execute(  int	iStart, int iEnd)
        {
            // Always returns true, even when a run is already in progress and no thread is
            // started. The range is inclusive at both ends and reaches the worker through m_iStart
            // and m_iEnd, not as arguments.
            ClearGlobalReportFF();
            m_iStart = iStart;
            m_iEnd = iEnd;
            GlobalManager gblMgr = Core.get_GlobalManager();
           
            // A thread is started only when no run is in progress; the range fields above are
            // written either way.
            if (Executing == false)
            {
                //--------------try to stop existing procedure thread if it's running, timeout in 0.1 second
                if (procThread != null && procThread.IsAlive)
                {
                    // Join(100) waits at most 100 ms before the reference is dropped.
                    procThread.Abort();
                    procThread.Join(100);
                    procThread = null;
                }

                NCGThreadPool.Instance.CreateThread(ref procThread, new ThreadStart(ThreadExecuteCommands), 
                    "Program Thread ExecuteCommands(Program.cs)", System.Globalization.CultureInfo.CurrentUICulture,
                    System.Globalization.CultureInfo.CurrentCulture);
                System.Console.WriteLine("Program_ThreadExecuteCommands ---- Start from program screen.");
            }
            
            return true;
        }

        public bool	ClearancePlaneForCommand(CommandFeature command, ref FeaturePlane plane)
        {
            // Walks backward from just before the command's index to the nearest
            // CommandClearancePlane; a command not in the list searches from the end.
            // ClearancePlaneUse is cleared first, so a miss returns false with Use false and Face
            // and Height untouched. Example: for WKO, a CommandClearancePlane of height 50,
            // Circle, the search for Circle starts at index 1 and copies height 50.
            bool found = false;
            int index = GetCommandIndex(command);
            if(index < 0)
            {
                index = m_commandList.Count;
            }
            plane.ClearancePlaneUse = false;
            while(index > 0)
            {
                Command presentCommand = m_commandList[--index];
                if(presentCommand is CommandClearancePlane)
                {
                    plane.Face = (presentCommand as CommandClearancePlane).ClearancePlaneFace;
                    plane.Height = (presentCommand as CommandClearancePlane).ClearancePlaneHeight;
                    plane.ClearancePlaneUse = true;
                    found = true;
                    break;//exit from while loop after the effective cmd clp was found.
                }
            }
            return found;
        }

        /// <summary>
        /// Running clearance plane for the worker: set by ClearancePlane and ClearanceCylinder
        /// commands, copied into each later feature, and seeded from earlier commands when a run
        /// starts past index 0. A run from index 0 starts with whatever the previous run left here.
        /// </summary>
        protected FeaturePlane m_clearancePlane = new FeaturePlane();
        protected Transform m_transform = new Transform();
        protected WorkOffsets m_workOffset = new WorkOffsets();


        /// <summary>
        /// Inclusive range from Execute. The worker advances m_iStart as its cursor, so after a run
        /// it holds the first index not handled.
        /// </summary>
        int m_iStart = 0, m_iEnd = 0;

        /// <summary>
        /// Excute the program
        /// </summary>
        /// 
        public void ThreadExecuteCommands()
        {
            // Both managers are fetched before the try so the finally block can still use the
            // MachineManager after an exception.
            GlobalManager gblMgr = Core.get_GlobalManager();
            MachineManager gblMachineMgr = Core.get_MachineManager();

            try
            {
                // A range with no CommandFeature or ConstructCommandFeature skips all motion
                // setup: no clearance plane or work offset handling and no probe or rotary axes
                // replay; its commands simply run in order.
                bool hasMotions = CheckExecutePartNeedMotion(m_iStart, m_iEnd);

                // Paired with DecrementalThread in the inner finally at the end, which runs even
                // when the run throws.
                NCGThreadPool.Instance.IncremetalThread();
                Garrolor.Software.NCGage.HelperLib.Bugout.LogThread("[Program]ThreadExecuteCommands");
                // Stays null until the first command is reached; null after the loop means nothing
                // ran, and no final event is posted.
                CommandExecutingArgs eArg = null;//create at very begin//

                Console.WriteLine("ThreadExecuteCommands Start Run!");
                Bugout.WriteFile(DebugLevels.Basic, "##### Program.ThreadExecuteCommands Thread Started " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + System.Threading.Thread.CurrentThread.Name); //mark
                // Set only when a licensed command's Execute returns false and its type is not one
                // of the tolerated ones; it makes the final event eCancelled instead of
                // eSuccessful.
                bool isCmdFailed = false;
                //must set the first clearance plane before thread execute commands
                gblMgr.InitLastCommandPostion();
                // Work offset handed to every command that is not a CommandSelectWorkOffset; it
                // stays a default WorkOffsets until one is met in the range or seeded below.
                WorkOffsets cmdUsingWO = new WorkOffsets();

                // A run starting past index 0 skips the commands that would set the clearance
                // plane and work offset, so both are taken from the nearest earlier commands; the
                // searches include the start index itself. Example: starting at 6 with a clearance
                // command at 2 and a work offset at 0 copies face and height from 2 and activates
                // the offset from 0.
                if (m_iStart != 0 && hasMotions)
                {
                    CommandFeature preCmd = SearchEffectiveCLP(m_iStart) as CommandFeature;
                    m_clearancePlane.Face = preCmd.ClearancePlaneFace;
                    m_clearancePlane.Height = preCmd.ClearancePlaneHeight;
                    m_clearancePlane.ClearancePlaneUse = true;

                    //Get the first WO and set to control
                    preCmd = SearchEffectiveWKO(m_iStart) as CommandFeature;
                    gblMgr.ActiveWorkOffset = preCmd.WorkOffset;
                    cmdUsingWO = preCmd.WorkOffset;
                    // The axis values are reloaded from the machine under the offset's name,
                    // replacing the ones the command stored.
                    gblMachineMgr.GetMachineWorkOffset(cmdUsingWO.gName, ref cmdUsingWO.gAxes);
                }

                // Optional start delay, in milliseconds, read from the test settings and applied
                // only in DCMLoopSupervisor runs.
                if (DCMLoopSupervisor.DCMRunning && TestSetting.TestEnabled)
                {
                    int delay = TestSetting.ReadTestSettingInt();//read from file, default is 1 seconds when value is not provided
                    Bugout.WriteFile(DebugLevels.Basic, "[DCM Mode]TestSetting is enabled before executing the program. The sleep time is {0} milli-seconds.", delay.ToString());
                    System.Threading.Thread.Sleep(delay);
                }

                // The flag is raised here, after seeding; from now on both loop conditions depend
                // on it.
                SetExecutingStatus(true);
                //Send to NCG agent with start status
                NCGProgramArgs arg = new NCGProgramArgs() { 
                    Status=eProgramStatus.Executing, 
                    ProgramName= ProgramsManager.GetCurrentProgram().Name,
                    IsDCM = DCMLoopSupervisor.DCMRunning};
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ProgramExecutionStatus, arg);


                
                // Replay state for runs that start mid-program. From index 0 every found flag
                // starts true and nothing is replayed. Otherwise the nearest earlier Probe
                // command, and on machines with more than three axes whose program has RToldDefine
                // commands the nearest RToldDefine, run first in place of the start command
                // without advancing m_iStart. Example: start 7, probe at 2, rotary definition at
                // 4: passes run 2, then 4, then 7, 8 and on.
                bool bAddFmBackup = false;//flag to identify whether the day by day script of rotaryaxis def is added
                bool rotaryAxesFound = (m_iStart == 0);
                bool findEffectiveCmd = !rotaryAxesFound;//when it's finding the backup of RTAxes-def or Probe, the flag is false
                bool probeFound = rotaryAxesFound;
                bool tipFound = rotaryAxesFound;

                while (m_iStart <= m_iEnd && Executing && NCGUtility.ApplicationRunning)
                {
                    bAddFmBackup = false;
                    int nCurrentCommand = m_iStart;
                    Command pCurCommand = GetCommand(nCurrentCommand);

                    if (pCurCommand == null)
                    {
                        throw new Exception("Command is not found in ThreadExecuteCommands()!");
                    }
                    // Status is reset before Execute. Since the poll loop below stops at once on
                    // eSuccessful, a command must move its status away from eSuccessful for the
                    // worker to wait on it.
                    pCurCommand.Status = CommandStatus.eSuccessful;
                    m_CurrentCommand = pCurCommand;

                    //---------------find effective makeing sure enough command for executing -----------------
                    if (hasMotions)
                    {
                        // Replacement happens only on the first one or two passes. A start command
                        // that is itself a Probe or RToldDefine runs as is, and its flag is still
                        // set so it is not replayed later.
                        if (findEffectiveCmd)
                        {
                            if (!probeFound)
                            {
                                if (!(pCurCommand.Type == CommandType.Probe))//when meets the probe command, don't do the repeation
                                {
                                    pCurCommand = SearchEffectiveProbe(nCurrentCommand, true);
                                    pCurCommand.Status = CommandStatus.eSuccessful;
                                    m_CurrentCommand = pCurCommand;
                                    bAddFmBackup = true;
                                }
                                probeFound = true;
                                // On machines with three axes or fewer the rotary step is marked
                                // done here, so only the probe is replayed.
                                tipFound = gblMachineMgr.IsAxesMoreThan3Machine ? false : true;
                            }
                            else if(!tipFound)
                            {
                                // When the program has no RToldDefine, the start command runs on
                                // this second pass and m_iStart advances normally.
                                if (gblMachineMgr.IsAxesMoreThan3Machine && ProgramsManager.GetCurrentProgram().HasRotaryAxes)
                                {
                                    if (!(pCurCommand.Type == CommandType.RToldDefine))
                                    {
                                        pCurCommand = SearchEffectiveMoveRotaryAxes(nCurrentCommand);
                                        pCurCommand.Status = CommandStatus.eSuccessful;
                                        m_CurrentCommand = pCurCommand;
                                        bAddFmBackup = true;
                                    }
                                }
                                probeFound = true;
                                tipFound = true;
                            }
                        }
                        findEffectiveCmd = !(probeFound && tipFound);//finding both Probe and RT-Axes backup, is not required anymore~~~
                    }
                    //---------------------------------------------------------------------------------------------
                    eArg = new CommandExecutingArgs(pCurCommand.DisplayName);

                    if (hasMotions)
                    {
                        // Each feature gets its part transform and probe tip angle set right
                        // before it executes.
                        if (pCurCommand is CommandFeature)
                        {
                            (pCurCommand as CommandFeature).SetPartTransform();
                            (pCurCommand as CommandFeature).SetProbeTipInWristAngle();
                        }

                        // A work offset command makes its offset active and the one used by the
                        // following commands; every other command has its own offset replaced with
                        // the running one.
                        if (pCurCommand.Type == CommandType.CommandSelectWorkOffset)
                        {
                            gblMgr.ActiveWorkOffset = pCurCommand.WorkOffset;
                            cmdUsingWO = pCurCommand.WorkOffset;
                            gblMachineMgr.GetMachineWorkOffset(cmdUsingWO.gName, ref cmdUsingWO.gAxes);
                        }
                        else
                        {//set current work offset for each command excute
                            pCurCommand.WorkOffset = cmdUsingWO;
                        }

                        //if current cmd is CLP, stored the CLP so that any cmd insert before this clp will use it as the default clp
                        if (pCurCommand.Type == CommandType.ClearancePlane || pCurCommand.Type == CommandType.ClearanceCylinder)
                        {
                            // Clearance commands update the running plane; every other feature has
                            // its clearance settings overwritten with it, so the last clearance
                            // command run before a feature decides its plane.
                            m_clearancePlane.Face = pCurCommand.ClearancePlaneFace;
                            m_clearancePlane.Height = pCurCommand.ClearancePlaneHeight;
                            m_clearancePlane.ClearancePlaneUse = true;
                        }
                        else if (pCurCommand is CommandFeature)//update the clp for every feature
                        {
                            (pCurCommand as CommandFeature).ClearancePlaneFace = m_clearancePlane.Face;
                            (pCurCommand as CommandFeature).ClearancePlaneHeight = m_clearancePlane.Height ;
                            (pCurCommand as CommandFeature).ClearancePlaneUse = m_clearancePlane.ClearancePlaneUse;
                        }
                    }
                    
                    // In the next statement a command whose type fails IsTypeLicensed is not
                    // executed at all and is handled like an Execute that returned false; the
                    // license branch below then skips it.
                    Bugout.WriteFile(DebugLevels.Verbose, string.Format("Executing {0} ...", pCurCommand.DisplayName));
                   
                    //check type license before execute
                    //IsTypeLicensed will return true for FL3, and call "pCurCommand.ThreadExecute()". Otherwise, the function will check type license
                    bool isCommandExecuting = IsTypeLicensed(pCurCommand.Type) ? pCurCommand.Execute(false) : false;

                    System.Console.WriteLine("Executing {0} ... {1}", pCurCommand.DisplayName, isCommandExecuting);

                    ErrorManager errMgr = Core.get_ErrorManager();
                        // Execute returning true means the command started; its starting status is
                        // posted and the worker then waits on it.
                        if (isCommandExecuting)
                        {
                            //--------------------------------start execution------------------------------
                            //The pCurCommand.Execute() must return "true" to continue execution of current command.
                            eArg.ExecutingStatus = pCurCommand.Status;
                            Bugout.WriteFile(DebugLevels.Basic, "Start executing the command <{0}>, status is {1}",
                                pCurCommand.DisplayName, pCurCommand.Status.ToString());
                            PostProgramExecutingEvent(eArg);
                            // Waits while the command is not eCompleted, the application runs and
                            // Executing holds; it also leaves on eCancelled, eSuccessful, eStop,
                            // or when the DCMLoopSupervisor loop runs but the machine's slave
                            // monitor has stopped.
                            while (pCurCommand.Status != CommandStatus.eCompleted && NCGUtility.ApplicationRunning && Executing)
                            {
                                // On eCancelled or eSuccessful the current ErrorManager error, if
                                // any, becomes the event message.
                                if (pCurCommand.Status == CommandStatus.eCancelled || pCurCommand.Status == CommandStatus.eSuccessful)
                                {
                                    if (errMgr.GetCurrentError() != null)
                                        eArg.MessageText = errMgr.GetCurrentError().ToString();

                                    break;
                                }
                                else if (pCurCommand.Status == CommandStatus.eStop)
                                {
                                    break;
                                }
                                else
                                {
                                    Bugout.WriteFile(DebugLevels.Basic, "[Execute Program] {0} is {1}",
                                        pCurCommand.DisplayName, pCurCommand.Status.ToString());
                                    Thread.Sleep(200);	//default delay 200, to avoid overloading xml in case of a lot of simple data collection commands.

                                    // Checked again after the sleep so a command that finished
                                    // meanwhile leaves without the slave monitor query below.
                                    if (pCurCommand.Status == CommandStatus.eCompleted)
                                    {//leave the wait cycle once the command has been completed
                                        Bugout.WriteFile(DebugLevels.Basic, "The execution of command {0} is completed.", pCurCommand.DisplayName);
                                        Console.WriteLine("----------------Command ({0}) is executed completely", pCurCommand.DisplayName);
                                        break;
                                    }
                                    //Need to add this code, when Crash occurred, NCG will hang on.
                                    //Must query the ExecutionThread is running or NOT by calling SD  
                                    Bugout.WriteFile(DebugLevels.Basic, "[DCM Check] Check the running of slave monitor when executing the command <{0}>",
                                        pCurCommand.DisplayName);
                                    // Queried on every poll pass. Only a stopped monitor during a
                                    // DCMLoopSupervisor run triggers the reset below, which cleans
                                    // the machine, ends its execution thread, reports state
                                    // UNKNOW, restarts the monitor and sets the cancel message.
                                    bool isSlaveMonitorRunning = gblMachineMgr.CheckSlaveMonitorRunning();
                                    //make sure the DCM Status is correct.
                                    if (DCMLoopSupervisor.DCMRunning && !isSlaveMonitorRunning)
                                    {
                                        //should call the CD-reset first, otherwise the slave monitor of remote control will not take affect. The control will keep in DCM mode.
                                        gblMachineMgr.CleanMachine();
                                        gblMachineMgr.EndExecutionThread();
                                        DCMLoopSupervisor.DCMInstance.SetStatusToControl(SlaveState.UNKNOW);
                                        gblMachineMgr.InitMonitor();

                                        eArg.MessageText = GlobalResource.StringRes.MSG_CANCEL_PRG_EXEC;

                                        Bugout.WriteFile(DebugLevels.Basic, "Machine is reset. Measurement Routine is stopped at the Command {0}, SlaveMode: {1}, Monitor Running: {2}",
                                            pCurCommand.DisplayName, DCMLoopSupervisor.DCMRunning, isSlaveMonitorRunning);
                                        break;
                                    }
                                }
                                
                            } //end of while loop

                            // A failed command ends the command loop here without posting its own
                            // status; the block after the loop posts the final event from these
                            // args.
                            if (eArg.IsFailed)
                            {//exit the check status loop
                                Bugout.WriteFile(DebugLevels.Basic, "[Execute Program] {0} is failed. Event Message: {1}", pCurCommand.DisplayName, eArg.MessageText);
                                break;
                            }
                            //----------while loop end here. The while loop will issue when one of the following conditions happen-------------
                            // 1. status = eCompleted
                            //2. status = eCancelled
                            //3. status = eStop
                            //------------------------------end execution------------------------------
                            eArg.ExecutingStatus = pCurCommand.Status;
                            PostProgramExecutingEvent(eArg);
                            Bugout.WriteFile(DebugLevels.Basic, pCurCommand.DisplayName + pCurCommand.Status.ToString());
                        }//end of isCommandExecuting
                        else if (!isCommandExecuting)
                        {
                            // Execute returned false or the type is unlicensed. Three outcomes
                            // follow: unlicensed commands are marked eStop and skipped,
                            // MacroUpdateWorkOffset and PickLineBetweenPoints are posted and
                            // skipped, and anything else fails the run with the current error
                            // message.
                            Bugout.WriteFile(DebugLevels.Basic, "NCLiteCore.Program.ThreadExecuteCommands() error happen");
                            //-----------------------------check whether command can't be executed for license----------------------
                            if (!IsTypeLicensed(pCurCommand.Type))                            
                            {
                                // continue bypasses the advance at the end of the loop, so these
                                // branches advance m_iStart themselves, except on replay passes
                                // where the start command still has to run.
                                pCurCommand.Status = CommandStatus.eStop;
                                if (!bAddFmBackup)
                                    m_iStart++;
                                continue;
                            }
                            else if (pCurCommand.Type == CommandType.MacroUpdateWorkOffset ||
                                pCurCommand.Type == CommandType.PickLineBetweenPoints)
                            {
                                eArg.ExecutingStatus = pCurCommand.Status;
                                PostProgramExecutingEvent(eArg);
                                if(!bAddFmBackup)
                                    m_iStart++;
                                continue;
                            }
                            
                            //---------flag to indicate program is failed and will send failed event to UI  -----------------
                            isCmdFailed = true;
                            // The message is copied only when ErrorManager holds an error;
                            // otherwise the final event goes out with no message text.
                            if (errMgr.GetCurrentError() != null)
                            {
                                eArg.MessageText = errMgr.GetCurrentError().ToString();
                                Bugout.WriteFile(DebugLevels.Basic, "NCLiteCore.Program.ThreadExecuteCommands() error is " + eArg.MessageText);
                            }
                            break;
                        }
                        // Replay passes leave m_iStart in place so the start command runs on a
                        // later pass.
                        if (!bAddFmBackup)
                        {
                           Bugout.WriteFile(DebugLevels.Basic, "[Execute Program] {0} is done. Move to next command <index = {1}, last command index = {2}", pCurCommand.DisplayName, m_iStart, m_iEnd);
                           m_iStart++;
                        }
                    
                }
                
                // Stored for LastExecuteTime whenever the loop is left, whether the run finished,
                // stopped or failed; a run ending in an exception keeps the previous value.
                m_lastExecTime = string.Format("{0} {1}", System.DateTime.Now.ToShortTimeString(), System.DateTime.Now.ToShortDateString());
                
                if (eArg != null)
                {//last command of the program, the if condition will be true.
                    if (!isCmdFailed)
                    {
                        //-------------------exceute completed--------------------
                        eArg.ExecutingStatus = CommandStatus.eSuccessful;
                        // IsLastCommand is set only when the cursor passed m_iEnd while Executing
                        // still holds, that is for a full run that was not stopped. Example: range
                        // 0..9 ends with m_iStart 10. A failure break leaves m_iStart at the
                        // failed index, so it is not marked last.
                        if (m_iStart > m_iEnd && Executing)
                        {//because the program will call reset machine subsequently and finish the DCM loop. Here, need to set the flag to hold on the DCM status. 

                            eArg.IsLastCommand = true;
                            Bugout.WriteFile(DebugLevels.Basic, "[DCM Check] NCG program has finished execution on the control.");
                        }
                        // Executing false here means the run was stopped from outside, as through
                        // Stop, and the cancel message replaces any other text.
                        if (Executing == false)
                        {//the program is stopped by "Abort" button
                            eArg.MessageText = GlobalResource.StringRes.MSG_CANCEL_PRG_EXEC;
                        }
                        PostProgramExecutingEvent(eArg);
                    }
                    else
                    {//-------------------exceute failed--------------------
                        // A failed command gives an eCancelled final event.
                        eArg.ExecutingStatus = CommandStatus.eCancelled;
                        PostProgramExecutingEvent(eArg);
                        Bugout.WriteFile(DebugLevels.Basic, "##### Program.ThreadExecuteCommands Thread : Command execute return false " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + System.Threading.Thread.CurrentThread.Name); //mark
                    }
                }

                // Cleared after the final event is posted, so listeners may still see Executing
                // true while handling it.
                SetExecutingStatus(false);
            }
            catch (Exception ex)
            {
                // Any exception ends the run: it is logged, Executing is cleared and no final
                // event is posted.
                Bugout.WriteFile(DebugLevels.Basic, "NCLiteCore.Program.ThreadExecuteCommands() catch exception!"); //mark
                Bugout.CreateException(ex);
                SetExecutingStatus(false);

                // ThreadAbortException is what Execute's procThread.Abort raises in an old worker;
                // it only gets an extra log line, and the finally block still runs.
                if (ex is System.Threading.ThreadAbortException)
                {
                    Bugout.WriteFile(DebugLevels.Basic, "##### Program.ThreadExecuteCommands Thread Is Ending Abnormally " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + System.Threading.Thread.CurrentThread.Name); //mark
                }

                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
            }
            finally
            {
                try
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();

                    bool slaveExecutionThreadRunning = gblMachineMgr.CheckSlaveMonitorRunning();

                    
                    // The monitor is suspended only when both it and the slave execution thread
                    // run; both were evaluated already, and & does not short-circuit anyway.
                    if(gblMachineMgr.IsMonitorRunning() & slaveExecutionThreadRunning)
                    {
                        gblMachineMgr.SuspendMonitor();
                        Bugout.WriteFile(DebugLevels.Basic, "Suspend monitor at Thread execute commands");
                    }

                    // EndExecutionThread runs after every run, finished, stopped, failed or
                    // thrown.
                    gblMachineMgr.EndExecutionThread();
                }
                finally
                {
                    // The inner finally keeps the NCGThreadPool count balanced even if the machine
                    // calls above throw.
                    NCGThreadPool.Instance.DecrementalThread();
                }
            }
        }

        public CommandStatus ProgramExecutionStatus
        {
            get
            {
                // Returns the status of the first command that is not eCompleted, in list order;
                // eCompleted only when all are or the list is empty. Example: eCompleted, eStop,
                // eExecuting gives eStop.
                foreach (NCLiteCore.Commands.Command command in m_commandList)
                {
                    if (command.Status != CommandStatus.eCompleted)
                        return command.Status;
                }
                return CommandStatus.eCompleted;
            }
        }

        /// <summary>
        /// Get the current command count
        /// </summary>
        public int CommandsCount
        {
            get
            {
                if (m_commandList != null)
                    return m_commandList.Count;

                return 0;
            }
        }


        public bool IsCommandInList(Command command)
        {
            bool isInList = false;

            // Treats commands as equal by Type and FeatureTypeUsedIndex, not by reference, and
            // counts any CommandSelectSpindle or any Probe as present once one of that type
            // exists. Both AddCommand overloads use this, so they refuse a second Probe or spindle
            // command and any command whose type and number already occur.
            foreach (Command cmd in m_commandList)
            {
                if (command.Type == cmd.Type 
                    && command.FeatureTypeUsedIndex == cmd.FeatureTypeUsedIndex)
                {
                    Bugout.WriteFile(DebugLevels.Basic, "[Program] find the same command in program, type={0}, typeId = {1}", cmd.Type.ToString(), cmd.FeatureTypeUsedIndex);
                    isInList = true;
                    break;
                }
                else if(cmd.Type == CommandType.CommandSelectSpindle && command.Type == CommandType.CommandSelectSpindle)
                {
                    isInList = true;
                    break;
                }
                else if (cmd.Type == CommandType.Probe && command.Type == CommandType.Probe)
                {
                    isInList = true;
                    break;
                }
            }
            return isInList;
        }
        //find the WKO in the program and update the W,X,Y,Z,A,B,C by the new one (usually generating from the guided F2F
        public bool UpdateWorkOffset(WorkOffsets wko)
        {
            // Updates every CommandSelectWorkOffset whose gName matches, not just the first, and
            // returns true if any did. An incoming axis value of exactly -1e20 keeps the stored
            // value. Example: stored Y 3 with incoming X 10 and Y -1e20 gives X 10, Y 3.
            bool bFind = false;
            foreach (Command cmd in m_commandList)
            {
                if (cmd.Type == CommandType.CommandSelectWorkOffset)
                {
                    if ((cmd as CommandSelectWorkOffset).WorkOffset.gName == wko.gName)
                    {
                        MachineAxes ma = new MachineAxes();
                        ma.X = wko.gAxes.X == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.X : wko.gAxes.X;
                        ma.Y = wko.gAxes.Y == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.Y : wko.gAxes.Y;
                        ma.Z = wko.gAxes.Z == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.Z : wko.gAxes.Z;
                        ma.A = wko.gAxes.A == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.A : wko.gAxes.A;
                        ma.B = wko.gAxes.B == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.B : wko.gAxes.B;
                        ma.C = wko.gAxes.C == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.C : wko.gAxes.C;
                        ma.U = wko.gAxes.U == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.U : wko.gAxes.U;
                        ma.V = wko.gAxes.V == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.V : wko.gAxes.V;
                        ma.W = wko.gAxes.W == -1e20 ? (cmd as CommandSelectWorkOffset).WorkOffset.gAxes.W : wko.gAxes.W;
                        wko.gAxes = ma;
                        (cmd as CommandSelectWorkOffset).WorkOffset = wko;
                        bFind = true;
                    }
                }
            }//end foreach
            return bFind;
        }

        public bool AddCommand(Command cmd)
        {
            // Appends cmd behind the current last command and clears its NextCommand; when
            // IsCommandInList already finds an equal command, false is returned and nothing
            // changes.
            bool added = false;
            if (!IsCommandInList(cmd))
            {
                if (m_commandList.Count > 0)
                {
                    Command Last = m_commandList[CommandsCount - 1];
                    Last.NextCommand = cmd;
                    cmd.PrevCommand = Last;
                    cmd.NextCommand = null;
                }
                else
                {
                    cmd.PrevCommand = null;
                    cmd.NextCommand = null;
                }

                m_commandList.Add(cmd);
                if (!m_isLoadingProgram)
                    Core.get_GlobalManager().SetDirty();
                added = true;
            }

            return added;
        }

        public bool AddCommand(int Index, Command cmd)
        {
            // Index at or past Count appends; a smaller index inserts in front of the command at
            // Index if IsInsertAllowed agrees. Unlike the one-argument overload this marks the
            // program dirty even during Load. Example: inserting X at 1 into A, B, C links A, X, B
            // and yields A, X, B, C. A negative index is refused by IsInsertAllowed.
            bool added = false;
            if (!IsCommandInList(cmd))
            {
                if (Index + 1 > m_commandList.Count) //append to command list
                {
                    if (m_commandList.Count > 0)
                    {
                        Command Last = m_commandList[CommandsCount - 1];
                        Last.NextCommand = cmd;
                        cmd.PrevCommand = Last;
                        cmd.NextCommand = null;
                    }
                    m_commandList.Add(cmd);
                    added = true;
                    Core.get_GlobalManager().SetDirty();
                }
                else 
                {//inserting the new command
                    if (IsInsertAllowed(cmd, Index))	// this prevents calling a probe followed by coordinate  system or
                    {
                        //command sequence in incorrect order
                        Command preCmd = null;
                        Command nextCmd = null;
                        // Index 0 makes cmd the new head; only its forward link and the old head's
                        // back link are set.
                        if (Index - 1 < 0)
                        {
                            nextCmd = m_commandList[Index];
                            cmd.NextCommand = nextCmd;
                            nextCmd.PrevCommand = cmd;
                        }
                        else
                        {
                            nextCmd = m_commandList[Index];
                            preCmd = m_commandList[Index - 1];

                            cmd.PrevCommand = preCmd;
                            cmd.NextCommand = nextCmd;
                            nextCmd.PrevCommand = cmd;
                            preCmd.NextCommand = cmd;
                        }
                        m_commandList.Insert(Index, cmd);
                        added = true;
                        Core.get_GlobalManager().SetDirty();
                    }
                }
            }

            return added;
        }

        /// <summary>
        /// Determines inserted command at i_nlocation is allowed or not
        /// </summary>
        /// <param name="i_cmd">the to-be-inserted command</param>
        /// <param name="i_nlocation">the index where the i_cmd will be placed</param>
        /// <returns></returns>
        private bool IsInsertAllowed(Command i_cmd, int i_nlocation)
        {
            // Rules by type: a CommandSelectWorkOffset or RToldDefine may go anywhere, a
            // ClearancePlane or ClearanceCylinder anywhere but index 0, and any other command
            // needs an index above 1 and then passes if it is MoveUnrestricted or a clearance
            // command sits from index 1 to the index before it. Example: a circle at 3 with a
            // clearance plane at 1 checks 2, then 1, and passes; at 1 it is refused.
            if (i_cmd == null || i_nlocation < 0)
                return false;
            if (i_cmd.Type == CommandType.CommandSelectWorkOffset || i_cmd.Type == CommandType.ClearancePlane ||
                i_cmd.Type == CommandType.ClearanceCylinder)
            {
                if (i_cmd.Type == CommandType.CommandSelectWorkOffset)
                {
                    return true;
                }
                else if (i_nlocation > 0 &&
                    (i_cmd.Type == CommandType.ClearancePlane || i_cmd.Type == CommandType.ClearanceCylinder))
                {
                    return true;
                }
            }
            else 
            {
                if (i_cmd.Type == CommandType.RToldDefine)//defining the rotary axes scripts step by step is not allowed~~
                {
                    return true;
                }
                else if (i_nlocation > 1)
                {
                    if (i_cmd.Type == CommandType.MoveUnrestricted)
                        return true;
                    // The pre-decrement means neither the command now at i_nlocation, which gets
                    // pushed down, nor index 0 is ever examined.
                    while ((i_nlocation -= 1) > 0)
                    {
                        Command tmp = GetCommand(i_nlocation);
                        if (tmp != null) // found clearance plane, and valid for following measurement
                        {
                            if (tmp.Type == CommandType.ClearancePlane || 
                                tmp.Type == CommandType.ClearanceCylinder)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Determines whether Copy is Allowed for this command
        /// </summary>
        /// <param name="cmd">Command to be copied</param>
        /// <returns></returns>
        public bool IsCopyAllowed(Command cmd)
        {
            // Refuses null and copies of CommandSelectWorkOffset, Probe and CommandSelectSpindle
            // commands; every other command may be copied.
            if (cmd == null)
            {
                return false;
            }
            else if (cmd.Type == CommandType.CommandSelectWorkOffset || cmd.Type == CommandType.Probe || cmd.Type == CommandType.CommandSelectSpindle)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Determines whether removing a command is allowed
        /// </summary>
        /// <param name="cmd">Command to be removed</param>
        /// <returns></returns>
        public bool IsRemoveAllowed(Command cmd)
        {
            // Guards the program head. A work offset may go unless it sits at index 0 with a
            // following command that is not a work offset; a clearance command unless it sits at
            // index 1 followed by a non-clearance command; a Probe only when it is last or
            // followed by another Probe; a spindle command unless a Probe follows. Example: for
            // WKO, CLP, Circle only Circle may go. Null and other types return true.
            if (cmd == null)
                return true;
            if (cmd.Type == CommandType.CommandSelectWorkOffset)
            {
                Command nextCmd = null;
                int nLoc = GetCommandIndex(cmd);
                // A work offset not in the list gets -1 here and is allowed.
                if (nLoc != 0)
                {
                    return true;
                }

                nextCmd = GetCommand(nLoc + 1);
                if (nextCmd == null)
                {
                    return true;
                }
                if (nextCmd.Type == CommandType.CommandSelectWorkOffset)
                {
                    return true;
                }
            }
            else if (cmd.Type == CommandType.ClearancePlane || cmd.Type == CommandType.ClearanceCylinder)//clp
            {
                Command nextCmd = null;
                int nLoc = GetCommandIndex(cmd);
                if (nLoc != 1)//index 0 is WKO
                {
                    return true;
                }

                nextCmd = GetCommand(nLoc + 1);
                if (nextCmd == null)
                {
                    return true;
                }
                if (nextCmd.Type == CommandType.ClearancePlane|| nextCmd.Type == CommandType.ClearanceCylinder)
                {
                    return true;
                }
            }
            else if (cmd.Type == CommandType.Probe)
            {
                Command nextCmd = null;
                int nLoc = GetCommandIndex(cmd);
                nextCmd = GetCommand(nLoc + 1);
                if (nextCmd == null || nextCmd.Type == CommandType.Probe)
                {
                    return true;
                }
            }
            else if (cmd.Type == CommandType.CommandSelectSpindle)
            {
                Command nextCmd = null;
                int nLoc = GetCommandIndex(cmd);
                nextCmd = GetCommand(nLoc + 1);
                if (nextCmd != null && nextCmd.Type == CommandType.Probe)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
            return false;
		}
		/// <summary>
        /// Retreives effective WKO, Effective WKO is the WKO command below which there is no other WKO command except 
		/// for the command queried
        /// </summary>
        /// <param name="pos">Command whose effective WKO is to be queried</param>
        /// <returns></returns>
        public Command SearchEffectiveWKO(int pos)
        {
            // Walks back from pos, inclusive, to the nearest CommandSelectWorkOffset. With no
            // match the loop ends at index 0 and that command is returned, so the result's Type
            // shows whether one was found; a negative pos returns null.
            Command cmd = null; 
            while (pos >= 0)
            {
                cmd = GetCommand(pos);
                if (cmd.Type == CommandType.CommandSelectWorkOffset)
                {
                    break;
                }
                pos--;
            }
            return cmd;
        }

        /// <summary>
        /// Retreives effective CLP, Effective CLP is the CLP command below which there is no other CLP command except 
        /// for the command queried
        /// </summary>
        /// <param name="pos">Command whose effective CLP is to be queried</param>
        /// <returns></returns>
        public Command SearchEffectiveCLP(int pos)
        {
            // Same backward walk for ClearancePlane or ClearanceCylinder, with the same index-0
            // result when none precedes pos.
            Command cmd = null; 
            while (pos >= 0)
            {
                cmd = GetCommand(pos);
                if (cmd.Type == CommandType.ClearancePlane || cmd.Type == CommandType.ClearanceCylinder)
                {
                    break;
                }
                pos--;
            }
            return cmd;
        }
        /// <summary>
        /// Search for work offset for the command provided
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public Command SearchWorkOffsetForCommand(Command cmd)
        {
            // Follows PrevCommand links rather than list indices, including cmd itself, and
            // returns null when no work offset is reached. A null cmd starts from the last
            // command.
            Command ret = null;
            if (cmd == null)
            {
                cmd = m_commandList[CommandsCount - 1];
            }
            for (; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.CommandSelectWorkOffset)
                {
                    ret = cmd;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Evaluates whether work offsets are compatible for insert
        /// </summary>
        /// <param name="insertedafter">Command after which inseriton is to be done</param>
        /// <param name="targetcmd">Command to be inserted</param>
        /// <returns></returns>
        public bool IsWorkOffsetOK(Command insertedafter, Command targetcmd)
        {
            // Refuses insertion right after a work offset command. Otherwise the work offsets
            // reached back from both commands must compare equal through Equals; when either side
            // has none, only a Probe target passes.
            bool bSuccess = false;

            if (insertedafter.Type == CommandType.CommandSelectWorkOffset)
                return bSuccess;

            Command preCmd = SearchWorkOffsetForCommand(insertedafter);
            Command nextCmd = SearchWorkOffsetForCommand(targetcmd);
            if (preCmd != null && nextCmd != null)
            {
                CommandSelectWorkOffset prewko = preCmd as CommandSelectWorkOffset;
                CommandSelectWorkOffset currwko = nextCmd as CommandSelectWorkOffset;
                if (prewko.Equals(currwko))
                {
                    bSuccess = true;
                }
            }
            else if(targetcmd.Type == CommandType.Probe)
            {
                bSuccess = true;
            }
            
            return bSuccess;
        }
        
		/// <summary>
        /// Search for Probe for the command provided
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public Command SearchProbeForCommand(Command cmd)
        {
            Command ret = null;
            if (cmd == null)
            {
                cmd = m_commandList[CommandsCount - 1];
            }
            for (; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.Probe)
                {
                    ret = cmd;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Evaluates whether probes are compatible for insert
        /// </summary>
        /// <param name="insertedafter">Command after which inseriton is to be done</param>
        /// <param name="targetcmd">Command to be inserted</param>
        /// <returns></returns>
        public bool IsProbeOK(Command insertedafter, Command targetcmd)
        {
            // A Probe placed after a Probe that is last or followed by another Probe passes at
            // once. Otherwise the nearest probes reached back from both commands must compare
            // equal; if either side has none the answer is false, unlike IsWorkOffsetOK.
            bool bSuccess = false;

            //if the inserted command is older and the target command is older as well.
            //examples, the inserted command(P1), the target command (P2), then insert the new one 
            //to be check. the following checking should process
            if (insertedafter.Type == CommandType.Probe && targetcmd.Type == CommandType.Probe)
            {
                Command nextOfInserted = insertedafter.NextCommand;
                if (nextOfInserted == null || nextOfInserted.Type == CommandType.Probe)
                {
                    bSuccess = true;
                    return bSuccess;
                }//otherwise, continue to check the errors
            }

            Command preCmd = SearchProbeForCommand(insertedafter);
            Command nextCmd = SearchProbeForCommand(targetcmd);
            if (preCmd != null && nextCmd != null)
            {
                CommandSelectProbe prewko = preCmd as CommandSelectProbe;
                CommandSelectProbe currwko = nextCmd as CommandSelectProbe;
                if (prewko.Equals(currwko))
                {
                    bSuccess = true;
                }
            }
            return bSuccess;
        }

        public bool CheckExecutePartNeedMotion(int start, int end)
        {
            // True when any command in start..end inclusive is a CommandFeature or
            // ConstructCommandFeature. The do-while reads index start even when start exceeds end,
            // so start must be a valid index.
            bool needMotion = false;
            int tempStart = start;
            do
            {
                Command tempCmd = m_commandList[tempStart];
                if (tempCmd is CommandFeature || tempCmd is ConstructedFeature.ConstructCommandFeature)
                {
                    needMotion = true;
                    break;
                }
                tempStart++;
            } while (tempStart <= end);

            return needMotion;
        }
        /// <summary>
        /// Search for latest clearance plane going upwards starting the cmd specified
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public FeaturePlane SearchClearancePlaneForCommand(Command cmd)
        {
            // Returns a new FeaturePlane copied from the nearest clearance command reached back
            // along PrevCommand, including cmd, with ClearancePlaneUse true; null when none is
            // found. A null cmd starts at the last command.
            FeaturePlane featPlane = null;
            Command targetCmd = null;
            if (cmd == null)
            {
                cmd = m_commandList[CommandsCount - 1];
            }

            for (; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.ClearancePlane || cmd.Type == CommandType.ClearanceCylinder)
                {
                    targetCmd = cmd;
                    break;
                }
            }
            
            if (targetCmd != null)
            {
                featPlane = new FeaturePlane();
                featPlane.Face = targetCmd.ClearancePlaneFace;
                featPlane.Height = targetCmd.ClearancePlaneHeight;
                featPlane.ClearancePlaneUse = true;
            }
            return featPlane;
        }
        
        

        public Command SearchEffectiveClearancePlane(Command cmd)
        {
            // Returns null for a null, Probe or work offset command; otherwise the nearest
            // clearance command reached back through PrevCommand, including cmd itself, or null.
            Command clpCmd = null;
            if (cmd == null)
                return clpCmd;
            if (cmd.Type == CommandType.Probe || cmd.Type == CommandType.CommandSelectWorkOffset)
            {
                return clpCmd;
            }
			
            for (; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.ClearancePlane || cmd.Type == CommandType.ClearanceCylinder)
                {
                    clpCmd = cmd;
                    break;
                }
            }

            return clpCmd;
        }



        /// <summary>
        /// evaluates whether clearance plane for command being inserted is OK or not
        /// </summary>
        /// <param name="insertedafter">Command after which inseriton is to be done</param>
        /// <param name="targetcmd">Command to be inserted</param>
        /// <returns></returns>
        public bool IsClearancePlaneOK(Command insertedafter, Command targetcmd)
        {
            // MoveUnrestricted and clearance features always pass; other features need a clearance
            // plane above insertedafter whose Height is at least their GetSafeHeight. Example:
            // safe height 40 under a plane at 50 passes, 60 fails. With no plane only a Probe that
            // is a CommandFeature passes. A ConstructCommand passes; any other target fails.
            bool bSuccess = false;


            FeaturePlane preCmd = SearchClearancePlaneForCommand(insertedafter);
            if (targetcmd is CommandFeature)
            {
                CommandFeature cmd = targetcmd as CommandFeature;
                if (cmd.Type == CommandType.MoveUnrestricted || cmd.Type == CommandType.ClearancePlane || cmd.Type == CommandType.ClearanceCylinder)
                {
                    bSuccess = true;
                }
                else
                {
                    if (preCmd != null)
                    {
                        double height = cmd.GetSafeHeight();
                        if (height <= preCmd.Height)
                        {
                            bSuccess = true;
                        }
                    }
                    else if (targetcmd.Type == CommandType.Probe)
                    {
                        bSuccess = true;
                    }
                }
            }
            else if (targetcmd is ConstructedFeature.ConstructCommand)
            {
                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// Get the height of the effective clearance plane for the command at the given index
        /// </summary>
        /// <param name="cmdIndex">Index of the command</param>
        /// <returns></returns>
        public double GetEffectiveCLPHeight(int cmdIndex)
        {
            // Reads the height from whatever SearchEffectiveCLP returns, which is the command at
            // index 0 when no clearance command precedes cmdIndex.
            return (SearchEffectiveCLP(cmdIndex) as CommandFeature).ClearancePlaneHeight;
        }

        /// <summary>
        /// tool number attached to probe
        /// </summary>
        /// <param name="pocket">tool number</param>
        /// <returns></returns>
        public bool IsToolNumberAttachedToProbe(int pocket)
        {
            // True when any Probe command's probe uses the given pocket number.
            bool bPresent = false;//define a variable to check whether a probe with the pocket number exists
            foreach (Command cmd in m_commandList)
            {
                if (cmd.Type == CommandType.Probe)
                {
                    if ((cmd as CommandSelectProbe).ProbeObject.PocketNumber == pocket)
                    {
                        bPresent = true;
                        break;
                    }
                }
            }
            return bPresent;
        }

        private Command SearchCommand(CommandType cmdType, bool bSequence)
        {
            // Searches from index 0 in the chosen direction.
            return SearchCommand(0, cmdType, bSequence);
        }

        private Command SearchCommand(Command startCmd, CommandType cmdType, bool bSequence)
        {
            // A start command not in the list gives index -1.
            int index = GetCommandIndex(startCmd);
            return SearchCommand(index, cmdType, bSequence);
        }

        private Command SearchCommand(int startIndex, CommandType cmdType, bool bSequence)
        {
            Command ret = null;

            int size = m_commandList.Count;
            // bSequence true scans forward from startIndex and returns the first match; false
            // scans from the end down to startIndex and returns the last. Example: Probes at 2 and
            // 6 with startIndex 0 give 2 forward and 6 backward.
            if (bSequence)
            {
                for (int i = startIndex; i < size; ++i)
                {
                    Command pCmd = m_commandList[i];
                    if (pCmd.Type == cmdType)
                    {
                        ret = pCmd;
                        break;
                    }
                }
            }
            else
            {
                int i = size - 1;
                for (; i >= startIndex; --i)
                {
                    Command pCmd = m_commandList[i];
                    if (pCmd.Type == cmdType)
                    {
                        ret = pCmd;
                        break;
                    }
                }
            }

            return ret;
        }

        public CommandSelectProbe getLastProbe()
        {
            // The last Probe anywhere in the list, or null.
            Command cmd = SearchCommand(CommandType.Probe, false);
            if (cmd != null)
                return cmd as CommandSelectProbe;
            return null;
        }

        public Command SearchEffectiveProbe(int pos, bool probeCommandOnly)
        {
            // Walks back from pos, inclusive. On mill-turn machines with probeCommandOnly false, a
            // Spindle or Table command also ends the search. As in SearchEffectiveWKO, no match
            // returns the command at index 0.
            Command cmd = null;
            while (pos >= 0)
            {
                cmd = GetCommand(pos);
                MachineManager machineManager = Core.get_MachineManager();
                if (machineManager.isMillTurn() && !probeCommandOnly && (cmd.Type == CommandType.Spindle || cmd.Type == CommandType.Table))
                {
                    break;
                }
                if (cmd.Type == CommandType.Probe)
                {
                    break;
                }
                pos--;
            }
            return cmd;
        }

        public Command getLastProbe(bool probeCommandOnly)
        {
            // Starts at the last index; an empty list returns null because the loop never runs.
            return SearchEffectiveProbe(CommandsCount - 1, probeCommandOnly);
        }

        public Command SearchEffectiveMoveRotaryAxes(int pos)
        {
            // Nearest RToldDefine at or before pos; no match returns the command at index 0.
            Command cmd = null;
            while (pos >= 0)
            {
                cmd = GetCommand(pos);
                if (cmd.Type == CommandType.RToldDefine)
                {
                    break;
                }
                pos--;
            }
            return cmd;
        }

        public int GetEffectiveProbePocket(int cmdIndex)
        {
            
            // -1 when the result is not a CommandSelectProbe, which covers the index-0 fallback
            // when no probe precedes cmdIndex.
            CommandSelectProbe e = SearchEffectiveProbe(cmdIndex, true) as CommandSelectProbe;
            if (e != null)
                return e.ProbeObject.PocketNumber;

            return -1;
        }


        public bool IsFittingPositionForCommand(Command insertafter, Command target)
        {
            // Refuses the position when any command from insertafter back to the head reports
            // target through HasDependent, or target reports any command after insertafter; null
            // arguments are refused.
            bool bSuccess = true;

            if (target == null || insertafter == null)
                return false;
            for (Command cmd = insertafter; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.HasDependent(target))
                {
                    bSuccess = false;
                    break;
                }
            }
            if (bSuccess)
            {
                for (Command cmd = insertafter.NextCommand; cmd != null; cmd = cmd.NextCommand)
                {
                    if (target.HasDependent(cmd))
                    {
                        bSuccess = false;
                        break;
                    }
                }
            }
            return bSuccess;
        }

        private Command getPreCommandWithType(Command cmd)
        {
            // Nearest earlier command with the same Type by list index; null when there is none or
            // cmd is not in the list, since -1 starts the loop below zero.
            Command preCmd = null;

            int nIndex = GetCommandIndex(cmd);
            while ((nIndex -= 1) >= 0)
            {
                Command tmp = GetCommand(nIndex);
                if (tmp != null && tmp.Type == cmd.Type)
                {
                    preCmd = tmp;
                    break;
                }
            }
            return preCmd;
        }
        public void RemoveAll()
        {
            // Empties the list only; links held by the removed commands stay, and the program is
            // not marked dirty.
            m_commandList.Clear();
        }

        /// <summary>
        /// Remove the given command 
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool RemoveCommand(Command command)
        {
            // Removal goes by DisplayName, so with repeated names the first command bearing the
            // name is the one considered, which may be another object.
            return RemoveCommand(command.DisplayName);
        }
        public bool RemoveCommand(string strDispName)
        {
            // Takes the first command whose name matches; if IsRemoveAllowed refuses it, later
            // commands with the same name are not tried. The break right after List.Remove is
            // required, since continuing a foreach after changing the list throws
            // InvalidOperationException.
            bool removed = false;
            if (CommandsCount <= 0)
            {
                return removed;
            }
            foreach (Command cmd in m_commandList)
            {
                if (cmd.DisplayName.CompareTo(strDispName) == 0)
                {
                    if (IsRemoveAllowed(cmd))
                    {
                        // The neighbours are linked to each other; the removed command keeps its
                        // own links.
                        Command temp1 = cmd.PrevCommand;
                        Command temp2 = cmd.NextCommand;
                        if(temp1!=null)
                            temp1.NextCommand = temp2;		//change of pointers
                        if(temp2!=null)
                            temp2.PrevCommand = temp1;

                        m_commandList.Remove(cmd); //feature removed from program command list
                        Core.get_GlobalManager().SetDirty();

                        // Removing any work offset command activates a default WorkOffsets, even
                        // if another work offset command remains.
                        if(cmd.Type == CommandType.CommandSelectWorkOffset)//if WKO is removed, set the active WKO to zero
                        {
                            WorkOffsets tarWKO = new WorkOffsets();
                            Core.get_GlobalManager().ChangeActiveWorkOffset(tarWKO);

                        }
                        removed = true;
                    }
                    break;
                }
            }
            return removed;
        }

        public int GetCommandIndex(string cmdText)
        {
            // -1 for an empty or unknown name.
            Command cmd = GetCommand(cmdText);
            if (cmd != null)
            {
                return GetCommandIndex(cmd);
            }
            return -1;
        }

		/// <summary>
        /// Retreives the index of  a given command
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public int GetCommandIndex(Command command)
        {
            // Linear scan matching with ==; -1 when the command is absent.
            int j = -1;

            foreach (Command cmd in m_commandList)
            {
                j++;
                if (cmd == command)
                {
                    return j;
                }
            }
            return -1;
        }

        /// <summary>
        /// Retrieves the max index of command's dependent
        /// </summary>
        /// <param name="command">Command whose dependent is to be returned</param>
        /// <returns></returns>
        public int GetDependentIndex(Command command)
        {
            // For a ConstructCommand returns the largest program index among the commands it is
            // built from, or -1 if none of them is in the program; other commands return their own
            // index. Example: built from commands at 3 and 7 gives 7.
            int j = -1, tag = -1;

            if (command == null)
                return j;

            if (command is NCLiteCore.Commands.ConstructedFeature.ConstructCommand)
            {
                ConstructedFeature.ConstructCommand cc = command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
                if (cc != null)
                {
                    System.Collections.IEnumerator enumerator = cc.CommandList.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        Command temCmd = enumerator.Current as Command;
                        if (temCmd != null)
                        {
                            tag = GetCommandIndex(temCmd);
                            if (j < tag)
                                j = tag;
                        }
                    }
                }
            }
            else
            {
                j = GetCommandIndex(command);
            }
            
            return j;
        }

        /// <summary>
        /// Retrieves commands at a given index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Command GetCommand(int index)
        {
            // Walks the list and returns null for an index below 0 or at or past Count instead of
            // throwing; GetTypeIndex, IsInsertAllowed and IsRemoveAllowed depend on that null.
            int i = -1;
            Command retcmd = null;
            foreach (Command cmd in m_commandList)
            {
                i++;
                if (i == index)
                {
                    retcmd = cmd;
                    break;
                }
            }
            return retcmd;
        }

        /// <summary>
        /// Get a command reference by the command display name in the command list
        /// </summary>
        /// <param name="strDispName"></param>
        /// <returns></returns>
        public Command GetCommand(string strDispName)
        {
            // Uses CompareTo, which follows current culture rules, and returns the first match; an
            // empty name returns null without scanning.
            Command retcmd = null;
            if (strDispName == "")
                return retcmd;

            foreach (Command cmd in m_commandList)
            {
                if (cmd.DisplayName.CompareTo(strDispName) == 0)
                {
                    retcmd = cmd;
                    break;
                }
            }
            return retcmd;
        }

        public Command GetPrevCommand(Command cmd)
        {
            // Works by list index, not PrevCommand; null for the first command or one not in the
            // list.
            Command preCmd = null;
            int nIndex = GetCommandIndex(cmd);
            if (nIndex > 0)
            {
                preCmd = GetCommand(nIndex - 1);
            }
            return preCmd;
        }

        #region features associated methods

        /// <summary>
        /// Returns the display name of a command and stores its type index in the command
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public string get_CommandName(Command cmd)
        {
            // Besides returning the name, stores the chosen number in FeatureTypeUsedIndex, which
            // GetTypeIndex and IsCommandInList read later. Example: with circle-category commands
            // numbered 1 and 2, a CircleSectorial gets 3 and a name built from PCD_NAME_CIRCLE,
            // "3" and PCD_NAME_BOSS.
            int id = 0;
            string featName = getFeatureDisplayName(cmd.Type, out id);
            cmd.FeatureTypeUsedIndex = id;
            return featName;
        } 

        /// <summary>
        /// custom method to return the name of the command based on the feature type passed
        /// </summary>
        /// <param name="featType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string getFeatureDisplayName(CommandType featType, out int index)
        {
            string rtnName = "";

            // Numbers are drawn per category, so for example a Circle and a Point_Circle never
            // share a number.
            index = GetTypeIndex(getCategoryType(featType));
            rtnName = CreateName(featType, index);
            return rtnName;
        }

        private CommandType getCategoryType(CommandType featType)
        {
            // Types not listed map to themselves; Key, Keyway, Flat and Curve are listed but map
            // to themselves as well.
            CommandType nIndex = featType;
            switch (featType)
            {
                    case CommandType.Circle:
                case CommandType.CircleSectorial:
                case CommandType.Point_Circle:
                case CommandType.Circle_Constructed:
                    nIndex = CommandType.Circle_Category;
                    break;
                case CommandType.Cone:
                case CommandType.ConeOutside:
                    nIndex = CommandType.Cone_Category;
                    break;
                case CommandType.CornerInside:
                case CommandType.CornerOutside:
                    nIndex = CommandType.Corner_Category;
                    break;
                case CommandType.CylinderBore:
                case CommandType.CylinderBoss:
                case CommandType.Cylinder_Constructed:
                    nIndex = CommandType.Cylinder_Category;
                    break;
                    case CommandType.H_Line:
                case CommandType.Line_Constructed	:
                    nIndex = CommandType.H_Line_Category;
                    break;
                case CommandType.Point:
                case CommandType.PickPoint:
                case CommandType.Point_Constructed:
                    nIndex = CommandType.PickPoint_Category;
                    break;
                case CommandType.ClearancePlane:
                case CommandType.ClearanceCylinder:
                    nIndex = CommandType.ClearanceSurface_Category;
                    break;
                case CommandType.Key:
                    nIndex = CommandType.Key;
                    break;
                case CommandType.Keyway:
                    nIndex = CommandType.Keyway;
                    break;
                case CommandType.Flat:
                    nIndex = CommandType.Flat;
                    break;
                case CommandType.Curve:
                    nIndex = CommandType.Curve;
                    break;
            }
            return nIndex;
        }

        private string CreateName(CommandType featType, int cmdIndex)
        {
            // A name is a resource prefix, the number and sometimes a resource suffix. The
            // calibration types and CommandSelectSpindle ignore the number, and
            // PLACE_HOLDER_COMMAND or any unlisted type yields an empty string.
            int tmp = cmdIndex;
            string strTmp = "";
            switch (featType)
            {
                case CommandType.Circle:
                    strTmp = GlobalResource.StringRes.PCD_NAME_CIRCLE + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_BORE;
                    break;
                case CommandType.CircleSectorial:
                    strTmp = GlobalResource.StringRes.PCD_NAME_CIRCLE + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_BOSS;
                    break;
                case CommandType.Point_Circle:
                    strTmp = GlobalResource.StringRes.PCD_NAME_CIRCLE + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_SHAFT;
                    break;
                case CommandType.Circle_Constructed:
                    strTmp = GlobalResource.StringRes.PCD_NAME_CIRCLE + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_CIRCLE_CONSTRUCTED;
                    break;
                case CommandType.Cylinder_Constructed:
                    strTmp = GlobalResource.StringRes.PCD_CYLINDER + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_CIRCLE_CONSTRUCTED;
                    break;
                case CommandType.Plane:
                    strTmp = GlobalResource.StringRes.PCD_PLANE + tmp.ToString();
                    break;
                case CommandType.Point:
                case CommandType.PickPoint:
                    strTmp = GlobalResource.StringRes.PCD_MSG_POINT.ToUpper() + tmp.ToString();
                    break;
                case CommandType.Point_Constructed:
                    strTmp = GlobalResource.StringRes.PCD_MSG_POINT.ToUpper() + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_CIRCLE_CONSTRUCTED;
                    break;
                case CommandType.H_Line:
                    strTmp = GlobalResource.StringRes.LINE_FEATURE.ToUpper() + tmp.ToString();
                    break;
                case CommandType.Line_Constructed:
                    strTmp = GlobalResource.StringRes.LINE_FEATURE.ToUpper() + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_CIRCLE_CONSTRUCTED;
                    break;
                case CommandType.CylinderBore:
                    strTmp = GlobalResource.StringRes.PCD_CYLINDER + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_BORE;
                    break;
                case CommandType.CylinderBoss:
                    strTmp = GlobalResource.StringRes.PCD_CYLINDER + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_BOSS;
                    break;
                case CommandType.Cone:
                    strTmp = GlobalResource.StringRes.PCD_CONE + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_INSIDE;
                    break;
                case CommandType.ConeOutside:
                    strTmp = GlobalResource.StringRes.PCD_CONE + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_OUTSIDE;
                    break;
                case CommandType.CircularWeb:
                    strTmp = GlobalResource.StringRes.PCD_WEB.ToUpper() + tmp.ToString();
                    break;
                case CommandType.Pocket:
                    strTmp = GlobalResource.StringRes.PCD_MSG_POCKET.ToUpper() + tmp.ToString();
                    break;
                case CommandType.CornerOutside:
                    strTmp = GlobalResource.StringRes.PCD_CORNER + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_OUTSIDE;
                    break;
                case CommandType.CornerInside:
                    strTmp = GlobalResource.StringRes.PCD_CORNER + tmp.ToString() + GlobalResource.StringRes.PCD_NAME_INSIDE;
                    break;
                case CommandType.Point_Sphere:
                    strTmp = GlobalResource.StringRes.MSG_SPHERE.ToUpper() + tmp.ToString();
                    break;
                case CommandType.Keyway:
                    strTmp = GlobalResource.StringRes.PCD_KEYWAY + tmp.ToString();
                    break;
                case CommandType.Key:
                    strTmp = GlobalResource.StringRes.PCD_KEY.ToUpper() + tmp.ToString();
                    break;
                case CommandType.Flat:
                    strTmp = GlobalResource.StringRes.PCD_FLAT + tmp.ToString();
                    break;
                case CommandType.Curve:
                    strTmp = GlobalResource.StringRes.PCD_CURVE + tmp.ToString();
                    break;
                case CommandType.CalibrateSphereDown:
                    strTmp = GlobalResource.StringRes.PCD_TITLE_SPHERE_CALIBRATION;
                    break;
                case CommandType.Ring:
                    strTmp = GlobalResource.StringRes.PCD_RING_CALIBRATION;
                    break;
                case CommandType.RotatableCal:
                    strTmp = GlobalResource.StringRes.PCD_ROTTABLE_CALIBRATION;
                    break;
                case CommandType.MillTurn:
                    strTmp = GlobalResource.StringRes.PCD_TITLE_MILL_TURN_PRB_CAL;
                    break;
                case CommandType.MoveUnrestricted:
                    strTmp = GlobalResource.StringRes.PCD_MOVE + tmp.ToString();
                    break;
                case CommandType.Table:
                    strTmp = GlobalResource.StringRes.PCD_ROTATE_TABLE + tmp.ToString();
                    break;
                case CommandType.Spindle:
                    strTmp = GlobalResource.StringRes.PCD_ROTATE_HEAD + tmp.ToString();
                    break;
                case CommandType.ClearancePlane:
                    strTmp = GlobalResource.StringRes.PCD_CLEARANCE_PLANE.ToUpper() + tmp.ToString();
                    break;
                case CommandType.ClearanceCylinder:
                    strTmp = GlobalResource.StringRes.PCD_CYLINDER_CLEARANCE_PLANE + tmp.ToString();
                    break;
                case CommandType.CommandSelectWorkOffset:
                    strTmp = GlobalResource.StringRes.PCD_WORK_OFFSET + tmp.ToString();
                    break;
                case CommandType.Probe:
                    strTmp = GlobalResource.StringRes.PCD_PROBE + tmp.ToString();
                    break;
                case CommandType.Angle:
                    strTmp = GlobalResource.StringRes.PCD_ANGLE + tmp.ToString();
                    break;
                case CommandType.Parallelism:
                    strTmp = GlobalResource.StringRes.PCD_MSG_PARALLELISM.ToUpper() +tmp.ToString();
                    break;
                case CommandType.Perpendicularity:
                    strTmp = GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY.ToUpper() + tmp.ToString();
                    break;
                case CommandType.Distance:
                    strTmp = GlobalResource.StringRes.PCD_NAME_DISTANCE + tmp.ToString();
                    break;
                case CommandType.Concentricity:
                    strTmp = GlobalResource.StringRes.PCD_MSG_CONCENTRICITY.ToUpper() + tmp.ToString();
                    break;
                case CommandType.MacroUpdateWorkOffset:
                    strTmp = GlobalResource.StringRes.PCD_NAME_UPDATE_WORK_OFFSET + tmp.ToString();
                    break;
                case CommandType.PickLineBetweenPoints:
                    strTmp = GlobalResource.StringRes.PCD_NAME_G68 + tmp.ToString();
                    break;
                case CommandType.PCDMacroWriteVariable:
                    strTmp = GlobalResource.StringRes.PCD_NAME_WRITE_VAR + tmp.ToString();
                    break;
                case CommandType.PCDMacroReadVariable:
                    strTmp = GlobalResource.StringRes.PCD_NAME_READ_VAR + tmp.ToString();
                    break;
                case CommandType.CommandSelectTool:
                    strTmp = GlobalResource.StringRes.PCD_TITLE_UPDATE_TOOL_OFFSET + tmp.ToString();
                    break;
                case CommandType.RToldDefine:
                    strTmp = GlobalResource.StringRes.PCD_MOVE_ROTARY_AXES + tmp.ToString();
                    break;
                case CommandType.CommandSelectSpindle:
                    strTmp = GlobalResource.StringRes.PCD_STRING_ACTIVE_SPINDLE;
                    break;
                case CommandType.PLACE_HOLDER_COMMAND:
                    //No place-holder command name is defined
                    break;
            }

            return strTmp;
        }
        #endregion
        /// <summary>
        /// Determines whether work offset is  present or not
        /// </summary>
        public bool HasWorkOffset
        {
            get
            {
                bool ret = false;
                // Forward search from index 0, so any work offset command anywhere makes this
                // true.
                Command cmd = SearchCommand(CommandType.CommandSelectWorkOffset, true);
                if (cmd != null)
                    ret = true;
                return ret;
            }
        }

        public bool HasSpindle
        {
            get
            {
                bool ret = false;
                Command cmd = SearchCommand(CommandType.CommandSelectSpindle, true);
                if (cmd != null)
                    ret = true;
                return ret;
            }
        }

        public bool HasRotaryAxes
        {
            get
            {
                bool ret = false;
                Command cmd = SearchCommand(CommandType.RToldDefine, true);
                if (cmd != null)
                    ret = true;
                return ret;
            }
        }
        public bool HasClearancePlane
        {
            get
            {
                bool ret = false;
                // Only ClearancePlane counts here; a program with ClearanceCylinder commands alone
                // reports false.
                Command cmd = SearchCommand(CommandType.ClearancePlane, true);
                if (cmd != null)
                    ret = true;
                return ret;
            }
        }

        /// <summary>
        /// Determines whether probe is  present or not
        /// </summary>
        public bool HasProbe
        {
            get
            {
                bool ret = false;
                Command cmd = SearchCommand(CommandType.Probe, true);
                if (cmd != null)
                    ret = true;
                return ret;
            }
        }


        /// <summary>
        /// Retrieving index of the effective probe command
        /// </summary>
        /// <returns></returns>
        private int getLastProbeIndex()
        {
            // Index of the last Probe. With no Probe the loop stops at 0, so 0 is returned, as it
            // is for an empty list.
            int size = m_commandList.Count;
            int i = size;
            while (i > 0)
            {
                i--;
                Command cmd = GetCommand(i);
                if (cmd.Type == CommandType.Probe)
                {
                    break;
                }
            }
            return i;
        }

        public eSpindleType GetProgramSpindleType()
        {
            // The first CommandSelectSpindle in the list decides; eManual when there is none.
            eSpindleType result = eSpindleType.eManual;
            Command cmd = SearchCommand(CommandType.CommandSelectSpindle, true);
            if (cmd != null)
            {
                return cmd.SelectedSpindle;
            }
            return result;
        }

        public bool CheckTableNotUnderCurMoveRotaryAxes(out string errMsg)
        {
            // Machines with three axes or fewer pass at once. Otherwise the current A, B and C
            // counters, less the machine work offset named by the last rotary axes definition,
            // must match that definition's angles on every rotary axis the machine reports, and on
            // a sub-spindle setup the stroke end position must match too. A mismatch returns false
            // with a resource message in errMsg.
            errMsg = "";
            if (!Core.get_MachineManager().IsAxesMoreThan3Machine)
                return true;
            CommandMoveRotaryAxes curAxisDef = getLastRTAxesDef();
            bool bEffect = true;
            MachineAxes aliase = new MachineAxes();
            Core.get_MachineManager().GetCounters(ref aliase);
            Bugout.WriteFile(DebugLevels.Verbose, "CheckTableNotUnderCurMoveRotaryAxes Counter Axes {0}  {1} {2}.", 
                aliase.A, aliase.B, aliase.C);

            // Without a definition these stay zero and the counters are not offset, so the angles
            // are compared with 0 and the stroke end with 0.
            MachineAxes workOffsetOn2Axes = new MachineAxes();
            double[] latestDefRtAxes = new double[3];
            double latestDefFFOtherP = 0;
            // The work offset and the latest angles are taken from curAxisDef only when a
            // rotary-axes definition exists.
            if (curAxisDef != null)
            {
                Core.get_MachineManager().GetMachineWorkOffset(curAxisDef.WorkOffset.gName, ref workOffsetOn2Axes);
                aliase.A -= workOffsetOn2Axes.A;
                aliase.B -= workOffsetOn2Axes.B;
                aliase.C -= workOffsetOn2Axes.C;
                Bugout.WriteFile(DebugLevels.Verbose, "CheckTableNotUnderCurMoveRotaryAxes WorkOffset Axes {0}  {1} {2}.",
                    curAxisDef.WorkOffset.gAxes.A, curAxisDef.WorkOffset.gAxes.B, curAxisDef.WorkOffset.gAxes.C);
                curAxisDef.RotAngles.CopyTo(latestDefRtAxes, 0);
                latestDefFFOtherP = curAxisDef.StrokeEndPosition;
            }
            //compare with latest def here
            MachineManager mgr = Core.get_MachineManager();
            List<RotaryAxisData> allAxes = new List<RotaryAxisData>();
            mgr.GetRotaryAxesFromMachine(out allAxes);
            for (int i = 0; i < allAxes.Count; i++)
            {
                RotaryAxisData axis = allAxes[i];
                // p turns the axis enum into a slot of the three-element arrays; only the rotary
                // axes the machine returns are compared, and the first mismatch ends the loop.
                int p = (int)axis.AxisName - 6;
                if (!NCMath.CheckRotAnglesSame(latestDefRtAxes[p], aliase.ABC[p]))
                {
                    Bugout.WriteFile(DebugLevels.Verbose, "Expected Machine Rotary Axes {0} Angle is: {1}, Current Angle is: {2}.",
                    axis.AxisName, latestDefRtAxes[p], aliase.ABC[p]);
                    bEffect = false;
                    break;
                }
            }
            if (!bEffect)
                errMsg = StringRes.MSG_TABLE_WRONG_POS_UNDER_FFM;
            else 
            {
                // The stroke end is compared only when all angles matched and the GlobalManager
                // reports a sub-spindle.
                if (Core.get_GlobalManager().IsSubSpindle)
                {
                    double curFFO = mgr.GetCurrentStrokeEndPosition();
                    Bugout.WriteFile(DebugLevels.Basic, "[CheckTableNotUnderCurMoveRotaryAxes] NCG Program used StrokeEnd = {0}, Current StrokeEnd={1}.",
                    latestDefFFOtherP, curFFO);
                    if (!NCMath.CheckDoubleClosetoSame(latestDefFFOtherP, curFFO))
                    {
                        bEffect = false;
                        errMsg = StringRes.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES;
                    }
                }
            }

            return bEffect;
        }

        public bool isMeasureFeatureAllowed(Command cmdToSearchFrom = null)
        {
            // On machines with more than three axes measuring needs a work offset command and a
            // rotary axes definition, found back from cmdToSearchFrom or else the last one, whose
            // next non-MoveUnrestricted command is in ClearanceSurface_Category. Example:
            // RToldDefine, MoveUnrestricted, ClearancePlane passes; RToldDefine followed by a
            // Circle fails. Other machines need a work offset and a ClearancePlane anywhere.
            bool allAllowed = false;
            MachineManager machineMgr = Core.get_MachineManager();
            if (machineMgr.IsAxesMoreThan3Machine)
            {
                if (HasWorkOffset)
                {
                    CommandMoveRotaryAxes cmdRotaryAxes;
                    
                    if(cmdToSearchFrom != null)
                        cmdRotaryAxes = getRotaryAxesDefByCommand(cmdToSearchFrom);
                    else
                        cmdRotaryAxes = getLastRTAxesDef();

                    if (cmdRotaryAxes != null)
                    {
                        Command tempCmd = cmdRotaryAxes.NextCommand;
                        while (tempCmd != null)
                        {
                            if (tempCmd.Type == CommandType.MoveUnrestricted)
                            {
                                tempCmd = tempCmd.NextCommand;
                            }
                            else if (tempCmd.CategoryType == CommandType.ClearanceSurface_Category)
                            {
                                allAllowed = true;
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (HasWorkOffset)
                {
                    Command clearanceCmd = SearchCommand(CommandType.ClearancePlane, true);
                    if (clearanceCmd != null)
                        allAllowed = true;
                }
            }
            return allAllowed;
        }


        /// <summary>
        /// Retrieve the list of features blocked by the rotary start command(upside from cmd)
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public List<Command> GetBlockFeaturesBefore(Command cmd)
        {
            // Collects surface features from cmd's index back toward the head, nearest first,
            // stopping at the first RToldDefine; cmd itself is included if it qualifies.
            List<Command> list = new List<NCLiteCore.Commands.Command>();
            int nSize = CommandList.Count, nStart = nSize;

            // IsCommandInList matches by type and number; when it fails the scan starts from the
            // last command, and an empty list gives an empty result.
            if (IsCommandInList(cmd))
            {
                nStart = GetCommandIndex(cmd);
            }
            else
            {
                nStart = GetCommandIndex(LastCommand);
            }

            for (int i = nStart; i >= 0; i--)
            {
                Command subCmd = GetCommand(i);
                if (subCmd.IsFeature() && subCmd.IsSurfaceFeature())//all the features having Stylus path and point cloud
                {
                    list.Add(subCmd);
                }
                else if (subCmd.Type == CommandType.RToldDefine)//not allow to modify the features before Move Rotary Axes
                {
                    break;
                }
            }
            return list;
        }
        /// <summary>
        /// Save the program 
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        /// <returns></returns>
        public bool Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Writes the program attributes, then the GlobalManager settings, then one "Command"
            // element per command in list order, each tagged with the CommandType that Load parses
            // to recreate it. Any exception is logged and false returned, leaving whatever was
            // already appended in the document.
            bool retval = false;
            try
            {
                XMLUtilities.AddAttribute(xmlDoc, xmlParent as XmlElement, "ProgramGUID", ProgramGuid, true);
                XMLUtilities.AddAttribute(xmlDoc, xmlParent as XmlElement, "CommandCount", CommandsCount, true);
                XMLUtilities.AddAttribute(xmlDoc, xmlParent as XmlElement, "Comment", Comment, true);

                GlobalManager  gblMgr =Core.get_GlobalManager();
                gblMgr.Save(xmlDoc, xmlParent, true);

                // Features have their motion speeds refreshed here, so saving also changes the
                // commands in memory.
                for (int i = 0; i < CommandsCount; i++)
                {
                    Command cmd = GetCommand(i);
                    //update the motion speed(moving speed, sample speed, rotary axes speed) when saving a program
                    if(cmd is CommandFeature)
                        (cmd as CommandFeature).UpdateMotionSpeed();

                    XmlElement xe = xmlDoc.CreateElement("Command");
                    xmlParent.AppendChild(xe);
                    XMLUtilities.AddAttribute(xmlDoc, xe, "CommandType", cmd.Type.ToString(), true);
                    cmd.Save(xmlDoc, xe);
                }
                retval = true;
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                System.Console.WriteLine("Save Program --- Failed.");
                Bugout.CreateException(ex);
            }
            return retval;
        }

        /// <summary>
        /// Read the program comment and return the program comment as a string
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        /// <param name="versionNumber"></param>
        /// <returns></returns>
        public string LoadComment(XmlDocument xmlDoc, XmlElement xmlParent, int versionNumber)
        {
            string cmtStr = string.Empty;
            // File versions 6 and below carry no comment, and an empty string is returned.
            if (versionNumber > 6)
            {
                Garrolor.Software.NCGage.HelperLib.XMLUtilities.GetAttribute(xmlDoc, xmlParent, "Comment", ref cmtStr);
            }
            return cmtStr;
        }

        public bool Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // Commands are appended to the current list through AddCommand; the list is not
            // emptied first.
            bool retval = false;
            // While set, appended commands do not mark the program dirty.
            m_isLoadingProgram = true;
            ErrorManager mgr = Core.get_ErrorManager();

            try
            {
                GlobalManager gblMgr = Core.get_GlobalManager();
                ProgramsManager progMgr = Core.get_ProgramsManager();
                // Version gates: above 213 the GlobalManager settings are read and a failure
                // aborts the load as a program format error; above 6 the comment is read; above 10
                // CommandCount is read.
                if (ProgramsManager.LoadedFileVersion > 213)
                {
                    retval = gblMgr.Load(xmlDoc, xmlParent, true);
                    if (!retval)
                    {
                        m_isLoadingProgram = false;
                        throw new NCGException(ExceptionReason.eProgramFormat, GlobalResource.StringRes.ERROR_PROGRAM_USE_DIFFERENT_UNIT);
                    }
                }
                if (ProgramsManager.LoadedFileVersion > 6)
                {
                    Garrolor.Software.NCGage.HelperLib.XMLUtilities.GetAttribute(xmlDoc, xmlParent, "Comment", ref m_prgComment);
                }

                int count = 0;

                if (ProgramsManager.LoadedFileVersion > 10)
                    Garrolor.Software.NCGage.HelperLib.XMLUtilities.GetAttribute(xmlDoc, xmlParent, "CommandCount", out count);

                 // A file without ProgramGUID gets a fresh GUID.
                 bool bFound = Garrolor.Software.NCGage.HelperLib.XMLUtilities.GetAttribute(xmlDoc, xmlParent, "ProgramGUID", ref m_GUID);
                 if (!bFound)
                 {
                     m_GUID = Guid.NewGuid().ToString();
                 }

                XmlNodeList xList = xmlDoc.GetElementsByTagName("Command");
                int num0fWrongNumberOfReloadedWorkOffset = 0;

                TipManager tipMgr = Core.get_TipManager();
                MachineManager machineMgr = Core.get_MachineManager();
                foreach (XmlNode n in xList)
                {
                    XmlElement xe = n as XmlElement;
                    if (xe.Name == "Command")
                    {
                        string text = "";
                        Garrolor.Software.NCGage.HelperLib.XMLUtilities.GetAttribute(xmlDoc, xe, "CommandType", ref text);
                        CommandType ct = (CommandType)Enum.Parse(typeof(CommandType), text);

                        if (ct == CommandType.Probe)
                        {
                            // Before a Probe in a file with no spindle command, machines with more
                            // than three axes and a sub-spindle get an eManual
                            // CommandSelectSpindle first; HasSpindle is true afterwards, so this
                            // happens once.
                            bool hasSubSpindle = machineMgr.IsAxesMoreThan3Machine && machineMgr.HasSubSpindle && !HasSpindle;
                            if (hasSubSpindle)
                            {//add select spindle commad to to-be-loaded-versioin-2 program 
                                Command tempCmd = progMgr.CreateCommand(CommandType.CommandSelectSpindle, true, false, tipMgr.GetDefaultTip());
                                tempCmd.SelectedSpindle = eSpindleType.eManual;
                                tempCmd.DisplayName = get_CommandName(tempCmd);
                                AddCommand(tempCmd);
                            }
                        }
                        // MacroUpdateToolOffset entries are read as CommandSelectTool commands.
                        if (ct == CommandType.MacroUpdateToolOffset)
                            ct = CommandType.CommandSelectTool;

                        Command cmd = progMgr.CreateCommand(ct, true, false, tipMgr.GetDefaultTip());
                        try
                        {
                            cmd.Load(xmlDoc, xe);
                            if (cmd.Type == CommandType.CommandSelectWorkOffset)
                            {
                                // Only one work offset command is accepted; a second makes Load
                                // return false at once, with the commands read so far already in
                                // the list.
                                num0fWrongNumberOfReloadedWorkOffset++;

                                if (num0fWrongNumberOfReloadedWorkOffset > 1)
                                {
                                    return false;
                                }

                                CommandSelectWorkOffset wko = cmd as CommandSelectWorkOffset;
                                // A named offset on a connected machine has its stored axes
                                // replaced by the machine's current values for that name and
                                // becomes the active offset.
                                if (wko.WorkOffset.gName != "" && machineMgr.IsConnected())
                                {
                                    MachineAxes userWorkOffset = new MachineAxes();
                                    machineMgr.GetMachineWorkOffset(wko.WorkOffset.gName, ref userWorkOffset);
                                    WorkOffsets newWorkoffset = new WorkOffsets();
                                    userWorkOffset.CopyTo(ref newWorkoffset.gAxes);
                                    newWorkoffset.gName = wko.WorkOffset.gName;

                                    wko.WorkOffset = newWorkoffset;

                                    GlobalManager activeGblMgr = Core.get_GlobalManager();
                                    activeGblMgr.ChangeActiveWorkOffset(wko.WorkOffset);
                                }
                            }
                            else if (cmd.Type == CommandType.Probe)
                            {
                                CommandSelectProbe probe = cmd as CommandSelectProbe;
                                Core.set_TipManager(probe.ProbeObject);//when it is probe command,set the global tip manager after serialization
                            }
                            else if (cmd.Type == CommandType.CommandSelectSpindle)
                            {
                                CommandSelectSpindle spindle = cmd as CommandSelectSpindle;
                                // A spindle command's type is stored in the GlobalManager before
                                // the machine manager applies it.
                                Core.get_GlobalManager().SaveSpindleType = spindle.SelectedSpindle;
                                machineMgr.SetSpindleType();
                            }
                        }
                        catch (NCGException e)
                        {
                            // A command failing with NCGException is logged, recorded as a minor
                            // error and left out; other exception types leave Load entirely, since
                            // neither catch handles them.
                            Bugout.WriteException(e);
                            Bugout.CreateException(e);
                            string desc = string.Format(StringRes.MSG_ERR_SERIALIZATION, text, cmd.DisplayName, e.Message);

                            mgr.AddError(
                                 ErrorLevel.eMinor,
                                 FailureReason.eLoadCommand,
                                 desc
                            );
                            System.Console.WriteLine("  Serialization Error: " + e.ToString());
                            continue;
                        }
                        // The command is linked in before InitializeAfterSerialization runs.
                        // AddCommand's result is not checked, so a command it refuses is still
                        // initialized but not in the list.
                        AddCommand(cmd);
                        CommandFeature cmdFeature = cmd as CommandFeature;
                        if (cmdFeature != null)
                            cmdFeature.InitializeAfterSerialization();
                    }
                }
                retval = true;
            }
            catch (NCGException e)
            {
                // An NCGException outside a single command, including the format error above, is
                // recorded as critical and Load returns false.
                Bugout.WriteException(e);
                Bugout.CreateException(e);
                string desc = string.Format(StringRes.MSG_SERIALIZATION_PROBLEM , e.Message);
                mgr.AddError(
                        ErrorLevel.eCritical,
                        FailureReason.eLoadCommand,
                        desc
                );
                System.Console.WriteLine(desc);
                retval = false;
            }
            m_isLoadingProgram = false;
            return retval;
        }

        /// <summary>
        /// Retrieves the latest rotary axes definition command in the current program
        /// </summary>
        /// <returns></returns>
        public CommandMoveRotaryAxes getLastRTAxesDef()
        {
            // Scans from the end using IsDefineRotaryAxes rather than Type, returning the last
            // definition or null.
            int pos = m_commandList.Count;
            while ((--pos) >= 0)
            {
                Command cmd = m_commandList[pos];
                if (cmd.IsDefineRotaryAxes())
                {
                    return cmd as CommandMoveRotaryAxes;
                }
            }
            return null;
        }
        /// <summary>
        /// Retrieves the effective rotary axes definition command in the current program
        /// </summary>
        /// <returns></returns>
        public CommandMoveRotaryAxes getRotaryAxesDefByCommand(Command target)
        {
            // Walks back through PrevCommand, including target; when no RToldDefine is reached it
            // falls back to the last definition in the whole list, which may come after target.
            if (target == null)
                return null;
            Command cmd = target;
            for (; cmd != null; cmd = cmd.PrevCommand)
            {
                if (cmd.Type == CommandType.RToldDefine)
                {
                    break;
                }
            }
            if (cmd != null)
            {
                return cmd as CommandMoveRotaryAxes;
            }
            return getLastRTAxesDef();
        }

        /// <summary>
        /// Checks whether incoming command type is licensed in current feature level or not
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsTypeLicensed(CommandType type)
        {
            // At FL3_Full and above every type is licensed; below it LicenseCategory decides per
            // type.
            bool isLicensed = true;
            //License check
            if(LicenseCategory.Instance.FunctionLevel < FeatureLevel.FL3_Full)
            {
                if(!LicenseCategory.Instance.CommandTypeEnabled(type))
                {
                    isLicensed = false;
                }
            }
            return isLicensed;
        }



        public string GetNameWithoutExtension()
        {
            // Drops everything up to the last backslash and from the last dot on. Example:
            // "dir\part.v2.ncg" gives "part.v2"; "\a.ncg", which the Name setter keeps whole,
            // gives "a".
            string name = m_name;

            if (name.Contains(@"\"))
            {
                int start = name.LastIndexOf(@"\");
                name = name.Substring(start + 1);
            }

            if (name.Contains("."))
            {
                int e = name.LastIndexOf(".");
                name = name.Substring(0, e);
            }

            return name;

        }

        public List<Command> getCommandsByType(CommandType cmdType)
        {
            // Matches on Type, not CategoryType, and keeps list order.
            List<Command> cmds = new List<Command>();
            int i = 0;
            while (i < this.CommandList.Count)
            {
                Command cmd = this.CommandList[i];
                if (cmd != null && cmdType == cmd.Type)
                {
                    cmds.Add(cmd);
                }
                i++;
            }
            return cmds;
        }

        public WorkOffsets ProgramWorkOffset
        {
            get
            {
                // A default WorkOffsets when the program has no work offset command.
                WorkOffsets curWKO = new WorkOffsets();
                Command wkoCmd = GetEffectiveWKO();
                if (wkoCmd != null)
                    curWKO = wkoCmd.WorkOffset;
                return curWKO;
            }
        }

        public Command GetEffectiveWKO()
        {
            // Takes the first matching command in the list, whereas SearchEffectiveWKO finds the
            // nearest one back from a position.
            int index = GetCommandTypeIndex(CommandType.CommandSelectWorkOffset);
            Command cmd = null;
            if (index != -1)
                cmd = GetCommand(index);
            return cmd;
        }
    }


    #endregion
}
