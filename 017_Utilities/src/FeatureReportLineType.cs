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
        FeatureName = 1,
        Comment = 2,
        DataHeader = 3,
        AxesData = 4
    };
    #endregion
}
