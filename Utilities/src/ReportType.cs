using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the report type of the PC measurements
    /// </summary>
    [Serializable()]
    public enum ReportType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The whole program's report (ReportManager.BuildReportData) is the text report.
        [XmlIgnore] Feature = eText,
        [XmlIgnore] eFeature = eText,
        [XmlIgnore] ReportView = eText,
        [XmlIgnore] View = eText,
        [XmlIgnore] Default = eText,
        /// <summary>
        /// Text type report
        /// </summary>
        eText = 0,
        /// <summary>
        /// Grid type report
        /// </summary>
        eGridText = 1,
        // The report of the one command selected (ReportManager.BuildCommandData) is the single report.
        [XmlIgnore] eBasic = eSingleText,
        /// <summary>
        /// Single type report
        /// </summary>
        eSingleText = 2,
        CommandList = eSingleText,
        PrimaryFeatureReport = eSingleText
    };
}
