/*
 * Formats a double as text by conversion type: linear, dimension and feed-rate values go through
 * FormatValue, angles through FormatAngleValue, and every other type through FormatVectorValue,
 * all untrimmed.
 */
using NCLiteCore;
using Utilities;

namespace UserControlLibrary.Extensions
{
    public static class DoubleExtensions
    {
        public static string ToString(this double value, ConvertType convType)
        {
            return convType == ConvertType.LINEAR || convType == ConvertType.DIMENSION || convType == ConvertType.FEEDRATE ?
                    Core.GlobalManager.FormatValue(value, false,convType) :
                (convType == ConvertType.ANGLE ? Core.GlobalManager.FormatAngleValue(value, false) : Core.GlobalManager.FormatVectorValue(value,false));

        }
    }
}
