using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration list for type of basic features, only implemented solid points and lines
    /// </summary>
    [Serializable]
    public enum FeatureBasicType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] fsNONE = None,
        /// <summary>
        /// Empty feature type, only used for default control assignment
        /// </summary>
        None = 0,
        [XmlIgnore] AXIS_FEATURE = Line_Type,
        [XmlIgnore] LINE = Line_Type,
        /// <summary>
        /// Feature type for all the line features, such as lines, slots, cylinders, etc.
        /// </summary>
        Line_Type = 1,
        fsVECTOR = Line_Type,
        CF = Line_Type,
        FEAT_1D = Line_Type,
        STATUS = Line_Type,
        /// <summary>
        /// Feature type for all the point features
        /// </summary>
        Point_Type = 2,
        POINT_FEATURE = Point_Type,
        POINT = Point_Type,
        ePoint = Point_Type,
        Point = Point_Type,
        fsCIRCLE = Point_Type,
        RF = Point_Type,
        FEAT_2D = Point_Type,
        CONSTRUCT = Point_Type,
        CE_2DFEATURE = Point_Type
    }
}
