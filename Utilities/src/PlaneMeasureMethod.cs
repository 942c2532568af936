using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration list for the plane measurement methods, grid pattern and circular pattern
    /// </summary>
    [Serializable()]
    public enum PlaneMeasureMethod
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] m_Grid = GridPattern,
        [XmlIgnore] GRID = GridPattern,
        // The plane screen's point pattern, the work-offset plane's angular strategy and the
        // rotation-from-plane screen's standard 2 by 2 grid are the grid; its custom points, the circle.
        [XmlIgnore] PointPattern = GridPattern,
        [XmlIgnore] ANGULAR_STRATEGY = GridPattern,
        [XmlIgnore] Standard = GridPattern,
        [XmlIgnore] Normal = GridPattern,
        /// <summary>
        /// Grid pattern used for the planes, points probed will be distributed in a grid pattern on the surface being measured
        /// </summary>
        GridPattern = 0,
        Grid = GridPattern,
        [XmlIgnore] Circle = CircularPattern,
        /// <summary>
        /// Circular pattern used for the planes, points probed will be distributed in a circular patter on the surface being measured
        /// </summary>
        CircularPattern = 1,
        CIRCLE = CircularPattern,
        CIRCULAR_STRATEGY = CircularPattern,
        Custom = CircularPattern
    };

}
