using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// It contains all the basic geometric tolerances. However, it doesn't include all geometric tolerance. 
    /// For example, profile tolerance has not been included.
    /// </summary>
    [Serializable]
    public enum GeometricFeatureType
    {
        /// <summary>
        /// Numbers are pinned from 0 to 12, so reordering the members keeps their values. F_NONE at
        /// 0 means no feature.
        /// </summary>
        F_NONE = 0,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] GEOM_POINT = F_POINT,
       
        F_POINT = 1,
        F_CIRCLE = 2,
        Circle = F_CIRCLE,
        F_SPHERE = 3,
        GEOM_SPHERE = F_SPHERE,
        [XmlIgnore] GEOM_LINE = F_LINE,
        
        F_LINE = 4,
        F_CONE = 5,
        Cone = F_CONE,
        F_CYLINDER = 6,
        Cylinder = F_CYLINDER,
        [XmlIgnore] Flat = F_PLANE,

        F_PLANE = 7,
        GEOM_PLANER = F_PLANE,
      
       
        F_CURVE = 8,
        F_SLOT = 9,
        F_SET = 10,

        F_ELLIPSE = 11,
        F_SURFACE = 12,
        GEOM_POCKET,
        GEOM_RING,
        Corner
    };
}
