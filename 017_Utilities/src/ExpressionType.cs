using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Expression type represent a type of dimension type we can define for the measurement resutls
    /// such as X, Y, Z, or D
    /// </summary>
    [Serializable]
    public enum ExpressionType
    {
        /// <summary>
        /// Numbered by position, X being 0 and None 25. Inserting before None shifts every later
        /// number, so append instead.
        /// </summary>
        X, 
        Y,
        Z, 
        D,
        I,
        J,
        K,
        WIDTH,
        ANGLE,
        STARTANGLE,
        ALIGN,
        DISTBETWEEN,
        FORM,
        ANGLETOX,
        ANGLETOY,
        ANGLETOZ,
        POSITION,
        Parallelism,
        Perpendicularity,
        Concentricity,
        RunoutCenterline,
        Cylindricity,
        UpdateWO,
        WriteVariable,
        ReadVariable,
        None
    };
}
