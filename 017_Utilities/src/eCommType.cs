using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enum defining communication types for machine interfaces.
    /// *DEPRECATED*
    /// </summary>
    [Serializable]
    public enum eCommType
    {
        /// <summary>
        /// Ethernet is 0 and is the default.
        /// </summary>
        Ethernet,
        PCI,
        HSSB
    }
}
