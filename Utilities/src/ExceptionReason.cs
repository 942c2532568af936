using System;
using System.Linq;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration list for exceptions that can occur in NC.Metrology, some reasons can be further implemented if necessary
    /// </summary>
    [Serializable]
    public enum ExceptionReason
    {
        /// <summary>
        /// Exceptions caused by unknown or unfamiliar reasons
        /// </summary>
        Unknown,
        /// <summary>
        /// Exceptions caused by trying to terminate the API program all together and continuing from NC.Metrology 
        /// </summary>
        ExitNCG,
        [XmlIgnore] UnsupportedFile = DifferentUnit,
        /// <summary>
        /// Exception caused by trying to run a part with incompatible units
        /// </summary>
        DifferentUnit = 2,
        eProgramFormat = DifferentUnit,

        // Other spellings the callers use for the members above.
        InvalidOperation = Unknown,
    };
}
