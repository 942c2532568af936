using System;
using System.Xml.Serialization;

namespace Utilities
{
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
    public enum CalType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Invalid = NONE,
        [XmlIgnore] None = NONE,
        NONE = 0,
        Unknown = NONE,
        [XmlIgnore] Sphere = SPHERE,
        [XmlIgnore] Ball = SPHERE,
        SPHERE = 1,
        kCTMeasurementBall = SPHERE,
        eSphereCal = SPHERE,
        CHECKSphere = SPHERE,
        RING,
        Ring = RING,
        kCTMeasurementDisk = RING,
        CHECKRIng = RING,
        WristHead,
        Wrist = WristHead,
        Tip_WristCalType = WristHead,
        [XmlIgnore] eRotTableCal = RotaryTable,
        RotaryTable = 4,
        Nutating,
        Full,
        Star,
        AutoOnly,
        Axis,
        Artifact,
        ToroidalTipCalType,
        OVER_TIME_CALIBRATION,
        eArtifactCal,
        Tip_C_Special,
        kHSTarget
    }

    public enum CmdOpType
    {
        eMethod = 0,
        eSetProperty = 1,
        eGetProperty = 2
    }
    public enum CommandStatus
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Undefined = Empty,
        [XmlIgnore] UNKNOWN = Empty,
        [XmlIgnore] CMD_EMPTY = Empty,
        Empty = 0,
        None = Empty,
        Unknown = Empty,
        [XmlIgnore] LEARNING = Learning,
        [XmlIgnore] CommandLearning = Learning,
        Learning = 1,
        beingLearned = Learning,
        eManualLearning = Learning,
        [XmlIgnore] Idle = Pending,
        [XmlIgnore] cmStatusPreparing = Pending,
        [XmlIgnore] READY = Pending,
        [XmlIgnore] Ready = Pending,
        [XmlIgnore] Unexecuted = Pending,
        [XmlIgnore] ePending = Pending,
        Pending = 2,
        NOTRUN = Pending,
        NOT_YET_MEASURED = Pending,
        kPreexecuting = Pending,
        NOT_EXECUTED = Pending,
        PENDING = Pending,
        [XmlIgnore] Measured = Done,
        [XmlIgnore] ACTUAL_VALUES_AVAILABLE = Done,
        [XmlIgnore] CMD_COMPLETE = Done,
        [XmlIgnore] Executed = Done,
        [XmlIgnore] Completed = Done,
        [XmlIgnore] COMPLETED = Done,
        [XmlIgnore] Success = Done,
        [XmlIgnore] SUCCESS = Done,
        [XmlIgnore] eSuccessful = Done,
        [XmlIgnore] eCompleted = Done,
        [XmlIgnore] complete = Done,
        [XmlIgnore] SUCCESSFUL = Done,
        [XmlIgnore] cmStatusComplete = Done,
        Done = 3,
        eSuccess = Done,
        EXECUTED_SUCCESSFULLY = Done,
        DONE = Done,
        COMPLETE = Done,
        Complete = Done,
        RESULTS_AVAILABLE = Done,
        COMMAND_FINISHED = Done,
        STATUS_COMPLETE = Done,
        eComplete = Done,
        CompletedSuccess = Done,
        CommandExecuted = Done,
        EXECUTED = Done,
        eMEASUREOK = Done,
        Finished = Done,
        eDone = Done,
        Computed = Done,
        CMDFINISHED = Done,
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
        Failure = 4,
        ComputeFailed = Failure,
        CommandError = Failure,
        [XmlIgnore] Executing = Measuring,
        [XmlIgnore] Busy = Measuring,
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
        [XmlIgnore] executing = Measuring,
        Measuring = 5,
        InProcess = Measuring,
        IsRunning = Measuring,
        STATUS_EXECUTE = Measuring,
        UI_STATE_EXECUTING = Measuring,
        [XmlIgnore] Skipped = Ignore,
        Ignore = 6,
        [XmlIgnore] LearnDone = LEARNED,
        [XmlIgnore] IsPointLearned = LEARNED,
        LEARNED = 7,
        learned = LEARNED,
        LEARN_COMPLETE = LEARNED,
        BUILT,
        [XmlIgnore] CMD_SUSPENDED = Suspended,
        Suspended = 9,
        SuspendCommands = Suspended,
        Incomplete,
        RE_MEASURE_REQUIRED,
        CalcInTol,
        CUTOFF,
        [XmlIgnore] ePassed = PASSED,
        PASSED = 14,
        Passed = PASSED,
        LearnsMeasured,
        eCancelled,
        Compute,
        Learn3,
        Finding,
        UNCERTAIN,
        Executing2,
        OUT_OF_TOLERANCE,
        UI_STATE_MEASUREREVIEW,
        CalcOutOfTol,
        UnderTolerance,
        eStop,
        WaitForRotaryTable,
        STATUS_CHECK,
        ecWaitingForConfirmation,
        OUTTOL,
        FEATURES_NOT_MEASURED,
        InvalidFeature,
        UI_STATE_SCANREVIEW,
        readyForFinalMeasure,
        eCSExecuted,
        Invalid,
        Moving,
        ePcdNotReady,
        eCommon,
        eAborted,
        eREADPOINTS,
        END,
        FindExecuted,
        CalibrationExecuted,
        WARNING,
        Reported,
        LearnExecuted,
        CMDSENT
    }
}

namespace KeyBoard
{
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
    public static class Flags
    {
        /// <summary>
        /// These values are Win32 window style bits that are combined with bitwise OR; the WS_EX
        /// entries belong to the extended style word.
        /// </summary>
        [System.Flags]
        public enum WindowStyles : uint
        {
            WS_CHILD = 0x40000000,
            WS_THICKFRAME = 0x00040000,
            WS_BORDER = 0x00800000,
            WS_DLGFRAME = 0x00400000,
            WS_SYSMENU = 0x00080000,
            /// <summary>
            /// WS_CAPTION equals WS_BORDER together with WS_DLGFRAME.
            /// </summary>
            WS_CAPTION = 0x00C00000,
            WS_EX_TOOLWINDOW = 0x00000080,
            WS_EX_NOACTIVATE = 0x08000000,
            WS_CLIPSIBLINGS = 0x04000000,
            WS_CLIPCHILDREN = 0x02000000,
        }
    }
    public enum FontMode
    {
        Small = 0 ,
        Middle ,
        Big
    } 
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
    public enum KbType
    {
        None = -1,
        Full = 0,
        Num = 1,
        Cal = 2,
    }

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

    public enum OperandType
    {
        O0 = 0,
        O1,
        O2,
        Unknown,
    }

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
    /// The explicit values leave gaps, so members must not be treated as a continuous range; ln is
    /// 1, abs 2, pow 4, mtin 5, sqrt 6, sin 9, atg 15, intm 16.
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
    public enum PriorityCmpType
    {
        Unknown = 0,
        Higher = 1,
        Lower = 2,
        Equal = 3
    }
}
