/*
 * A tool offset entry with geometry and wear values for length and radius; the factory creates it
 * for HAAS and for PELVAVEL memory type B. The type list and the dictionary both cover exactly
 * these four types, and the wear methods return a proposed value without writing it back.
 */
using System.Collections.Generic;

namespace Utilities.SupportInterface
{
    public class ToolOffsetTypeB : ToolOffsetData
    {
        public double GeomLength;
        public double GeomRadius;
        public double WearLength;
        public double WearRadius;

        public ToolOffsetTypeB(int tofsNumber)
            : base((ushort)tofsNumber)
        {
        }

        public override void GetValueByType(ToolOffsetType toType, out object value)
        {
            // A type outside the four cases, for example Offset, leaves value null.
            value = null;

            switch (toType)
            {
                case ToolOffsetType.GeoLength:
                    value = GeomLength;
                    break;
                case ToolOffsetType.GeoRadius:
                    value = GeomRadius;
                    break;
                case ToolOffsetType.WearLength:
                    value = WearLength;
                    break;
                case ToolOffsetType.WearRadius:
                    value = WearRadius;
                    break;
            }
        }

        public override void GetValueTypeList(out List<ToolOffsetType> toTypeList)
        {
            toTypeList = new List<ToolOffsetType>();

            toTypeList.Add(ToolOffsetType.GeoLength);
            toTypeList.Add(ToolOffsetType.GeoRadius);
            toTypeList.Add(ToolOffsetType.WearLength);
            toTypeList.Add(ToolOffsetType.WearRadius);
        }

        public override void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap)
        {
            // Each key is added once, so Add cannot hit a duplicate key.
            typeToValueMap = new Dictionary<ToolOffsetType, double>();

            typeToValueMap.Add(ToolOffsetType.GeoLength, this.GeomLength);
            typeToValueMap.Add(ToolOffsetType.GeoRadius, this.GeomRadius);
            typeToValueMap.Add(ToolOffsetType.WearLength, this.WearLength);
            typeToValueMap.Add(ToolOffsetType.WearRadius, this.WearRadius);
        }

        public override KeyValuePair<ToolOffsetType, double> GetWearRadiusValueAndType(double wearRadius)
        {
            // Adds the delta to the stored wear: WearRadius 0.1 and wearRadius -0.02 give
            // (WearRadius, 0.08), and the field is not changed.
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearRadius, this.WearRadius + wearRadius);
        }

        public override KeyValuePair<ToolOffsetType, double> GetWearLengthValueAndType(double wearLength)
        {
            // Works the same way for length, under the WearLength key.
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearLength, this.WearLength + wearLength);
        }
    }
}
