using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum XMLNodeExpress
    {
        /// <summary>
        /// Report is pinned to 0 and the rest follow by position, up to ISOGrade at 9.
        /// </summary>
        Report = 0,
        Enabled,
        plusTol,
        minTol,
        UWarningLimit,
        LWarningLimit,
        ISOSettings,
        useISO,
        ISOClass,
        ISOGrade
    };
}
