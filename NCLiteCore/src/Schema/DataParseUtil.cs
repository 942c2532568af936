/*
 * Converts between two parallel sets of types: the enums and point strings of the Schema
 * namespaces, which form the stored format, and the enums and double arrays used on the client
 * side. The "XSD" methods convert toward the stored form and the "PCD" methods convert back, so
 * each pair must be used in matching directions. Points and arrays are stored as space-separated
 * numbers that are written and read with the invariant culture, so the decimal point is always '.'
 * whatever the machine's locale. All members are static and keep no state.
 */
using System;
using System.Globalization;
using NCLiteCore.Schema.Wrist;
using Kinematics;
using NCLiteCore.Schema.Probe;
using Utilities;
using MachineAxesType = NCLiteCore.Schema.Wrist.MachineAxesType;

namespace NCLiteCore.Schema
{
    public class DataParseUtil
    {

        /// <summary>
        /// Maps by member name: Enum.Parse looks up the source value's name in the target enum, so
        /// both enums must keep identical, identically cased names, and a name missing from the
        /// target throws ArgumentException. Numeric values need not match.
        /// </summary>
        public static MachineAxesEnum ToPCDType(MachineAxesType type)
        {
            return (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), type.ToString());
        }
        /// <summary>
        /// Reverse of the name-based mapping above, with the same rule that every name must exist
        /// in the other enum.
        /// </summary>
        public static MachineAxesType ToXSDType(MachineAxesEnum type)
        {
            return (MachineAxesType)Enum.Parse(typeof(MachineAxesType), type.ToString());
        } 
        /// <summary>
        /// convert the database format to client explicit format 
        /// </summary>
        public static double[] ToPCDPoint(string txt)
        {
            IFormatProvider format =  CultureInfo.InvariantCulture;
            // A null or empty string yields the origin {0, 0, 0} instead of throwing.
            if (string.IsNullOrEmpty(txt))
                return new double[] {0, 0, 0};
            // Splits on single spaces only, so two adjacent spaces give an empty token that
            // double.Parse rejects with FormatException. Only the first three tokens are read:
            // "1.5 -2 3e1 9" gives {1.5, -2, 30}, while fewer than three tokens throws
            // IndexOutOfRangeException.
            string[] sArray = txt.Split(' ');
            return new double[] {double.Parse(sArray[0],format),double.Parse(sArray[1],format), double.Parse(sArray[2],format) };
        }

        /// <summary>
        /// convert the client explicit format to database format
        /// </summary>
        public static string ToXSDPoint(double[] pt)
        {
            IFormatProvider format =  CultureInfo.InvariantCulture;
            // Writes exactly the first three elements, so {1.5, -2, 30} becomes "1.5 -2 30", the
            // form ToPCDPoint reads back; extra elements are dropped, and a shorter array throws.
            return string.Format("{0} {1} {2}", pt[0].ToString(format), pt[1].ToString(format), pt[2].ToString(format));
        }

        /// <summary>
        /// convert the client explicit format to database format
        /// </summary>
        public static string ToXSDArray(double[] list)
        {
            IFormatProvider format =  CultureInfo.InvariantCulture;
             string txt = string.Empty;
            for (int i = 0; i < list.Length; i++)
            {
                // A separator follows every element except the last, so {1, 2, 3} becomes "1 2 3"
                // with no trailing space; an empty array gives an empty string.
                if (i + 1 < list.Length)
                    txt += list[i].ToString(format) + " ";
                else
                    txt += list[i].ToString(format);
            }

            return txt;
        }

        /// <summary>
        /// convert the database format to client explicit format 
        /// </summary>
        public static double[] ToPCDArray(string txt)
        {
            // Empty input gives three zeros rather than an empty array, so an empty array written
            // by ToXSDArray reads back as {0, 0, 0}. Otherwise the result has one element per
            // space-separated token.
            if (string.IsNullOrEmpty(txt))
                return new double[3];
            else
            {
                IFormatProvider format =  CultureInfo.InvariantCulture;
                string[] sArray = txt.Split(' ');
                double[] list = new double[sArray.Length];
                for (int i = 0; i < sArray.Length; i++)
                {
                     list[i] = double.Parse(sArray[i],format);
                }
                return list;
            }
        }  

        public static Schema.Probe.ProbeType ToXSDType(eProbeType type)
        {
            // Starts from eSingle, so any value that no case below matches maps to eSingle.
            Schema.Probe.ProbeType actType = Schema.Probe.ProbeType.eSingle;
            switch (type)
            {
                case eProbeType.eSingle:
                    actType = Schema.Probe.ProbeType.eSingle;
                    break;
                case eProbeType.eStar:
                    actType = Schema.Probe.ProbeType.eStar;
                    break;
            }
            return actType;
        }

        public static eProbeType ToPCDType(Schema.Probe.ProbeType type)
        {
            // Starts from eSingle, so any value without a case below also maps to eSingle.
            eProbeType actType = eProbeType.eSingle;
            switch (type)
            {
                case Schema.Probe.ProbeType.eSingle:
                    actType = eProbeType.eSingle;
                    break;
                case Schema.Probe.ProbeType.eStar:
                    actType = eProbeType.eStar;
                    break;
            }
            return actType;
        }

        public static CalibrationType ToXSDType(CalType type)
        {
            // Any value without a case keeps the NONE default.
            CalibrationType actType = CalibrationType.NONE;
            switch (type)
            {
                case CalType.NONE:
                    actType = CalibrationType.NONE;
                    break;
                case CalType.RING:
                    actType = CalibrationType.RING;
                    break;
                case CalType.SPHERE:
                    actType = CalibrationType.SPHERE;
                    break;
                case CalType.RotaryTable:
                    actType = CalibrationType.RotaryTable;
                    break;
                case CalType.WristHead:
                    actType = CalibrationType.WristHead;
                    break;
            }
            return actType;
        }

        public static CalType ToPCDType(CalibrationType type)
        {
            // Any value without a case keeps the NONE default.
            CalType actType = CalType.NONE;
            switch (type)
            {
                case CalibrationType.NONE:
                    actType = CalType.NONE;
                    break;
                case CalibrationType.RING:
                    actType = CalType.RING;
                    break;
                case CalibrationType.SPHERE:
                    actType = CalType.SPHERE;
                    break;
                case CalibrationType.RotaryTable:
                    actType = CalType.RotaryTable;
                    break;
                case CalibrationType.WristHead:
                    actType = CalType.WristHead;
                    break;
            }
            return actType;
        }
    }
}
