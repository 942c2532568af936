using Garrolor.Software.NCGage.HelperLib;
using System.Collections.Generic;
using System.Xml.Serialization;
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
        Error,
        // No program is running (the state the dashboard reports when the DCM mode changes).
        END = None
    }

    public enum eDataType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] ePlain = eName,
        eName = 0,
        eTitle = eName,
        [XmlIgnore] eFlex = eUnit,
        eUnit = 1,
        eCellData = eUnit,
        [XmlIgnore] eGraphall = eLogo,
        eLogo = 2,
        eImage = eLogo,
        [XmlIgnore] eMeasurement = eComment,
        eComment = 3,
        eTextMultiLine = eComment,
        [XmlIgnore] eGraph = eCommandItem,
        eCommandItem = 4,
        ePricision = eCommandItem,
        [XmlIgnore] eBasic = eDateTime,
        eDateTime = 5,
        ePlainText = eDateTime,
        eSpaceLine,
        eSpindle,
        eCommand = eSpindle,
        eFrame = eSpindle
    }

    /// <summary>
    /// Colour level of a report line (LineInfo.clrLevel): 0 is the normal text colour, 1 marks an
    /// out-of-tolerance line, written in red.
    /// </summary>
    public enum LINE_COLOR
    {
        LC_NORMAL = 0,
        LC_RED = 1,
    }

    /// <summary>
    /// Values of the slave-state variable that NC Gage writes to the controller in DCM mode.
    /// </summary>
    public enum E_DCM_STATUS
    {
        END_OF_EXECUTION = (int)Utilities.SlaveState.DONE,
        ERR_STATUS_1 = (int)Utilities.SlaveState.ERROR,
    }
}
