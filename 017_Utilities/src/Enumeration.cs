using System;

namespace Utilities
{
    public enum AutoSaveType
    {
        Off,
        Overwrite,
        TimeStamp
    }
    public enum CalType
    {
        NONE,
        SPHERE,
        RING,
        WristHead,
        RotaryTable
    }

    public enum CmdOpType
    {
        eMethod = 0,
        eSetProperty = 1,
        eGetProperty = 2
    }
    public enum CommandStatus
    {
        Empty,
        Learning,
        Pending,
        Done,
        Failure,
        Measuring,
        Ignore
    }
}

namespace KeyBoard
{
    public enum EntryMode
    {
        Standard = 0,
        Numeric = 1,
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
