using Garrolor.Software.NCGage.HelperLib;
using System.Collections.Generic;
using Utilities;

namespace NCLiteCore
{
    public delegate void OnVariableChanged(object sender, int VariableNumber, double value);

    /// <summary>
    /// Holds one report-line list for one item.
    /// </summary>
    public struct ItemInfo
    {
        public List<ReportLine> reportLine;
    }

    /// <summary>
    /// One tool's offset values, keyed by tool number.
    /// </summary>
    public struct ToolOffset
    {
        public string toolNumber;
        public double dd;
        public double dl;
    }

    public enum eProgramStatus
    {
        /// <summary>
        /// None is 0, so a default value means no status has been set yet.
        /// </summary>
        None = 0,
        Executing,
        Success,
        Error
    }

    public enum eDataType
    {
        eName,
        eUnit,
        eLogo,
        eComment,
        eCommandItem,
        eDateTime,
        eSpaceLine,
        eSpindle,
    }
}
