/*
 * A tool offset entry with per-axis X, Y and Z geometry and wear values plus a radius R, eight
 * doubles in all. The lookups expose them as GeoX to GeoR and WearX to WearR, geometry first and
 * then wear. The factory uses this class for PELVAVEL memory types C and D, and wear requests are
 * mapped onto the R and Z wear fields.
 */
using System.Collections.Generic;

namespace Utilities.SupportInterface
{
    public class ToolOffsetTypeCD : ToolOffsetData
    {
        /// <summary>
        /// The converter scales all eight fields, and Value, from inches.
        /// </summary>
        public double GeomOffsetX;
        public double GeomOffsetY;
        public double GeomOffsetZ;
        public double GeomOffsetR;

        public double WearCompX;
        public double WearCompY;
        public double WearCompZ;
        public double WearCompR;

        public ToolOffsetTypeCD(int tofsNumber)
            : base((ushort)tofsNumber)
        {
        }

        public override void GetValueByType(ToolOffsetType toType, out object value)
        {
            // Any other type, such as GeoLength, leaves value null.
            value = null;

            switch (toType)
            {
                case ToolOffsetType.GeoX:
                    value = GeomOffsetX;
                    break;
                case ToolOffsetType.GeoY:
                    value = GeomOffsetY;
                    break;
                case ToolOffsetType.GeoZ:
                    value = GeomOffsetZ;
                    break;
                case ToolOffsetType.GeoR:
                    value = GeomOffsetR;
                    break;
                case ToolOffsetType.WearX:
                    value = WearCompX;
                    break;
                case ToolOffsetType.WearY:
                    value = WearCompY;
                    break;
                case ToolOffsetType.WearZ:
                    value = WearCompZ;
                    break;
                case ToolOffsetType.WearR:
                    value = WearCompR;
                    break;
            }
        }

        /// <summary>
        /// Lists the same eight types as the GetValueByType cases, so every listed type yields a
        /// value.
        /// </summary>
        public override void GetValueTypeList(out List<ToolOffsetType> toTypeList)
        {
            toTypeList = new List<ToolOffsetType>();

            toTypeList.Add(ToolOffsetType.GeoX);
            toTypeList.Add(ToolOffsetType.GeoY);
            toTypeList.Add(ToolOffsetType.GeoZ);
            toTypeList.Add(ToolOffsetType.GeoR);
            toTypeList.Add(ToolOffsetType.WearX);
            toTypeList.Add(ToolOffsetType.WearY);
            toTypeList.Add(ToolOffsetType.WearZ);
            toTypeList.Add(ToolOffsetType.WearR);
        }

        public override void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap)
        {
            typeToValueMap = new Dictionary<ToolOffsetType, double>();

            typeToValueMap.Add(ToolOffsetType.GeoX, this.GeomOffsetX);
            typeToValueMap.Add(ToolOffsetType.GeoY, this.GeomOffsetY);
            typeToValueMap.Add(ToolOffsetType.GeoZ, this.GeomOffsetZ);
            typeToValueMap.Add(ToolOffsetType.GeoR, this.GeomOffsetR);
            typeToValueMap.Add(ToolOffsetType.WearX, this.WearCompX);
            typeToValueMap.Add(ToolOffsetType.WearY, this.WearCompY);
            typeToValueMap.Add(ToolOffsetType.WearZ, this.WearCompZ);
            typeToValueMap.Add(ToolOffsetType.WearR, this.WearCompR);
        }

        public override KeyValuePair<ToolOffsetType, double> GetWearRadiusValueAndType(double wearRadius)
        {
            // Radius wear goes to the R field: WearCompR 0.05 and wearRadius 0.01 give (WearR,
            // 0.06), and WearCompR is not updated.
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearR, this.WearCompR + wearRadius);
        }

        public override KeyValuePair<ToolOffsetType, double> GetWearLengthValueAndType(double wearLength)
        {
            // Length wear is applied along Z: WearCompZ -0.2 and wearLength 0.05 give (WearZ,
            // -0.15). Neither wear method uses the X or Y wear values.
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearZ, this.WearCompZ + wearLength);
        }
    }
}
