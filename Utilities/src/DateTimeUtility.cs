/*
 * Builds timestamp strings for file names. FileDateTimeString joins the parts with no separators,
 * while DateTimeString joins year through minute with underscores. Both pad the parts after the
 * year through MakeDouble.
 */
using System;

namespace Utilities
{
    public static class DateTimeUtility
    {
        public static string FileDateTimeString(DateTime date)
        {
            // Milliseconds get at most one leading zero. So 5 becomes "05", 45 stays "45" and 123
            // stays "123", which means the result's length is not fixed.
            string dateTime = string.Format("{0}{1}{2}{3}{4}{5}{6}",
                            date.Year,
                            MakeDouble(date.Month),
                            MakeDouble(date.Day),
                            MakeDouble(date.Hour),
                            MakeDouble(date.Minute),
                            MakeDouble(date.Second), 
                            MakeDouble(date.Millisecond)); 

            return dateTime;
        }

        public static string FileDateTimeNow()
        {
            return FileDateTimeString(DateTime.Now);
        }

        public static string FileDateTimeUtcNow()
        {
            return FileDateTimeString(DateTime.UtcNow);
        }

        public static string DateTimeString(DateTime dt)
        {
            string date = string.Format("{0}_{1}_{2}_{3}_{4}",
                                         dt.Year,
                                         MakeDouble(dt.Month),
                                         MakeDouble(dt.Day),
                                         MakeDouble(dt.Hour),
                                         MakeDouble(dt.Minute));
            return date;
        }

        /// <summary>
        /// Pads 0 to 9 with one zero, so 7 becomes "07". Values of 10 or more are returned
        /// unchanged.
        /// </summary>
        private static string MakeDouble(int num)
        {
            string retVal = num.ToString();

            if (num < 10)
            {
                retVal = string.Format("0{0}", num);
            }
            return retVal;
        }
    }
}
