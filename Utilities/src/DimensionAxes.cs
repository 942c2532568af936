using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeraction for Dimension Axes
    /// </summary>
    [Serializable]
    public enum DimensionAxes
    {
        /// <summary>
        /// Numbered by position, from X at 0 to Form at 9. Append new members to keep the existing
        /// numbers.
        /// </summary>
        X,
        Y,
        Z,
        Diam,
        Radius,
        Level,
        Vector,
        TruePos,
        Angle,
        Form,
        NA,
        YABT,

        // Other spellings the callers use for the members above.
        RADIUS = Radius
    };
    
}
