/*
 * Wraps a CNC machine API object and gives the rest of the application one place to query the
 * machine definition, axis kinematics, calibration data and coordinate conversions. Init must run
 * first: it attaches the API callbacks, loads the machine definition, derives the mill-turn flag,
 * primary angle and pivot offset, then creates the API object and pushes stored calibration into
 * the active kinematics model. Query responses from the API callback are queued and later drained
 * by GetMachineResponse. Error reports go to the global error manager and to an optional listener.
 * Many read and write wrappers check that the API exists and is connected, and return FAIL, false
 * or a failed result when it does not. The part transform used for part-coordinate display is
 * cached and rebuilt when rotary angles, work offsets or calibration change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Utilities;
using Utilities.CommandDef;
using Utilities.Settings;
using Utilities.EventArgs;
using Utilities.SupportInterface;
using Utility.NC.Metrology;
using Kinematics;
using CtrlrInterface;
using NCLiteCore.MathRoutines;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using NCLiteCore.Errors;
using NCLiteCore.Schema.Table;
using NCLiteCore.Schema.Wrist;
using LicenseModelLib;
using MvvmBase;

namespace NCLiteCore
{
    /// <summary>
    /// Subclasses can supply their own MachineDef through GetNewMachineDef and extend the virtual
    /// Init and InitWithMachineDefinition.
    /// </summary>
    public class MachineManager
    {
        #region member variable
        private MachineAPI m_api = null;             // API of CNC machine. Access to subsystem is thru API
        /// <summary>
        /// m_api_MachineAPICallback fills this with tagged responses, and GetMachineResponse
        /// removes them one at a time from the head.
        /// </summary>
        private CmdList m_callbackList = new CmdList();// list to hold unclaimed callback messages
        /// <summary>
        /// Raw axis slots taken from the machine definition in InitWithMachineDefinition.
        /// Index-based searches such as GetTableIndexInAxisField start at slot 3.
        /// GetRotaryAxisCalibrationData writes calibrated table pivots back into these entries.
        /// </summary>
        protected AxisDef[] m_axisFieldList;            // machine axes descriptions
        /// <summary>
        /// Holds the kinematics models per spindle. GetActiveModel picks the one for the saved
        /// spindle type, and calibration updates are pushed into it.
        /// </summary>
        protected MachineObject MachineActiveModel;
        /// <summary>
        /// Last probe position forwarded to listeners. It is created on the first probe callback
        /// and used to suppress repeat notifications of an unchanged position.
        /// </summary>
        private MachineAxes m_probeLocation = null;
        /// <summary>
        /// These are public delegate fields, not events, so holders assign them directly and a
        /// plain assignment replaces any earlier listener. Each forwarding handler checks for null
        /// before invoking.
        /// </summary>
        public UpdateLocationEvent hMgr_ProbeLocation = null;
        public ErrorReportEvent hMgr_ErrorReport = null;
        public UpdateMachineStateEvent hMgr_MachineState = null;
        public UpdateProgramStatusEvent hMgr_ProgramStatus = null;
        public UpdateWorkoffsetEvent hMgr_Workoffset = null;
        public UpdateToolEvent hMgr_Tool = null;
        public UpdateExecutingObjectEvent hMgr_ExecutingObject = null;
        /// <summary>
        /// Replaced by each system-info callback. TableRotationSettigns reads its rotation
        /// settings.
        /// </summary>
        private MachineSysInfo m_sysInfo = new MachineSysInfo();
        /// <summary>
        /// Set by CheckMillTurn and read through isMillTurn. PrimaryAngle, DeterminePrimaryAngle
        /// and GetPartTransform branch on it.
        /// </summary>
        private bool m_isMillTurn = false;
        private double m_primaryAngle = 0;// table angle for primary face
        /// <summary>
        /// Computed by DeterminePrimaryAngle: the nominal wrist direction at the primary angle,
        /// normalized and scaled by PivotDistance, or all zeros when PivotDistance is 0.
        /// AdjustPointCncToPivot adds it and AdjustPointPivotToCnc subtracts it.
        /// </summary>
        private double[] m_pivotOffset = new double[3];
        /// <summary>
        /// Starts as the instance from GetNewMachineDef and is replaced by the shared
        /// MachineAPI.MachineDef in InitWithMachineDefinition, so settings read before Init come
        /// from the constructor's instance.
        /// </summary>
        protected MachineDef m_machinedef;
        /// <summary>
        /// Work offset seen by the last GetPartTransform call. Each call compares the incoming
        /// offset with it and then overwrites it.
        /// </summary>
        private MachineAxes m_workOffset = new MachineAxes(-1.0E+20, -1.0E+20, -1.0E+20, -1.0E+20, -1.0E+20, -1.0E+20, -1.0E+20, -1.0E+20, -1.0E+20);
        /// <summary>
        /// Rotary angles seen by the last GetPartTransform call. They are compared per axis to
        /// decide whether the cached part transform can be reused.
        /// </summary>
        private double[] m_currentAngles = new double[3];
        /// <summary>
        /// Cached part transform. CovertCoordsForDisplayCounter maps display points into part
        /// coordinates with aaforw on it.
        /// </summary>
        private Transform m_partTransform = null;
        /// <summary>
        /// Set after calibration is loaded into the model, so the next GetPartTransform rebuilds
        /// even when angles and offsets are unchanged. It is cleared after any rebuild.
        /// </summary>
        private bool m_forceUpdatePartTransform = false;
        #region Miscellaneous erorr codes
        /// <summary>
        /// Return codes compared with the native serial-number call. GetMachineSerialNumberByOEM
        /// starts from MURC_E_UNKNOWN and treats only MURC_SUCCESS as success. Init also compares
        /// CreateMachineAPI's result, cast to uint, with MURC_SUCCESS.
        /// </summary>
        private const uint MURC_SUCCESS = 0;
        private const uint MURC_E_NOT_FOUND = 1;
        private const uint MURC_E_INVALID_PARAMETER = 2;
        private const uint MURC_E_INSUFFICIENT_BUFFER = 3;
        private const uint MURC_E_UNKNOWN = 0xFFFFFFFF;
        #endregion

        /// <summary>
        /// Native export that writes the serial number into the caller's StringBuilder. The size
        /// argument is the buffer capacity, and the text is read back only when the call returns
        /// MURC_SUCCESS.
        /// </summary>
        [DllImport("MappsUtility.Dll", EntryPoint = "GetSerialNumber", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetSerialNumber([MarshalAs(UnmanagedType.LPTStr)] StringBuilder s, int size);

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an empty Transform so GetPartTransform and CovertCoordsForDisplayCounter have an
        /// object to fill and read before any rebuild. The machine definition set here is replaced
        /// later by InitWithMachineDefinition.
        /// </summary>
        public MachineManager()
        {
            m_machinedef = GetNewMachineDef();
            m_partTransform = new Transform();
            // Seeds the first cached angle. GetPartTransform compares the incoming first rotary
            // angle against this slot.
            m_currentAngles[0] = -123456.0;
        }

        /// <summary>
        /// Factory hook called from the constructor. A subclass override runs before the subclass
        /// constructor body, so it cannot rely on fields that the body sets.
        /// </summary>
        protected virtual MachineDef GetNewMachineDef()
        {
            return new MachineDef();
        }
        
        /// <summary>
        /// The order matters. Handlers are attached before InitMachineComm, so callbacks raised
        /// during the later setup calls already reach this manager. InitWithMachineDefinition reads
        /// the shared definition that the configuration load provides. Axes info and calibration
        /// are applied only once CreateMachineAPI succeeds. On failure a high-level error goes
        /// through AddErrorToReport, and the kinematics model keeps its uncalibrated pivots.
        /// </summary>
        public virtual void Init()
        {
            m_api = new MachineAPI();
            m_api.MachineAPICallback += new EventHandler(m_api_MachineAPICallback);
            m_api.MachineErrorReport += new EventHandler(m_api_MachineErrorReport);
            m_api.ProbeLocationCallback += new EventHandler(m_api_ProbeLocationCallback);
            m_api.MachineSysInfoCallback += new EventHandler(m_api_MachineSysInfoCallback);
            // New strategy for delegating E330 MachineState events
            m_api.OnMachineStateChanged += new MachineStateEventHandler(m_api_OnMachineStateChanged);
            m_api.OnProgramStatusChanged += new ProgramStatusEventHandler(m_api_OnProgramStatusChanged);
            m_api.OnWorkoffsetChanged += new WorkoffsetChangeEventHandler(m_api_OnWorkoffsetChanged);
            m_api.OnToolChanged += new ToolChangeEventHandler(m_api_OnToolChanged);
            m_api.OnObjectExecutionStatusChanged += new ObjectExecutionStatusHandler(m_api_OnObjectExecutionStatusChanged);

            // first load everything from configuration
            bool fromfile = m_api.InitMachineComm(); // whether it is from file or machine can be checked by m_api.MachineAPI == MACHINE_COMM_FROM_XML
            // needed to create machine object of the correct control
            InitWithMachineDefinition();

            // CreateMachineAPI's result is cast to uint so it can be compared with the
            // native-style MURC_SUCCESS code.
            if ((uint)m_api.CreateMachineAPI() != MURC_SUCCESS)
            {
                ErrorReportArgs setup2 = new ErrorReportArgs();
                setup2.errmsg = StringRes.MSG_INIT_MACHINE_OBJ_FAILED;
                setup2.warningLevel = ErrorLevel.LEVEL_HIGH;
                setup2.Reason = FailureReason.FAILED_TO_INIT_MACHINE;

                AddErrorToReport(setup2);
            }
            else
            {
                // Publishes the axes info globally before the calibration update. That update
                // recomputes rotary pivots in the active model and forces the next part-transform
                // rebuild.
                MachineSettings.AxesSettings = m_api.AcquireMachineAxesInfo();
                UpdateActiveModeltoCalibrationData();
            }

        }
        #endregion

        #region Mediator Controltower event handler
        // New strategy for delegating E330 MachineState events
        private void m_api_OnObjectExecutionStatusChanged(CmdMsg objMsg)
        {
            // This handler and the ones below relay API events to the matching hMgr_ delegate.
            // Nothing is done when no listener is assigned.
            if (hMgr_ExecutingObject != null)
                hMgr_ExecutingObject(objMsg);
        }
        // New strategy for delegating E330 MachineState events
        private void m_api_OnToolChanged(ToolChangeArgs toolChange)
        {
            if (hMgr_Tool != null)
                hMgr_Tool(toolChange);
        }
        // New strategy for delegating E330 MachineState events
        private void m_api_OnWorkoffsetChanged(WorkoffsetChangeArgs workoffsetChange)
        {
            if (hMgr_Workoffset != null)
                hMgr_Workoffset(workoffsetChange);
        }
        // New strategy for delegating E330 ProgramStatus events
        private void m_api_OnProgramStatusChanged(ProgramStatusArgs programStatus)
        {
            // Mediator subscribers are notified first and then the direct listener, so both
            // receive the same ProgramStatusArgs instance.
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.PROGRAM_STATUS, programStatus);

            if (hMgr_ProgramStatus != null)
                hMgr_ProgramStatus(programStatus);
        }
        // New strategy for delegating E330 MachineState events
        private void m_api_OnMachineStateChanged(MachineStateArgs machineState)
        {
            // Same two-stage relay as program status: a mediator broadcast, then the direct
            // delegate if one is assigned.
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.MACHINE_STATE, machineState);

            if (hMgr_MachineState != null)
                hMgr_MachineState(machineState);
        }

        #endregion

        #region Destructor
        /// <summary>
        /// Can be called before Init because m_api is checked. m_api is not set to null afterwards.
        /// </summary>
        public void Destroy()
        {
            // Release the CommonDLL object is always at last
            if (m_api != null)
                m_api.DestroyMachineObject();
        }
        #endregion

        #region virtual func

        // initialize with all instance variable
        public virtual void InitWithMachineDefinition()
        {
            // get MachineDef from API to initialize our data area
            m_machinedef = MachineAPI.MachineDef;
            // Takes the axis array from the newly assigned definition. CheckMillTurn reads
            // m_axisFieldList, and DeterminePrimaryAngle reads the m_isMillTurn that CheckMillTurn
            // sets, so these calls must stay in this order.
            m_axisFieldList = m_machinedef.Axes;
            MachineActiveModel = new MachineObject(m_machinedef.Axes);


            CheckMillTurn();
            DeterminePrimaryAngle();

            // Each of these three methods copies one group of optional definition fields into
            // static settings and catches its own exception, so a definition lacking one group
            // still lets the others load.
            InitKeyBoardInformation();
            InitUSBPort();
            InitAdvanced();
        }
        private void InitKeyBoardInformation()
        {
            try
            {
                // Colors are stored as ARGB integers and converted with Color.FromArgb. An
                // exception on any line skips the keyboard fields after it, and earlier
                // assignments stay in place.
                KeyBoard.KeyBoardData.EnableKeyBoard = m_machinedef.EnableKeyBoard;

                KeyBoard.KeyBoardData.KeyBoardBackColor = Color.FromArgb(m_machinedef.KeyBoardBackColor);
                KeyBoard.KeyBoardData.KeySize = m_machinedef.KeySize;
                KeyBoard.KeyBoardData.KeyFrameColor = Color.FromArgb(m_machinedef.KeyFrameColor);
                KeyBoard.KeyBoardData.NormalBackColor = Color.FromArgb(m_machinedef.NormalBackColor);
                KeyBoard.KeyBoardData.HoverBackColor = Color.FromArgb(m_machinedef.HoverBackColor);
                KeyBoard.KeyBoardData.PressBackColor = Color.FromArgb(m_machinedef.PressBackColor);
                KeyBoard.KeyBoardData.FontSize = m_machinedef.FontSize;
                KeyBoard.KeyBoardData.FontColor = Color.FromArgb(m_machinedef.FontColor);
            }
            catch (System.Exception ex)
            {
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "InitKeyBoardInformation Exception " + ex.Message);
                System.Console.WriteLine("Old NCGage Dat File Not Contain KeyBoard Information");
            }

        }
        private void InitUSBPort()
        {
            try
            {
                // Copies the two port location values into USBUtility's static fields. A failure
                // is only logged.
                USBUtility.US0Port = m_machinedef.US0LocationInfo;
                USBUtility.US1Port = m_machinedef.US1LocationInfo;
            }
            catch (System.Exception ex)
            {
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "InitUSBPort Exception " + ex.Message);
                System.Console.WriteLine("Old NCGage Dat File Not Contain USB Information");
            }
        }
        private void InitAdvanced()
        {
            try
            {
                // Automatic file-deletion settings. An exception leaves the earlier assignments in
                // place and is only logged.
                PelvavelFileSettings.EnableFileDeletion = m_machinedef.EnableFileDeletion;
                PelvavelFileSettings.ExpireDays = m_machinedef.ExpireDays;
                PelvavelFileSettings.TimeDeletion = m_machinedef.DeletionTime;
            }
            catch (System.Exception ex)
            {

                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "InitAdvanced Exception " + ex.Message);
                System.Console.WriteLine("Old NCGage Dat File Not Contain USB Information");
            }
        }
        #endregion

        #region Public Methods for cleaner code.

        /// <summary>
        /// Loads and saves act on the current m_machinedef, which after Init is the shared
        /// MachineAPI.MachineDef.
        /// </summary>
        public void LoadMachineDefinition()
        {
            m_machinedef.LoadActiveMachineDef();
        }
        public void SaveMachineDefinition()
        {
            m_machinedef.SaveMachineDef();
        }

        #region for transformation
        /// <summary>
        /// Pulls calibration files into the active kinematics model, wrist axes first and then
        /// rotary tables, each by its mapped axis ID. It then forces the cached part transform to
        /// rebuild on its next request.
        /// </summary>
        public void UpdateActiveModeltoCalibrationData()
        {
            KinematicsModel model = GetActiveModel();
            List<AxisDef> rotaryAxes = new List<AxisDef>();
            double[] centerpos = new double[3];
            double[] vector = new double[3];
            // Only the rotation vector is loaded for wrists. The center passed on is the zero
            // array allocated above, because the table loop that can fill it runs later.
            bool bLoaded = model.GetKinematicAxisby(AxisType.WRIST_TYPE, out rotaryAxes);
            if (bLoaded)
            {
                foreach (AxisDef def in rotaryAxes)
                {
                    LoadWristCenterAndVector(def.MaptoNCGAxisID, ref vector);
                    model.UpdateRotaryPivot(def.MaptoNCGAxisID, centerpos, vector);
                }
            }

            bLoaded = model.GetKinematicAxisby(AxisType.ROTARYTABLE_TYPE, out rotaryAxes);
            if (bLoaded)
            {
                foreach (AxisDef def in rotaryAxes)
                {
                    // A table pivot is updated only when the calibration file has an entry for
                    // that axis under the current spindle.
                    bLoaded = LoadRotaryTableCenterAndVector(def.MaptoNCGAxisID, ref centerpos, ref vector);
                    if (bLoaded)
                    {
                        model.UpdateRotaryPivot(def.MaptoNCGAxisID, centerpos, vector);
                    }
                }
            }
            m_forceUpdatePartTransform = true;
        }

        /// <summary>
        /// Reads the table calibration file for the active model's spindle. center and vector are
        /// filled only by successful reads. The return value follows the last read, the rotation
        /// vector, and is false when the file fails to load or the axis is not calibrated.
        /// </summary>
        private bool LoadRotaryTableCenterAndVector(MachineAxesEnum eAxis, ref double[] center, ref double[] vector)
        {
            bool bReturn = false;
            TableCalDataProvider provider = new TableCalDataProvider();
            bReturn = provider.LoadFile();
            if (bReturn)
            {
                bool bCalibrated = provider.IsTableCalibrated(eAxis, MachineActiveModel.CurrentSpindle);
                if (bCalibrated)
                {
                    double[] Val = new double[3];
                    // Val is reused for both reads. Copying into the caller's arrays right after
                    // each read keeps center and vector separate.
                    if (bReturn = provider.GetRotateCenter(eAxis, MachineActiveModel.CurrentSpindle, ref Val))
                        Val.CopyTo(center, 0);
                    if (bReturn = provider.GetRotateVector(eAxis, MachineActiveModel.CurrentSpindle, ref Val))
                        Val.CopyTo(vector, 0);

                }
                else
                    bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Looks up the wrist entry under the saved spindle type, not the model's CurrentSpindle.
        /// When an entry exists, its calibrated rotation vector is copied into vector.
        /// </summary>
        private bool LoadWristCenterAndVector(MachineAxesEnum eAxis, ref double[] vector)
        {
            bool bReturn = false;
            WristCalDataProvider provider = new WristCalDataProvider();
            if (provider.LoadFile())
            {
                eSpindleType CurrentSpindle = Core.GlobalManager.SaveSpindleType;
                WristHeadWrist calData = provider.GetWrist(eAxis, CurrentSpindle);
                if (calData != null)
                {
                    CalibrationResults calResult = new CalibrationResults(calData);
                    calResult.RotateVector.CopyTo(vector, 0);
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Rotates an ijk vector from the wrist position into the primary-face frame; without
        /// wrists it is copied unchanged. The rotation is PrimaryAngle minus wristAngle about the
        /// wrist axis index, negated for a clockwise wrist. For example, PrimaryAngle 90 and
        /// wristAngle 30 give 60, or -60 for a clockwise wrist.
        /// </summary>
        public void ConvertVectorForVectorComp(double wristAngle, double[] ijk, ref double[] rijk)
        {
            if (NumWrists <= 0) // wrist
            {
                ijk.CopyTo(rijk, 0);
                return;
            }
            double tableAngle = PrimaryAngle;
            double diffAngle = tableAngle - wristAngle;
            int wrIndex = GetWristAxisIndex();
            MachineAxesEnum wrType = (MachineAxesEnum)(6 + wrIndex);
            int nRot = IsRotInClockWise(wrType) ? -1 : 1;
            NCMath.RotateVector2D(wrIndex, ijk, diffAngle * nRot, ref rijk);
        }
        #endregion

        #region Information by Controller Manufacturer
        /// <summary>
        /// Reads the shared MachineAPI.MachineDef rather than m_machinedef. It is true only for the
        /// CTRL_EUROBAL controller type and false when no definition is loaded.
        /// </summary>
        public bool IsPelvavelSmoothVTC
        {
            get
            {
                CtrlrInterface.MachineDef machinedef = MachineAPI.MachineDef;
                if (machinedef != null)
                {
                    if (machinedef.CtrlrType == tagControllerType.CTRL_EUROBAL)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #region Macro Variable Setting
        /// <summary>
        /// check if we should use macro variable
        /// </summary>
        public bool UseMacroVar { get { return m_machinedef.UseMacroVar; } }

        /// <summary>
        ///  Get start of Variable range
        /// </summary>
        /// new variable base setting to comply with  MKServoCommonDll.dll ver9
        public int VariablesBase { get { return m_machinedef.UseMacroVar ? NTIFSettings.MKLclAddress : m_machinedef.VariablesBase; } }

        /// <summary>
        /// get common variable starting addres
        /// </summary>
        /// 
        public int SettingsBase { get { return m_machinedef.UseMacroVar ? NTIFSettings.MKCmnAddress : m_machinedef.SettingsBase; } }

        /// <summary>
        /// get length of Variable range
        /// </summary>
        public int VariablesLength { get { return m_api.VariablesLength; } }

        /// <summary>
        /// get lengh of Variables range
        /// </summary>
        public int SettingsLength { get { return m_api.SettingsLength; } }

        /// <summary>
        /// get pivot distance the measurement overshoots mm
        /// </summary>
        public double PivotDistance { get { return m_machinedef.PivotDistance; } }
        #endregion
        /// <summary>
        /// Raw controller type from m_machinedef. ControlModel and IsMultus are derived from it.
        /// </summary>
        public tagControllerType ControlType
        {
            get
            { // type of control
                return m_machinedef.CtrlrType;
            }
        }


        /// <summary>
        /// Returns the type of CNC control.
        /// </summary>
        public eControlModel ControlModel
        {
            // Maps the enum name of ControlType to a model with a case-sensitive substring search,
            // tried in the order shown. A name containing two keys takes the first match, and an
            // unmatched name returns ENUM_LAST.
            get
            {
                eControlModel retModel = eControlModel.ENUM_LAST;
                string sControl = ControlType.ToString();

                if (sControl.Contains("fanuc"))
                    retModel = eControlModel.FANUC_MODEL;
                else if (sControl.Contains("mitsubishi"))
                    retModel = eControlModel.MITSUBISHI_MODEL;
                else if (sControl.Contains("pelvavel"))
                    retModel = eControlModel.PELVAVEL_MODEL;
                else if (sControl.Contains("lorvelio"))
                    retModel = eControlModel.LORVELIO_MODEL;

                return retModel;
            }
        }

        /// <summary>
        /// Descriptions of the CNC, its kinematics, capabilities
        /// </summary>
        public CtrlrInterface.MachineDef MachineDef
        {
            // Returns the live definition object, so changes made through it are seen by every
            // member here that reads m_machinedef.
            get { return m_machinedef; }
        }

        /// <summary>
        /// Output file name of the macro program
        /// </summary>
        public string MacroTargetPath { get { return m_machinedef.OutputFileName; } }

        /// <summary>
        /// Which controller vendor.
        /// </summary>
        public eControlModel CtrlManufacturer { get { return m_machinedef.CtrlrVendor; } }


        /// <summary>
        /// check if the machine has an opposite spindle
        /// </summary>
        public bool HasSubSpindle { get { return MachineActiveModel.HasOppositeSpindle; } }


        /// <summary>
        /// check for Multus, Twin or Trinity controls
        /// </summary>
        public bool IsMultus
        {

            // True for any of the three listed controller types. nRet is only an intermediate
            // flag.
            get
            {
                int nRet;
                if ((ControlType != tagControllerType.CTRL_MULTUS) &&
                    (ControlType != tagControllerType.CTRL_TWIN) &&
                    (ControlType != tagControllerType.CTRL_TRINITY)
                    )
                    nRet = 0;
                else
                    nRet = 1;

                return (nRet == 1);
            }
        }

        /// <summary>
        /// Primary Angle
        /// </summary>
        public double PrimaryAngle
        {
            // Reads as 0 on machines that are not mill-turn, whatever m_primaryAngle holds.
            get { return isMillTurn() ? m_primaryAngle : 0.0; }
        }
        /// <summary>
        /// get the index of the enabled axis in the axis field, -1 if not found
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        public int GetTableIndexInAxisField(MachineAxesEnum axis)
        {

            // Scans from slot 3, so the first three slots are never matched, and skips disabled
            // axes. Returns the slot of the first enabled match: an enabled CAXIS in slot 5 gives
            // 5, while a disabled one gives -1.
            AxisDef[] socket = Axes;
            bool bFound = false;
            int n;
            for (n = 3; n < socket.Length; n++)
            {
                AxisDef def = socket[n];
                if (def.AxisEnabled == false)
                {
                    continue;
                }


                if (def.MaptoNCGAxisID == axis)
                {
                    bFound = true;
                    break;
                }

            }
            if (!bFound)
                n = -1;
            return n;
        }

        /// <summary>
        /// get what type of memory - shared or pluing
        /// </summary>
        /// <returns></returns>
        public MemoryType GetToolOffsetMemoryType() { return m_machinedef.ToolOffsetMemoryType; }
        /// <summary>
        /// scan Axis field for type == WRIST_AXIS
        /// </summary>
        /// <param name="wristAxis"></param>
        /// <returns></returns>
        public bool GetWristAxis(ref MachineAxesEnum wristAxis)
        {
            // Returns the first enabled wrist in slot order. wristAxis is left as ENUM_LIMIT when
            // none is found.
            bool bReturn = false;
            wristAxis = MachineAxesEnum.ENUM_LIMIT;
            foreach (AxisDef axisDef in m_axisFieldList)
            {
                if ((axisDef != null) && (axisDef.AxisEnabled))
                {
                    if (axisDef.KinematicsType == AxisType.WRIST_TYPE)
                    {
                        wristAxis = axisDef.MaptoNCGAxisID;
                        bReturn = true;
                        break;
                    }
                }
            }
            return bReturn;
        }
        public bool GetWristAxes(ref MachineAxesEnum[] wristAxes)
        {
            // Always allocates a new three-slot array filled with ENUM_LIMIT markers. A found
            // wrist is stored at its offset from AAXIS, which tells GetCurrentProbeVector which
            // angle in abc belongs to it.
            wristAxes = new MachineAxesEnum[3];
            for (int i = 0; i < 3; i++)
            {
                wristAxes[i] = MachineAxesEnum.ENUM_LIMIT;
            }
            foreach (AxisDef axisDef in m_axisFieldList)
            {
                if ((axisDef != null) && (axisDef.AxisEnabled))
                {
                    if (axisDef.KinematicsType == AxisType.WRIST_TYPE)
                    {
                        int nWrist = axisDef.MaptoNCGAxisID - MachineAxesEnum.AAXIS;
                        wristAxes[nWrist] = axisDef.MaptoNCGAxisID;
                        return true;
                    }
                }
            }
            return false;
        }
        public bool GetTableAxis(ref MachineAxesEnum tableAxis)
        {
            bool bReturn = false;
            // Unlike GetWristAxis, this searches the active kinematics model rather than the raw
            // slots. Torque or support tables positioned above zero are skipped, so the first
            // other enabled table is returned. tableAxis is left as passed when nothing matches.
            List<AxisDef> axisDef1 = GetActiveModel().KinematicsAxes;

            foreach (AxisDef axisDef in axisDef1)
            {
                if ((axisDef != null) && (axisDef.AxisEnabled))
                {
                    if (axisDef.KinematicsType == AxisType.ROTARYTABLE_TYPE)
                    {
                        if (axisDef.RotaryTableType == eTableType.TORQUE_OR_SUPPORT_TABLE &&
                            axisDef.TablePosition == eTablePosition.ABOVE_ZERO)
                            continue;

                        tableAxis = axisDef.MaptoNCGAxisID;
                        bReturn = true;
                        break;
                    }
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Offset of the first enabled wrist from AAXIS, used as an index into ABC arrays and as
        /// the rotation axis index for NCMath. It is -1 without a wrist.
        /// </summary>
        public int GetWristAxisIndex()
        {
            int nWristIndex = -1;
            MachineAxesEnum wr = MachineAxesEnum.ENUM_LIMIT;
            if (GetWristAxis(ref wr))
                nWristIndex = wr - MachineAxesEnum.AAXIS;

            return nWristIndex;
        }
        public int GetTableAxisIndex()
        {
            int nRotIndex = -1;
            MachineAxesEnum rt = MachineAxesEnum.ENUM_LIMIT;
            if (GetTableAxis(ref rt))
                nRotIndex = rt - MachineAxesEnum.AAXIS;
            // When no table is found and the upper spindle is active, index 2 is returned as a
            // fallback. Otherwise a machine without a table gets -1.
            if ((nRotIndex < 0) && (MachineActiveModel.CurrentSpindle == eSpindleType.UPPERSPINDLE))
            {
                nRotIndex = 2;
            }
            return nRotIndex;
        }
        public bool GetWristAxisRotDirection(ref RotaryDirection direction)
        {
            bool bResult = false;
            // Starts from an out-of-range enum value, so a machine without an enabled wrist
            // reports no valid direction along with false.
            direction = unchecked((RotaryDirection)(-1));
            foreach (AxisDef axisdef in m_axisFieldList)
            {
                if ((axisdef != null) && (axisdef.AxisEnabled))
                {
                    if (axisdef.KinematicsType == AxisType.WRIST_TYPE)
                    {
                        direction = axisdef.RotateDirection;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }
        public bool GetTableAxisRotDirection(ref RotaryDirection direction)
        {
            bool bResult = false;
            // Returns the direction of the active model's first enabled table of any kind, unlike
            // GetTableAxis, which skips torque or support tables above zero.
            List<AxisDef> llistdef = GetActiveModel().KinematicsAxes;
            foreach (AxisDef axisdef in llistdef)
            {
                if ((axisdef != null) && (axisdef.AxisEnabled))
                {
                    if (axisdef.KinematicsType == AxisType.ROTARYTABLE_TYPE)
                    {
                        direction = axisdef.RotateDirection;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Builds the nominal wrist direction for a mill-turn machine. It starts from the probe
        /// face's unit vector and rotates it about the wrist axis by machineAngle, negating the
        /// angle when the direction enum equals 0. vector is always reallocated, so the caller's
        /// array is replaced. It stays zero and false is returned when the machine is not mill-turn
        /// or no wrist or direction is found.
        /// </summary>
        public bool GetNominalMillturnWristVector(double machineAngle, ref double[] vector)
        {
            bool bResult = false;
            vector = new double[3];
            if (isMillTurn())
            {
                // Get wrist type
                MachineAxesEnum wristtype = MachineAxesEnum.ENUM_LIMIT;
                if (GetWristAxis(ref wristtype))
                {
                    RotaryDirection direction = 0;
                    if (GetWristAxisRotDirection(ref direction))
                    {
                        MeasurementFace face = ProbeDirection;
                        NCMath.GetVector(face, ref vector);
                        if (direction == 0)
                            machineAngle *= -1;
                        NCMath.RotateVector2D((int)wristtype - (int)MachineAxesEnum.AAXIS, vector, machineAngle, ref vector);
                        bResult = true;
                    }
                }
            }

            return bResult;
        }
        #endregion

        /// <summary>
        /// check if the machine has 3+2 etc.
        /// </summary>
        public bool IsAxesMoreThan3Machine
        {
            // Counts enabled slots including the three linear ones, so four or more enabled axes
            // plus a license for the Rotary category are needed.
            get
            {
                int count = 0;
                foreach (AxisDef def in m_axisFieldList)
                {
                    if (def != null && def.AxisEnabled)
                    {
                        count++;
                    }
                }
                return count > 3 && LicenseCategory.Instance.IsLicensedCategory(eFunctionCategory.Rotary);
            }
        }

        // @deprecated
        public bool SupportManualPoint
        {
            get
            {
                // False before Init, when no API object exists.
                return (m_api != null) && (m_api.SupportManualPoint);
            }
        }

        /// <summary>
        /// get probing speed
        /// </summary>
        public double ProbingSpeed
        {
            // Returns 0 when there is no definition.
            get
            {
                MachineDef machinedef = m_machinedef;
                if (machinedef != null)
                {
                    return machinedef.ProbingSpeed;
                }
                return 0;
            }
        }
        /// <summary>
        /// True when SpindleOrient holds text other than whitespace.
        /// </summary>
        public bool IsSpindleOrientEnable()
        {
            MachineDef machinedef = m_machinedef;
            if (machinedef != null)
            {
                if (string.IsNullOrEmpty(machinedef.SpindleOrient.Trim()) == false)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks the axis up among the active model's rotary axes and reports whether its direction
        /// is CLOCKWISE. An axis not found there defaults to true, so callers that negate angles
        /// for clockwise axes will negate it too.
        /// </summary>
        public bool IsRotInClockWise(MachineAxesEnum axisID)
        {
            // for OIM, there is no machinedef base active spindle
            bool bResult = true;
            AxisDef[] allAxis = Axes;
            List<RotaryAxisData> socket = new List<RotaryAxisData>();
            bool bRet = GetActiveRotaryAxes(out socket);
            if (bRet)
            {
                foreach (RotaryAxisData akdef in socket)
                {
                    if (akdef.AxisDef.MaptoNCGAxisID == axisID)
                    {
                        bResult = (akdef.AxisDef.RotateDirection == RotaryDirection.CLOCKWISE);
                        break;
                    }
                }
            }
            return bResult;
        }

        public bool SupportCoordinateRotation
        {
            get { MachineDef machinedef = m_machinedef; if (machinedef != null) { return machinedef.HasCoordRotation; } return false; }
        }

        /// <summary>
        /// Counts the enabled, non-null raw slots, linear axes included.
        /// </summary>
        public int AxisCount
        {
            get
            {
                int count = 0;
                foreach (AxisDef def in m_axisFieldList)
                {
                    if (def != null && def.AxisEnabled)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// These three counts come from the active model, so reading them can trigger the spindle
        /// switch in GetActiveModel.
        /// </summary>
        public int NumTables
        {
            get { return GetActiveModel().NumTables; }
        }
        public int NumWrists
        {
            get { return GetActiveModel().NumWrists; }
        }
        public int NumRotationAxes
        {
            get { return GetActiveModel().NumRotationAxes; }
        }
        #endregion

        #region Event handling
        #region Event functions for supporting ErrorManager
        /// <summary>
        ///  capturing error events
        /// </summary>
        /// <param name="evh"></param>
        public void addErrorEvent(out EventHandler evh)
        {
            // Resets the caller's handler and attaches this manager's error handler. Errors the
            // caller raises through it then follow the same path as API errors: the monitor is
            // stopped and the error is recorded.
            evh = null;
            evh += new EventHandler(m_api_MachineErrorReport);
        }
        /// <summary>
        /// release errow event
        /// </summary>
        /// <param name="evh"></param>
        public void releaseErrorEvent(ref EventHandler evh)
        {
            // Delegate removal matches by target and method, so a newly created delegate removes
            // the one attached by addErrorEvent.
            evh -= new EventHandler(m_api_MachineErrorReport);
        }
        #endregion

        #region Machine response event platform
        /// <summary>
        ///  return machine event response
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool GetMachineResponse(ref CmdMsg cmd)
        {
            // Takes the message at the head of the queue, removes it, and returns it whatever its
            // status, so the caller must inspect Result and Status. Returns false when nothing is
            // queued.
            bool bReturn = false;
            if (m_callbackList != null && m_callbackList.GetCount() > 0)
            {
                CmdMsg msg = m_callbackList.GetHead();
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, string.Format("GetMachineResponse: {0}, {1}, {2} ", msg.Status, msg.Result, msg.Type));
                m_callbackList.Remove(msg);
                if (msg != null && msg.Tag >= 0)
                {
                    if (msg.Result == ErrorCode.SUCCESS &&
                        msg.Status == eExecuteStatus.EXEC_DONE_SUCCESSFULLY)
                    {
                        cmd = msg;
                        bReturn = true;
                    }
                    else
                    {
                        cmd = msg;
                        bReturn = true;
                    }
                }
            }
            return bReturn;
        }
        #endregion

        #region Event handling functions from Mediator
        /// <summary>
        /// Process MachineSysInfo information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_api_MachineSysInfoCallback(object sender, EventArgs e)
        {
            // Counts this callback as an active thread in the shared pool. The finally block
            // decrements the count even if parsing throws.
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[MachineManager]m_api_MachineSysInfoCallback");
            try
            {
                MachineSysInfo sysInfo = (MachineSysInfo)e;
                m_sysInfo = sysInfo;

                Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "Building WorkOffset List:");

                if (sysInfo != null)
                {
                    // cnctype is lowercased in place, so the substring checks below ignore case
                    // and the stored m_sysInfo keeps the lowercase text.
                    sysInfo.cnctype = sysInfo.cnctype.ToLower();
                    if (sysInfo.cnctype.IndexOf("fanuc") != -1 ||
                        sysInfo.cnctype.IndexOf("mitsubishi") != -1 ||
                        sysInfo.cnctype.IndexOf("pelvavel") != -1)
                    {
                        // Fanuc, Mitsubishi and Pelvavel list G54 to G59 and then G54.1 P1 up to
                        // exgNumber. Lorvelio lists H1 up to exgNumber.
                        for (int i = 54; i < 60; i++)
                        {
                            myMachine.gNameList.Add("G" + i);
                            Bugout.WriteFile(DebugLevels.LEVEL_INFO, " + G" + i);
                        }
                        // Extended offsets follow the six base names. For exgNumber 3 the list
                        // gains G54 to G59, then G54.1 P1, P2 and P3.
                        for (int exIndex = 1; exIndex <= sysInfo.exgNumber; exIndex++)
                        {
                            myMachine.gNameList.Add("G54.1 P" + exIndex);
                            Bugout.WriteFile(DebugLevels.LEVEL_INFO, " + G54.1 P" + exIndex);
                        }
                        // toolOffsetnumber is the last index so in a for loop
                        // start at one and use < instead of <=.
                        for (int nIndex = 1; nIndex < sysInfo.toolOffsetnumber; nIndex++)
                            myMachine.toolNameList.Add("T" + nIndex);
                    }
                    else if (sysInfo.cnctype.IndexOf("lorvelio") != -1)
                    {
                        // This branch gets only H1 to Hn, with n equal to exgNumber. Tool names in
                        // both branches stop one short of toolOffsetnumber, so a value of 5 yields
                        // T1 to T4.
                        for (int nIndex = 1; nIndex <= sysInfo.exgNumber; nIndex++)
                        {
                            myMachine.gNameList.Add("H" + nIndex.ToString());
                        }
                        // toolOffsetnumber is the last index so in a for loop
                        // start at one and use < instead of <=.
                        for (int nIndex = 1; nIndex < sysInfo.toolOffsetnumber; nIndex++)
                            myMachine.toolNameList.Add("T" + nIndex);
                    }
                }
                else
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, "  ---- sysInfo is null!!!!");


            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Reads from the last system-info message. Before the first callback it is the default
        /// MachineSysInfo created with the field.
        /// </summary>
        public RotationSettings TableRotationSettigns { get { return m_sysInfo.RotationSettings; } }

        /// <summary>
        /// Updates the probe location and dispatches it to the upper level.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_api_ProbeLocationCallback(object sender, EventArgs e)
        {
            // Direct cast, so the API must raise this event with KinematicsLocationArgs.
            KinematicsLocationArgs arg = (KinematicsLocationArgs)e;
            MachineAxes poss3 = arg.Axes.ToMachineAxes();
            // In point-movement simulation the position is shifted by (100, 200, 300) and written
            // back into arg, so listeners see the shifted value as well.
            if (Core.MovePointsSimulation())
            {
                poss3.X += 100;
                poss3.Y += 200;
                poss3.Z += 300;
                arg.Axes.SetValue(poss3);
            }

            GlobalManager gm = Core.GlobalManager;


            // if it has been initialized is fresh is in current unit will come later
            if (m_probeLocation == null)
                m_probeLocation = new MachineAxes();

            // Only a changed position is stored and forwarded. Repeated identical positions
            // produce no listener call.
            if (poss3.Equals(m_probeLocation) == false)
            {
                poss3.CopyTo(ref m_probeLocation);
                if (hMgr_ProbeLocation != null)
                    hMgr_ProbeLocation(arg);

            }

        }
        /// <summary>
        /// Error report occurred.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_api_MachineErrorReport(object sender, EventArgs e)
        {
            // If a monitor program is running it is killed first and the message gets the
            // monitor-stopped text appended. The error then takes the common reporting path.
            ErrorReportArgs arg = e as ErrorReportArgs;
            if (this.IsMonitorRunning())
            {
                this.KillMonitor();
                arg.errmsg = string.Format("{0} {1}", arg.errmsg, StringRes.ERROR_MONITOR_STOPPED);
            }
            AddErrorToReport(arg);
        }

        private void AddErrorToReport(ErrorReportArgs arg)
        {
            // Every error is recorded in the global error manager. The listener call and the
            // console echo happen only when hMgr_ErrorReport is assigned.
            ErrorManager m_errorMgr = Core.ErrorManager;
            m_errorMgr.AddError(arg.warningLevel, arg.Reason, arg.errmsg);
            // dispatch the event to upper level
            if (hMgr_ErrorReport != null)
            {
                hMgr_ErrorReport(arg);
                Console.WriteLine(arg.errmsg);
            }
        }
        /// <summary>
        /// Respond to a querrry with an answer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_api_MachineAPICallback(object sender, EventArgs e)
        {
            // Direct cast of the event argument. Only responses with a non-negative Tag are queued
            // for GetMachineResponse; the others are dropped here.
            ResponseArgs arg = (ResponseArgs)e;
            CmdMsg msg = arg.cmdinfo;
            if (msg.Tag >= 0)
            {
                // Yes, it is an answer/response to a querry id > 0
                m_callbackList.Add(msg);
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, string.Format("MachineAPICallback: {0}, {1}, {2} ", msg.Status, msg.Result, msg.Type));
            }
        }

        #endregion
        #region For Query method only
        /// <summary>
        /// Gives direct access to the API object, bypassing the connection checks of the wrappers
        /// below.
        /// </summary>
        public MachineAPI GetMachineAPI()
        {
            return m_api;
        }
        #endregion
        #region Control connector interface
        /// <summary>
        /// This method, SetSlaveMode, SetProbing, SetUnit and CheckVariableRanges call m_api
        /// without a null check, so Init must have run first.
        /// </summary>
        public void ClearMachineError()
        {
            m_api.ClearMachineError();
        }

        /// <summary>
        /// force update the workoffset data from CNC to machine data
        /// </summary>
        public void ForceUpdatingCounter()
        {
            if (m_api != null)
                m_api.ForceUpdatingCounter();
        }


        /// call this function after CreateMachineInterface() is done
        public void SetSlaveMode(bool slaveMode)
        {
            m_api.SetSlaveMode(slaveMode);
        }
        /// <summary>
        ///  set probing numHit and rangeCheck for API
        /// </summary>
        /// <param name="numHits"></param>
        /// <param name="rangeCheck"></param>
        public void SetProbing(uint numHits, double rangeCheck)
        {
            m_api.SetProbing(numHits, rangeCheck);
        }
        public void SetUnit(MeasurementUnits unit)
        {
            m_api.SetUnit(unit);
        }
        public VariableNumberCheck CheckVariableRanges(int startBlock, int endBlock)
        {
            return m_api.CheckVariableRanges(startBlock, endBlock);
        }
        /// <summary>
        ///  read the position meters of work coordinate system
        ///  @return XYZ ABC UVW
        /// </summary>
        /// <param name="axes"></param>
        public bool GetCounters(ref MachineAxes axes)
        {
            // Reads the counters and subtracts the axis offset from X only. For example, X 120.0
            // with an axis offset of 20.0 yields 100.0. If the offset read fails, the offset
            // counts as 0. Returns false when not connected or when the counter read fails.
            bool bRetVal = false;
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = m_api.GetCounters(ref axes);
                if (ret == ErrorCode.SUCCESS)
                {
                    double dblAxisOffset = 0;
                    GetAxisOffset(out dblAxisOffset);
                    axes.X -= dblAxisOffset;
                    bRetVal = true;
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// read unit from machine
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public ErrorCode GetUnit(ref MeasurementUnits unit)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                // unit is preset to MILLIMETER before the API call, and the API's ErrorCode is
                // passed back unchanged.
                unit = MeasurementUnits.MILLIMETER;
                ret = m_api.GetUnit(-1, ref unit);
                return ret;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// read the current tool from machine
        /// </summary>
        /// <param name="toolPocket"></param>
        /// <returns></returns>
        public ErrorCode GetCurrentTool(ref int toolPocket)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                // toolPocket is preset to -1 before the read. When not connected, FAIL is returned
                // and toolPocket is left as the caller passed it.
                toolPocket = -1;
                ret = m_api.GetCurrentTool(-1, ref toolPocket);
                return ret;
            }
            return ErrorCode.FAIL;
        }

        /// <summary>
        /// read the tool offset number from present offset file
        /// </summary>
        /// <param name="toolNumber">tool number</param>
        /// <returns> true: success otherwise false</returns>
        public bool GetToolNumber(ref int toolNumber)
        {
            // True only when connected and the API reports SUCCESS.
            if (m_api != null && m_api.IsConnected())
                return (m_api.GetToolOffsetNumber(-1, ref toolNumber) == ErrorCode.SUCCESS);

            return false;
        }
        public R<List<string>> GetToolSummary(ref int toolNumber)
        {
            if (m_api != null && m_api.IsConnected())
            {
                // Returns the API's result object as is. When disconnected, a failed result with a
                // message is returned instead.
                return m_api.GetToolSummary(ref toolNumber);
            }
            return CtrlrInterface.R.Fail<List<string>>("m_api is null or not connected");
        }
        public bool GetToolOffset(eToolTableType tableType, ref ToolOffsetData tofsData)
        {
            if (m_api != null && m_api.IsConnected())
                return (m_api.GetToolOffset(-1, tableType, ref tofsData) == ErrorCode.SUCCESS);

            return false;
        }
        /// <summary>
        /// read the axis offset from axis data area
        /// </summary>
        /// <param name="axisOffset">get current axis offset into m_ncAxisOffset</param>
        /// <returns>true: success otherwise false</returns>
        public bool GetAxisOffset(out double axisOffset)
        {
            // Preset to 0, so callers that ignore the return value, such as GetCounters and
            // CovertCoordsForDisplayCounter, fall back to 0 when not connected.
            axisOffset = 0;
            if (m_api != null && m_api.IsConnected())
                return (m_api.GetAxisOffset(ref axisOffset, false) == ErrorCode.SUCCESS);

            return false;
        }

        public ErrorCode CheckExecuteProgramForSlaveMode(ref string programName)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                // programName is cleared first. The name and the API result are logged whether or
                // not the read succeeded.
                programName = string.Empty;
                ret = m_api.CheckExecuteProgramForSlaveMode(-1, ref programName);
                Bugout.WriteFile(DebugLevels.LEVEL_INFO,
                    "<Read DCM program name> The program name in DCM mode is {0}, ret={1}", programName, ret);

                return ret;
            }
            return ErrorCode.FAIL;
        }
        public ErrorCode ChangeSlaveStateVariableValue(SlaveState state)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                // The requested state and the API result are logged after the write, whatever the
                // result.
                ret = m_api.ChangeSlaveStateVariableValue(-1, state);
                Bugout.WriteFile(DebugLevels.LEVEL_INFO,
                    "<Read DCM State Variable> The DCM State is {0}, ret={1}", state.ToString(), ret);
                return ret;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// 5/20/2011 - This should request the applicable work offset (e.g. "G55"), not the zero work offset value
        /// </summary>
        /// @param gcode
        /// @param axes
        /// <returns></returns>
        public ErrorCode GetMachineWorkOffset(string gcode, ref MachineAxes axes)
        {
            // Returns the named work offset plus the work offset shift. For ConstCounter the axes
            // are zeroed and no API call is made. When the offset read succeeds, the returned code
            // is that of the shift read, and the sum is formed either way.
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                if (gcode == GlobalConstParameters.ConstCounter)
                    axes.ZeroAll();
                else
                {
                    ret = m_api.GetWorkOffset(-1, gcode, ref axes);
                    if (ret == ErrorCode.SUCCESS)
                    {
                        MachineAxes shift = new MachineAxes();
                        ret = m_api.GetWorkOffsetShift(-1, ref shift);
                        // For example, a work offset X of 100 with a shift X of 5 gives X 105.
                        axes = axes + shift;
                    }
                }

                return ret;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// 5/20/2011 - This should request the applicable work offset (e.g. "G55"), not the zero work offset value
        /// </summary>
        /// @param axes
        /// <returns></returns>
        public ErrorCode GetMachineWorkOffsetShift(ref MachineAxes axes)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                ret = m_api.GetWorkOffsetShift(-1, ref axes);
                return ret;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// 5/20/2011 - This should request the applicable work offset (e.g. "G55"), not the zero work offset value
        /// </summary>
        /// @param gcode
        /// @param axes
        /// <returns></returns>
        public ErrorCode GetWorkOffsetAxes(string gcode, ref MachineAxes axes)
        {
            // Same as GetMachineWorkOffset but without adding the shift.
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                if (gcode == GlobalConstParameters.ConstCounter)
                    axes.ZeroAll();
                else
                {
                    ret = m_api.GetWorkOffset(-1, gcode, ref axes);
                }
                return ret;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// Builds a WorkOffsets entry. For the PCD machine-coordinate name no machine read is made:
        /// the name becomes ConstCounter and the axes stay as a new MachineAxes. Errors from
        /// GetMachineWorkOffset are not passed on.
        /// </summary>
        public WorkOffsets GetWorkOffset(string gCode)
        {
            WorkOffsets offset = new WorkOffsets();
            offset.gName = gCode;
            MachineAxes axes = new MachineAxes();
            //gm automatically return the proper coordinate if PCD is loaded.
            //just set it to the desired coordinate system G54 for example.
            if (offset.gName != StringRes.PCD_MACHINE_COORDS)  //PCD needs to bypass because need axis value directly from machine
            {
                GetMachineWorkOffset(gCode, ref axes);
            }
            else
            {
                offset.gName = GlobalConstParameters.ConstCounter;
            }
            axes.CopyTo(ref offset.gAxes);
            return offset;
        }
        /// <summary>
        /// update the tool offset value to CNC
        /// </summary>
        /// <param name="tableType"></param>
        /// <param name="tofsType"></param>
        /// <param name="tofsData"></param>
        /// <returns></returns>
        public bool UpdateToolOffset(eToolTableType tableType, ToolOffsetType tofsType, ToolOffsetData tofsData)
        {
            if (m_api != null && m_api.IsConnected())
                return (m_api.UpdateToolOffset(-1, tableType, tofsType, tofsData) == ErrorCode.SUCCESS);

            return false;
        }
        /// <summary>
        /// update work offset value to CNC
        /// </summary>
        /// <param name="gCode"></param>
        /// <param name="axes"></param>
        /// <returns></returns>
        public bool UpdateWorkOffset(string gCode, MachineAxes axes)
        {
            // Returns true without writing anything when not connected.
            if (m_api != null && m_api.IsConnected())
                return (m_api.UpdateWorkOffset(-1, gCode, axes) == ErrorCode.SUCCESS);
            else
                return true;
        }
        /// <summary>
        /// update macro value to CNC
        /// </summary>
        /// <param name="address"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        /// 
        public R WriteMacroVariable(short address, double value)
        {
            // Wraps the API code in an R result and prefixes the failure text with the class tag.
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = m_api.WriteMacroVariable(-1, address, value);
                if (ret == ErrorCode.SUCCESS)
                {
                    return R.Success();
                }
                else
                {
                    return R.Fail("[MachineManager]" + ret.ToString());
                }
            }
            return CtrlrInterface.R.Fail("[MachineManager] API is not Connected");
        }
        /// <summary>
        /// update list of macro val to CNC
        /// </summary>
        /// @param varList
        /// <returns></returns>
        public bool WriteMacroVariableBlock(ArrayList varList)
        {
            if (m_api != null && m_api.IsConnected())
                return (m_api.WriteMacroVariableBlock(-1, varList) == ErrorCode.SUCCESS ? true : false);

            return false;
        }

        /// <summary>
        /// read macro value from machine
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>

        public R<double> ReadMacroVariable(short address)
        {
            // The address is sent as text and the value returns as text. double.Parse uses the
            // current culture and throws on text it cannot parse.
            if (m_api != null && m_api.IsConnected())
            {
                string tempadd = address.ToString();
                string tempvalue = string.Empty;
                ErrorCode ret = m_api.ReadMacroVariable(-1, tempadd, ref tempvalue);
                if (ret == ErrorCode.SUCCESS)
                {
                    return R.Success<double>(double.Parse(tempvalue));
                }
                else
                {
                    return R.Fail<double>("[MachineManager]" + ret.ToString());
                }
            }
            return R.Fail<double>("[MachineManager API is not Connected]");
        }
        /// <summary>
        /// value changes only when the read succeeds.
        /// </summary>
        public bool ReadMacroVariable(int address, ref double value)
        {
            if (m_api != null && m_api.IsConnected())
            {
                string tempadd = address.ToString();
                string tempvalue = string.Empty;
                bool bResult = (m_api.ReadMacroVariable(-1, tempadd, ref tempvalue) == ErrorCode.SUCCESS);
                if (bResult)
                    value = double.Parse(tempvalue);
                return bResult;
            }
            return false;
        }
        /// <summary>
        /// int.Parse throws when the returned text has a fractional part, for example "1.5".
        /// </summary>
        public bool ReadMacroVariable(int address, ref int value)
        {
            if (m_api != null && m_api.IsConnected())
            {
                string tempadd = address.ToString();
                string tempvalue = string.Empty;
                bool bResult = (m_api.ReadMacroVariable(-1, tempadd, ref tempvalue) == ErrorCode.SUCCESS);
                if (bResult)
                    value = int.Parse(tempvalue);
                return bResult;
            }
            return false;
        }
        /// <summary>
        /// read a block of macro value
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ReadMacroVariableBlock(short start, short end, ref double[] value)
        {
            // value is passed by ref, so the API can fill or replace the array for the range from
            // start to end.
            if (m_api != null && m_api.IsConnected())
            {
                return (m_api.ReadMacroVariableBlock(-1, start, end, ref value) == ErrorCode.SUCCESS);
            }
            return false;
        }


        /// <summary>
        /// Sets the work offset coordinates in the machine. 
        /// This method sets the value of the given work offset G65/He54 to given values passed as MachineAxes parameter.
        /// NOTE: The WCS needs to have been previously activated for the work offset changes to take effect on the machine,
        /// if not activated, the G65/He54 value will change but the machine's current WCS doesn't change, so values of 
        /// X, Y, Z, etc will remain the same.
        /// </summary>
        /// <param name="gcode"></param>
        /// <param name="axes"></param>
        /// <returns></returns>
        public ErrorCode SetMachineWorkOffset(string gcode, MachineAxes axes)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                // Writes the values to the named offset. FAIL is returned without any write when
                // not connected.
                ret = m_api.SetWorkOffset(-1, gcode, axes);
                return ret;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// update o68 for datum translation, scaling and rotation   7/24/2007
        /// </summary>
        /// <param name="plane"></param>
        /// <param name="majorVal"></param>
        /// <param name="minorVal"></param>
        /// <param name="rotationVal"></param>
        /// <returns></returns>
        public ErrorCode SetG68(int plane, double majorVal, double minorVal, double rotationVal)
        {
            if (m_api != null && m_api.IsConnected())
            {
                ErrorCode ret = ErrorCode.SUCCESS;
                // Passes plane, the two center values and the rotation to the API's G68 call. FAIL
                // is returned when not connected.
                ret = m_api.SetG68(-1, plane, majorVal, minorVal, rotationVal);
                return ret;
            }
            return ErrorCode.FAIL;
        }


        /// <summary>
        ///  waiting for monitor end signal to write second time, if monitor end signals don't write at same time
        ///  when monitor file is terminated in this process 1.3.2007
        /// </summary>
        /// <returns></returns>
        public bool ExitMonitor()
        {
            bool ret = false;
            // ExitMonitor, SuspendMonitor, IsMonitorRunning and CheckSlaveMonitorRunning call
            // m_api directly and need Init to have created it.
            if (m_api.ExitMonitor(-1) == ErrorCode.SUCCESS)
                ret = true;

            return ret;
        }
        public bool SuspendMonitor()
        {
            bool ret = false;
            if (m_api.SuspendMonitor(-1) == ErrorCode.SUCCESS)
                ret = true;

            return ret;
        }
        /// <summary>
        /// see if monitor is running. in this process it can be used as the conditions of exiting
        /// monitor. 1.3.2007
        /// </summary>
        /// <returns></returns>

        public bool IsMonitorRunning()
        {
            return m_api.IsMonitorRunning();
        }
        public bool CheckSlaveMonitorRunning()
        {
            return m_api.IsSlaveMonitorRunning();
        }

        /// <summary>
        ///  check if connected or not
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            if (m_api != null)
                return m_api.IsConnected();
            else
                return false;
        }

        /// <summary>
        /// check if there is a sentry monitor running
        /// </summary>
        /// <returns></returns>
        public bool SentryError()
        {
            if (m_api != null)
                return m_api.SentryError();
            else
                return false;
        }
        public void EndExecutionThread()
        {
            if (m_api != null)
                m_api.EndExecutionThread();
        }
        public void CleanMachine()
        {
            if (m_api != null)
                m_api.CleanMachineObject();
            // The console message is written whether or not an API object exists.
            Console.WriteLine("Clean command Queue illegally.");
        }
        public void InitMonitor()
        {
            if (m_api != null)
                m_api.ResetMonitor();
        }
        public bool IsProbing
        {
            get
            {
                return ((m_api != null) && m_api.IsProbing());
            }
        }

        public bool KillMonitor()
        {
            // KillMonitor, LoadMonitor and WriteCurrentPocketToMonitor return true when there is
            // no API object.
            return m_api != null ? m_api.KillMonitor() : true;
        }

        public bool LoadMonitor()
        {
            return m_api != null ? m_api.LoadMonitor() : true;
        }

        public bool WriteCurrentPocketToMonitor(ushort pocketNumber)
        {
            return m_api != null ? m_api.WriteCurrentPocketToMonitor(pocketNumber) : true;
        }

        #endregion Control connector
        #endregion methods

        #region Properties

        #region their get set properties
        /// <summary>
        /// describes the configuration of the axes of the machine. this function extended 7/9/2007
        /// </summary>
        public AxisDef[] Axes
        {
            get
            {
                // Returns the array captured at Init. DefinedAxes reads and writes the
                // definition's own array, which can differ from this one after its setter runs.
                return m_axisFieldList;
            }

        }

        public AxisDef[] DefinedAxes
        {
            get
            {
                return this.m_machinedef.Axes;
            }
            set
            {
                // Replaces the definition's axes but not m_axisFieldList or the active model, so
                // scans in this class keep using the old array until InitWithMachineDefinition
                // runs again.
                this.m_machinedef.Axes = value;
            }
        }

        /// <summary>
        /// name of the monitor macro
        /// </summary>
        public string MonitorProgram { get { return m_machinedef.MonitorMacro.ToString(); } }
        /// <summary>
        /// Describes the dominant rotary table axis
        /// </summary>
        public MachineAxesEnum MachineDominantAxis
        {
            // TableOffset compares this value to tell the dominant table from the other one.
            get { return m_machinedef.DominantRotaryTableAxis; }
            set { m_machinedef.DominantRotaryTableAxis = value; }
        }

        /// <summary>
        /// pivot type of the machine
        /// </summary>
        public ePivotType PivotType { get { return m_machinedef.PivotType; } }

        /// <summary>
        /// Defines the expected direction of probing
        /// </summary>
        public MeasurementFace ProbeDirection
        {
            // Read by DeterminePrimaryAngle and GetNominalMillturnWristVector. Setting it does not
            // recompute the primary angle or pivot offset until DeterminePrimaryAngle runs again.
            get { return m_machinedef.ProbeDirection; }
            set { m_machinedef.ProbeDirection = value; }
        }






        #endregion their get set properties



        #endregion Properties

        #region Methods

        #region Machine specific configuration calculations
        /// <summary>
        /// Return the angle between the WristAxis or RotaryTable axis vector and the input MachineAxesEnum vector
        /// </summary>
        /// <param name="rotAxis"></param>
        /// <param name="majorAngle"></param>
        /// <param name="minorAngle"></param>
        /// <returns></returns>
        public bool AngleBetween(MachineAxesEnum rotAxis, ref double majorAngle, ref double minorAngle)
        {
            // Fetches the axis through GetRotaryAxisFromMachine. A wrist uses the tip manager's
            // wrist vector and a table uses its configured RotationIJK; any other kinematics type
            // returns false.
            TipManager tipManager = Core.TipManager;

            // Get the rotary-axis
            RotaryAxisData axisData = GetRotaryAxisFromMachine(rotAxis);
            double[] axisVector;
            if (axisData.AxisDef.KinematicsType == AxisType.WRIST_TYPE)
                axisVector = tipManager.WristAxisVector;
            else if (axisData.AxisDef.KinematicsType == AxisType.ROTARYTABLE_TYPE)
                axisVector = axisData.AxisDef.RotationIJK;
            else
                return false;

            // Get the machine
            double[] machVector = new double[3];

            // For A, B and C, the axis vector is compared with that machine axis's unit vector in
            // two index planes passed to AngleBetween2D, and each angle takes its sign from a
            // different vector component. Other axes leave both angles unchanged and still return
            // true.
            switch (rotAxis)
            {
                case MachineAxesEnum.AAXIS: // Axis
                    {
                        machVector[0] = 1;
                        machVector[1] = 0;
                        machVector[2] = 0;
                        // For AAXIS, the major angle uses index 2 and is negated when the Y
                        // component is negative. The minor angle uses index 1 and is negated when
                        // Z is negative.
                        majorAngle = NCMath.AngleBetween2D(2, axisVector, machVector);
                        if (axisVector[1] < 0)
                            majorAngle = majorAngle * -1;
                        minorAngle = NCMath.AngleBetween2D(1, axisVector, machVector);
                        if (axisVector[2] < 0)
                            minorAngle = minorAngle * -1;
                        break;
                    }
                case MachineAxesEnum.BAXIS: // Axis
                    {

                        machVector[0] = 0;
                        machVector[1] = 1;
                        machVector[2] = 0;
                        majorAngle = NCMath.AngleBetween2D(0, axisVector, machVector);
                        if (axisVector[2] < 0)
                            majorAngle = majorAngle * -1;
                        minorAngle = NCMath.AngleBetween2D(2, axisVector, machVector);
                        if (axisVector[0] < 0)
                            minorAngle = minorAngle * -1;
                        break;
                    }
                case MachineAxesEnum.CAXIS: // Axis
                    {
                        machVector[0] = 0;
                        machVector[1] = 0;
                        machVector[2] = 1;
                        majorAngle = NCMath.AngleBetween2D(1, axisVector, machVector);
                        if (axisVector[0] < 0)
                            majorAngle = majorAngle * -1;
                        minorAngle = NCMath.AngleBetween2D(0, axisVector, machVector);
                        if (axisVector[1] < 0)
                            minorAngle = minorAngle * -1;

                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// calculate the offset between two predefined rotary axes
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool TableOffset(ref double[] offset)
        {
            // Collects enabled rotary tables from the raw slots. The table matching
            // MachineDominantAxis becomes dominantTable, and any other becomes otherTable, the
            // last one seen winning.
            AxisDef dominantTable = new AxisDef();
            AxisDef otherTable = new AxisDef();
            int nTableSize = 0;
            foreach (AxisDef def in m_axisFieldList)
            {
                if ((def != null) &&
                    (def.AxisEnabled) &&
                    (def.KinematicsType == AxisType.ROTARYTABLE_TYPE))
                {
                    if (def.MaptoNCGAxisID == MachineDominantAxis)
                        dominantTable = def;
                    else
                        otherTable = def;
                    nTableSize++;
                }
            }
            // Exactly two tables are required; otherwise offset is left untouched.
            if (nTableSize != 2)
                return false;
            // calculate the offset

            offset[0] = otherTable.PivotXYZ[0] - dominantTable.PivotXYZ[0];
            // The offset is the other pivot minus the dominant pivot. A dominant pivot of (0, 0,
            // 100) and an other pivot of (10, 0, 50) give (10, 0, -50).
            offset[1] = otherTable.PivotXYZ[1] - dominantTable.PivotXYZ[1];
            offset[2] = otherTable.PivotXYZ[2] - dominantTable.PivotXYZ[2];
            return true;

        }

        public bool IsRotaryAxisEnabled(MachineAxesEnum ax)
        {
            // Checks every slot, not only rotary ones. Any enabled slot with the ID gives true.
            foreach (AxisDef def in m_axisFieldList)
            {
                if (((def.MaptoNCGAxisID == ax)) && (def.AxisEnabled))
                {
                    return true;
                }

            }
            return false;

        }
        #endregion Machine specific configuration calculations

        #region Mill turn specific calculations
        /// <summary>
        /// come from a state engine, set by CKTReading  8/17/2007
        /// </summary>
        /// <returns></returns>
        public bool isMillTurn()
        {
            // Returns the value cached by CheckMillTurn without rescanning the axes.
            return m_isMillTurn;
        }

        /// <summary>
        /// check the definition of 'MillTurn' 8/17/2007
        /// </summary>
        public void CheckMillTurn()
        {
            // Counts enabled tables and wrists. Mill-turn needs at least one table and exactly one
            // wrist: one table with two wrists gives false, while two tables with one wrist give
            // true.
            int wrist = 0;
            int table = 0;
            // if it has a 'turn right' table and a wrist,
            // then it is a mill turn
            foreach (AxisDef axisDef in m_axisFieldList)
            {
                if (axisDef.AxisEnabled && axisDef.KinematicsType == AxisType.ROTARYTABLE_TYPE)
                {
                    table++;
                }
                if (axisDef.AxisEnabled && axisDef.KinematicsType == AxisType.WRIST_TYPE)
                {
                    wrist++;
                }
            }
            m_isMillTurn = (table >= 1) && (wrist == 1);
        }

        #region repeat calcuation removed  8/11/2007
        /// <summary>
        /// check the machine really has a turn right pair of tables.
        /// </summary>
        /// <returns></returns>
        public bool IsStackedRotaryTable()
        {
            // True when the active model has more than one table and at least one of them is a
            // torque or support table.
            List<AxisDef> list;
            GetActiveModel().GetKinematicAxisby(AxisType.ROTARYTABLE_TYPE, out list);
            return (list.Count > 1 && list.Any(c => c.RotaryTableType == eTableType.TORQUE_OR_SUPPORT_TABLE));
        }


        /// <summary>
        /// get a reference to the AxisDef of the machine Axis type
        /// </summary>
        /// <param name="ax"></param>
        /// <returns></returns>
        public AxisDef GetMachineAxis(MachineAxesEnum ax)
        {
            // Returns the first slot with the ID, enabled or not, or null when none has it.
            AxisDef rservedefs = null;
            foreach (AxisDef rdef in m_axisFieldList)
            {
                if (rdef.MaptoNCGAxisID == ax)
                {
                    rservedefs = rdef;
                    break;
                }
            }
            return rservedefs;
        }


        /// <summary>
        /// determine the table angle for the primary face and the pivot offset of a mill turn
        /// </summary>
        protected void DeterminePrimaryAngle()
        {
            // Both outputs are reset first, so a machine that is not mill-turn ends with angle 0
            // and a zero pivot offset.
            m_primaryAngle = 0;

            m_pivotOffset[0] = m_pivotOffset[1] = m_pivotOffset[2] = 0.0;

            if ((isMillTurn()))
            {
                MeasurementFace face = ProbeDirection;

                RotaryDirection direction = RotaryDirection.CLOCKWISE;
                GetWristAxisRotDirection(ref direction);
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[Machine Manager] Wrist Axis rotary direction is {0}, Probe direction is {1}",
                direction.ToString(), ProbeDirection.ToString());
                Console.WriteLine("[Machine Manager] Wrist Axis rotary direction is {0}, Probe direction is {1}",
                    direction.ToString(), ProbeDirection.ToString());

                // RIGHT or LEFT give -90 for a clockwise wrist and 90 otherwise. TOP or BOTTOM
                // give the opposite signs. FRONT gives 180, and any other face gives 0.
                switch (ProbeDirection)
                {
                    case MeasurementFace.RIGHT:
                    case MeasurementFace.LEFT:
                        if (direction == RotaryDirection.CLOCKWISE)
                            m_primaryAngle = -90;
                        else
                            m_primaryAngle = 90;
                        break;
                    case MeasurementFace.TOP:
                    case MeasurementFace.BOTTOM:
                        if (direction == RotaryDirection.CLOCKWISE)
                            m_primaryAngle = 90;
                        else
                            m_primaryAngle = -90;
                        break;
                    case MeasurementFace.FRONT:
                        m_primaryAngle = 180;
                        break;
                    default:
                        m_primaryAngle = 0;
                        break;
                }
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[Machine Manager] primary angle : {0}", m_primaryAngle);

                // GetNominalMillturnWristVector replaces m_pivotOffset with a new array, which is
                // then normalized and scaled. With PivotDistance 50 and a unit result of (0, 0,
                // 1), the offset becomes (0, 0, 50). A PivotDistance of 0 leaves zeros.
                GetNominalMillturnWristVector(m_primaryAngle, ref m_pivotOffset);
                NCMath.normalize(3, ref m_pivotOffset);
                if (PivotDistance != 0)
                    NCMath.dscale(3, PivotDistance, ref m_pivotOffset);
                else
                    m_pivotOffset = new double[3]; // fill with 0
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[Machine Manager] Pivot Distance Offset : ({0})", m_pivotOffset);
                Console.WriteLine("[Machine Manager] Pivot Distance Offset : ({0}, {1}, {2})", m_pivotOffset[0], m_pivotOffset[1], m_pivotOffset[2]);

            }
        }
        #endregion

        #region Response to query method
        /// <summary>
        /// First set the coordinate system  what DDM wants
        /// </summary>
        /// <param name="rawMachine"></param>
        /// <param name="workOffset"></param>
        /// <param name="outAxes"></param>
        /// <returns></returns>
        public bool CovertCoordsForDisplayCounter(MachineAxes rawMachine,
            eCoordinateType eCoord,  CounterDisplayMode eDisp,
            MachineAxes workOffset,
            TipObject tipObj, ref MachineAxes outAxes)
        {
            // Refreshes the cached part transform first. The local transform stays null, so only
            // m_partTransform is updated; the PART_COORDINATE case below reads it.
            Transform transform = null;
            GetPartTransform(rawMachine.ABC, workOffset, ref transform);

            double tipLength = 0;
            double[] vector1 = new double[3]; // adjusted location of probe point

            // Picks the base point: the raw XYZ in probe-location mode, otherwise the point
            // shifted to the pivot, with the tip center or tip end length. tipLength stays 0 in
            // probe-location mode or when there is no tip object.
            switch (eDisp)
            {
                case CounterDisplayMode.COUNTER_MODE_PROBE_LOCATION:
                    rawMachine.XYZ.CopyTo(vector1, 0);
                    break;
                case CounterDisplayMode.COUNTER_MODE_TIP_CENTER:
                    if (tipObj != null)
                        tipLength = tipObj.TipLengthCenter;
                    AdjustPointCncToPivot(rawMachine.ABC, rawMachine.XYZ, ref vector1);
                    break;
                case CounterDisplayMode.COUNTER_MODE_TIP_END: // this is the normal display mode for probe
                    if (tipObj != null)
                        tipLength = tipObj.TipLengthEnd;
                    AdjustPointCncToPivot(rawMachine.ABC, rawMachine.XYZ, ref vector1);
                    break;
            }
            // display vector1[] to counter display
            if (tipObj != null)
            {
                // With wrists, the negated tip length is applied along the current probe vector
                // computed from the wrist angles. Without wrists, the tip's own fixed direction is
                // used with a positive length.
                if (NumWrists > 0)
                {
                    double[] vector = new double[3];
                    GetCurrentProbeVector(rawMachine.ABC, ref vector);
                    NCMath.delta(vector1, -1.0 * tipLength, vector, ref vector1);
                }
                else
                {
                    NCMath.delta(vector1, tipLength, tipObj.TipDirection, ref vector1);
                }
            }
            outAxes.XYZ = vector1;
            outAxes.ABC = rawMachine.ABC;
            outAxes.UVW = rawMachine.UVW;
            // Adjust display coordinate system
            switch (eCoord)
            {
                // Machine coordinates add back the axis offset that GetCounters subtracts from X.
                // Work coordinates subtract the whole work offset. Part coordinates map XYZ
                // through the cached transform and subtract only the ABC part of the work offset.
                case eCoordinateType.MACHINE_COORDINATE:
                    double x;
                    GetAxisOffset(out x);
                    outAxes.X += x;
                    break;
                case eCoordinateType.WORK_COORDINATE:
                    outAxes = outAxes - workOffset;
                    
                    break;
                case eCoordinateType.PART_COORDINATE:
                    m_partTransform.aaforw(true, outAxes.XYZ, ref vector1);
                    outAxes.XYZ = vector1;
                    outAxes.A -= workOffset.A;
                    outAxes.B -= workOffset.B;
                    outAxes.C -= workOffset.C;
                    break;
            }

            // Always returns true. An unlisted display mode leaves vector1 at zeros.
            return true;
        }

        /// <summary>
        /// Starts from the tip manager's probe direction offset and rotates it by each wrist angle
        /// that GetWristAxes reports, negating the angle for clockwise axes. It then negates and
        /// normalizes the result to turn the probe vector into a part vector.
        /// </summary>
        private void GetCurrentProbeVector(double[] abc, ref double[] vector)
        {
            // Start with calibrated vector
            vector = new double[3];
            TipManager tMgr = Core.TipManager;
            tMgr.GetProbeDirectionOffset(ref vector);
            MachineAxesEnum[] rots = new MachineAxesEnum[3];
            GetWristAxes(ref rots);

            for (int ii = 0; ii < 3; ii++)
            {
                MachineAxesEnum axisEnum = rots[ii];
                if (axisEnum == MachineAxesEnum.ENUM_LIMIT) continue;

                int nIndex = axisEnum - MachineAxesEnum.AAXIS;
                double dAxisVal = abc[nIndex];
                int reverse = Core.MachineManager.IsRotInClockWise(axisEnum) ? -1 : 1;

                NCMath.RotateVector2D(nIndex, vector, dAxisVal * reverse, ref vector);

            }
            // Flip direction to convert probe vector to part vector
            NCMath.dscale(3, -1, ref vector);
            NCMath.normalize(3, ref vector);
        }
        /// <summary>
        /// this fucn computes the adjustment of the point from CNC to PIVOT for drawing purpose TYPE IS PIVOT. 5/8/2006
        /// </summary>
        public void AdjustPointCncToPivot(double[] angles, double[] inPoint, ref double[] outPoint)
        {
            // The input is copied first, so on a machine without wrists or one that is not
            // PIVOT_TYPE the output equals the input. Each pivot offset component passes through
            // FormatValue as a length before it is added.
            inPoint.CopyTo(outPoint, 0);
            if ((NumWrists > 0) && (PivotType == ePivotType.PIVOT_TYPE))
            {
                outPoint[0] += Core.GlobalManager.FormatValue(this.m_pivotOffset[0], ConvertType.LENGTH);
                outPoint[1] += Core.GlobalManager.FormatValue(this.m_pivotOffset[1], ConvertType.LENGTH);
                outPoint[2] += Core.GlobalManager.FormatValue(this.m_pivotOffset[2], ConvertType.LENGTH);


                Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointCncToPivot inPoint = {0}", inPoint);
                Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointCncToPivot Pivot offset = {0}", this.m_pivotOffset);
                Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointCncToPivot outPoint = {0}", outPoint);
            }
        }
        /// <summary>
        /// this func computes the adjustment of the point from Pivot to CNC coordinate
        /// </summary>
        /// <param name="angles"></param>
        /// <param name="inPoint"></param>
        /// <param name="outPoint"></param>
        public void AdjustPointPivotToCnc(double[] angles, double[] inPoint, ref double[] outPoint)
        {
            // Inverse of AdjustPointCncToPivot. It subtracts the same formatted pivot offset, so
            // applying both in turn gives back the original point.
            inPoint.CopyTo(outPoint, 0);
            if ((NumWrists > 0) && (PivotType == ePivotType.PIVOT_TYPE))
            {
                outPoint[0] = inPoint[0] - Core.GlobalManager.FormatValue(this.m_pivotOffset[0], ConvertType.LENGTH);
                outPoint[1] = inPoint[1] - Core.GlobalManager.FormatValue(this.m_pivotOffset[1], ConvertType.LENGTH);
                outPoint[2] = inPoint[2] - Core.GlobalManager.FormatValue(this.m_pivotOffset[2], ConvertType.LENGTH);
                Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointPivotToCnc inPoint = {0}", inPoint);
                Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointPivotToCnc Pivot offset = {0}", this.m_pivotOffset);    
                Console.WriteLine(string.Format("AdjustPointPivotToCnc - convert to pivot ({0}, {1}, {2}) with pivot offset ({3}, {4}, {5})",
                    outPoint[0], outPoint[1], outPoint[2], m_pivotOffset[0], m_pivotOffset[1], m_pivotOffset[2]));
            }
            Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointPivotToCnc outPoint = {0}", outPoint);
            Bugout.WriteFile(DebugLevels.LEVEL_DETAIL, "AdjustPointPivotToCnc angles = {0}", angles);
        }




        /// <summary>
        /// This func converts zero (part) coordinates to machine coordinates
        /// using the active kinematics model and the given work offset.
        /// </summary>
        /// <param name="zeroCoords"></param>
        /// <param name="workOffset"></param>
        /// <param name="cncCoords"></param>
        /// <returns></returns>
        public bool ConvertZeroToCNC(MachineAxes zeroCoords, MachineAxes workOffset, bool isPoint, ref MachineAxes cncCoords)
        {
            // Delegates to the active kinematics model, so the spindle switch in GetActiveModel
            // can happen here.
            return GetActiveModel().ConvertZeroToCNC(zeroCoords, workOffset, isPoint, ref cncCoords);
        }

        private void SupportRelativeCoordinate()
        {
            // Uses the last probe of the current program. Null-conditional access turns this into
            // a no-op when there is no program, probe or tip.
            TipObject tip = ProgramsManager.GetCurrentProgram()?.getLastProbe()?.Tip;
            if (tip != null)
            {
                // When the measured and calibrated tip lengths differ, the model's table height
                // along Z is set to their difference: calibrated 100.0 and measured 98.0 give 2.0.
                // Equal lengths leave the model unchanged.
                if (tip.Measured_Length == tip.TipLengthCalibrated) return;
                KinematicsModel model = GetActiveModel();
                double offset = tip.TipLengthCalibrated - tip.Measured_Length;
                model.SetRelativeTableHeight((int)MachineAxesEnum.ZAXIS, offset);
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, $"Relative coordinate in USE. Relative tool Length: {offset}");
            }
        }

        /// <summary>
        /// Returns the part transform for the given rotary angles and work offset, rebuilding it
        /// only when needed. The first loop walks the slots after the three linear axes and breaks
        /// as soon as an XYZ offset, an ABC or UVW offset, or an angle differs from the cached
        /// values. A loop that reaches index 3 means nothing changed.
        /// </summary>
        public bool GetPartTransform(double[] rotaryAngles, MachineAxes workOffset, ref Transform xform)
        {
            bool bResult = true;
            // Runs on every request, so the relative tip length reaches the model before any
            // rebuild.
            SupportRelativeCoordinate();
            // Snapshot used afterwards only to log when the transform actually changes.
            Transform oldTransform = new Transform();
            if (m_partTransform != null)
                m_partTransform.CopyTo(ref oldTransform);
            int index = 0;
            List<AxisDef> axisDefs = GetActiveModel().KinematicsAxes;
            for (index = 0; index < 3; index++)
            {
                if (workOffset.XYZ[index] != m_workOffset.XYZ[index])
                    break;
                // The early exit when index + 4 reaches the axis count also leaves index below 3,
                // which forces a rebuild.
                if (index + 3 + 1 >= axisDefs.Count)
                    break;
                AxisDef axisDef = axisDefs[index + 3];
                // Disabled or linear slots are skipped without comparing their offsets or angles.
                if ((!axisDef.AxisEnabled) || (axisDef.KinematicsType == AxisType.LINEAR_TYPE))
                    continue;
                int axis = (int)axisDef.MaptoNCGAxisID - (int)MachineAxesEnum.AAXIS;
                if (axis >= 0)
                {
                    if (workOffset.ABC[axis] != m_workOffset.ABC[axis])
                        break;
                }
                if (axis < 0)
                {
                    axis = (int)axisDef.MaptoNCGAxisID - 3;
                    if (workOffset.UVW[axis] != m_workOffset.UVW[axis])
                        break;
                }
                if (rotaryAngles[axis] != m_currentAngles[axis])
                    break;
            }
            // The cached angles and offset are updated on every call, before the rebuild decision
            // is acted on.
            rotaryAngles.CopyTo(m_currentAngles, 0);
            workOffset.CopyTo(ref m_workOffset);
            if (m_forceUpdatePartTransform || (index != 3))
            {
                // Angle offsets are the current rotary angles minus the ABC work offset. For C at
                // 90 with a work offset C of 30, the table counts as turned by 60.
                double[] angleOffsets = new double[3];
                for (index = 0; index < 3; index++)
                    angleOffsets[index] = rotaryAngles[index] - workOffset.ABC[index];
                // Without rotary axes, the transform is a pure translation to the work offset XYZ.
                if (NumRotationAxes < 1)
                {
                    m_partTransform.Reset();
                    m_partTransform.SetOrigin(workOffset.XYZ);
                }
                else if (isMillTurn())
                {
                    // Mill-turn case: the three unit axes are rotated about the table axis index
                    // by the table's angle offset, negated for a clockwise table. The unit vector
                    // of the axis the table turns about is left unrotated.
                    int ai = GetTableAxisIndex();
                    double[] tableX = new double[3];
                    double[] tableY = new double[3];
                    double[] tableZ = new double[3];
                    tableX[0] = 1;
                    tableY[1] = 1;
                    tableZ[2] = 1;
                    double angle = angleOffsets[ai];
                    RotaryDirection direction = unchecked((RotaryDirection)(-1));
                    GetTableAxisRotDirection(ref direction);

                    if (direction == RotaryDirection.CLOCKWISE)
                    {
                        angle = -angle;
                    }

                    if (ai != 0)
                        NCMath.RotateVector2D(ai, tableX, angle, ref tableX);
                    if (ai != 1)
                        NCMath.RotateVector2D(ai, tableY, angle, ref tableY);
                    if (ai != 2)
                        NCMath.RotateVector2D(ai, tableZ, angle, ref tableZ);

                    // The pivot of the first enabled table in the active model is passed with the
                    // work offset XYZ to RotatePoint2D, using the same axis and angle. The result
                    // becomes the transform origin.
                    double[] pivot = new double[3];
                    double[] p = new double[3];
                    List<AxisDef> defs = GetActiveModel().KinematicsAxes;
                    for (index = 0; index < defs.Count; index++)
                    {
                        AxisDef axisDef = defs[index];
                        if (!axisDef.AxisEnabled)
                            continue;
                        if (axisDef.KinematicsType == AxisType.ROTARYTABLE_TYPE)
                        {
                            axisDef.PivotXYZ.CopyTo(p, 0);
                            break;
                        }
                    }
                    NCMath.RotatePoint2D(ai, p, workOffset.XYZ, angle, ref pivot);
                    m_partTransform.Set(pivot, tableX, tableY, tableZ);
                }
                else if (NumWrists < 1)
                {
                    // Table-only case: unit X, Y and Z are mapped as directions and the zero
                    // origin as a point through the kinematics model with the angle offsets. The
                    // work offset XYZ is then added to the mapped origin.
                    double[] offsetCenter = new double[3];
                    MachineAxes machineXYZ = new MachineAxes(offsetCenter[0], offsetCenter[1], offsetCenter[2],
                        angleOffsets[0], angleOffsets[1], angleOffsets[2],
                        0, 0, 0);
                    MachineAxes machineX = new MachineAxes(1, 0, 0,
                        angleOffsets[0], angleOffsets[1], angleOffsets[2],
                        0, 0, 0);
                    MachineAxes machineY = new MachineAxes(0, 1, 0,
                        angleOffsets[0], angleOffsets[1], angleOffsets[2],
                        0, 0, 0);
                    MachineAxes machineZ = new MachineAxes(0, 0, 1,
                        angleOffsets[0], angleOffsets[1], angleOffsets[2],
                        0, 0, 0);
                    MachineAxes cncX = new MachineAxes();
                    MachineAxes cncY = new MachineAxes();
                    MachineAxes cncZ = new MachineAxes();
                    MachineAxes cncXYZ = new MachineAxes();
                    ConvertZeroToCNC(machineX, workOffset, false, ref cncX);
                    ConvertZeroToCNC(machineY, workOffset, false, ref cncY);
                    ConvertZeroToCNC(machineZ, workOffset, false, ref cncZ);
                    ConvertZeroToCNC(machineXYZ, workOffset, true, ref cncXYZ);
                    cncXYZ.X += workOffset.X;
                    cncXYZ.Y += workOffset.Y;
                    cncXYZ.Z += workOffset.Z;
                    m_partTransform.Set(cncXYZ.XYZ, cncX.XYZ, cncY.XYZ, cncZ.XYZ);
                }
                else
                    bResult = false;
                // xform is filled only when the caller passes a non-null transform.
                if (xform != null)
                    m_partTransform.CopyTo(ref xform);
                // The force flag is cleared after any rebuild attempt, including the wrist case
                // that returns false.
                m_forceUpdatePartTransform = false;
                if (!oldTransform.EqualTo(m_partTransform))
                {
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[MachineManager] m_partTransform is changed. ---Parameters---");
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[MachineManager] parameter-RotaryAngles is {0}", rotaryAngles);
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[MachineManager] parameter-WorkOffset XYZ is {0}", workOffset.AxesString);
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[MachineManager] m_partTransform Matrix is ----------------");
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, m_partTransform.m_row0);
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, m_partTransform.m_row1);
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, m_partTransform.m_row2);
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, m_partTransform.m_row3);
                    Bugout.WriteFile(DebugLevels.LEVEL_INFO, "[MachineManager] ----------End of m_partTransform ----------------");
                }
            }
            else if (xform != null)
                m_partTransform.CopyTo(ref xform);
            return bResult;
        }

        #endregion

        #endregion

        #region Methods extended for multi table or wrist cases
        /// <summary>
        /// extended this function to get specified axes from machine 7/9/2007
        /// </summary>
        /// <param name="axType"></param>
        /// <returns></returns>
        public RotaryAxisData GetRotaryAxisFromMachine(MachineAxesEnum axType)
        {
            // Returns null when no rotary axis has the requested ID.
            RotaryAxisData dret = null;
            List<RotaryAxisData> axeslist;
            if (GetRotaryAxesFromMachine(out axeslist))
            {
                for (int i = 0; i < axeslist.Count; i++)
                {
                    if (axeslist[i].AxisDef.MaptoNCGAxisID == axType)
                    {
                        dret = axeslist[i];
                        break;
                    }
                }
            }
            return dret;
        }
        /// <summary>
        /// get axes list from machine definition  7/24/2007
        /// </summary>
        /// <returns></returns>
        public int GetWristAxesFromMachine(out List<RotaryAxisData> axesList)
        {
            // Filters the rotary list to wrists and returns their count. The list is allocated
            // first, so it is empty rather than null when none exist.
            axesList = new List<RotaryAxisData>();
            RotaryAxisData dret = null;
            List<RotaryAxisData> datalist;
            if (GetRotaryAxesFromMachine(out datalist))
            {
                for (int i = 0; i < datalist.Count; i++)
                {
                    dret = datalist[i];
                    if (dret.AxisDef.KinematicsType == AxisType.WRIST_TYPE)
                    {
                        axesList.Add(dret);
                    }
                }
            }
            return axesList.Count;
        }
        /// <summary>
        /// get the wrist and rotary table axes of the active kinematics model
        /// </summary>
        /// <param name="rotAxesList"></param>
        /// <returns></returns>
        /// 
        public bool GetRotaryAxes(IEnumerable<AxisDef> axesList, out List<RotaryAxisData> rotAxesList)
        {
            // Builds the list from the active kinematics model: wrist axes first, then rotary
            // tables, each wrapped in a new RotaryAxisData. True when at least one axis was found.
            rotAxesList = new List<RotaryAxisData>();
            List<AxisDef> ax;
            KinematicsModel model = GetActiveModel();
            model.GetKinematicAxisby(AxisType.WRIST_TYPE, out ax);
            foreach (AxisDef def in ax)
            {
                RotaryAxisData data1 = new RotaryAxisData(def);
                rotAxesList.Add(data1);
            }
            model.GetKinematicAxisby(AxisType.ROTARYTABLE_TYPE, out ax);
            foreach (AxisDef r1 in ax)
            {
                RotaryAxisData data = new RotaryAxisData(r1);
                rotAxesList.Add(data);
            }
            return (rotAxesList.Count > 0);
        }
        /// <summary>
        ///  read axis from defined machine axes field
        /// </summary>
        /// <param name="rotAxesList"></param>
        /// <returns></returns>
        public bool GetRotaryAxesFromMachine(out List<RotaryAxisData> rotAxesList)
        {
            // Resolves through GetRotaryAxes, so the result comes from the active kinematics
            // model.
            return GetRotaryAxes(m_axisFieldList, out rotAxesList);
        }
        /// <summary>
        /// read axis from present model being used.
        /// </summary>
        /// <param name="rotAxesList"></param>
        /// <returns></returns>
        public bool GetActiveRotaryAxes(out List<RotaryAxisData> rotAxesList)
        {
            KinematicsModel model = GetActiveModel();
            return GetRotaryAxes(model.KinematicsAxes, out rotAxesList);
        }
        /// <summary>
        ///  Get dominant axis from kinematics model  7/24/2007
        /// </summary>
        /// <param name="dominatAxis"></param>
        /// <returns></returns>
        public bool GetDominatAxis(out AxisDef dominatAxis)
        {
            KinematicsModel model = GetActiveModel();
            return model.GetDominatAxis(out dominatAxis);
        }
        /// <summary>
        /// extended original one - in case of there are two or more tables for machine   3/14/2007
        /// </summary>
        /// <param name="tableAxis"></param>
        /// <param name="theOtherTable"></param>
        /// <returns></returns>
        public bool GetTheOtherTable(MachineAxesEnum tableAxis, out MachineAxesEnum theOtherTable)
        {
            // theOtherTable defaults to CAXIS before the model is asked.
            theOtherTable = MachineAxesEnum.CAXIS;
            KinematicsModel model = GetActiveModel();
            return model.GetOtherTableAxis(tableAxis, ref theOtherTable);
        }

        public ErrorCode GetRemainDistance(out MachineAxes axes)
        {
            // axes starts as a new MachineAxes. FAIL is returned when disconnected or when the API
            // returns false.
            axes = new MachineAxes();
            if (m_api != null && m_api.IsConnected())
            {
                bool boolRet = m_api.GetRemainDistance(ref axes);
                if (boolRet)
                    return ErrorCode.SUCCESS;
                else
                    return ErrorCode.FAIL;
            }
            return ErrorCode.FAIL;
        }
        /// <summary>
        /// get serial number of machine, depending on the OEM:
        /// from MappsUtility.dll, from the USB key or from the machine
        /// </summary>
        /// <param name="serialnumber"></param>
        /// <returns></returns>
        public bool GetMachineSerialNumberByOEM(out string serialnumber)
        {
            // Picks the serial source by the OEM setting: the native export into a 256-character
            // buffer, one of two key-reading helpers, or the connected control. For the control,
            // an empty serial also counts as failure. Any other OEM returns false with an empty
            // string.
            serialnumber = string.Empty;
            #region MappsUtility.dll for Pelvavel
            eOEMType oemType = NCGUtility.OEM;
            const int INI_SIZE = 256;
            StringBuilder tempVal = new StringBuilder(INI_SIZE);
            uint retVal = MURC_E_UNKNOWN;
            if (oemType == eOEMType.PELVAVEL)
            {
                retVal = GetSerialNumber(tempVal, tempVal.Capacity);
                if (retVal == MURC_SUCCESS)
                {
                    serialnumber = tempVal.ToString();
                }
            }
            #endregion
            #region USB key for Amada
            else if (oemType == eOEMType.AMADA)
            {
                if (KeyAccess.ReadAmadaSerialNumber(out serialnumber))
                    retVal = MURC_SUCCESS;
            }
            #endregion
            #region USB key for emulator
            else if (oemType == eOEMType.EMULATOR)
            {
                if (KeyAccess.ReadTestSerialNumber(out serialnumber))
                    retVal = MURC_SUCCESS;
            }
            #endregion
            #region serial number from machine for Green
            else if (oemType == eOEMType.GREEN || oemType == eOEMType.DCMTOOLSINC)
            {
                if (GetMachineSerialNumber(out serialnumber) == ErrorCode.SUCCESS &&
                    !string.IsNullOrEmpty(serialnumber))
                {
                    retVal = MURC_SUCCESS;
                }
            }
            #endregion
            return retVal == MURC_SUCCESS;
        }
        /// <summary>
        /// get serial number from machine
        /// </summary>
        /// <param name="serialnumber"></param>
        /// <returns></returns>
        public ErrorCode GetMachineSerialNumber(out string serialnumber)
        {
            serialnumber = string.Empty;
            // Logs and returns FAIL when there is no connected API. serialnumber stays empty in
            // that case.
            if (m_api != null && m_api.IsConnected())
            {
                if (m_api.GetMachineSerialNumber(ref serialnumber))
                    return ErrorCode.SUCCESS;
                else
                    return ErrorCode.FAIL;
            }
            else
            {
                Bugout.WriteFile(DebugLevels.LEVEL_INFO, "GetMachineSerialNumber = false when check if (m_api != null && m_api.IsConnected())");
                return ErrorCode.FAIL;
            }
        }

        public bool IsWristCalibrated(eSpindleType curSpindle)
        {
            // True only when the active model has a primary wrist and the wrist calibration file
            // has an entry for it under the given spindle.
            bool bresult = false;
            AxisDef wristAxisDef;
            KinematicsModel kModel = GetActiveModel();
            if (kModel.GetPrimaryWristAxis(out wristAxisDef))
            {
                WristCalDataProvider provider = new WristCalDataProvider();
                if (provider.LoadFile())
                {
                    WristHeadWrist calData = provider.GetWrist(wristAxisDef.MaptoNCGAxisID, curSpindle);
                    bresult = calData != null;
                }
            }
            return bresult;
        }
        /// <summary>
        /// Builds one entry per active rotary axis with its calibration time. As a side effect, it
        /// pushes each table's stored pivot and rotation vector into the axis definition, the
        /// active kinematics model, the matching raw slot and MachineActiveModel. It always returns
        /// true.
        /// </summary>
        public bool GetRotaryAxisCalibrationData(out List<RotaryAxisCalData> rtCalData)
        {
            rtCalData = new List<RotaryAxisCalData>();
            List<RotaryAxisData> rotaryAxisData;
            eSpindleType ssp = Core.GlobalManager.SaveSpindleType;
            eSpindleType sp = ssp;
            TipManager tMgr = Core.TipManager;
            if (tMgr != null)
            {
                // Wrist lookups switch to the other spindle when the tip does not match the saved
                // spindle. Table lookups keep the saved spindle.
                if (tMgr.IsTipMatchSpindle() == false)
                {
                    sp = (Core.GlobalManager.SaveSpindleType == eSpindleType.LOWERSPINDLE) ?
                        eSpindleType.UPPERSPINDLE : eSpindleType.LOWERSPINDLE;
                }
            }
            if (GetActiveRotaryAxes(out rotaryAxisData))
            {
                for (int i = 0; i < rotaryAxisData.Count; i++)
                {
                    RotaryAxisData axisData = rotaryAxisData[i];
                    RotaryAxisCalData calData=new RotaryAxisCalData();
                    calData._axisData = axisData;
                    if (axisData.AxisDef.KinematicsType == AxisType.ROTARYTABLE_TYPE)
                    {
                        TableCalDataProvider provider = new TableCalDataProvider();
                        if (provider.LoadFile())
                        {
                            DateTime dt;
                            provider.GetTableCalibrationTime(axisData.AxisName, ssp, out dt);
                            calData._calibratedTime = dt;
                            double[] pivotXYZ = new double[3];
                            double[] rotIJK = new double[3];
                            bool bReturn = provider.GetRotateCenter(axisData.AxisDef.MaptoNCGAxisID,
                                ssp, ref pivotXYZ);
                            Bugout.WriteFile(DebugLevels.LEVEL_INFO, "GetRotaryAxisCalibrationData, AxisID={0}, Spindle={1}, PivotXYZ={2}", axisData.AxisDef.MaptoNCGAxisID.ToString(),
                                ssp.ToString(), string.Format("({0},{1},{2})", pivotXYZ[0], pivotXYZ[1], pivotXYZ[2]));
                            bReturn&= provider.GetRotateVector(axisData.AxisDef.MaptoNCGAxisID,
                                ssp, ref rotIJK);
                            calData._axisData.AxisDef.PivotXYZ=pivotXYZ;
                            calData._axisData.AxisDef.RotationIJK=rotIJK;
                            GetActiveModel().UpdateRotaryPivot(axisData.AxisDef.MaptoNCGAxisID, pivotXYZ, rotIJK);
                            foreach (AxisDef axis in this.m_axisFieldList)
                            {
                                // The raw slot is matched by both grouped part and axis ID, so the
                                // same axis ID in another group is left alone.
                                if (axisData.AxisDef.GroupedPart == axis.GroupedPart &&
                                    axis.MaptoNCGAxisID == axisData.AxisDef.MaptoNCGAxisID)
                                {
                                    axis.PivotXYZ = pivotXYZ;
                                    axis.RotationIJK = rotIJK;
                                    break;
                                }
                            }
                            this.MachineActiveModel.UpdateModel(axisData.AxisDef);

                        }
                    }
                    else if (axisData.AxisDef.KinematicsType == AxisType.WRIST_TYPE)
                    {
                        WristCalDataProvider provider = new WristCalDataProvider();
                        if (provider.LoadFile())
                        {
                            // Wrist entries are looked up by axis name. Only their calibration
                            // time is taken; no pivot is written back.
                            WristHeadWrist data = provider.GetWrist(axisData.AxisName, sp);
                            if (data != null)
                            {
                                calData._calibratedTime = data.CalibrationTime;
                            }
                        }
                    }
                    rtCalData.Add(calData);
                }
            }
            return true;
        }
        public bool IsAllRotaryAxisCalibrated()
        {
            // An empty list leaves the result false. Otherwise every axis must have a calibration
            // time later than DateTime_InitCalibration. Calling this also refreshes table pivots
            // through GetRotaryAxisCalibrationData.
            bool bResult = false;
            List<RotaryAxisCalData> calData;
            GetRotaryAxisCalibrationData(out calData);
            for (int i = 0; i < calData.Count; i++)
            {
                RotaryAxisCalData data = calData[i];
                bResult = data._calibratedTime.CompareTo(DefaultValues.DateTime_InitCalibration) > 0;
                if (bResult == false)
                {
                    break;
                }
            }
            return bResult;
        }
        public bool IsRotaryTableCalibrated(eSpindleType curSpindle)
        {
            bool bResult = false;
            TableCalDataProvider provider = new TableCalDataProvider();
            if (provider.LoadFile())
            {
                // Picks table axes grouped as REG_OPTION for the lower spindle and OPTIONAL
                // otherwise, and checks only the first one found.
                var tableId = GetAllAvailableAxis().Where(p => p.KinematicsType == AxisType.ROTARYTABLE_TYPE).ToList()
                    .Where(ax => (curSpindle == eSpindleType.LOWERSPINDLE) ? (ax.GroupedPart == eConnectType.REG_OPTION) : (ax.GroupedPart == eConnectType.OPTIONAL))
                    .Select(id => id.MaptoNCGAxisID).ToList();
                if ((tableId.Any()) && (tableId[0] != MachineAxesEnum.ENUM_LIMIT))
                {
                    DateTime dt = DefaultValues.DateTime_InitCalibration;
                    provider.GetTableCalibrationTime(tableId[0], curSpindle, out dt);
                    // Calibrated means the stored time has a later year than the initial
                    // calibration default; a later date in the same year does not count.
                    if (dt.Year > DefaultValues.DateTime_InitCalibration.Year)
                        bResult = true;
                }
            }
            return bResult;
        }


        public bool GetMotionSpeed(out double rotaryMoveSpeed, out double axisMoveSpeed, out double probingSpeed)
        {
            // All three speeds pass through FormatValue as lengths, the rotary speed included. The
            // result is zeros and false when there is no definition.
            probingSpeed = axisMoveSpeed = rotaryMoveSpeed = 0;
            if (m_machinedef != null)
            {
                rotaryMoveSpeed = Core.GlobalManager.FormatValue(m_machinedef.RotarySpeed, ConvertType.LENGTH);
                axisMoveSpeed = Core.GlobalManager.FormatValue(m_machinedef.TraverseSpeed, ConvertType.LENGTH);
                probingSpeed = Core.GlobalManager.FormatValue(m_machinedef.ProbingSpeed, ConvertType.LENGTH);
                return true;
            }
            return false;
        }

        public bool CheckTheVariableAddressCanbeUsed(int address)
        {
            bool retVal = true;
            // An address is usable only outside both ranges, and each range includes its end. With
            // VariablesBase 500 and VariablesLength 100, addresses 500 through 600 are refused,
            // while 601 is allowed if it is also outside the settings range. The bases come from
            // NTIFSettings when macro variables are in use; the lengths always come from the API.
            bool inMacroSpace = VariablesBase <= address && address <= (VariablesBase + VariablesLength);
            bool inSettingsSpace = SettingsBase <= address && address <= (SettingsBase + SettingsLength);

            retVal = inMacroSpace || inSettingsSpace ? false : true;
            return retVal;
        }


        public KinematicsModel GetActiveModel()
        {
            // If the model's spindle is unset or differs from the saved spindle, the API is told
            // to switch spindle, but only when the current program has a spindle. The returned
            // model always follows the saved spindle type, so many queries in this class can cause
            // that switch as a side effect.
            if (MachineActiveModel.CurrentSpindle == eSpindleType.ENUM_LIMIT ||
                Core.GlobalManager.SaveSpindleType != MachineActiveModel.CurrentSpindle)
            {
                if (m_api != null)
                {
                    Program curr = ProgramsManager.GetCurrentProgram();
                    if (curr != null && curr.HasSpindle)
                        m_api.SetActiveSpindleType(Core.GlobalManager.SaveSpindleType);
                }
            }
            return MachineActiveModel.GetActiveModel(Core.GlobalManager.SaveSpindleType);
        }
        /// <summary>
        /// Use carefully! The model will be switched without checking if the
        /// currently active program has spindle (OIM) or not.  For OIM,
        /// the spindle type should always be Lower.
        /// </summary>
        public void SetSpindleType()
        {
            // Switches the API to the saved spindle without the program check that GetActiveModel
            // applies.
            if (m_api != null)
            {
                m_api.SetActiveSpindleType(Core.GlobalManager.SaveSpindleType);
            }
        }
        /// <summary>
        /// for WorkoffsetSaveAsForm       4/27/2007
        /// this function gets all enabled axes of the model
        /// </summary>
        /// <returns></returns>
        public List<AxisDef> GetAllAvailableAxis()
        {
            // Returns the enabled raw slots in slot order, linear axes included.
            List<AxisDef> axisList = new List<AxisDef>();
            foreach (AxisDef axis in m_axisFieldList)
            {
                if (!axis.AxisEnabled)
                    continue;

                axisList.Add(axis);
            }
            return axisList;
        }
        /// <summary>
        /// for MachineControlForm 4/27/2007
        /// </summary>
        /// <param name="counterAxis"></param>
        /// <returns></returns>
        public bool GetCounterAxis(out List<AxisDef> counterAxis)
        {
            // One OEM gets all enabled raw slots; the others get the active model's axes. Always
            // returns true.
            if (NCGUtility.OEM == eOEMType.GREEN)
            {
                counterAxis = GetAllAvailableAxis();
            }
            else
            {
                KinematicsModel m = GetActiveModel();
                counterAxis = m.KinematicsAxes;
            }
            return true;
        }
        /// <summary>
        /// get rotary table axis's displayed name: for MachineControlForm 4/27/2007
        /// </summary>
        /// <returns></returns>
        public string GetRTDisplayName()
        {
            List<AxisDef> axisList = GetActiveModel().KinematicsAxes;
            string displayed = string.Empty;
            // Scans the active model's axes from index 3. The last enabled C-axis table found
            // supplies the name, and an empty string means none was found.
            for (int i = 3; i < axisList.ToArray().Length; i++)
            {
                AxisDef def = axisList[i];
                if (def.AxisEnabled == false || def.KinematicsType != AxisType.ROTARYTABLE_TYPE)
                {
                    continue;
                }
                if (def.MaptoNCGAxisID == MachineAxesEnum.CAXIS)
                {
                    displayed = def.DisplayedName;
                }
            }
            return displayed;
        }
        /// <summary>
        /// get the descriptive information of wrist axis
        /// </summary>
        /// <returns></returns>
        public AxisDef GetWristAxis()
        {
            // Same search as GetWristAxis(ref), but returns the definition itself, or null.
            foreach (AxisDef def in m_axisFieldList)
            {
                if (def.AxisEnabled && def.KinematicsType == AxisType.WRIST_TYPE)
                {
                    return def;
                }
            }
            return null;
        }

        /// <summary>
        /// This function is used to send the active spindle to Monitor.
        /// The Monitor could read this spindle for moving axis to 
        /// absolute or relative position based on the active spindle.
        /// </summary>
        public void WriteActiveSpindleToMonitor(eSpindleType spindle)
        {
            // Does nothing when there is no API object, and no connection check is made.
            if (m_api != null)
                m_api.WriteActiveSpindleToMonitor(spindle);
        }

        /// <summary>
        /// This function writes the Sentry - 10/29/2008.
        /// The monitor set the Sentry back to off at the end of the execution.
        /// Axes sequence are also sent to the monitor.
        /// </summary>
        public void WriteSentryToMonitor()
        {
            if (m_api != null)
                m_api.WriteSentryToMonitor();
        }

        /// <summary>
        /// Get active spindle from machine
        /// </summary>
        /// <returns></returns>
        public eSpindleType GetMachineSpindle()
        {
            if (m_api != null)
                return m_api.GetMachineSpindle();
            return eSpindleType.LOWERSPINDLE;
        }

        /// <summary>
        /// Get current stroke end position
        /// </summary>
        /// <returns></returns>

        public double GetCurrentStrokeEndPosition()
        {
            double result = 0.0;
            // These stroke-end getters return 0.0 when there is no API object.
            if (m_api != null)
                m_api.GetCurrentStrokeEndPosition(ref result);
            return result;
        }

        /// <summary>
        /// Get expected stroke end position
        /// </summary>
        /// <returns></returns>
        public double GetExpectedStrokeEndPosition()
        {
            double result=0.0;
            if (m_api != null)
                 m_api.GetExpectedStrokeEndPosition(ref result);
            return result;
        }

        /// <summary>
        /// Get API version
        /// Right now, only used to retrieve API version when OEM is Amada.
        /// </summary>
        /// <returns></returns>
        public string GetApiVersion()
        {
            string apiVersion = string.Empty;
            if (m_api != null)
                m_api.GetApiVersion(ref apiVersion);
            return apiVersion;
        }
        // When the licenses are removed from the MachineManager, they should be removed here as well-----
        public bool HasLowerTurret
        {
            get
            {
                // True when any slot, enabled or not, belongs to the lower-turret group.
                AxisDef kAxis = null;
                return SearchMachineAxis(eConnectType.LOWER_TURRET, out kAxis);
            }
        }

        /// <summary>
        /// False when there is no definition.
        /// </summary>
        public bool EnableDFQTransmission { get { return (this.m_machinedef != null) ? this.m_machinedef.EnableDFQTransmission : false; } }
        public bool EnableMTMService { get { return (this.m_machinedef != null) ? this.m_machinedef.EnableMTMService : false; } }
        #region Sub-Spindle information extended 7/8/2007
        public bool SearchMachineAxis(eConnectType cnnType, out AxisDef kAxis, MachineAxesEnum axType = MachineAxesEnum.ENUM_LIMIT)
        {
            // Without axType, the first slot in the group matches. With it, the slot must also
            // carry that ID. The enabled state is not checked.
            bool result = false;
            kAxis = null;
            foreach (AxisDef def in m_axisFieldList)
            {
                if (def.GroupedPart == cnnType)
                {
                    if (axType == MachineAxesEnum.ENUM_LIMIT)
                    {
                        result = true;
                        kAxis = def;
                        break;
                    }
                    if (def.MaptoNCGAxisID == axType)
                    {
                        result = true;
                        kAxis = def;
                        break;
                    }
                }
            }
            return result;
        }
        #endregion

        #region special for Green       1/3/2007
        /// <summary>
        /// check that the current stroke end position is close to the expected one
        /// (Green sub spindle only, otherwise always true)
        /// </summary>
        public bool IsInStrokeEndRange()
        {
            // The stroke-end check applies only for one OEM with the sub-spindle active. The
            // current and expected positions must be close according to
            // NCMath.CheckDoubleClosetoSame.
            if ((NCGUtility.OEM == eOEMType.GREEN) && (Core.GlobalManager.IsSubSpindle))
            {
                double currStrokeEnd = GetCurrentStrokeEndPosition();
                double expStrokeEnd = GetExpectedStrokeEndPosition();
                return NCMath.CheckDoubleClosetoSame(expStrokeEnd, currStrokeEnd);
            }
            return true;
        }

        public void GetRotaryAxisDegreeIndex(MachineAxesEnum axisType, out int degreeIndex)
        {
            // degreeIndex stays 0 when there is no API object.
            degreeIndex = 0;
            if (m_api != null)
                m_api.GetRotaryAxisDegreeIndex(axisType, ref degreeIndex);
        }


        public void ZeroUsedVariables()
        {
            if (m_api != null)
                m_api.ZeroControlVariables();
        }
        #endregion

        #region workoffset extended functions   7/9/2007

        /// <summary>
        /// get g code value for current G54 to G59 and G54.1P1..P48
        /// </summary>
        /// <param name="workno"></param>
        /// <returns></returns>
        public bool GetActiveWorkOffset(out string workno)
        {
            // workno stays empty unless the API read runs. Success needs an API object but makes
            // no connection check.
            workno = string.Empty;
            if (m_api != null)
            {
                return m_api.GetCurrentWorkOffset(-1, ref workno) == ErrorCode.SUCCESS;
            }
            return false;
        }
        #endregion

        #region PCD support    9/11/2007
        /// <summary>
        /// get Variable settings from MachineDef
        /// </summary>
        /// <param name="pcdmonitor"></param>
        /// <returns></returns>
        public bool LoadPCDSetting(ref PCDMonitor pcdmonitor)
        {
            // Copies the PCD monitor settings from the definition into the monitor. Empty source
            // folder or file names keep the monitor's current values.
            if ((pcdmonitor != null) && (m_machinedef != null))
            {
                pcdmonitor.PCDMonitorEnabled = m_machinedef.PCDMonitorSettings.EnablePCDMonitor;
                string datadir = m_machinedef.PCDMonitorSettings.SourceDataDirectory;
                if (!string.IsNullOrEmpty(datadir))
                {
                    pcdmonitor.SourceDataPath = datadir;
                }
                string measfile = m_machinedef.PCDMonitorSettings.SourceFileName;
                if (!string.IsNullOrEmpty(measfile))
                {
                    pcdmonitor.SourceFileName = measfile;
                }
                // Status variables are taken only if they parse as integers above 100. "150" sets
                // 150, while "80" or "abc" keep the monitor's existing value.
                int value = -1;
                if (!int.TryParse(m_machinedef.PCDMonitorSettings.MeasurementStatusVariable, out value))
                    value = -1;
                if (value > 100)
                    pcdmonitor.MeasurementVariable = value;

                if (!int.TryParse(m_machinedef.PCDMonitorSettings.CollectStatusVariable, out value))
                    value = -1;
                if (value > 100)
                    pcdmonitor.CollectStatusVariable = value;

                string tmpjournal = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_JOURNAL_FOLDER;
                string tmprequest = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_REQUEST_FOLDER;

                // A configured journal or request folder is used only if it is non-empty, exists,
                // and differs from the default under NCGUtility's base path. Otherwise the default
                // is used.
                string subdir = m_machinedef.PCDMonitorSettings.JournalSubDirectory;
                if (!string.IsNullOrEmpty(subdir) &&
                    System.IO.Directory.Exists(subdir) &&
                    subdir != tmpjournal)
                {
                    pcdmonitor.JournalPath = subdir;
                }
                else
                {
                    pcdmonitor.JournalPath = tmpjournal;
                }

                subdir = m_machinedef.PCDMonitorSettings.RequestSubDirectory;
                if (!string.IsNullOrEmpty(subdir) &&
                    System.IO.Directory.Exists(subdir) &&
                    subdir != tmprequest)
                {
                    pcdmonitor.RequestPath = subdir;
                }
                else
                {
                    pcdmonitor.RequestPath = tmprequest;
                }

                return true;
            }
            return false;
        }
        #endregion
        #region PCD monitor   09/21/07
        public bool GetPCDMonitorStatus(ref ArrayList arrayVal)
        {
            if (m_api != null)
                return m_api.GetPCDMonitorStatus(-1, ref arrayVal) == ErrorCode.SUCCESS;
            return false;
        }
        #endregion


        #region Write the monitor control variable     11/16/07
        public bool WriteMonitorControlVariable(short address, double value)
        {
            if (m_api != null && m_api.IsConnected())
                return m_api.WriteMonitorControlVariable(-1, address, value) == ErrorCode.SUCCESS;

            // Returns true without writing when not connected.
            return true;
        }
        #endregion


        /// <summary>
        /// @param filepath:  is the CNC code that we are wishing to send
        /// @param filename
        /// @param controlPath:  This is the CNC path that we are uploading to
        /// @param bOverwrite:  Indicates whether to walk-over existing files in control or not
        /// </summary>
        /// <returns></returns>
        public R UploadMacroProgram(string filepath, string filename, string controlPath, bool bOverwrite)
        {
            // Passes the upload to the API as is. Without an API object, a failed result is
            // returned.
            if (m_api != null)
            {
                return m_api.UploadMacroProgram(filepath, filename, controlPath, bOverwrite);
            }
            return R.Fail<AddressOffsetAxisValues>("[MachineManager] m_api is null");

        }

        public bool DisableMonitorConnection()
        {
            if (m_api != null && m_api.IsConnected())
                return m_api.DisconnectMonitor() == ErrorCode.SUCCESS;
            // Returns true when nothing is connected to disconnect.
            return true;
        }

        public R<AddressOffsetAxisValues> ReadPositionInCurrentWorkOffset()
        {
            if (m_api != null)
            {
                return m_api.ReadPositionInCurrentWorkOffset();
            }

            return R.Fail<AddressOffsetAxisValues>("[MachineManager] m_api is null");
        }

        #region Sampling Position
        public bool EndSamplingPosition()
        {
            if (m_api != null)
            {
                return m_api.EndSamplingPosition();
            }
            return false;
        }
        public bool ReadSamplingPosition(out long data_num,out List<SamplData> smpl_data )
        {
            // Outputs are preset to 0 and an empty list, so callers get defined values when there
            // is no API object.
            data_num = 0;
            smpl_data=new List<SamplData>();
            if (m_api != null)
            {
                return m_api.ReadSamplingPosition(ref data_num, ref smpl_data);
            }
            return false;
        }
        public bool StartSamplingPosition(List<byte> axis,int maxSamplingPoints)
        {
            if (m_api != null)
            {
                return m_api.StartSamplingPosition(axis,maxSamplingPoints);
            }
            return false;
        }
        #endregion
        #endregion
        #endregion

        #region Nested types
        /// <summary>
        /// Signature of hMgr_ErrorReport, which AddErrorToReport invokes.
        /// </summary>
        public delegate void ErrorReportEvent(ErrorReportArgs arg);

        /// <summary>
        /// Pairs a rotary axis with its stored calibration time. _calibratedTime stays
        /// default(DateTime) for a wrist without a calibration entry. IsAllRotaryAxisCalibrated
        /// requires it to be later than DateTime_InitCalibration.
        /// </summary>
        public struct RotaryAxisCalData
        {
            public RotaryAxisData _axisData;
            public DateTime _calibratedTime;
        }

        /// <summary>
        /// Signatures of the hMgr_ forwarding fields. Each receives the API event argument
        /// unchanged.
        /// </summary>
        public delegate void UpdateExecutingObjectEvent(CmdMsg arg);
        public delegate void UpdateLocationEvent(KinematicsLocationArgs arg);
        public delegate void UpdateMachineStateEvent(MachineStateArgs arg);
        public delegate void UpdateProgramStatusEvent(ProgramStatusArgs arg);
        public delegate void UpdateToolEvent(ToolChangeArgs arg);
        public delegate void UpdateWorkoffsetEvent(WorkoffsetChangeArgs arg);
        #endregion
    }
}
