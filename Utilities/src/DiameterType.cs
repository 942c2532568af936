using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum DiameterType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] INSIDE = ID,
        [XmlIgnore] Bore = ID,
        [XmlIgnore] kInside = ID,
        [XmlIgnore] id = ID,
        [XmlIgnore] kID = ID,
        /// <summary>
        /// Values are pinned, with ID as 0 and OD as 1, so default means ID.
        /// </summary>
        ID = 0,
        IDType = ID,
        [XmlIgnore] OUTSIDE = OD,
        OD = 1,
        DT_OD = OD,
        od = OD
    }
}
