using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration list for measurement modes, learn only, learn then measure and measure only
    /// </summary>
    [Serializable()]
    public enum MeasurementMode
    {
        /// <summary>
        /// Learning mode - program is executed once
        /// </summary>
        LearnOnly,
        /// <summary>
        /// Learn mode - program is executed twice, once for learning, and once for measurement
        /// </summary>
        LearnThenMeasure,
        /// <summary>
        /// Measure mode - program is executed once using given learn values
        /// </summary>
        MeasureOnly
    };

}
