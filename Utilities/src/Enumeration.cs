/*
 * Declares shared enumerations for auto-save modes, calibration kinds, command operations, command
 * states and keyboard entry modes, plus window style bits, an interface and the phrase, operand,
 * priority and state values listed under KeyBoard. Many members are aliases: each is assigned
 * another member's name, so it carries the same integer and compares equal to it, and C# lets an
 * alias name a member declared later. Enum.Parse and casts from int therefore land on the shared
 * value, not on a particular spelling. For example, parsing "FAILED" gives 4, which equals
 * Failure.
 */
using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Three values: 0 (Off, NONE, None), 1 (Overwrite, OVERWRITE, Ask) and 2 (TimeStamp,
    /// TIMESTAMP, ONFINISH, IMMEDIATELY).
    /// </summary>
    public enum AutoSaveType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] NONE = Off,
        Off = 0,
        None = Off,
        // Ask is the setting whose report and data files keep the program's own name, overwritten
        // on each save; ONFINISH and IMMEDIATELY, the defaults, save with a time stamp.
        [XmlIgnore] OVERWRITE = Overwrite,
        Overwrite = 1,
        Ask = Overwrite,
        [XmlIgnore] TIMESTAMP = TimeStamp,
        TimeStamp = 2,
        ONFINISH = TimeStamp,
        IMMEDIATELY = TimeStamp
    }
    /// <summary>
    /// Five values from 0 to 4. Ball, Nutating and CHECKSphere are all 1, Star and AutoOnly are 2,
    /// and Axis is 4, so a test against SPHERE or RING matches every alias too. Invalid and Unknown
    /// are both 0 here.
    /// </summary>
    public enum CalType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Invalid = NONE,
        [XmlIgnore] None = NONE,
        NONE = 0,
        Unknown = NONE,
        OVER_TIME_CALIBRATION = NONE,
        [XmlIgnore] Sphere = SPHERE,
        SPHERE = 1,
        Ball = SPHERE,
        kCTMeasurementBall = SPHERE,
        eSphereCal = SPHERE,
        CHECKSphere = SPHERE,
        Nutating = SPHERE,
        Tip_C_Special = SPHERE,
        [XmlIgnore] Ring = RING,
        RING = 2,
        kCTMeasurementDisk = RING,
        CHECKRIng = RING,
        ToroidalTipCalType = RING,
        Star = RING,
        Full = RING,
        AutoOnly = RING,
        eArtifactCal = RING,
        kHSTarget = RING,
        [XmlIgnore] Wrist = WristHead,
        [XmlIgnore] Tip_WristCalType = WristHead,
        [XmlIgnore] Artifact = WristHead,
        WristHead = 3,
        [XmlIgnore] eRotTableCal = RotaryTable,
        RotaryTable = 4,
        Axis = RotaryTable
    }

    /// <summary>
    /// No aliases; three distinct values from 0 to 2.
    /// </summary>
    public enum CmdOpType
    {
        eMethod = 0,
        eSetProperty = 1,
        eGetProperty = 2
    }
    /// <summary>
    /// Seven values from 0 to 6. Spellings that look alike do not always share a value: READY is 1
    /// while Ready is 3, eSuccessful is 0 while Success is 3, and UNKNOWN is 0 while Unknown is 6.
    /// Because aliases are the same constant, a switch cannot use both Done and Success as case
    /// labels.
    /// </summary>
    public enum CommandStatus
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Undefined = Empty,
        [XmlIgnore] UNKNOWN = Empty,
        [XmlIgnore] CMD_EMPTY = Empty,
        [XmlIgnore] None = Empty,
        [XmlIgnore] Idle = Empty,
        [XmlIgnore] Unexecuted = Empty,
        [XmlIgnore] NOTRUN = Empty,
        [XmlIgnore] NOT_YET_MEASURED = Empty,
        Empty = 0,
        UNCERTAIN = Empty,
        eSuccessful = Empty,
        [XmlIgnore] LEARNING = Learning,
        [XmlIgnore] CommandLearning = Learning,
        [XmlIgnore] beingLearned = Learning,
        [XmlIgnore] eManualLearning = Learning,
        [XmlIgnore] Executing = Learning,
        [XmlIgnore] Busy = Learning,
        Learning = 1,
        cmStatusPreparing = Learning,
        READY = Learning,
        kPreexecuting = Learning,
        executing = Learning,
        STATUS_EXECUTE = Learning,
        UI_STATE_EXECUTING = Learning,
        IsRunning = Learning,
        LEARN_COMPLETE = Learning,
        Compute = Learning,
        Finding = Learning,
        FindExecuted = Learning,
        eREADPOINTS = Learning,
        eCommon = Learning,
        Invalid = Learning,
        [XmlIgnore] ePending = Pending,
        Pending = 2,
        PENDING = Pending,
        CMDSENT = Pending,
        [XmlIgnore] Measured = Done,
        [XmlIgnore] ACTUAL_VALUES_AVAILABLE = Done,
        [XmlIgnore] CMD_COMPLETE = Done,
        [XmlIgnore] Executed = Done,
        [XmlIgnore] Completed = Done,
        [XmlIgnore] COMPLETED = Done,
        [XmlIgnore] Success = Done,
        [XmlIgnore] SUCCESS = Done,
        [XmlIgnore] eCompleted = Done,
        [XmlIgnore] complete = Done,
        [XmlIgnore] SUCCESSFUL = Done,
        [XmlIgnore] cmStatusComplete = Done,
        [XmlIgnore] eSuccess = Done,
        [XmlIgnore] EXECUTED_SUCCESSFULLY = Done,
        [XmlIgnore] DONE = Done,
        [XmlIgnore] COMPLETE = Done,
        [XmlIgnore] Complete = Done,
        [XmlIgnore] RESULTS_AVAILABLE = Done,
        [XmlIgnore] COMMAND_FINISHED = Done,
        [XmlIgnore] STATUS_COMPLETE = Done,
        [XmlIgnore] eComplete = Done,
        [XmlIgnore] CompletedSuccess = Done,
        [XmlIgnore] CommandExecuted = Done,
        [XmlIgnore] EXECUTED = Done,
        [XmlIgnore] eMEASUREOK = Done,
        [XmlIgnore] Finished = Done,
        [XmlIgnore] eDone = Done,
        [XmlIgnore] Computed = Done,
        [XmlIgnore] CMDFINISHED = Done,
        [XmlIgnore] LearnDone = Done,
        [XmlIgnore] IsPointLearned = Done,
        [XmlIgnore] LEARNED = Done,
        [XmlIgnore] learned = Done,
        [XmlIgnore] BUILT = Done,
        [XmlIgnore] CalcInTol = Done,
        [XmlIgnore] ePassed = Done,
        [XmlIgnore] PASSED = Done,
        [XmlIgnore] Passed = Done,
        Done = 3,
        Learn3 = Done,
        UI_STATE_MEASUREREVIEW = Done,
        ecWaitingForConfirmation = Done,
        eCSExecuted = Done,
        END = Done,
        Reported = Done,
        Ready = Done,
        InProcess = Done,
        [XmlIgnore] Error = Failure,
        [XmlIgnore] Failed = Failure,
        [XmlIgnore] FAILED = Failure,
        [XmlIgnore] CMD_ERROR = Failure,
        [XmlIgnore] ERR = Failure,
        [XmlIgnore] EXECUTED_FAILED = Failure,
        [XmlIgnore] cmStatusError = Failure,
        [XmlIgnore] eData_Error = Failure,
        [XmlIgnore] failed = Failure,
        [XmlIgnore] STATUS_ERROR = Failure,
        [XmlIgnore] errors = Failure,
        [XmlIgnore] ERROR = Failure,
        [XmlIgnore] UI_STATE_ERROR = Failure,
        [XmlIgnore] FAULTED = Failure,
        [XmlIgnore] eFailed = Failure,
        [XmlIgnore] SafetyError = Failure,
        [XmlIgnore] eMeasureFailed = Failure,
        [XmlIgnore] Fail = Failure,
        [XmlIgnore] ecError = Failure,
        [XmlIgnore] CMD_STATUS_ERROR = Failure,
        [XmlIgnore] ComputeFailed = Failure,
        [XmlIgnore] CommandError = Failure,
        [XmlIgnore] Incomplete = Failure,
        [XmlIgnore] RE_MEASURE_REQUIRED = Failure,
        [XmlIgnore] CUTOFF = Failure,
        [XmlIgnore] eCancelled = Failure,
        [XmlIgnore] OUT_OF_TOLERANCE = Failure,
        [XmlIgnore] CalcOutOfTol = Failure,
        Failure = 4,
        UnderTolerance = Failure,
        InvalidFeature = Failure,
        eAborted = Failure,
        WARNING = Failure,
        [XmlIgnore] EXECUTING = Measuring,
        [XmlIgnore] cmStatusRunning = Measuring,
        [XmlIgnore] DOING_MEAS = Measuring,
        [XmlIgnore] MEASURING = Measuring,
        [XmlIgnore] InProgress = Measuring,
        [XmlIgnore] eMeasuring = Measuring,
        [XmlIgnore] CMDACTIVE = Measuring,
        [XmlIgnore] eExecuting = Measuring,
        [XmlIgnore] CommandMeasuring = Measuring,
        [XmlIgnore] beingMeasured = Measuring,
        [XmlIgnore] IN_PROCESS = Measuring,
        [XmlIgnore] CMD_STATUS_PROCESSING = Measuring,
        [XmlIgnore] Suspended = Measuring,
        [XmlIgnore] SuspendCommands = Measuring,
        Measuring = 5,
        LearnsMeasured = Measuring,
        Executing2 = Measuring,
        WaitForRotaryTable = Measuring,
        STATUS_CHECK = Measuring,
        UI_STATE_SCANREVIEW = Measuring,
        readyForFinalMeasure = Measuring,
        Moving = Measuring,
        CalibrationExecuted = Measuring,
        LearnExecuted = Measuring,
        [XmlIgnore] Skipped = Ignore,
        [XmlIgnore] CMD_SUSPENDED = Ignore,
        [XmlIgnore] OUTTOL = Ignore,
        [XmlIgnore] FEATURES_NOT_MEASURED = Ignore,
        Ignore = 6,
        ePcdNotReady = Ignore,
        eStop = Ignore,
        NOT_EXECUTED = Ignore,
        Unknown = Ignore
    }
}

namespace KeyBoard
{
    /// <summary>
    /// Two values only: 0 for Standard and its aliases, and 1 for Numeric and its aliases. Names as
    /// different as Off, Disabled and TEXT all mean 0, and Keyboard, Manual and MDI all mean 1.
    /// </summary>
    public enum EntryMode
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Text = Standard,
        [XmlIgnore] QWERTY = Standard,
        [XmlIgnore] Normal = Standard,
        [XmlIgnore] AlphaNum = Standard,
        [XmlIgnore] FullEntryMode = Standard,
        [XmlIgnore] Alphanumeric = Standard,
        [XmlIgnore] None = Standard,
        [XmlIgnore] WITHOUT_KEYBOARD = Standard,
        [XmlIgnore] HandwritingOnly = Standard,
        [XmlIgnore] MBL_KEYBOARD = Standard,
        [XmlIgnore] ByPopupForm = Standard,
        [XmlIgnore] TypeKeyPad = Standard,
        [XmlIgnore] Category = Standard,
        [XmlIgnore] LowerCaseOnly = Standard,
        [XmlIgnore] Disabled = Standard,
        Standard = 0,
        Basic = Standard,
        MODE_DEFAULT = Standard,
        Method = Standard,
        SpellOnly = Standard,
        ON_TEXTCHANGED = Standard,
        Off = Standard,
        HalfEntryUpperMode = Standard,
        AlphaNumeric = Standard,
        Alphabetic = Standard,
        AlphaNumberOnly = Standard,
        TEXT = Standard,
        ALPHA_NUMERIC = Standard,
        Native = Standard,
        RestrictiveEntryMode = Standard,
        alpha = Standard,
        [XmlIgnore] eEntryMode_Numeric = Numeric,
        Numeric = 1,
        Advanced = Numeric,
        Keyboard = Numeric,
        NumericCrosshair = Numeric,
        NumPad = Numeric,
        ON_VALIDATING = Numeric,
        KeyPad = Numeric,
        BigNumPad = Numeric,
        KeyboardOnly = Numeric,
        INSTALLED_KEYBOARD = Numeric,
        NormalEdit = Numeric,
        MODE_AUTO = Numeric,
        DigitalUpDown = Numeric,
        NumberOnly = Numeric,
        Pad = Numeric,
        NumericOnly = Numeric,
        eNumeric = Numeric,
        Key_K = Numeric,
        eMachine = Numeric,
        eKeyBoard = Numeric,
        Pad10Key = Numeric,
        Mapping = Numeric,
        Tap = Numeric,
        IndependentType = Numeric,
        Manual = Numeric,
        Double = Numeric,
        Base = Numeric,
        NOKEY = Numeric,
        MODE_KEYBOARD = Numeric,
        Number = Numeric,
        ModalDialog = Numeric,
        MDI = Numeric,
        numeric = Numeric
    }
    /// <summary>
    /// Nested in a static class, so code refers to the enum as Flags.WindowStyles.
    /// </summary>
    public static class Flags
    {
        /// <summary>
        /// Marked [System.Flags] over uint, so members combine with |. WS_CAPTION, 0x00C00000, is
        /// WS_BORDER 0x00800000 | WS_DLGFRAME 0x00400000, so HasFlag(WS_CAPTION) needs both bits
        /// set. The WS_EX_ members are Win32 extended styles, which Win32 takes in a separate value
        /// from the WS_ styles.
        /// </summary>
        [System.Flags]
        public enum WindowStyles : uint
        {
            WS_CHILD = 0x40000000,
            WS_THICKFRAME = 0x00040000,
            WS_BORDER = 0x00800000,
            WS_DLGFRAME = 0x00400000,
            WS_SYSMENU = 0x00080000,
            WS_CAPTION = 0x00C00000,
            WS_EX_TOOLWINDOW = 0x00000080,
            WS_EX_NOACTIVATE = 0x08000000,
            WS_CLIPSIBLINGS = 0x04000000,
            WS_CLIPCHILDREN = 0x02000000,
        }
    }
    /// <summary>
    /// Small is 0; Middle and Big follow as 1 and 2.
    /// </summary>
    public enum FontMode
    {
        Small = 0 ,
        Middle ,
        Big
    } 
    /// <summary>
    /// Declares two read-only int properties and six parameterless void methods, so no method
    /// returns a result to its caller.
    /// </summary>
    public interface IKeyBoard
    {
        int TBHeight
        {
            get;
 
        }
        int TBWidth
        {
            get;

        }
        void SetTopMost();
        void SetKeyCusor();
        void InitUnPinPosition();
        void DisposeKeyBoard();
        void RestoreOriginalState();
        void ReplaceCircurmFlex();
    }
    /// <summary>
    /// None is -1, so default(KbType), which is 0, is Full rather than None.
    /// </summary>
    public enum KbType
    {
        None = -1,
        Full = 0,
        Num = 1,
        Cal = 2,
    }

    /// <summary>
    /// S0 to S13 take 0 to 13, and SX follows as 14.
    /// </summary>
    public enum OpState
    {
        S0 = 0,
        S1,
        S2,
        S3,
        S4,
        S5,
        S6,
        S7,
        S8,
        S9,
        S10,
        S11,
        S12,
        S13,
        SX,
    }

    /// <summary>
    /// O0 to O2 are 0 to 2, and Unknown is 3.
    /// </summary>
    public enum OperandType
    {
        O0 = 0,
        O1,
        O2,
        Unknown,
    }

    /// <summary>
    /// P0 to P7 are 0 to 7 and Unknown is 8, so in a numeric comparison Unknown ranks above P7.
    /// </summary>
    public enum OperatorPriority
    {
        P0 = 0,
        P1,
        P2,
        P3,
        P4,
        P5,
        P6,
        P7,
        Unknown,
    }
    /// <summary>
    /// The explicit values leave gaps. unknown is 0, ln 1 and abs 2; then pow 4, mtin 5 and sqrt 6;
    /// then sin 9 through tg 13; then atg 15. intm follows as 16 and plus as 17, up to sharp at 27.
    /// No member has 3, 7, 8 or 14, so casting one of those ints gives an unnamed value that
    /// Enum.IsDefined rejects.
    /// </summary>
    public enum PhraseType
    {
        unknown = 0,
        ln,
        abs,
        pow = 4,
        mtin,
        sqrt,
        sin = 9,
        cos,
        asin,
        acos,
        tg,
        atg = 15,

        intm,
        plus,   // '+'
        minus,  // '-'
        mutiple,// '*'
        divide, //'/'
        leftbracket,
        rightbracket,

        ans, // key word "Ans"
        e, //key word "e"
        pi, //key word "pi"
        number,// the number user input
        sharp, // '#'
    }
    /// <summary>
    /// Unknown is 0, so a field of this type that is never set reads Unknown.
    /// </summary>
    public enum PriorityCmpType
    {
        Unknown = 0,
        Higher = 1,
        Lower = 2,
        Equal = 3
    }
}
