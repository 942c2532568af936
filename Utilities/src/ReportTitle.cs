using System;
using System.Xml.Serialization;

namespace Utilities
{
    /* 
     * Categories for the display on the report. 
     */
    [Serializable]
    public enum ReportTitle
    {
        /// <summary>
        /// Axis is 0 and the rest follow by position, up to OutofTol at 6.
        /// </summary>
        Axis = 0,
        Nominal,
        Measured,
        PlusTol,
        MinusTol,
        Deviation,
        OutofTol,

        // Other spellings the callers use for the members above.
        OutOfTol = OutofTol
    };

    /* 
     * Categories for the display on the report. 
     */
    public struct ReportTitleInfo
    {
        /// <summary>
        /// Index and Visible set where and whether a title shows. Nothing here ties Index to
        /// Title's own value.
        /// </summary>
        public ReportTitle Title;
        public int         Index;
        public bool        Visible;
    };
    
}
