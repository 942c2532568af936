using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// deprecated
    /// </summary>
    [Serializable]
    public enum TypeOfAngleOption
    {
        /// <summary>
        /// Numbered by position, with AngleBetween as 0.
        /// </summary>
        AngleBetween,
        Parallelism,
        Perpendicularity
    }

    /// <summary>
    /// deprecated
    /// </summary>
    [Serializable]
    public enum TypeOfDistance 
    {
        /// <summary>
        /// Numbered by position, XY being 0 and Distance3D 6.
        /// </summary>
        XY,
        YZ,
        XZ,
        X,
        Y,
        Z,
        Distance3D
    }

    /// <summary>
    /// deprecated
    /// </summary>
    [Serializable]
    public enum TypeOfLineConstruction
    {
        /// <summary>
        /// FitLine is 0 and is the default.
        /// </summary>
        FitLine, 
        SymmetryLine
    }

    /// <summary>
    /// deprecated
    /// </summary>
    [Serializable]
    public enum TypeOfPointConstruction
    {
        /// <summary>
        /// Numbered by position, with Intersection as 0.
        /// </summary>
        Intersection,
        Projection,
        Midpoint,
        OffsetPoint
    }
}
