/*
 * Core keeps one shared instance of each manager in static fields, and the rest of the program
 * reaches them through the static get_ accessors. The constructor only creates the managers, so
 * Init must follow. Init loads the saved spindle type, reads command-line switches into static
 * option flags and merges in the saved manual-point mode. It then initializes each manager,
 * creates the PCD monitor and starts the gRPC machine server if the machine definition enables it.
 * Abort and Clear stop execution and reset the machine, and Destroy shuts down the monitor,
 * server, threads, machine and axes report in that order.
 */
using LicenseModelLib;
using System;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using CtrlrInterface;
using Utilities;

namespace NCLiteCore
{
    public class Core : CoreAccessors
    {
        /// <summary>
        /// These fields are static and assigned in the constructor, so each accessor returns null
        /// until a Core exists, and constructing a second Core replaces the managers every caller
        /// sees.
        /// </summary>
        private static DefaultSetting _defaultSetting = null;
        private static ProgramsManager _programsManager = null;
        private static TipManager _tipManager = null;
        /// <summary>
        /// Protected rather than private so that derived classes can use the machine manager
        /// directly.
        /// </summary>
        protected static MachineManager _machineManager = null;
        private static NCLiteCore.ExecuteManager.ExecuteManagerClass _executeManager = null;
        private static GlobalManager _globalManager = null;
        private static ReportManager _reportManager = null;
        private static NCLiteCore.Errors.ErrorManager _errorManager = null;
        private static NCLiteCore.ReportAxesManager.ReportAxesManager _reportAxesManager = null;

        public delegate void ObjectExecutionCompletedHandler(Utilities.CommandDef.CmdMsg objMsg);

        /// <summary>
        /// Options filled by ProcessCommandLine and read through the static query methods below.
        /// </summary>
        private static bool _manualPoints = false;
        private static bool _specialDebug = false;
        private static bool _randomNoiseSimulation = false;
        private static int _numSpiralPoints = 0;
        private static int _numInterpolation = 4;
        private static int _calibrationFilter = 0;
        private static bool _movePointsSimulation = false;
        private static bool _DisableWndProc = false;
        private static bool _StartPCDCollect = false;
        private static bool _EnabledMTMService = false;

        private static PCDMonitor _pcdMonitor = null;
        private static NCLiteCore.Grpc.MachineGrpcServerService _machineGrpcServer = null;

        public static bool g_isSlaveMode = false;

        /// <summary>
        /// Process Command line 
        /// </summary>
        private void ProcessCommandLine()
        {
            // Options are reset before parsing so that a repeated Init starts from defaults.
            // _DisableWndProc and _LanguageResource are not reset here, so once set they stay set.
            _manualPoints = false;
            _specialDebug = false;
            _movePointsSimulation = false;
            _randomNoiseSimulation = false;
            _StartPCDCollect = false;
            _numSpiralPoints = 0;
            _numInterpolation = 4;
            _calibrationFilter = 0;
            Bugout.m_debugLevel = 0;

            // Switches are tested in order and a later switch of the same kind overrides an
            // earlier one. Anything unrecognised falls through to the final empty branch and is
            // ignored.
            string[] args = System.Environment.GetCommandLineArgs();
            foreach (string param in args)
            {
                // Only -pcdnc and -dwndmsg are matched case-insensitively. The other switches
                // accept just the all-lower or all-upper spelling, so "-Sd" is ignored.
                if (param.ToLower() == "-pcdnc")
                {
                    _StartPCDCollect = true;
                }
                else if (param.ToLower() == "-dwndmsg")
                {
                    _DisableWndProc = true;
                }
                else if (param == "-m" || param == "-M")
                {
                    _manualPoints = true;
                }
                else if (param == "-rn" || param == "-RN")
                {
                    _randomNoiseSimulation = true;
                }
                else if (param == "-dm" || param == "-DM")
                {
                }
                else if (param == "-sd" || param == "-SD")
                {
                    _specialDebug = true;
                }
                else if (param == "-mp" || param == "-MP")
                {
                    _movePointsSimulation = true;
                }
                else if (param.Length >= 3 && (param.Substring(0, 3) == "-sp" || param.Substring(0, 3) == "-SP"))
                {
                    // "-sp" with no digits leaves the count at 0. "-sp12" gives 12, and text that
                    // fails to parse also gives 0.
                    if (param.Length > 3)
                    {
                        string d = param.Substring(3);
                        bool ok = false;
                        _numSpiralPoints = NCConvert.StringToInt(d, out ok);
                        if (!ok) _numSpiralPoints = 0;
                    }
                }
                else if (param.Length >= 3 && (param.Substring(0, 3) == "-cf" || param.Substring(0, 3) == "-CF"))
                {
                    // A parse failure gives 10. The value is stored unchecked: "-cf99" keeps 99
                    // here, and CalibrationFilter later turns it into 10.
                    if (param.Length > 3)
                    {
                        string d = param.Substring(3);
                        bool ok = false;
                        _calibrationFilter = NCConvert.StringToInt(d, out ok);
                        if (!ok) _calibrationFilter = 10;
                    }
                }
                else if (param.Length >= 3 && (param.Substring(0, 3) == "-in" || param.Substring(0, 3) == "-IN"))
                {
                    // A parse failure gives 2, although the default without the switch is 4.
                    // "-in9" is stored as 9 and clamped to 2 by NumberInterpolation.
                    if (param.Length > 3)
                    {
                        string d = param.Substring(3);
                        bool ok = false;
                        _numInterpolation = NCConvert.StringToInt(d, out ok);
                        if (!ok) _numInterpolation = 2;
                    }
                }
                else if (param.Length >= 2 && (param.Substring(0, 2) == "-d" || param.Substring(0, 2) == "-D"))	// debugging information
                {
                    // This prefix test comes after the exact -dm and -dwndmsg tests, so those
                    // switches never set a debug level. A bare "-d" leaves the level at the 0 set
                    // above.
                    if (param.Length > 2)
                    {
                        uint dbg = 0;

                        string d = param.Substring(2);
                        bool ok = false;
                        dbg = (uint)NCConvert.StringToInt(d, out ok);
                        if (!ok) dbg = 0;
                        Bugout.m_debugLevel = dbg;
                        // Bit 16 of the level also turns on math debugging. For example "-d17"
                        // sets level 17 (16 + 1) and enables it, while "-d8" does not.
                        if ((int)(dbg & 16) == 16)
                            NCLiteCore.MathRoutines.NCMath.SetMathDebug(true);
                    }
                }
                else if (param.Length >= 2 && (param.Substring(0, 2) == "-l" || param.Substring(0, 2) == "-L"))    // language resource
                {
                    // Only a switch of exactly seven characters is checked. The five characters
                    // after "-l" are compared case-insensitively with each known language code,
                    // and the first match wins. With no match, the language stays as it was.
                    if (param.Length == 7)
                    {
                        string d = param.Substring(2).ToUpper();
                        foreach (Language lang in Language.Languages)
                        {
                            if (d == lang.Code.ToUpper())
                            {
                                _LanguageResource = lang.Code;
                                break;
                            }
                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                    // nothing
                }
            }
        }

        /// <summary>
        /// Managers are only created here, not initialized. Init must run before they are used.
        /// </summary>
        public Core()
        {
            _defaultSetting = new DefaultSetting();
            _globalManager = new GlobalManager();
            _reportManager = new ReportManager();
            _machineManager = new MachineManager();
            _tipManager = new TipManager();
            _executeManager = new NCLiteCore.ExecuteManager.ExecuteManagerClass();
            _errorManager = new NCLiteCore.Errors.ErrorManager();
            _programsManager = new ProgramsManager();
            _reportAxesManager = new NCLiteCore.ReportAxesManager.ReportAxesManager();
            _machineGrpcServer = new NCLiteCore.Grpc.MachineGrpcServerService();
        }

        /// <summary>
        /// Stays empty unless a valid language switch was parsed; IsLanguageSet reports which.
        /// </summary>
        private static string _LanguageResource = string.Empty;

        public static string LanguageResource
        {
            get { return _LanguageResource; }
        }


        public virtual void Init()
        {
            eSpindleType spType;
            // The spindle type is loaded first because the probe file info read next is keyed by
            // SaveSpindleType. If that load fails, SaveSpindleType keeps its existing value. When
            // the probe info loads, manual-point mode is on if either -m was given or the saved
            // mode was on, so the command line cannot turn a saved mode off.
            if (_defaultSetting.LoadDefaultSpindle(out spType))
            {
                _globalManager.SaveSpindleType = spType;
            }




            // process command line
            ProcessCommandLine();
            // Load last state of manual point mode form DefaultSetting object
            if (_defaultSetting.LoadProbeFileInfo(_globalManager.SaveSpindleType))
                _manualPoints = _manualPoints || _defaultSetting.LastManualPointsMode;


            _machineManager.Init();
            _tipManager.init();
            _globalManager.Init();
            _executeManager.Init();
            _programsManager.Init();
           
            _errorManager.ResetList();
            _reportAxesManager.init();

            // A new monitor is created on every Init. It is passed by ref so that LoadPCDSetting
            // can configure or replace the instance held in the static field.
            _pcdMonitor = new PCDMonitor();
            

            _machineManager.LoadPCDSetting(ref _pcdMonitor);
            MachineDef def = MachineAPI.MachineDef;
            // Kept in a field so that Destroy closes the server only if it was started here.
            _EnabledMTMService = def.EnableMTMService;
            if (_EnabledMTMService == true)
            {
                string ipAddr = def.MTMIPAddr;
                if (GlobalResource.StringRes.PCD_ANY.Equals(ipAddr))
                {
                    ipAddr = "0.0.0.0"; // Ipv4 All
                }
                _machineGrpcServer.Start(ipAddr, def.MTMPort);
            }
        }


       

        public static bool IsLanguageSet
        {
            get
            {
                if (String.IsNullOrEmpty(_LanguageResource))
                    return false;
                else
                    return true;
            }
        }

        public static bool ManualPoints()
        {
            // Both conditions must hold, so EnableManualPoints(true) has no visible effect on a
            // machine without manual-point support.
            return ((_machineManager.SupportManualPoint) && (_manualPoints));
        }

        public static void EnableManualPoints(bool enable)
        {
            // The new state is also stored in DefaultSetting, which the next Init merges back in.
            _manualPoints = enable;
            // Save last state of manual point mode to DefaultSetting object
            _defaultSetting.LastManualPointsMode = _manualPoints;
        }

        public static bool SpecialDebug()
        {
            return _specialDebug;
        }

        public static bool MovePointsSimulation()
        {
            return _movePointsSimulation;
        }

        public static bool RandomNoiseSimulation()
        {
            return _randomNoiseSimulation;
        }

        public static int NumberSpiralPoints()
        {
            return _numSpiralPoints;
        }

        public static bool DisableWndProc()
        {
            return _DisableWndProc;
        }

        public static bool StartPCDMonitor()
        {
            return _StartPCDCollect;
        }


        /// <summary>
        /// interpolation compensation filter option
        /// </summary>
        public static int CalibrationFilter()
        {
            // The valid range is 0 to 40. An out-of-range value such as 41 or -1 is replaced by
            // 10, and that replacement is written back to the field.
            if (_calibrationFilter > 40 || _calibrationFilter < 0) _calibrationFilter = 10; // Wizard setting use
            return _calibrationFilter;
        }

        /// <summary>
        /// interpolation compensation filter option
        /// </summary>
        public static int NumberInterpolation()
        {
            // The valid range is 1 to 6. A value of 0 or 7 is replaced by 2, and that replacement
            // is written back to the field.
            if (_numInterpolation < 1 || _numInterpolation > 6) _numInterpolation = 2; // Wizard setting use
            return _numInterpolation;
        }

        public static ProgramsManager get_ProgramsManager()
        {
            return _programsManager;
        }

        public static TipManager get_TipManager()
        {
            return _tipManager;
        }

        /// <summary>
        /// Replaces the shared tip manager for all later get_TipManager callers. The new object is
        /// not initialized here.
        /// </summary>
        public static void set_TipManager(TipManager newProbeObj)
        {
            _tipManager = newProbeObj;
        }
        
        public static MachineManager get_MachineManager()
        {
            return _machineManager;
        }

        public static NCLiteCore.ExecuteManager.ExecuteManagerClass get_ExecuteManager()
        {
            return _executeManager;
        }

        public static GlobalManager get_GlobalManager()
        {
            return _globalManager;
        }

        public static DefaultSetting get_DefaultSetting()
        {
            return _defaultSetting;
        }

        public static ReportManager get_ReportManager()
        {
            return _reportManager;
        }

        public static NCLiteCore.Errors.ErrorManager get_ErrorManager()
        {
            return _errorManager;
        }

        public static PCDMonitor get_pcdMonitor()
        {
            return _pcdMonitor;
        }

        public static NCLiteCore.Grpc.MachineGrpcServerService get_MachineGrpcServer()
        {
            return _machineGrpcServer;
        }

        public static NCLiteCore.ReportAxesManager.ReportAxesManager get_ReportAxesManager()
        {
            return _reportAxesManager;
        }
        
        /// <summary>
        /// The execute manager is stopped before the current program. Unlike Clear, Abort also
        /// suspends the machine monitor before cleaning the machine.
        /// </summary>
        public static void Abort()
        {
            _executeManager.Abort();
            ProgramsManager.GetCurrentProgram().Abort();
            _machineManager.SuspendMonitor();
            _machineManager.CleanMachine();
        }

        /// <summary>
        /// Same as Abort except that the current program is cleared instead of aborted and the
        /// monitor is left running.
        /// </summary>
        public static void Clear()
        {
            _executeManager.Abort();
            ProgramsManager.GetCurrentProgram().Clear();
            _machineManager.CleanMachine();
        }

        public static void Destroy()
        {            
            // The monitor is left running when the OEM type is ModusCMM.
            if (_machineManager != null && Utilities.NCGUtility.OEM != Utility.NC.Metrology.eOEMType.ModusCMM )
                _machineManager.ExitMonitor();

            if (_EnabledMTMService == true)
            {
                // The server is set to null after closing, so a second Destroy skips this step.
                if (_machineGrpcServer != null)
                {
                    _machineGrpcServer.Close();
                    _machineGrpcServer = null;
                }
            }

            if (_programsManager != null)
            {
                // The current program is aborted before its thread is stopped.
                ProgramsManager.GetCurrentProgram().Abort();
                _programsManager.StopThread();
            }

            if (_executeManager != null)
            {
                // Execution is aborted before its thread is stopped.
                _executeManager.Abort();
                _executeManager.StopThread();
            }
            // The machine execution thread is ended after the program and execute threads are
            // stopped, and only then is the machine itself destroyed.
            _machineManager.EndExecutionThread();

            if (_machineManager != null)
            {
                _machineManager.Destroy();
            }

            // Close report after machine finished graphics
            if(_reportAxesManager != null)
            {
                _reportAxesManager.Close();
            }

            // The monitor is disposed only when -pcdnc was given, even though Init creates one
            // every time.
            if (_StartPCDCollect == true )
            {
                if ( _pcdMonitor != null ) _pcdMonitor.Dispose();
            }
            
        }

    } // end class
} // end namespace
