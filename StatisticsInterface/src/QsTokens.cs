/*
 * Holds the numeric codes used with the plug-in. IsQsStatInstalled looks up QsCLSID in the
 * registry. GetStatisticValue maps each qsStatisticKey to the token it sends through
 * StatisticKeyDictionary.
 */
namespace Statistics.Interface
{
    using System.Collections.Generic;

    public static class QsTokens
    {
        public enum qsModuleID
        {
            ReliabilityAnalysis = 1,
            SampleAnalysis = 10,
            ProcessCapability = 20,
            Procella = 26,
            MeasSystemAnalysis = 30
        }

        public enum qsMode
        {
            ResetDataCreateNew = 0,
            AppendData = 2
        }

        public enum qsLicensing
        {
            Demo = 1,
            LimitedFull = 400,
            Full = 401
        }

        public enum qsGraphicType
        {
            ValueChart = 3100,
            ToleranceCapability = 3103,
        }

        public static string QsCLSID = @"BF95CF3A-954B-11D4-B1A1-00105AD88C31";

        /// <summary>
        /// Only the three keys added in the static constructor are present. Looking up any other
        /// key throws, and GetStatisticValue catches that and returns StatResult.Default.
        /// </summary>
        public static Dictionary<qsStatisticKey, int> StatisticKeyDictionary = 
            new Dictionary<qsStatisticKey, int>();

        static QsTokens()
        {
            StatisticKeyDictionary.Add(qsStatisticKey.Last, 1);
            StatisticKeyDictionary.Add(qsStatisticKey.Mean, 1000);
            StatisticKeyDictionary.Add(qsStatisticKey.Min, 1200);
        }
    }
}
