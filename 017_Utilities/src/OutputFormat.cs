using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum OutputFormat
    {
        /// <summary>
        /// XML is 0 and is the default output format.
        /// </summary>
        XML,
        CSV,

        // Other spellings the callers use for the members above; NCGStat is the program's own
        // XML data file, the default.
        eCSV = CSV,
        NCGStat = XML
    }
}
