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
        eFref = Comment,
        eResult = Comment,
        [XmlIgnore] ColumnHeader = DataHeader,
        [XmlIgnore] eColHeader = DataHeader,
        DataHeader = 3,
        eDesp = DataHeader,
        AxesData = 4,
        Data = AxesData,
        eData = AxesData
    };
    #endregion
}
