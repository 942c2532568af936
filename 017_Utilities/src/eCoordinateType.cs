using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the 6 different axis coordinate options
    /// Used primarily in the TouchProbe View under the coordinate frame grouping.
    /// </summary>
    [Serializable]
    public enum eCoordinateType
    {
        /// <summary>
        /// Numbered by position, from Machine at 0 to Remain at 5. Machine is the default.
        /// </summary>
        Machine,
        WorkOffset,
        Part,
        Position,
        Buffer,
        Remain
    };
}
