using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Unknow is the zero value, so a field that is never assigned reads as Unknow rather than Last
    /// or Mean.
    /// </summary>
    public enum MeasurementEvaluationTarget
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // PositionDeviation is the unset target that the setup file's list of choices leaves out;
        // DisMe and DisTh are the targets whose chart status QdasImage rates on the last value and
        // on the mean.
        [XmlIgnore] PositionDeviation = Unknow,
        Unknow = 0,
        [XmlIgnore] DisMe = Last,
        Last = 1,
        [XmlIgnore] Average = Mean,
        Mean = 2,
        DisTh = Mean,
    }

    public enum LayoutModes
    {
        Stack = 0,
        ZoomToFill = 1,
        EstimatedHeight = 2,
        UseStackPanelRowNumber = Stack,
        UseOriginalRowNumber = ZoomToFill,
        SetImageHeightDirectly = EstimatedHeight,
    }

    /// <summary>
    /// Number is the zero value, so an unset keyboard type reads as Number.
    /// </summary>
    public enum KeyboardTypes
    {
        Number = 0,
        Calculator = 1,
        Full = 2,
    }

    /// <summary>
    /// The keys of the calculator keyboard.
    /// </summary>
    public enum KeyboardKeys
    {
        NUM0, NUM1, NUM2, NUM3, NUM4, NUM5, NUM6, NUM7, NUM8, NUM9,
        SPOT, PI, ADD, SUBTRACT, MULTIPLY, DIVIDE, MOD, SQUARE, SQUARE2,
        SIN, COS, TAN, ASIN, ACOS, ATAN, SINH, COSH, TANH, LOG,
        OPEN, CLOSE, ERASE, CLEAR, ENTER, BACK,
    }

    /// <summary>
    /// Each key has an explicit number. Give a new key a new number rather than shifting the
    /// existing ones, because an integer already cast from a key would then name a different key.
    /// </summary>
    public enum StatusNotificationKeys
    {
        Navigation = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        onNavigation = Navigation,
        Statistics = 1,
        onStatistics = Statistics,
        // The statistics plug-in's connection and data messages, shown on the statistics screen.
        ErrorStatusUpdate = Statistics,
        WarningStatusUpdate = Statistics,
        MachineStatus = 2,
        MACHINE_STATE = MachineStatus,
        CNCProgramStatus = 3,
        PROGRAM_STATUS = CNCProgramStatus,
        [XmlIgnore] ProgramStatus = NCGProgramStatus,
        [XmlIgnore] Program = NCGProgramStatus,
        [XmlIgnore] ProgramExecutionStatus = NCGProgramStatus,
        [XmlIgnore] ExecutingProgram_Changed = NCGProgramStatus,
        NCGProgramStatus = 4,
        NewProgramOpened = NCGProgramStatus,
        [XmlIgnore] MachineAxisPostion_Changed = MachineAxisPosition,
        MachineAxisPosition = 5,
        [XmlIgnore] MTMConnectionChanged = MTMConnections,
        [XmlIgnore] MtMnetEnablerStatus_Changed = MTMConnections,
        [XmlIgnore] UpdateGrpcUsersSTS = MTMConnections,
        MTMConnections = 6,
        CurrentPoint = 7,
        ExeTime = 8,
        CNCRunning = 9,
        TotalPoint = 10,
        CleanReport = 11,
        CNCServerStatus = 12,
        HttpRequest = 15
    }

    /// <summary>
    /// Normal is the zero value, so an unset display mode reads as Normal.
    /// </summary>
    public enum DisplayModes //DISPLAY_MODES
    {
        Normal = 0,
        Capital = 1,
        Symbol = 2,
        Japanese = 3,
    }


    /// <summary>
    /// Unknown is zero, so a result that was never evaluated reads as Unknown, not Good.
    /// </summary>
    public enum MeasurementResultStatus
    {
        Unknown = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] OK = Good,
        [XmlIgnore] Inside = Good,
        Good = 1,
        [XmlIgnore] Warning = OutOfWarning,
        OutOfWarning = 2,
        OutOfTol = 3,
        Outside = OutOfTol
    }

    /// <summary>
    /// Processing carries a second key, Key2, besides Key. The other members carry only Key.
    /// </summary>
    public enum ProcessStatus
    {
        [EnumMemberName(Key = Constant.Unknow)]
        Unknow = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Synching = Processing,

        [EnumMemberName(Key = Constant.Processing, Key2 = Constant.Progress)]
        Processing = 1,
        [XmlIgnore] Synched = Finished,

        [EnumMemberName(Key = Constant.Finished)]
        Finished = 2,

        /// <summary>
        /// The data changed after the last synchronisation and is to be synchronised again.
        /// </summary>
        Changed = 3
    }

    /// <summary>
    /// All members except PersonalUse are single bits, so levels are combined with | and tested
    /// with &amp;. There is no [Flags] attribute, so ToString on a combination prints the number
    /// instead of member names.
    /// </summary>
    public enum DebugLevels
    {
        /// <summary>
        /// NoDebug is zero, so (level &amp; NoDebug) is always zero and HasFlag(NoDebug) is always
        /// true. Test for it with == instead.
        /// </summary>
        NoDebug = 0x00, // DEBUG_NODEBUG,  
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] NormalMsg = DebugEnabled,
        [XmlIgnore] Detailed = DebugEnabled,
        [XmlIgnore] Key = DebugEnabled,
        [XmlIgnore] INFO = DebugEnabled,
        [XmlIgnore] L1 = DebugEnabled,
        [XmlIgnore] Debug = DebugEnabled,
        [XmlIgnore] Basic = DebugEnabled,
        [XmlIgnore] NORMAL = DebugEnabled,
        [XmlIgnore] Exception = DebugEnabled,
        [XmlIgnore] TERSE = DebugEnabled,
        [XmlIgnore] Verbose = DebugEnabled,
        [XmlIgnore] debugDetails = DebugEnabled,
        [XmlIgnore] BOTH = DebugEnabled,
        [XmlIgnore] NotifyAndTraceUsers = DebugEnabled,
        [XmlIgnore] Blurt = DebugEnabled,
        [XmlIgnore] Error = DebugEnabled,
        [XmlIgnore] Norm = DebugEnabled,
        [XmlIgnore] Release = DebugEnabled,
        [XmlIgnore] DebugLevel1 = DebugEnabled,
        [XmlIgnore] Unexpected = DebugEnabled,
        [XmlIgnore] DEBUGLEVEL_L1 = DebugEnabled,
        [XmlIgnore] WriteDebuggingMessages = DebugEnabled,
        [XmlIgnore] Errors = DebugEnabled,
        [XmlIgnore] L3_MED = DebugEnabled,
        [XmlIgnore] Status = DebugEnabled,
        [XmlIgnore] WriteProcedureInfo = DebugEnabled,
        [XmlIgnore] eEvents = DebugEnabled,
        [XmlIgnore] Base = DebugEnabled,
        [XmlIgnore] Stage = DebugEnabled,
        [XmlIgnore] BasicDebug = DebugEnabled,
        [XmlIgnore] DEBUG = DebugEnabled,
        [XmlIgnore] Default = DebugEnabled,
        [XmlIgnore] High = DebugEnabled,
        [XmlIgnore] Important = DebugEnabled,
        [XmlIgnore] Improtant = DebugEnabled,
        [XmlIgnore] D = DebugEnabled,
        [XmlIgnore] Execution = DebugEnabled,
        [XmlIgnore] LEVEL1 = DebugEnabled,
        DebugEnabled = 0x01, // DEBUG_ENABLED,  
        Message = DebugEnabled,
        NCGAGE = DebugEnabled,
        TRACE = DebugEnabled,
        Verbose_Log_Output = DebugEnabled,
        cmDebugHigh = DebugEnabled,
        BASIC = DebugEnabled,
        Check = DebugEnabled,
        DBG_NORMAL = DebugEnabled,
        Full = DebugEnabled,
        INSPECT_NORMAL = DebugEnabled,
        INTERNAL_PROCESS = DebugEnabled,
        JustTheFacts = DebugEnabled,
        Light = DebugEnabled,
        SpecialMsg = DebugEnabled,
        WARNING = DebugEnabled,
        lvFatalError = DebugEnabled,
        Compare = DebugEnabled,
        Critical = DebugEnabled,
        DebugInfo = DebugEnabled,
        ERROR = DebugEnabled,
        EXCEPTION = DebugEnabled,
        Enter = DebugEnabled,
        EssentialInfo = DebugEnabled,
        Flow = DebugEnabled,
        Highest = DebugEnabled,
        INFOR = DebugEnabled,
        Maximum = DebugEnabled,
        // The machine manager's messages.
        [XmlIgnore] LEVEL_INFO = MachineIO,
        [XmlIgnore] LEVEL_DETAIL = MachineIO,
        MachineIO = 0x02, //DEBUG_MACHINE_IO,  
        // The vector compensation's messages.
        [XmlIgnore] DBG_INFO = PointCompensation,
        PointCompensation = 0x04, // DEBUG_POINTCOMP,  
        DBG_LEVEL = PointCompensation,
        [XmlIgnore] TimerEnabled = TimingOutput,
        TimingOutput = 0x08, // DEBUG_TIMING,  
        GeomFit = 0x10, // DEBUG_GEOMFIT,  
        /// <summary>
        /// 0x30 is 0x20 plus the GeomFit bit 0x10. Setting PersonalUse therefore also makes a
        /// GeomFit test succeed, and clearing GeomFit clears part of PersonalUse.
        /// </summary>
        PersonalUse = 0x30,
        // Also written to the console.
        Debug_Console = PersonalUse,
        /// <summary>
        /// Every level together: a message at this level is written whenever any level is on.
        /// </summary>
        ALL = DebugEnabled | MachineIO | PointCompensation | TimingOutput | GeomFit | PersonalUse
    }

    /// <summary>
    /// mm is the zero value, so an unset unit reads as millimetres.
    /// </summary>
    public enum MeasurementUnits
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Millimeters = mm,
        [XmlIgnore] Millimeter = mm,
        [XmlIgnore] MILLIMETER = mm,
        [XmlIgnore] MILITMETERS = mm,
        [XmlIgnore] kMillimeters = mm,
        [XmlIgnore] Metric = mm,
        mm = 0,
        METRIC = mm,
        muMetric = mm,
        [XmlIgnore] Inches = Inch,
        Inch = 1,
        English = Inch,
        muEnglish = Inch,
        Imperial = Inch
    }

    /// <summary>
    /// Return codes of the controller library calls that Bugout.WriteFocasReturn logs.
    /// </summary>
    public enum StatusOfFocas : short
    {
        Successful = 0,
    }

    /// <summary>
    /// Idle is the zero value and the default of an unassigned status field.
    /// </summary>
    public enum ConnectionStatus
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] NotConnect = Idle,
        Idle = 0,
        Disconnected = Idle,
        Connecting = 1,
        Connected = 2,
        [XmlIgnore] ConnectFailed = Error,
        Error = 3,
        TimeOut = 4,
        /// <summary>
        /// The connection attempt ended in an exception and is not retried.
        /// </summary>
        Ignored = 5
    }



    /// <summary>
    /// Unknown is the zero value, so an unset graphic type reads as Unknown.
    /// </summary>
    public enum QdasGraphicTypes
    {
        Unknown = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Chart = Value,
        [XmlIgnore] Single = Value,
        Value = 1,
        [XmlIgnore] ScatterPlot = Position,
        Position = 2,
        XY = Position
    }



    /// <summary>
    /// F_NONE is the zero value, so an unassigned feature type reads as none. The numbers are the
    /// codes themselves and must stay as listed.
    /// </summary>
    public enum PCDFeatureTypes //FEATURE_TYPES
    {
        F_NONE = 0,
        F_POINT = 1,
        F_CIRCLE = 2,
        F_SPHERE = 3,
        F_LINE = 4,
        F_CONE = 5,
        F_CYLINDER = 6,
        F_PLANE = 7,
        F_CURVE = 8, // when "Import" has not been used
        F_SLOT = 9,
        F_SET = 10,
        F_ELLIPSE = 11,
        F_SURFACE = 12,
    }

    /// <summary>
    /// The numbers are fixed data codes with gaps, and declaration order is not numeric order. For
    /// example, LINE1_FEATNAME 645 follows SUMMARY_BONUS 781. Enum.GetValues returns them sorted by
    /// value, not as listed, so keep each number unchanged if members are moved.
    /// </summary>
    public enum PCDDataTypes //DATA_TYPES
    {
        NONE = 0,
        ID = 2, // 		String	Identifier
        REF_ID = 3,	 //Line	String	Reference identifier
        THEO_X = 7, //Line	Double	Theoretical X coordinate value
        THEO_Y = 8, // Line	Double	Theoretical Y coordinate value
        THEO_Z = 9,  //Line	Double	Theoretical Z coordinate value
        THEO_SX = 10, //Line	Double	Theoretical start x coordinate value
        THEO_SY = 11,  //Line	Double	Theoretical start y coordinate value
        THEO_SZ = 12,  //Line	Double	Theoretical start z coordinate value
        THEO_EX = 13,  //Line	Double	Theoretical end x coordinate value
        THEO_EY = 14,  //Line	Double	Theoretical end y coordinate value
        THEO_EZ = 15,  //Line	Double	Theoretical end z coordinate value
        THEO_I = 16,  //Line	Double	Theoretical x vector magnitude
        THEO_J = 17,  //Line	Double	Theoretical y vector magnitude
        THEO_K = 18, //Line	Double	Theoretical z vector magnitude
        MEAS_X = 22,  //Line	Double	Measured x coordinate value
        MEAS_Y = 23,  //Line	Double	Measured y coordinate value
        MEAS_Z = 24,  //Line	Double	Measured z coordinate value
        MEAS_I = 25,  //Line	Double	Measured x vector magnitude
        MEAS_J = 26,  //Line	Double	Measured y vector magnitude
        MEAS_K = 27,  //Line	Double	Measured z vector magnitude
        AXIS = 132,  //Line	Integer	Axis of measurement reference (1=>x_axis,2=>y_axis,3=>z_axis)
        OUTPUT_TYPE = 165,  //Line	Integer	Channel output type
        NOMINAL = 166,  //Line	Double	Nominal value
        F_PLUS_TOL = 167,  //Line	String	Plus feature tolerance
        F_MINUS_TOL = 168,  //Line	String	Minus feature tolerance
        NORM_RELEARN = 232,  //Line	Boolean	Normal Relearn
        USE_THEO = 281,  //Line	Boolean	Use theoretical data
        DIM_BONUS = 324,  //Line	Double	Excess/Bonus amount
        DIM_MEASURED = 328,  //Line	Double	Resulting measured value
        DIM_MAX = 332,  //Line	Double	Resulting maximum value
        DIM_MIN = 336,  //Line	Double	Resulting minimum value
        DIM_DEVIATION = 340,  //Line	Double	Resulting deviation amount
        SUMMARY_FEAT = 685,  //Line	Integer	Summary Feat
        SUMMARY_AXIS = 690,  //Line	Integer	Summary Coordinate Axis
        SUMMARY_NOMINAL = 691,  //Line	Double	Summary Nominal
        SUMMARY_MEAS = 692,  //Line	Double	Summary Measured
        SUMMARY_PLUSTOL = 777,  //Line	String	Summary Plus Tol
        SUMMARY_MINUSTOL = 778,  //Line	String	Summary Minus Tol
        SUMMARY_MAX = 779,  //Line	Double	Summary Max Tol
        SUMMARY_MIN = 780,  //Line	Double	Summary Min Tol
        SUMMARY_BONUS = 781,  //Line	Double	Summary Excess/Bonus
        /// <summary>
        /// The LINE1, LINE2 and LINE3 groups interleave numerically with the SUMMARY and DRF codes.
        /// For example, LINE2_BONUS 658 sits below LINE2_NOMINAL 687, so no group covers a
        /// contiguous range.
        /// </summary>
        LINE1_FEATNAME = 645,  //Line	String	Line1 Feature Name
        LINE1_NOMINAL = 646,  //Line	Double	Line1 Nominal
        LINE1_MEAS = 647,  //Line	Double	Line1 Measured
        LINE1_PLUSTOL = 648,  //Line	String	Line1 Plus Tol
        LINE1_MINUSTOL = 649,  //Line	String	Line1 Minus Tol
        DRF_SEGNAME = 677,  //Line	String	DRF Segment Name
        DRF_SHIFTX = 678,  //Line	Double	DRF Shift X
        DRF_SHIFTY = 679,  //Line	Double	DRF Shift Y
        DRF_SHIFTZ = 680,  //Line	Double	DRF Shift Z
        DRF_ROTATIONX = 681,  //Line	Double	DRF Rotation X
        DRF_ROTATIONY = 682,  //Line	Double	DRF Rotation Y
        DRF_ROTATIONZ = 683,  //Line	Double	DRF Rotation Z
        LINE1_MAX = 768,  //Line	Double	Line1 Max
        LINE1_MIN = 769,  //Line	Double	Line1 Min
        LINE1_BONUS = 782,  //Line	Double	Line1 Excess/Bonus
        LINE2_FEATNAME = 657,  //Line	String	Line2 Feature Name
        LINE2_AXIS = 686,  //Line	Integer	Line2 Axis
        LINE2_NOMINAL = 687,  //Line	Double	Line2 Nominal
        LINE2_MEAS = 688,  //Line	Double	Line2 Measured
        LINE2_PLUSTOL = 693,  //Line	String	Line2 Plus Tol
        LINE2_MINUSTOL = 694,  //Line	String	Line2 Minus Tol
        LINE2_MAX = 695,  //Line	Double	Line2 Max
        LINE2_MIN = 696,  //Line	Double	Line2 Min
        LINE2_BONUS = 658,  //Line	Double	Line2 Excess/Bonus
        LINE3_FEATNAME = 668,  //Line	String	Line3 Feature Name
        GDT_SYMBOL = 708,  //Line	Integer	GDT Symbol Enum Value
        LINE3_BONUS = 669,  //Line	Double	Line3 Excess/Bonus
        LINE3_NOMINAL = 770,  //Line	Double	Line3 Nominal
        LINE3_MEAS = 771,  //Line	Double	Line3 Measured
        LINE3_PLUSTOL = 772,  //Line	String	Line3 Plus Tol
        LINE3_MINUSTOL = 773,  //Line	String	Line3 Minus Tol
        LINE3_MAX = 774,  //Line	Double	Line3 Max
        LINE3_MIN = 775,  //Line	Double	Line3 Min

        // The value fields of a trace field: its text, and its whole number.
        PCDSTRING = 4,
        PCDLONG = 5,
    }

    /// <summary>
    /// Values are grouped in numeric blocks by kind, as the banner comments mark: alignment below
    /// 45, control 45 to 130, compensation 140 to 144, movement 150 to 162, measurement from 201,
    /// construction from 505, dimensions from 1000. A new member needs its own code, and existing
    /// numbers must not move.
    /// </summary>
    public enum PCDObjectTypes //PCD_TYPES
    {
        /*----------------------
		* alignment objects */
        NONE = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        PCD_TYPE_NONE = NONE,
        START_ALIGN = 1,
        LEVEL_ALIGN = 2,
        ROTATE_ALIGN = 3,
        TRANS_ALIGN = 4,
        TRANSOFF_ALIGN = 5,
        ROTATEOFF_ALIGN = 6,
        SAVE_ALIGN = 9,
        RECALL_ALIGN = 10,
        EQUATE_ALIGN = 11,
        ITER_ALIGN = 12,
        BF2D_ALIGN = 13,
        ROTATE_CIRCLE_ALIGN = 14,
        BF3D_ALIGN = 15,
        POINTCLOUD_ALIGN = 16,
        BFUSER_ALIGN = 17,
        END_ALIGN = 19,
        SET_WORKPLANE = 21,
        ATTACH_PROGRAM = 22,
        CURVE_FEATURE = 38,
        SURFACE_FEATURE = 39,

        /*----------------------
		************************
		*******control objects***/
        MOVE_SPEED = 45,
        TOUCH_SPEED = 46,
        SCAN_SPEED = 47,
        VIEWSET = 50,
        RECALL_VIEWSET = 51,
        SET_ACTIVE_TIP = 60,
        GET_PROBE_DATA = 61,
        TEMP_COMP = 62,
        LOOP_START = 70,
        LOOP_END = 71,
        LABEL_CMD = 72,
        GOTO_COMMAND = 73,
        IF_GOTO_COMMAND = 74,
        START_SUBROUTINE = 75,
        CALL_SUBROUTINE = 76,
        END_SUBROUTINE = 77,
        ONERROR = 78,
        WHILE_COMMAND = 79,
        ENDWHILE_COMMAND = 80,
        DO_COMMAND = 81,
        END_IF_COMMAND = 82,
        END_ELSE_IF_COMMAND = 83,
        END_ELSE_COMMAND = 84,
        END_CASE_COMMAND = 85,
        END_SELECT_COMMAND = 86,
        END_DEFAULT_CASE_COMMAND = 87,
        UNTIL_COMMAND = 88,
        IF_BLOCK_COMMAND = 89,
        ELSE_IF_COMMAND = 90,
        ELSE_COMMAND = 91,
        CASE_COMMAND = 92,
        SELECT_COMMAND = 93,
        DEFAULT_CASE_COMMAND = 94,
        ARRAY_INDEX = 95,
        FILE_IO_OBJECT = 96,
        CLAMP = 99,
        PREHIT_DISTANCE = 100,
        RETRACT_DISTANCE = 101,
        CHECK_DISTANCE = 102,
        MAN_DCC_MODE = 103,
        BASIC_HIT = 104,
        VECTOR_HIT = 105,
        CORNER_HIT = 106,
        ANGLE_HIT = 107,
        SURFACE_HIT = 108,
        EDGE_HIT = 109,
        RMEAS_MODE = 110,
        OPTIONPROBE = 111,
        OPTIONMOTION = 112,
        POLARVECTORCOMP = 113,
        DISPLAYPRECISION = 114,
        LEAPFROG = 115,
        AUTOTRIGGERCOMMAND = 116,
        MANRETRACT = 117,
        VIDEOSETUP = 118,
        IGNOREMOTIONERRORS = 119,
        IOCHANNELCOMMAND = 120,
        /// <summary>
        /// BUNDLE_ALIGN is named as an alignment object, but its code 123 lies in the control
        /// block, so a test by numeric block places it among control objects.
        /// </summary>
        BUNDLE_ALIGN = 123,

        CLEARANCE_PLANE = 130,      //different from feature

        /*----------------------
		************************
		****Compensation objects*/
        PROBE_COMPENSATION = 140,
        CALIB_SPHERE = 141,         //calibration objects
        CALIB_ASSEMBLY = 142,       //calibration objects
        AUTOCALIB_PROBE_COMMAND = 143,
        AUTOCALIB_MASTERSLAVE_COMMAND = 144,

        /*----------------------
		************************
		********movement objects*/
        MOVE_POINT = 150,           //machine movement
        MOVE_CLEARP = 151,          //machine movement
        MOVE_ROTAB = 153,           //machine movement
        MOVE_INCREMENT = 154,       //machine movement
        MOVE_CIRCULAR = 155,        //machine movement
        MOVE_PH9_OFFSET = 156,      //machine movement
        MOVE_SYNC = 157,            //machine movement
        START_MOVE_SWEEP = 158,     //machine movement
        END_MOVE_SWEEP = 159,       //machine movement
        MOVE_SWEEP_POINT = 160,     //machine movement
        MOVE_EXCLUSIVE = 161,
        MOVE_ALL = 162,             //machine movement

        /*----------------------
		************************
		*********others objects***/
        FLY_MODE = 168,
        END_PROGRAM = 169,
        SET_COMMENT = 170,          //General
        LOAD_MACHINE = 171,         //General
        LOAD_FIXTURE = 172,         //General
        LOAD_COLUMN = 173,          //General
        EXTERNAL_COMMAND = 175,     //General
        ANALYSIS_VIEW = 176,        //Result view
        TABLE_FORMAT = 179,
        DIMENSION_FORMAT = 180,
        COLUMN132_DISPLAY = 181,
        DIMENSION_INFORMATION = 182,
        POINT_INFO = 183,
        FEATURE_CONTROL_FRAME = 184,
        XML_STATISTICS = 189,       //Data outputs
        STATISTICS = 190,           //Data outputs
        TRACEFIELD = 191,           //Miscellaneous
        READ_POINT = 192,           //Miscellaneous
        GAP_ONLY = 193,
        RETROLINEAR_ONLY = 194,
        ASSIGNMENT = 195,
        POSITIVE_REPORTING = 196,
        [XmlIgnore] LinearLocation = MEASURED_POINT,
        [XmlIgnore] CornerObject = MEASURED_POINT,

        /*----------------------
		************************
		********Measure objects**/
        MEASURED_POINT = 201,
        MidAngle = MEASURED_POINT,
        [XmlIgnore] PCD_PT_CIRCLE = MEASURED_CIRCLE,
        MEASURED_CIRCLE = 202,
        seCircle = MEASURED_CIRCLE,
        [XmlIgnore] cmPCDFeatureSphere = MEASURED_SPHERE,
        MEASURED_SPHERE = 203,
        [XmlIgnore] OBTYPE_LINE = MEASURED_LINE,
        MEASURED_LINE = 204,
        [XmlIgnore] PCD_FEATURE_CONE = MEASURED_CONE,
        MEASURED_CONE = 205,
        MEASURED_CYLINDER = 206,
        FORMCLR = MEASURED_CYLINDER,
        MEASURED_PLANE = 207,
        retPCD_CMD_FEATURE = MEASURED_PLANE,
        MEASURED_ROUND_SLOT = 208,
        MEASURED_SQUARE_SLOT = 209,
        TypeFEATURE_CMD = MEASURED_SQUARE_SLOT,
        PLANNAR_WEB = MEASURED_SQUARE_SLOT,
        MEASURED_SET = 210,
        DCCSCAN_OBJECT = 211,
        MANSCAN_OBJECT = 212,
        END_MEASURED_FEATURE = 213,
        BASIC_SCAN_OBJECT = 214,

        ANYORDER_EXECUTETOL = 215,
        TRIGGER_TOLERANCE = 231,
        TRIGGER_PLANE_COMMAND = 232,
        TRACKER_LEVEL_TO_GRAVITY = 233,

        GET_PROBECHANGER_DATA = 262,

        /*----------------------
		************************
		*********Construction objects**/
        CONST_ROUND_SLOT = 505,
        CONST_BF_SLOT = 506,
        CONST_BFRE_SLOT = 507,
        CONST_PROJ_SLOT = 508,
        CONST_ORIG_POINT = 510,
        CONST_OFF_POINT = 511,
        CONST_PROJ_POINT = 512,
        PCD_TYPE_PROJECT = CONST_PROJ_POINT,
        CONST_MID_POINT = 513,
        PCD_TYPE_MIDPOINT = CONST_MID_POINT,
        CONST_DROP_POINT = 514,
        CONST_PIERCE_POINT = 515,
        CONST_INT_POINT = 516,
        PCD_TYPE_INTERSECT = CONST_INT_POINT,
        CONST_CAST_POINT = 517,
        CONST_CORNER_POINT = 518,
        PCD_TYPE_3Lines = CONST_CORNER_POINT,
        CONST_VECT_DIST_POINT = 519,
        CONST_BFRE_CIRCLE = 520,			/* circle has been sampled */
        CONST_BF_CIRCLE = 521,
        PCD_OBJECT_CIRCLECONSTRUCTION = CONST_BF_CIRCLE,
        CONST_PROJ_CIRCLE = 522,
        CONST_REV_CIRCLE = 523,
        CONST_CONE_CIRCLE = 524,
        CONST_CAST_CIRCLE = 525,
        CONST_INT_CIRCLE = 526,
        CONST_SCAN_SEG_ARC = 527,
        CONST_MIN_CIRCLE_SCAN = 528,
        CONST_TANLINES_CIRCLE = 529,
        CONST_BFRE_SPHERE = 530,
        CONST_BF_SPHERE = 531,
        CONST_PROJ_SPHERE = 532,
        CONST_REV_SPHERE = 533,
        CONST_CAST_SPHERE = 534,
        CONST_TANCIRCLES_CIRCLE = 536,
        CONST_SCAN_SEG_LINE = 539,

        CONST_BFRE_LINE = 540,
        [XmlIgnore] PCD_TYPE_LINE = CONST_BF_LINE,
        CONST_BF_LINE = 541,
        CONST_PROJ_LINE = 542,
        CONST_REV_LINE = 543,
        CONST_MID_LINE = 544,
        CONST_CAST_LINE = 545,
        CONST_INT_LINE = 546,
        CONST_OFF_LINE = 547,
        CONST_ALN_LINE = 548,
        CONST_PRTO_LINE = 549,
        CONST_PLTO_LINE = 550,
        CONST_BFRE_CONE = 551,
        CONST_BF_CONE = 552,
        CONST_PROJ_CONE = 553,
        CONST_REV_CONE = 554,
        CONST_CAST_CONE = 555,
        CONST_BFRE_CYLINDER = 560,
        CONST_BF_CYLINDER = 561,
        CONST_PROJ_CYLINDER = 562,
        CONST_REV_CYLINDER = 563,
        CONST_CAST_CYLINDER = 564,

        CONST_BFRE_PLANE = 570,
        CONST_BF_PLANE = 571,
        CONST_REV_PLANE = 572,
        CONST_MID_PLANE = 573,
        CONST_CAST_PLANE = 574,
        CONST_OFF_PLANE = 575,
        CONST_ALN_PLANE = 576,
        CONST_PRTO_PLANE = 577,
        CONST_PLTO_PLANE = 578,
        CONST_HIPNT_PLANE = 579,

        CONST_BFRE_ELLIPSE = 580,
        CONST_BF_ELLIPSE = 581,
        CONST_PROJ_ELLIPSE = 582,
        CONST_REV_ELLIPSE = 583,
        CONST_CAST_ELLIPSE = 584,
        CONST_INT_ELLIPSE = 585,

        CONST_BF_SQSLOT = 590,
        CONST_BFRE_SQSLOT = 591,


        ADJUST_FILTER = 595,
        CONST_SET = 596,
        GENERIC_CONSTRUCTION = 597,
        FILTER_SET = 598,

        AUTO_VECTOR_FEATURE = 602,
        AUTO_SURFACE_FEATURE = 603,
        AUTO_EDGE_FEATURE = 604,
        AUTO_ANGLE_FEATURE = 605,
        AUTO_CORNER_FEATURE = 606,
        AUTO_HIGH_POINT_FEATURE = 607,

        AUTO_CIRCLE = 612,
        AUTO_SPHERE = 613,
        AUTO_LINE = 614,
        AUTO_CONE = 615,
        AUTO_CYLINDER = 616,
        AUTO_PLANE = 617,
        AUTO_ROUND_SLOT = 618,
        AUTO_SQUARE_SLOT = 619,
        AUTO_ELLIPSE = 621,
        AUTO_NOTCH = 622,

        AUTO_PROFILE_2D = 623,
        AUTO_SLOT = 624,
        AUTO_FLUSH_GAP = 625,
        AUTO_BLOB = 626,
        AUTO_POLYGON = 627,

        CONTACT_VECTOR_POINT_FEATURE = 640,
        CONTACT_SURFACE_POINT_FEATURE = 641,
        CONTACT_EDGE_POINT_FEATURE = 642,
        CONTACT_ANGLE_POINT_FEATURE = 643,
        CONTACT_CORNER_POINT_FEATURE = 644,
        /// <summary>
        /// 645 to 649 equal PCDDataTypes LINE1_FEATNAME through LINE1_MINUSTOL, and 657 equals
        /// LINE2_FEATNAME. An integer code must be cast to the enum of the table it came from,
        /// because the same number means different things in each.
        /// </summary>
        CONTACT_HIGH_POINT_FEATURE = 645,
        CONTACT_LINE_FEATURE = 646,
        CONTACT_PLANE_FEATURE = 647,
        CONTACT_CIRCLE_FEATURE = 648,
        CONTACT_ELLIPSE_FEATURE = 649,
        CONTACT_SLOT_ROUND_FEATURE = 650,
        CONTACT_SLOT_SQUARE_FEATURE = 651,
        CONTACT_SLOT_NOTCH_FEATURE = 652,
        CONTACT_SLOT_FEATURE = 653,
        CONTACT_POLYGON_FEATURE = 654,
        CONTACT_CONE_FEATURE = 655,
        CONTACT_CYLINDER_FEATURE = 656,
        CONTACT_SPHERE_FEATURE = 657,

        /*----------------------
		************************
		********Report/SPC objects**/
        PRINT_REPORT = 751,
        EW_GROUP_START = 752,
        EW_GROUP_END = 753,
        SPC_QUERY = 780,

        /*----------------------
		************************
		*********Digital CNC objects**/
        CNC_UPDATE_WORKOFSET = 800,
        CNC_USE_WORKOFSET = 801,
        CNC_SET_PROTECTION_COMMAND = 803,
        CNC_UPDATE_TOOLOFSET = 804,
        CNC_WRITE_VARIABLE = 805,
        CNC_READ_VARIABLE = 806,
        CNC_PASS_THRU_COMMAND = 807,
        CNC_SELECT_TABLE_COMMAND = 808,

        /*----------------------
		************************
		******** Rotary Table Objects **/
        IGNOREROTAB_COMMAND = 900,
        CALIBRATEROTAB_COMMAND = 901,

        /*----------------------
		************************
		********dimension objects***/
        DIMENSION_START_LOCATION = 1000,
        DIMENSION_END_LOCATION = 1001,
        [XmlIgnore] LOCATION_X = DIMENSION_X_LOCATION,
        [XmlIgnore] LinearLocationX = DIMENSION_X_LOCATION,
        [XmlIgnore] OBTYPE_LOC_X = DIMENSION_X_LOCATION,
        [XmlIgnore] PCD_OBJECT_X = DIMENSION_X_LOCATION,
        [XmlIgnore] PCD_OUTPUT_X = DIMENSION_X_LOCATION,
        [XmlIgnore] PCD_PT_X_Location = DIMENSION_X_LOCATION,
        [XmlIgnore] PCD_TYPE_LOCATION_X = DIMENSION_X_LOCATION,
        DIMENSION_X_LOCATION = 1002,
        PointTheoPosX = DIMENSION_X_LOCATION,
        TypeLOCATION_X = DIMENSION_X_LOCATION,
        cmPCDLocationDimXCoord = DIMENSION_X_LOCATION,
        retPCD_COORD_X = DIMENSION_X_LOCATION,
        seDimensionalLocationX = DIMENSION_X_LOCATION,
        LOC1OUTPUT = DIMENSION_X_LOCATION,
        [XmlIgnore] LOCATION_Y = DIMENSION_Y_LOCATION,
        [XmlIgnore] LinearLocationY = DIMENSION_Y_LOCATION,
        [XmlIgnore] OBTYPE_LOC_Y = DIMENSION_Y_LOCATION,
        [XmlIgnore] PCD_OBJECT_Y = DIMENSION_Y_LOCATION,
        [XmlIgnore] PCD_OUTPUT_Y = DIMENSION_Y_LOCATION,
        [XmlIgnore] PCD_PT_Y_Location = DIMENSION_Y_LOCATION,
        DIMENSION_Y_LOCATION = 1003,
        PCD_TYPE_LOCATION_Y = DIMENSION_Y_LOCATION,
        PointTheoPosY = DIMENSION_Y_LOCATION,
        TypeLOCATION_Y = DIMENSION_Y_LOCATION,
        cmPCDLocationDimYCoord = DIMENSION_Y_LOCATION,
        retPCD_COORD_Y = DIMENSION_Y_LOCATION,
        seDimensionalLocationY = DIMENSION_Y_LOCATION,
        LOC2OUTPUT = DIMENSION_Y_LOCATION,
        [XmlIgnore] LOCATION_Z = DIMENSION_Z_LOCATION,
        [XmlIgnore] LinearLocationZ = DIMENSION_Z_LOCATION,
        [XmlIgnore] OBTYPE_LOC_Z = DIMENSION_Z_LOCATION,
        [XmlIgnore] PCD_OBJECT_Z = DIMENSION_Z_LOCATION,
        [XmlIgnore] PCD_OUTPUT_Z = DIMENSION_Z_LOCATION,
        [XmlIgnore] PCD_PT_Z_Location = DIMENSION_Z_LOCATION,
        DIMENSION_Z_LOCATION = 1004,
        PCD_TYPE_LOCATION_Z = DIMENSION_Z_LOCATION,
        PointTheoPosZ = DIMENSION_Z_LOCATION,
        TypeLOCATION_Z = DIMENSION_Z_LOCATION,
        cmPCDLocationDimZCoord = DIMENSION_Z_LOCATION,
        retPCD_COORD_Z = DIMENSION_Z_LOCATION,
        seDimensionalLocationZ = DIMENSION_Z_LOCATION,
        LOC3OUTPUT = DIMENSION_Z_LOCATION,
        [XmlIgnore] PCD_OBJECT_DIAMETER = DIMENSION_D_LOCATION,
        [XmlIgnore] PCD_PT_Diameter_Loc = DIMENSION_D_LOCATION,
        [XmlIgnore] cmPCDLocationDimDiameter = DIMENSION_D_LOCATION,
        [XmlIgnore] seDimensionalLocationD = DIMENSION_D_LOCATION,
        [XmlIgnore] LOC4OUTPUT = DIMENSION_D_LOCATION,
        DIMENSION_D_LOCATION = 1005,
        DIMENSION_R_LOCATION = 1006,
        [XmlIgnore] OBTYPE_LOC_ANGULAR_TO_DOC = DIMENSION_A_LOCATION,
        [XmlIgnore] PCD_TYPE_LOCATION_ANGLE = DIMENSION_A_LOCATION,
        [XmlIgnore] TypeLOCATION_ANGLE = DIMENSION_A_LOCATION,
        [XmlIgnore] ParamAngle = DIMENSION_A_LOCATION,
        DIMENSION_A_LOCATION = 1007,
        PCD_OUTPUT_A = DIMENSION_A_LOCATION,
        ANGLE_2D = DIMENSION_A_LOCATION,
        DIMENSION_T_LOCATION = 1008,
        DIMENSION_PR_LOCATION = 1009,
        DIMENSION_PA_LOCATION = 1010,
        DIMENSION_V_LOCATION = 1011,
        DIMENSION_L_LOCATION = 1012,
        WIDTH = DIMENSION_L_LOCATION,
        TypeLOCATION_WIDTH = DIMENSION_L_LOCATION,
        DIMENSION_PD_LOCATION = 1013,
        DIMENSION_RT_LOCATION = 1014,
        DIMENSION_S_LOCATION = 1015,
        DIMENSION_RS_LOCATION = 1016,
        DIMENSION_H_LOCATION = 1017,
        [XmlIgnore] retPCD_COORD_FLATNESS = DIMENSION_FLATNESS_LOCATION,
        DIMENSION_FLATNESS_LOCATION = 1018,
        [XmlIgnore] PCD_PT_Circularity_Err = DIMENSION_ROUNDNESS_LOCATION,
        [XmlIgnore] PCD_OBJECT_FORM_ROUNDNESS = DIMENSION_ROUNDNESS_LOCATION,
        [XmlIgnore] seGeoTolVar = DIMENSION_ROUNDNESS_LOCATION,
        DIMENSION_ROUNDNESS_LOCATION = 1019,
        cmPCDLocationFormSphericity = DIMENSION_ROUNDNESS_LOCATION,
        [XmlIgnore] OBTYPE_FORMERROR = DIMENSION_STRAIGHTNESS_LOCATION,
        DIMENSION_STRAIGHTNESS_LOCATION = 1020,

        DIMENSION_STRAIGHTNESS = 1100,
        DIMENSION_ROUNDNESS = 1101,
        /// <summary>
        /// ROUNDNESS and CIRCULARITY share 1101, as do PROFILE and PROFILE_SURFACE at 1105 and
        /// RUNOUT and TOTAL_RUNOUT at 1110. A switch cannot list both names of a pair, and ToString
        /// on a shared value may return either name, so compare values, not name strings.
        /// </summary>
        DIMENSION_CIRCULARITY = 1101,

        DIMENSION_FLATNESS = 1102,
        DIMENSION_PERPENDICULARITY = 1103,
        [XmlIgnore] PCD_PARALLELISM = DIMENSION_PARALLELISM,
        DIMENSION_PARALLELISM = 1104,
        DIMENSION_PROFILE = 1105,
        DIMENSION_PROFILE_SURFACE = 1105,
        PCD_OUTPUT_P = DIMENSION_PROFILE_SURFACE,
        DIMENSION_3D_DISTANCE = 1106,
        OT_DISTANCE = DIMENSION_3D_DISTANCE,
        DIMENSION_2D_DISTANCE = 1107,
        DIMENSION_3D_ANGLE = 1108,
        PCD_Angle = DIMENSION_3D_ANGLE,
        DIMENSION_2D_ANGLE = 1109,
        DIMENSION_RUNOUT = 1110,
        seGeoTolRunoutVar = DIMENSION_RUNOUT,
        DIMENSION_TOTAL_RUNOUT = 1110,
        DIMENSION_CONCENTRICITY = 1111,
        PCD_Concentricity = DIMENSION_CONCENTRICITY,
        DIMENSION_ANGULARITY = 1112,
        DIMENSION_KEYIN = 1113,
        DIMENSION_COAXIALITY = 1114,
        DIMENSION_SYMMETRY = 1115,
        [XmlIgnore] PCD_OBJECT_FORM_CYLINDRICITY = DIMENSION_CYLINDRICITY,
        DIMENSION_CYLINDRICITY = 1116,
        LOC5OUTPUT = DIMENSION_CYLINDRICITY,
        DIMENSION_CIRCULAR_RUNOUT = 1117,
        DIMENSION_PROFILE_LINE = 1118,

        DIMENSION_TRUE_START_POSITION = 1200,
        DIMENSION_TRUE_END_POSITION = 1201,
        DIMENSION_TRUE_X_LOCATION = 1202,
        DIMENSION_TRUE_Y_LOCATION = 1203,
        DIMENSION_TRUE_Z_LOCATION = 1204,
        DIMENSION_TRUE_DD_LOCATION = 1205,
        DIMENSION_TRUE_DF_LOCATION = 1206,
        DIMENSION_TRUE_PR_LOCATION = 1207,
        DIMENSION_TRUE_PA_LOCATION = 1208,
        DIMENSION_TRUE_DIAM_LOCATION = 1209,
        DIMENSION_TRUE_LD_LOCATION = 1210,
        DIMENSION_TRUE_WD_LOCATION = 1211,
        DIMENSION_TRUE_LF_LOCATION = 1212,
        DIMENSION_TRUE_WF_LOCATION = 1213,
        DIMENSION_TRUE_D1_LOCATION = 1214,
        DIMENSION_TRUE_D2_LOCATION = 1215,
        DIMENSION_TRUE_D3_LOCATION = 1216,
        DIMENSION_TRUE_FLATNESS_LOCATION = 1217,
        DIMENSION_TRUE_ROUNDNESS_LOCATION = 1218,
        DIMENSION_TRUE_STRAIGHTNESS_LOCATION = 1219,

        DATDEF_COMMAND = 1299,
        SIMULTANEOUS_EVALUATION = 1300,
        INBETWEEN_TOL = 1301,

        POINTCLOUD = 2001,
        POINTCLOUD_OPER = 2002,

        /// <summary>
        /// The script and report codes sit far above every other block. The enum is int-based, so
        /// they fit without a wider underlying type.
        /// </summary>
        BASIC_SCRIPT = 12346,
        END_SCRIPT = 12347,
        HYPER_LEGACY = 12348,
        END_HYPER_REPORT = 12349,
        HYPER_FORM = 12350,
        END_HYPER_FORM = 12351,
        HYPER_CUSTOM = 12352,
        HYPER_TEMPLATE = 12353,
        HYPER_REPORT = 12355
    }

    /// <summary>
    /// Auto is the zero value, so an unset placement reads as Auto. BottomRightSreen is spelled as
    /// it stands, and renaming it breaks every reference by name, including XAML strings.
    /// </summary>
    public enum KeyboardPlacementModes
    {
        Auto = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 3,
        BottomRight = 4,
        Top = 5,
        Top2 = 6,
        BottomRightSreen = 7,
    }

}
