using System;
using System.Xml.Serialization;

namespace Kinematics
{
    /// <summary>
    /// A machine axis. X to C are 0 to 8 ("XYZUVWABC" is indexed by the value); NONE (-1) is no axis.
    /// Names from the settings schema (NONE, X ... C) parse back by name.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum MachineAxesEnum
    {
        [XmlIgnore] MACH_AXIS_X = X,
        [XmlIgnore] AxisX = X,
        [XmlIgnore] XAxis = X,
        [XmlIgnore] iXAxis = X,
        [XmlIgnore] XPOS = X,
        X = 0,
        [XmlIgnore] LowerX = X,
        [XmlIgnore] XR = X,
        [XmlIgnore] MACH_AXIS_Y = Y,
        [XmlIgnore] AxisY = Y,
        [XmlIgnore] YAxis = Y,
        [XmlIgnore] iYAxis = Y,
        Y = 1,
        [XmlIgnore] YPOS = Y,
        [XmlIgnore] YR = Y,
        [XmlIgnore] MACH_AXIS_Z = Z,
        [XmlIgnore] AxisZ = Z,
        [XmlIgnore] ZAxis = Z,
        [XmlIgnore] iZAxis = Z,
        Z = 2,
        [XmlIgnore] ZPOS = Z,
        [XmlIgnore] ZR = Z,
        [XmlIgnore] ZAXIS = Z,
        [XmlIgnore] z = Z,
        U = 3,
        V = 4,
        W = 5,
        [XmlIgnore] Axis10 = A,
        [XmlIgnore] AAXIS = A,
        [XmlIgnore] eCCAxis4 = A,
        [XmlIgnore] MACH_AXIS_A = A,
        [XmlIgnore] MAXES_A = A,
        [XmlIgnore] AXIS_A = A,
        [XmlIgnore] ROTABLE_A = A,
        [XmlIgnore] Rot_A = A,
        [XmlIgnore] iAAxis = A,
        [XmlIgnore] eA = A,
        [XmlIgnore] MA = A,
        [XmlIgnore] I = A,
        [XmlIgnore] RotAxis1 = A,
        A = 6,
        [XmlIgnore] A_Tilt = A,
        [XmlIgnore] eMachineiAxis = A,
        // The rotary-axes screen numbers its three axis fields from B_Axis (A, B, C) and names the
        // third one after the machine's axis when it is W_Axis.
        [XmlIgnore] B_Axis = A,
        // The calibration reports and the rotary-angle screens name the rotary axes A, B, C this way.
        [XmlIgnore] AXIS_XTABLE = A,
        [XmlIgnore] FIFTH_ROT = A,
        [XmlIgnore] XC_A = A,
        [XmlIgnore] BAXIS = B,
        [XmlIgnore] MACH_AXIS_B = B,
        [XmlIgnore] MAXES_B = B,
        [XmlIgnore] AXIS_B = B,
        [XmlIgnore] ROTABLE_B = B,
        [XmlIgnore] Rot_B = B,
        [XmlIgnore] iBAxis = B,
        B = 7,
        [XmlIgnore] MB = B,
        [XmlIgnore] Axis11 = B,
        [XmlIgnore] B_Vect = B,
        [XmlIgnore] eB = B,
        [XmlIgnore] eMachinejAxis = B,
        [XmlIgnore] AXIS_YTABLE = B,
        [XmlIgnore] SIXTH_ROT = B,
        [XmlIgnore] YC_B = B,
        [XmlIgnore] CAXIS = C,
        [XmlIgnore] W_Axis = C,
        [XmlIgnore] MACH_AXIS_C = C,
        [XmlIgnore] MAXES_C = C,
        C = 8,
        [XmlIgnore] ROTABLE_C = C,
        [XmlIgnore] Rot_C = C,
        [XmlIgnore] iCAxis = C,
        [XmlIgnore] eC = C,
        [XmlIgnore] MC = C,
        [XmlIgnore] Axis13 = C,
        [XmlIgnore] AXIS_C = C,
        [XmlIgnore] C_Spin = C,
        [XmlIgnore] eMachinekAxis = C,
        [XmlIgnore] AXIS_ZTABLE = C,
        [XmlIgnore] SEVENTH_ROT = C,
        [XmlIgnore] ZC_C = C,
        A1 = 9,
        B1 = 10,
        C1 = 11,
        C2 = 12,
        Spindle = 13,
        [XmlIgnore] S_Orient = Spindle,
        ENUM_LIMIT = 14,
        [XmlIgnore] Maximum = ENUM_LIMIT,
        A8 = 17,
        [XmlIgnore] None = NONE,
        [XmlIgnore] UNDEF = NONE,
        [XmlIgnore] Undefined = NONE,
        [XmlIgnore] UnknownAxis = NONE,
        [XmlIgnore] AxisUnknown = NONE,
        [XmlIgnore] MAXES_NULL = NONE,
        NONE = -1,
        [XmlIgnore] MachineAxesEnum_Default = NONE,
        [XmlIgnore] NULL = NONE,
        [XmlIgnore] Null = NONE,
        [XmlIgnore] undefine = NONE,
        [XmlIgnore] Invalid = NONE,
        [XmlIgnore] UNDEFINED = NONE,
        [XmlIgnore] UNSPECIFIED = NONE,
        [XmlIgnore] Unknown = NONE,
        [XmlIgnore] eNoAxis = NONE,
        [XmlIgnore] MACH_AXIS_UNDEFINED = NONE,
        [XmlIgnore] ePositioner_Unknown = NONE,
        [XmlIgnore] eMachineIdle = NONE,
        // The config tool's "no dominant rotary table", read by the engine as None.
        [XmlIgnore] untilNumOfAxes = NONE
    }

    /// <summary>
    /// The kind of an axis. Linear axes (Liner) are the UNKNOWN entries the kinematics model keeps beside its
    /// rotary tables and wrists; the config tool shows NONE, Liner, Rotary and Wrist.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum AxisType
    {
        [XmlIgnore] None = NONE,
        [XmlIgnore] eNone = NONE,
        [XmlIgnore] UNDEF = NONE,
        [XmlIgnore] Undefined = NONE,
        [XmlIgnore] NotAnAxis = NONE,
        [XmlIgnore] Not_An_Axis = NONE,
        NONE = 0,
        [XmlIgnore] AXIS_NOT_AN_AXIS = NONE,
        [XmlIgnore] X_Y_Z_AxisTypeUndefined = NONE,
        [XmlIgnore] NONDIGITIZING = NONE,
        [XmlIgnore] ePositioner = NONE,
        [XmlIgnore] AXIS_REFERENCE = NONE,
        [XmlIgnore] Spindle = NONE,
        Liner = 1,
        [XmlIgnore] Primary = Liner,
        [XmlIgnore] Linear = Liner,
        [XmlIgnore] LINEAR = Liner,
        [XmlIgnore] UNKNOWN = Liner,
        [XmlIgnore] LINEAR_TYPE = Liner,
        [XmlIgnore] X_Y_Z_AxisTypeLinear = Liner,
        [XmlIgnore] SLIDE = Liner,
        [XmlIgnore] AXIS_MACHINE = Liner,
        [XmlIgnore] rotary_table = Rotary,
        [XmlIgnore] ROTARYTABLE_TYPE = Rotary,
        [XmlIgnore] ROTARYTABLE = Rotary,
        [XmlIgnore] ROTARY_TABLE = Rotary,
        [XmlIgnore] RotaryTable = Rotary,
        Rotary = 2,
        [XmlIgnore] eRotary = Rotary,
        [XmlIgnore] eROTARY = Rotary,
        [XmlIgnore] RotaryAxis = Rotary,
        [XmlIgnore] ROTARY = Rotary,
        [XmlIgnore] eRotaryAxis = Rotary,
        [XmlIgnore] eAxisType_RotaryTable = Rotary,
        [XmlIgnore] X_Y_Z_AxisTypeRotary = Rotary,
        [XmlIgnore] ROTATION_TABLE = Rotary,
        [XmlIgnore] ROTATION = Rotary,
        [XmlIgnore] RotaryAngular = Rotary,
        [XmlIgnore] HeadCRadial = Rotary,
        [XmlIgnore] eExternal = Rotary,
        [XmlIgnore] TABLE = Rotary,
        [XmlIgnore] Table = Rotary,
        [XmlIgnore] wrist = Wrist,
        [XmlIgnore] WRIST_TYPE = Wrist,
        [XmlIgnore] WRIST_AXIS = Wrist,
        [XmlIgnore] WRIST_ROTARY = Wrist,
        [XmlIgnore] eWrist = Wrist,
        [XmlIgnore] X_Y_Z_AxisTypeWrist = Wrist,
        Wrist = 3,
        [XmlIgnore] RotaryHead = Wrist,
        [XmlIgnore] ROTARYHEAD = Wrist,
        [XmlIgnore] WristHeadWrist = Wrist,
        [XmlIgnore] PERPENDICULAR_ROTATION = Wrist,
        [XmlIgnore] RotaryLinear = Wrist,
        [XmlIgnore] eKinematics = Wrist,
        C_Axis_on_Spindle = 4
    }

    /// <summary>
    /// The machine part an axis is grouped with.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum eConnectType
    {
        [XmlIgnore] Primary = PrimaryAxis,
        [XmlIgnore] ITEM_X = PrimaryAxis,
        [XmlIgnore] MCConnectionXYZ = PrimaryAxis,
        PrimaryAxis = 0,
        MCConnectionHead = PrimaryAxis,
        eConnectModel1 = PrimaryAxis,
        MainSpindle = 1,
        [XmlIgnore] US = SubSpindle,
        SubSpindle = 2,
        Connect = SubSpindle,
        UpperTurret = 3,
        [XmlIgnore] LOWER_TURRET = LowerTurret,
        LowerTurret = 4,
        [XmlIgnore] Table = RotaryTable,
        RotaryTable = 5,
        MCConnectionTable = RotaryTable,
        PCH = 6,
        AuxiliaryAxis = 7,
        [XmlIgnore] None = Unknown,
        [XmlIgnore] eNot = Unknown,
        [XmlIgnore] MCConnectionNone = Unknown,
        Unknown = 8,
        [XmlIgnore] PART = Part,
        Part = 9,
        BOTH = 12,
        Machine = BOTH,
        Grouped1 = 14,
        ProbeRotary = 15,
        AntPos = 16,
        Carriage = 17,
        MCConnectionWyzd = 19,
        OPTIONAL = 20,
        REG_OPTION = 21,
        Secondary = 22,
        eConnectModel2 = Secondary,
    }

    /// <summary>
    /// The spindle a program or axis works on. Main and Sub keep the values of the calibration
    /// schemas' MachineSpindleType (Main 0, Sub 1), which the table data is cast to; NA is none chosen.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum eSpindleType
    {
        [XmlIgnore] MainSpindle = Main,
        [XmlIgnore] MAIN = Main,
        [XmlIgnore] MAIN_SPINDLE = Main,
        // The spindle-selection screen toggles between the five-axis (main) spindle and the
        // Taldemex (sub) spindle; the head spindle is the main one (CDefault checks its table 1).
        [XmlIgnore] eFIVEAXIS_SPINDLE = Main,
        [XmlIgnore] HEAD_SPINDLE = Main,
        [XmlIgnore] SpindleOne = Main,
        [XmlIgnore] Spindle1 = Main,
        [XmlIgnore] FIRSTSPINDLE = Main,
        Main = 0,
        [XmlIgnore] SubSpindle = Sub,
        [XmlIgnore] SUB = Sub,
        [XmlIgnore] SUB_SPINDLE = Sub,
        [XmlIgnore] SUBSPINDLE = Sub,
        [XmlIgnore] Spindle2 = Sub,
        [XmlIgnore] SpindleTwo = Sub,
        [XmlIgnore] eSubSpindle = Sub,
        [XmlIgnore] SubspindleType = Sub,
        [XmlIgnore] eTALDEMEX_SPINDLE = Sub,
        Sub = 1,
        // The probe-file prefix "ST" that CNewProbe gives for this spindle is the sub-spindle
        // prefix that SpindleUntity reads back (IsSubSpindleProbeFile, GetProbeFileNameFromDisplayName).
        SSTYLUS = Sub,
        NA = 2,
        eSpindleNone = NA,
        eManual = 3,
        HH130R = 4,
        LOWERSPINDLE = 5,
        eSpindleStd = 6,
        ENUM_LIMIT = 8,
        MAX_40 = 9,
        UPPERSPINDLE = 10,
        eHorizontal = 11,
        eSpindleTypeStraight = 12,
        ALONG_Y = 13,
        Invalid = 15,
        NORMAL_SPINDLE = 16,
        Spindle_Expill3x = 18,
        Vertical = 19,
        eSpindleTypeRight = 20
    }

    /// <summary>
    /// The sense in which a rotary axis turns for a positive angle.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum RotaryDirection
    {
        [XmlIgnore] CLOCKWISE = ClockWise,
        [XmlIgnore] Clockwise = ClockWise,
        [XmlIgnore] ROTATECLOCKWISE = ClockWise,
        ClockWise = 0,
        [XmlIgnore] CW = ClockWise,
        CounterClockwise = 1,
        [XmlIgnore] ROTATECOUNTERCLOCKWISE = CounterClockwise,
        Unknown = -1
    }

    /// <summary>
    /// Where the pivot of a rotary axis is taken: the wrist centre, or the wrist zero from which the
    /// engine adds the pivot offset (PIVOT_TYPE). The config tool's choices (TableRotPivot,
    /// PivotOnly, Lorvelio's Screwy) are those two. arcBall and sphere are its fallbacks.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum ePivotType
    {
        [XmlIgnore] TableRotPivot = WristCenter,
        WristCenter = 0,
        [XmlIgnore] PivotOnly = WristZero,
        WristZero = 1,
        PIVOT_TYPE = WristZero,
        Screwy = WristZero,
        arcBall = 6,
        sphere = 7
    }

    /// <summary>
    /// A primary axis direction; the order matches Utilities.MeasurementFace (plus faces 0 to 2, minus faces 3 to 5).
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum PrimaryDirectionType
    {
        XPlus = 0,
        [XmlIgnore] XPLUS = XPlus,
        YPlus = 1,
        [XmlIgnore] YPLUS = YPlus,
        ZPlus = 2,
        [XmlIgnore] ZPLUS = ZPlus,
        XMinus = 3,
        [XmlIgnore] XMINUS = XMinus,
        [XmlIgnore] YMINUS = YMinus,
        YMinus = 4,
        [XmlIgnore] ZMINUS = ZMinus,
        ZMinus = 5,
        MAXINDEX = 6
    }

    /// <summary>
    /// How the rotary tables of a machine are arranged.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum eTableType
    {
        Single = 0,
        [XmlIgnore] StackedTable = Stacked,
        [XmlIgnore] UpDown = Stacked,
        [XmlIgnore] STACKED = Stacked,
        [XmlIgnore] TORQUE_OR_SUPPORT_TABLE = Stacked,
        [XmlIgnore] StackedDualRotary = Stacked,
        Stacked = 1,
        Dual = 2,
        None = 3,
        SCrossSlide = 4,
        MainSpindle = 6,
        RotaryTable = 7,
        eATC_Table = 10
    }

    /// <summary>
    /// The place of a table in a stacked pair.
    /// Each value has one main name, set to the number; the other names are aliases of it. Aliases are
    /// left out of XML serialization (XmlIgnore), so XmlSerializer writes the main name. Members stand
    /// in ascending order (negative values last, as the runtime compares them unsigned), and each main
    /// name takes the place among its aliases that Enum.ToString's binary search reads, so ToString
    /// gives the main name too: keep both when adding a member.
    /// </summary>
    public enum eTablePosition
    {
        [XmlIgnore] FirstTable = Lower,
        [XmlIgnore] LOWER = Lower,
        Lower = 0,
        // The config tool takes the dominant rotary table from this position; the engine reads the
        // dominant table as the lower one (CommandSetAngleFromPlane's m_lowerAxis).
        [XmlIgnore] Dominant = Lower,
        // GetTableAxis skips this one of a stacked pair and reports the table the part turns on.
        [XmlIgnore] ABOVE_ZERO = Lower,
        Upper = 1,
        [XmlIgnore] SecondTable = Upper,
        None = 2,
        Front = 3,
        Off = 7,
        eA_Table = 9
    }
}
