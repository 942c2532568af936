/*
 * A single-value tool offset entry whose only field is offset, reported under
 * ToolOffsetType.Offset by all three lookups.
 */
using System.Collections.Generic;

namespace Utilities.SupportInterface
{
	public class ToolOffsetTypeA : ToolOffsetData
	{
		public double offset;

        public ToolOffsetTypeA(int tofsNumber)
            : base((ushort)tofsNumber)
		{
		}

        public override void GetValueByType(ToolOffsetType toType, out object value)
        {
            value = null;

            switch (toType)
            {
                case ToolOffsetType.Offset:
                    value = offset;
                    break;
                default:
                    break;
            }
        }

        public override void GetValueTypeList(out List<ToolOffsetType> toTypeList)
        {
            toTypeList = new List<ToolOffsetType>();

            toTypeList.Add(ToolOffsetType.Offset);
        }

        public override void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap)
        {
            typeToValueMap = new Dictionary<ToolOffsetType, double>();

            typeToValueMap.Add(ToolOffsetType.Offset, this.offset);
        }

        /// <summary>
        /// Adds the wear length to offset and returns the sum under Offset without storing it:
        /// offset 1.5 and wearLength 0.01 give (Offset, 1.51). Wear radius is not overridden, so it
        /// returns (None, Value).
        /// </summary>
        public override KeyValuePair<ToolOffsetType, double> GetWearLengthValueAndType(double wearLength)
        {
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.Offset, this.offset+wearLength);
        }
	}
}
