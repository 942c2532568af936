using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum XMLNodeExpress
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] REPORT_PARAMETERS = Report,
        /// <summary>
        /// Report is pinned to 0 and the rest follow by position, up to ISOGrade at 9.
        /// </summary>
        Report = 0,
        Enabled,
        IS_REPORTED = Enabled,
        plusTol,
        PLUS_TOL = plusTol,
        minTol,
        MINUS_TOL = minTol,
        [XmlIgnore] WARNING_UPPER = UWarningLimit,
        UWarningLimit = 4,
        [XmlIgnore] WARNING_LOWER = LWarningLimit,
        LWarningLimit = 5,
        ISOSettings,
        ISO_LIMITS = ISOSettings,
        useISO,
        USE_ISO = useISO,
        [XmlIgnore] ISO_CLASS = ISOClass,
        ISOClass = 8,
        ISOGrade,
        ISO_GRADE = ISOGrade
    };
}
