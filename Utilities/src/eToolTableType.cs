using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eToolTableType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The EIA table is Cutter in NC collect requests, DiePack on the Pelvavel tool page and
        // BASIC_TOOL in the tool update; the table with entries (eFanuc_30I) is the Mazatrol one.
        // The MTM tool-offset service asks for Work (the EIA table) or else ToolSetup (the Mazatrol one).
        [XmlIgnore] Cutter = EIAToolOffset,
        [XmlIgnore] DiePack = EIAToolOffset,
        /// <summary>
        /// EIAToolOffset is 0 and is the default table type.
        /// </summary>
        EIAToolOffset = 0,
        BASIC_TOOL = EIAToolOffset,
        Work = EIAToolOffset,
        MazatrolToolData = 1,
        Mazatrol = MazatrolToolData,
        MAZATROL_TOOL = MazatrolToolData,
        eFanuc_30I = MazatrolToolData,
        ToolSetup = MazatrolToolData,
        LENGTH,
        None
    };
}
