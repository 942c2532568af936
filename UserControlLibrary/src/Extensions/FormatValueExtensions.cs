/*
 * Thin extensions that pass doubles or numeric strings to the global manager's formatting methods,
 * linear by default, plus a lenient string-to-int parse.
 */
using System;
using Utilities;
using NCLiteCore;

namespace UserControlLibrary.Extensions
{
    public static class FormatValueExtensions
    {
        public static double FormatValue(this double value, ConvertType convType = ConvertType.LINEAR)
        {
            return Core.GlobalManager.FormatValue(value, convType);
        }

        public static double FormatValue(this string value, ConvertType convType = ConvertType.LINEAR)
        {
            return Core.GlobalManager.FormatValue(Convert.ToDouble(value), convType);
        }

        public static string FormatStringValue(this double value, bool trim = true, ConvertType type = ConvertType.LINEAR)
        {
            return Core.GlobalManager.FormatValue(value, trim, type);
        }

        public static string FormatAngleValue(this double value, bool trim)
        {
            return Core.GlobalManager.FormatAngleValue(value, trim);
        }

        public static int ToInteger(this string value)
        {
            int result = 0;
            // A failed parse leaves result at 0, so null, empty, non-numeric or out-of-range text
            // such as 2147483648 all return 0.
            int.TryParse(value, out result);
            return result;
        }
    }
}
