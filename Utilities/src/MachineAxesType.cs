using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration list for the number of axes available on a machine, 4/5 axes requirws rotation capabilities
    /// </summary>
    [Serializable]
    public enum MachineAxesType
    {
        /// <summary>
        /// 3 axis, X, Y, Z only
        /// </summary>
        e3Axes,
        /// <summary>
        /// 4 axis, X, Y, Z and one additional rotaional axes
        /// </summary>
        e4Axes,
        /// <summary>
        /// 5 axis, X, Y, Z with 2 additional rotational axes
        /// </summary>
        e5Axes,
        /// <summary>
        /// 6 axis
        /// </summary>
        e6Axes
    }
}
