/*
 * Keeps named axis offsets as a list of name and value pairs. Each add call builds one pair and
 * appends it, so a repeated axis name gives a separate entry.
 */
using System.Collections.Generic;

namespace Utilities
{
    public class AddressOffsetAxisValues
    {
        public List<AddressOffsetAxisValue> AxisValues = new List<AddressOffsetAxisValue>();
        public void add(string axisName, double value)
        {
            AddressOffsetAxisValue adasv = new AddressOffsetAxisValue();
            adasv.AxisName = axisName;
            adasv.Value = value;
            AxisValues.Add(adasv);
        }
    }

    public class AddressOffsetAxisValue
    {
        public string AxisName { get; set; }
        public double Value { get; set; }
    }

}
