using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// *obsolete*, DRO related enumeration for the 3 probing axes option for the different features
    /// </summary>
    [Serializable()]
    public enum tagProbingAxes
    {
        /// <summary>
        /// Values are the bits 1, 2 and 4, and no member is 0.
        /// </summary>
        threeD  = 1,
        twoD = 2,
        oneD = 4
    };
}
