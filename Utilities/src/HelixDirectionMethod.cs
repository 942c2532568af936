using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum HelixDirectionMethod
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] LEFT = LeftDirection,
        LeftDirection = 0,
        RightDirection,
        RIGHT = RightDirection
    };
}
