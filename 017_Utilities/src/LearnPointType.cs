using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the different learn points
    /// Probe - learn point by probing, read - learn point by reading the machine coordinates
    /// </summary>
    [Serializable()]
    public enum LearnPointType
    {
        /// <summary>
        /// Probe touches the part, while Read takes the current machine coordinates. None is 2, so
        /// the default is Probe.
        /// </summary>
        Probe, 
        Read,
        None
    };
}
