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
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] TCP = Ethernet,
        [XmlIgnore] commEthernet = Ethernet,
        /// <summary>
        /// Ethernet is 0 and is the default.
        /// </summary>
        Ethernet = 0,
        [XmlIgnore] commOtherEthernet = PCI,
        PCI = 1,
        HSSB
    }
}
