using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Machine Operation types. For machine that is not exist, the status is setted by unknown.
    /// </summary>
    [Serializable]
    public enum eMachineOperationMode
    {
        /// <summary>
        /// Unknown is 0, and each other mode is one higher than its match in OperationMode; MDI,
        /// for example, is 7 here and 6 there. Convert by name or by adding one.
        /// </summary>
        Unknown = 0,
        NoOperation = 1,
        Automatic = 2,
        Tape = 3,
        Rapid = 4,
        ReturnReference = 5,
        CuttingFeed = 6,
        MDI = 7,
        Edit = 8,
        Teachin = 9,
        Memory = 10,
        Jog = 11,
        Handle = 12,
        TeachInJog = 13,
        TeacInHandle = 14,
        IncFeed = 15,
        Reference = 16,
        Remote = 17,
        Test = 18
    };
}
