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
        /// <summary>
        /// Empty feature type, only used for default control assignment
        /// </summary>
        None,
        /// <summary>
        /// Feature type for all the line features, such as lines, slots, cylinders, etc.
        /// </summary>
        Line_Type,
        /// <summary>
        /// Feature type for all the point features
        /// </summary>
        Point_Type
    }
}
