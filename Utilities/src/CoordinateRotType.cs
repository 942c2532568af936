using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum CoordinateRotType
    {
        /// <summary>
        /// None is 0, so an unset field means no coordinate rotation.
        /// </summary>
        None,
        [XmlIgnore] G68_Type = G68,
        G68 = 1,
        G68_2,

        // Other spellings the callers use for the members above.
        G682 = G68_2
    }
}
