/*
 * Abstract base for one tool offset entry, keyed by a ushort offset number and carrying a scalar
 * Value. Subclasses expose their own fields through the three abstract lookups by ToolOffsetType.
 * Unless a subclass overrides them, the wear methods ignore their argument and return
 * ToolOffsetType.None with Value.
 */
using System.Collections.Generic;

namespace Utilities.SupportInterface
{
    public abstract class ToolOffsetData
    {
        public ushort toolOffsetNumber;
        /// <summary>
        /// Scaled by ToolOffsetDataConverter along with the subclass fields, and returned by the
        /// base wear methods.
        /// </summary>
        public double Value;
        public int PelvavelTurretIndex = 0;

        public ToolOffsetData(ushort tofsNumber)
        {
            toolOffsetNumber = tofsNumber;
        }

        public ToolOffsetData(ushort tofsNumber, double tofsValue)
        {
            toolOffsetNumber = tofsNumber;
            Value = tofsValue;
        }

        public abstract void GetValueByType(ToolOffsetType toType, out object value);
        public abstract void GetValueTypeList(out List<ToolOffsetType> toTypeList);
        public abstract void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap);

        public virtual KeyValuePair<ToolOffsetType, double> GetWearRadiusValueAndType(double wearRadius)
        {
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.None, this.Value);
        }

        public virtual KeyValuePair<ToolOffsetType, double> GetWearLengthValueAndType(double wearLength)
        {
            return new KeyValuePair<ToolOffsetType, double>(ToolOffsetType.None, this.Value);
        }
    }
}
