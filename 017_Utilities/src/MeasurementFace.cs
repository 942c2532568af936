using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumarations for the 7 different directions the probe can approach a workpiece
    /// </summary>
    [Serializable]
    public enum MeasurementFace
    {
        /// <summary>
        /// None is -1, so the default 0 is XPlus. Plus faces are 0 to 2, minus faces 3 to 5, and
        /// Skew is 6.
        /// </summary>
        None = -1,
        XPlus,
        YPlus,
        ZPlus,
        XMinus ,
        YMinus,
        ZMinus,
        Skew
    }
}
