namespace Utilities
{
   public enum ToolOffsetType{
            /// <summary>
            /// None is 0 and the rest are numbered by position, for example LengthA is 19.
            /// Inserting a member shifts every later value.
            /// </summary>
            None,
            Offset,
            ToolSetX,
            ToolSetZ,
            WearRadius,
            GeoRadius,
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
            LengthA
    };
}
