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
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] angle = AngleBetween,
        /// <summary>
        /// Numbered by position, with AngleBetween as 0.
        /// </summary>
        AngleBetween = 0,
        Angle = AngleBetween,
        [XmlIgnore] para = Parallelism,
        Parallelism = 1,
        PARALLELISM = Parallelism,
        Perpendicularity,
        perpen = Perpendicularity,
        PERPENDICULARITY = Perpendicularity
    }

    /// <summary>
    /// deprecated
    /// </summary>
    [Serializable]
    public enum TypeOfDistance 
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The engine's planar distances about the third, major and minor axis (DIST_TYPE_3D, DIA,
        // DIA2) are XY, YZ and XZ on the standard face; DIST_TYPE_N and a new distance's Optimal
        // are the spatial distance.
        [XmlIgnore] XYDistance = XY,
        [XmlIgnore] DIST_TYPE_3D = XY,
        /// <summary>
        /// Numbered by position, XY being 0 and Distance3D 6.
        /// </summary>
        XY = 0,
        [XmlIgnore] YZDistance = YZ,
        [XmlIgnore] DIST_TYPE_DIA = YZ,
        YZ = 1,
        [XmlIgnore] XZDistance = XZ,
        [XmlIgnore] DIST_TYPE_DIA2 = XZ,
        XZ = 2,
        [XmlIgnore] DistanceX = X,
        [XmlIgnore] DIST_TYPE_X = X,
        X = 3,
        [XmlIgnore] DistanceY = Y,
        [XmlIgnore] DIST_TYPE_Y = Y,
        Y = 4,
        [XmlIgnore] DistanceZ = Z,
        [XmlIgnore] DIST_TYPE_Z = Z,
        Z = 5,
        [XmlIgnore] Distance = Distance3D,
        [XmlIgnore] EUCLIDEAN = Distance3D,
        Distance3D = 6,
        DIST_TYPE_N = Distance3D,
        Optimal = Distance3D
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
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] ConstIntersect = Intersection,
        [XmlIgnore] Intersect = Intersection,
        /// <summary>
        /// Numbered by position, with Intersection as 0.
        /// </summary>
        Intersection = 0,
        IntersectPoint = Intersection,
        // The engine's point of three lines is their intersection; its point on a line, the
        // projection.
        Const3Line = Intersection,
        [XmlIgnore] Project = Projection,
        Projection = 1,
        ProjectPoint = Projection,
        ConstLinePointIntersect = Projection,
        [XmlIgnore] ConstMidpoint = Midpoint,
        Midpoint = 2,
        Middle = Midpoint,
        MiddlePoint = Midpoint,
        OffsetPoint
    }
}
