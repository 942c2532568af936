/*
 * Stores one wear-radius value for a tool offset number and serves it through the ToolOffsetData
 * overrides, each of which reports WearRadius as the only supported offset type. Callers can read
 * the value by type, list the types, get a type-to-value map, or get the wear radius with an
 * increment added.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Utilities.SupportInterface
{
    /// <summary>
    /// FANUC 刀補類型A
    /// </summary>
    public class FanucToolOffsetTypeA : ToolOffsetData
    {
        /// <summary>磨耗 - 半徑
        /// </summary>
        [DefaultValue(0.0)]
        public double WearRadius;

        /// <summary>
        /// Uses offset number 0.
        /// </summary>
        public FanucToolOffsetTypeA()
            : this(0)
        {
        }

        /// <summary>
        /// The number is cast to ushort before it reaches the base, so in an unchecked context a
        /// negative value or one above 65535 wraps around.
        /// </summary>
        public FanucToolOffsetTypeA(int tofsNumber)
            : base((ushort)tofsNumber)
        {
        }
        
        /// <summary>
        /// Any type other than WearRadius leaves value as null, so callers must check before
        /// unboxing a double.
        /// </summary>
        public override void GetValueByType(ToolOffsetType toType,out object value)
        {
            value = null;
            switch (toType)
            {
                case ToolOffsetType.WearRadius:
                    value = this.WearRadius;
                    break;
            }
        }
        /// <summary>
        /// Lists WearRadius as the single type, which matches the one key that GetValueList
        /// returns.
        /// </summary>
        public override void GetValueTypeList(out List<ToolOffsetType> toTypeList)
        {
            toTypeList = new List<ToolOffsetType>();
            toTypeList.Add(ToolOffsetType.WearRadius);
        }
        
        public override void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap)
        {
            typeToValueMap = new Dictionary<ToolOffsetType, double>();
            typeToValueMap.Add(ToolOffsetType.WearRadius, this.WearRadius);
        }

        /// <summary>
        /// Adds the increment without storing it. A stored 0.02 and an argument of 0.01 give
        /// (WearRadius, 0.03).
        /// </summary>
        public override KeyValuePair<ToolOffsetType, double> GetWearRadiusValueAndType(double wearRadius)
        {
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearRadius, this.WearRadius + wearRadius);
        }
    }
}
