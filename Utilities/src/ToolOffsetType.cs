using System.Xml.Serialization;

namespace Utilities
{
   public enum ToolOffsetType{
            // Other spellings stand beside the member they name, in the order that lets Enum.ToString
            // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
            [XmlIgnore] TOOL_OFFSET_NONE = None,
            /// <summary>
            /// None is 0 and the rest are numbered by position, for example LengthA is 19.
            /// Inserting a member shifts every later value.
            /// </summary>
            None = 0,
            Offset,
            TOOL_OFFSET = Offset,
            ToolSetX,
            ToolSetZ,
            [XmlIgnore] WEAR_RADIUS = WearRadius,
            WearRadius = 4,
            GeoRadius,
            RADIUS = GeoRadius,
            WearLength, 
            GeoLength, 
            GeoX, 
            GeoY, 
            GeoZ, 
            GeoR, 
            WearX, 
            WearY, 
            WearZ, 
            WearR, 
            Length, 
            LengthB, 
            Diameter, 
            LengthA,
            UL1HY,
            UL2HY,
            H,
            UL2X,
            UL2Z,
            HY,
            CORNER_R,
            L1HY,
            L2HY,
            D,
            R,
            T,
            L1X,
            L2X,
            L3X,
            L1Z,
            L2Z,
            UL1X,
            UL1Z,
            UHY
    };
}
