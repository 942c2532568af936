/*
 * Maps measurement units to the strings Inch and mm and back. Units other than these two give an
 * empty string. Parsing is exact and case-sensitive, and any string except Inch, including empty
 * or null, yields Millimeters.
 */
using Garrolor.Software.NCGage.HelperLib;

namespace Utilities
{
    public static class UnitUtility
    {
        public static string GetMeasurementUnitString(MeasurementUnits unit)
        {
            string ret = string.Empty;
            if (unit == MeasurementUnits.Inch)
            {
                ret = "Inch";
            }
            else if (unit == MeasurementUnits.Millimeters)
            {
                ret = "mm";
            }

            return ret;
        }

        public static MeasurementUnits GetMeasurementUnit(string str)
        {
            MeasurementUnits ret = MeasurementUnits.Millimeters;
            if (str == "Inch")
            {
                ret = MeasurementUnits.Inch;
            }
            else if (str == "mm")
            {
                ret = MeasurementUnits.Millimeters;
            }
            return ret;
        }
    }
}
