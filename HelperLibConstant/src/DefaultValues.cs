/*
 * Holds sentinel numbers, start dates and a tool limit used as defaults.
 */
using System;

namespace HelperLib.Constant
{
    public static class DefaultValues
    {
        #region others

        public const double ImpossibleRotationAxisValue = 9999;
        public const double IgnoreValue = -100000000000000000000.0;
        public const double AccuracyNumber = -100000;

        /// <summary>
        /// Static rather than const because a DateTime cannot be a C# constant; each value is built
        /// once when the class initialises.
        /// </summary>
        public static DateTime DateTime_InitValue = new DateTime(1000, 1, 1);
        public static DateTime DateTime_InitCalibration = new DateTime(1900, 01, 01, 0, 0, 0);

        /// <summary>
        /// Indicate "we don't raise a control for an axis volume"
        /// </summary>
        public const double IgnoreControlValue = -10000000000.0;

        public const int MAX_TOOLS = 32;


        #endregion
    }
}
