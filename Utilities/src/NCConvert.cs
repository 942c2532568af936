using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// This is a utility class. 
    /// Here, there is a contract about input format.
    /// NC Gage storage data in csv format. We use invariant culture to send data to nc machine and from HMI to NC Gage,
    /// At this moment, we have to convert them to a format which can be accepted. The storage format is always using comma as it's list delimitor.
    /// </summary>
    public class NCConvert
    {
        /// <summary>
        /// Formats with the current culture, unlike VectorToString, so the decimal separator
        /// depends on the locale.
        /// </summary>
        public static string DoubleToString(double val)
        {
            return Convert.ToString(val);
        }

        public static double StringToDouble(string s)
        {
            bool ret;
            return StringToDouble(s, out ret);
        }

        /// <summary>
        /// Returns 0 with okay set to false on failure. It parses with the current culture, so
        /// "1.5" may fail or be read differently under a comma-decimal locale.
        /// </summary>
        public static double StringToDouble(string s, out bool okay)
        {
            double d = 0;
            okay = Double.TryParse(s, NumberStyles.Number,
                      System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d);

            return d;
        }

        public static double StringToDouble(string s, CultureInfo info, out bool okay)
        {
            double d = 0;
            okay = Double.TryParse(s, NumberStyles.Number,
                      info.NumberFormat, out d);

            return d;
        }

        public static Int16 StringToShort(string s, out bool okay)
        {
            Int16 d = 0;
            okay = Int16.TryParse(s, NumberStyles.Integer,
                      System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d);

            return d;
        }
        /// <summary>
        /// HexNumber accepts no "0x" prefix. "FFFF" parses to -1, because Int16 reads the value as
        /// a two's complement bit pattern.
        /// </summary>
        public static Int16 HexStringToShort(string s, out bool okay)
        {
            Int16 d = 0;
            okay = Int16.TryParse(s, NumberStyles.HexNumber,
                      System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d);

            return d;
        }

        public static int StringToInt(string s)
        {
            bool ret;
            return StringToInt(s, out ret);
        }
        public static int StringToInt(string s, out bool okay)
        {
            int d = 0;
            okay = int.TryParse(s, NumberStyles.Integer,
                      System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d);

            return d;
        }

        /// <summary>
        /// Transform string to X Y Z double array format
        /// </summary>
        /// <param name="s">X Y Z double array string format</param>
        /// <returns></returns>
        public static double[] StringToVector(string s)
        {
            if (string.IsNullOrEmpty(s))
                return new double[] { 0.0, 0.0, 0.0 };

            //double parmeter saving format
            //00000000 00000000 00000000 00000000 00000000 00000000

            IFormatProvider culture = System.Globalization.CultureInfo.InvariantCulture;
            string[] ss = s.Split(' ');
            return new double[] { Double.Parse(ss[0], culture), Double.Parse(ss[1], culture), Double.Parse(ss[2], culture) };
        }

        /// <summary>
        /// Transform the X Y Z double array to a formalized string.
        /// The storage format is like this "X Y Z"
        /// <seealso cref="StringToVector"/>
        /// </summary>
        /// <param name="v">the double array</param>
        /// <returns>return from double array to string like this: "X Y Z"</returns>
        public static string VectorToString(double[] v)
        {
            IFormatProvider culture = System.Globalization.CultureInfo.InvariantCulture;
            return string.Format("{0} {1} {2}", v[0].ToString(culture),
                v[1].ToString(culture), v[2].ToString(culture));
        }

        /// <summary>
        /// <seealso cref="VectorToString(double[])"/> 
        /// </summary>
        /// <param name="x">X value</param>
        /// <param name="y">Y value</param>
        /// <param name="z">Z value</param>
        /// <returns>return from 3 double value to string like this: "X Y Z"</returns>
        public static string VectorToString(double x, double y, double z)
        {
            IFormatProvider culture = System.Globalization.CultureInfo.InvariantCulture;
            return string.Format("{0} {1} {2}", x.ToString(culture),
                y.ToString(culture), z.ToString(culture));
        }

        public static string BoolToString(bool obj)
        {
            return obj ? "1" : "0";
        }

        /// <summary>
        /// Format date time to csv
        /// </summary>
        /// <returns></returns>
        public static string DateTimeToCSV(DateTime date)
        {
            return string.Format("{0};{1};{2};{3};{4};{5}", date.Year,date.Month,
                date.Day, date.Hour, date.Minute, date.Second);
        }

        public static DateTime CSVToDateTime(string dtstr)
        {
            // Null or empty input returns the default calibration date. Malformed input throws
            // instead.
            DateTime retdt=HelperLib.Constant.DefaultValues.DateTime_InitCalibration; //default date time
            if (string.IsNullOrEmpty(dtstr))
                return retdt;
          
            string[] dt = dtstr.Split(';');

            retdt = new DateTime(int.Parse(dt[0]), int.Parse(dt[1]), int.Parse(dt[2]), int.Parse(dt[3]), int.Parse(dt[4]), int.Parse(dt[5]));
            return retdt;
        }


        /// <summary>
        /// Sometimes in report 180 degree is not necessary value,it need to minus 360 to make it into nominal,461.239. 
        /// </summary>
        /// <param name="nominalAngle"></param>
        /// <param name="actualAngle"></param>
        /// <returns></returns>
        public static double ConvertReportAngleClose(double nominalAngle, double actualAngle)
        {
            return actualAngle - nominalAngle > 180 ? actualAngle - 360.0
                : (nominalAngle - actualAngle > 180 ? actualAngle + 360.0 : actualAngle);
        }
    }
}
