using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum OutputFormat
    {
        // Other spellings the callers use stand beside the member they name, in the order that
        // lets Enum.ToString give the member's own name; NCGStat is the program's own XML data
        // file, the default.
        [XmlIgnore] NCGStat = XML,
        /// <summary>
        /// XML is 0 and is the default output format.
        /// </summary>
        XML = 0,
        CSV,
        eCSV = CSV
    }
}
