using System.Xml.Serialization;

 

namespace Utilities
{
    public enum OffsetType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] MACHINE = machine,
        /// <summary>
        /// machine is 0 and is the default.
        /// </summary>
        machine = 0,
        workOffset
    }
}
