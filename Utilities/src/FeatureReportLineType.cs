using System;
using System.Xml.Serialization;

namespace Utilities
{
    #region Enumerations
    [Serializable]
    public enum FeatureReportLineType
    {
        /// <summary>
        /// Values are pinned 0 to 4, with None as the default.
        /// </summary>
        None = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] COMMAND = FeatureName,
        [XmlIgnore] eBold = FeatureName,
        [XmlIgnore] eCalculated = FeatureName,
        FeatureName = 1,
        AXIS_DIVIDER_LINE = FeatureName,
        BlankLine = FeatureName,
        LENGTH = FeatureName,
        [XmlIgnore] COMMENT = Comment,
        Comment = 2,
        // The report views draw eData rows plain and eResult/eFref rows in their own colour when it
        // is red; the axis data rows are the ones GlobalUtility.CreateLine marks red when out of tolerance.
        eData = Comment,
        [XmlIgnore] ColumnHeader = DataHeader,
        [XmlIgnore] eColHeader = DataHeader,
        [XmlIgnore] eDesp = DataHeader,
        DataHeader = 3,
        [XmlIgnore] Data = AxesData,
        AxesData = 4,
        eFref = AxesData,
        eResult = AxesData
    };
    #endregion
}
