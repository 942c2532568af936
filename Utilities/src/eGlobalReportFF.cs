using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eGlobalReportFF
    {
        /// <summary>
        /// eDefault is 0 and is the default.
        /// </summary>
        eDefault,
        ePart,
        eFeatureFrame,

        // Other spellings the program uses: no override is the default; reporting within a
        // named feature frame is the feature frame.
        eNoValue = eDefault,
        eWithin = eFeatureFrame
    }
}
