/*
 * Holds one tool offset entry as four doubles: geometry and wear, each for length and radius.
 * Callers can read one value by ToolOffsetType, get the list of types the entry supports, or get a
 * type-to-value dictionary, and the list and the dictionary use the same four types. The two wear
 * methods work out a proposed new wear value without changing the entry.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Utilities.SupportInterface
{
	public class FanucToolOffsetTypeC : ToolOffsetData
	{
		/// <summary>
		/// DefaultValue is metadata only; the field starts at 0.0 because double fields default to
		/// zero.
		/// </summary>
		[DefaultValue(0.0)]
		public double GeomLength;

		[DefaultValue(0.0)]
		public double GeomRadius;

		[DefaultValue(0.0)]
		public double WearLength;

		[DefaultValue(0.0)]
		public double WearRadius;

        /// <summary>
        /// Chains to the int constructor with offset number 0.
        /// </summary>
        public FanucToolOffsetTypeC()
            : this(0)
        {
        }

        /// <summary>
        /// The int is cast to ushort, so in the default unchecked context values outside 0 to 65535
        /// wrap; for example 65536 becomes 0.
        /// </summary>
        public FanucToolOffsetTypeC(int tofsNumber)
            : base((ushort)tofsNumber)
		{
		}

        public override void GetValueByType(ToolOffsetType toType, out object value)
        {
            // Any type other than the four cases below, such as GeoX, leaves value null rather
            // than throwing.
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
            typeToValueMap = new Dictionary<ToolOffsetType, double>();

            typeToValueMap.Add(ToolOffsetType.GeoLength, GeomLength);
            typeToValueMap.Add(ToolOffsetType.GeoRadius, GeomRadius);
            typeToValueMap.Add(ToolOffsetType.WearLength, WearLength);
            typeToValueMap.Add(ToolOffsetType.WearRadius, WearRadius);
        }

        public override KeyValuePair<ToolOffsetType, double> GetWearRadiusValueAndType(double wearRadius)
        {
            // Returns the sum without storing it: with WearRadius 0.02 and wearRadius 0.005 the
            // pair is (WearRadius, 0.025), and the field stays 0.02.
            return new KeyValuePair<ToolOffsetType,double>(ToolOffsetType.WearRadius, WearRadius + wearRadius);
        }

        public override KeyValuePair<ToolOffsetType, double> GetWearLengthValueAndType(double wearLength)
        {
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearLength, WearLength + wearLength);
        }
	}
}
