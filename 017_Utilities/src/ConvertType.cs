using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum ConvertType
    {
        /// <summary>
        /// Members have no explicit values. Each number is its position, with SizePos as 0.
        /// </summary>
        SizePos,
        HighRes,
        Angle,
        Angle4,
        Vector,
        NoUnits
    };
}
