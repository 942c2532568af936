/*
 * Stores the geometry and wear radii for one tool offset number and serves them through the
 * ToolOffsetData overrides, keyed by ToolOffsetType.GeoRadius and WearRadius. The type list and
 * the value map both put WearRadius before GeoRadius. Only the wear radius can be returned with an
 * increment added; the geometry radius never takes part in that sum.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Utilities.SupportInterface
{
    /// <summary>
    /// FANUC 刀補類型B
    /// </summary>
    public class FanucToolOffsetTypeB : ToolOffsetData
    {
        /// <summary>幾何 - 半徑
        /// </summary>
        [DefaultValue(0.0)]
        public double GeomRadius;
        
        /// <summary>磨耗 - 半徑
        /// </summary>
        [DefaultValue(0.0)]
        public double WearRadius;

        public FanucToolOffsetTypeB()
            : this(0)
        {
        }

        /// <summary>
        /// The number is cast to ushort before it reaches the base, so in an unchecked context a
        /// negative value or one above 65535 wraps around.
        /// </summary>
        public FanucToolOffsetTypeB(int tofsNumber)
            : base((ushort)tofsNumber)
        {
        }
        
        /// <summary>
        /// GeoRadius returns the GeomRadius field. Any type other than the two listed leaves value
        /// as null.
        /// </summary>
        public override void GetValueByType(ToolOffsetType toType,out object value)
        {
            value = null;
            switch (toType)
            {
                case ToolOffsetType.GeoRadius:
                    value = this.GeomRadius;
                    break;
                case ToolOffsetType.WearRadius:
                    value = this.WearRadius;
                    break;
            }
        }
        
        public override void GetValueTypeList(out List<ToolOffsetType> toTypeList)
        {
            toTypeList = new List<ToolOffsetType>();
            toTypeList.Add(ToolOffsetType.WearRadius);
            toTypeList.Add(ToolOffsetType.GeoRadius);
        }
        
        /// <summary>
        /// Each call builds a fresh map. The two keys differ, so Add never meets a duplicate here.
        /// </summary>
        public override void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap)
        {
            typeToValueMap = new Dictionary<ToolOffsetType, double>();
            typeToValueMap.Add(ToolOffsetType.WearRadius, this.WearRadius);
            typeToValueMap.Add(ToolOffsetType.GeoRadius, this.GeomRadius);
        }
        
        /// <summary>
        /// With WearRadius 0.05 and an argument of -0.01 the result is (WearRadius, 0.04).
        /// GeomRadius is not used, and neither field changes.
        /// </summary>
        public override KeyValuePair<ToolOffsetType, double> GetWearRadiusValueAndType(double wearRadius)
        {
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.WearRadius, this.WearRadius + wearRadius);
        }
   }
}
