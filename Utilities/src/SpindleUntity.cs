/*
 * Converts between probe file names and display names. A file name is a prefix, a tool number, an
 * underscore, a name and the probe extension; a display name is the name followed by the number in
 * brackets. Main-spindle files use the prefix T and sub-spindle files ST. The parsers upper-case
 * the file name and strip the probe extension before splitting at the first underscore.
 */
using System;
using HelperLib.Constant;
using GlobalResource;
namespace Utilities
{
    public static class SpindleUntity
    {
        private static readonly string MainSpindleProbePrefix = "T";
        
        private static readonly string SubSpindleProbePrefix = "ST";
        
        private static readonly string ProbeSuffix = "CAL";
        
        /// <summary>
        /// Returns -1 when there is no underscore after the first character or no known prefix; a
        /// non-numeric number part throws FormatException. Example: ST3_BALL plus the extension
        /// becomes ST3_BALL, underscore at 3, Substring(2, 1) gives 3.
        /// </summary>
        public static int GetProbeToolNumberFromFileName(string fileName)
        {
            int toolNumber = -1;
            fileName = fileName.ToUpper();
            fileName = fileName.Replace("." + ConstantDef.PCD_PROBE_EXTENSION.ToUpper(), "");
            int position = fileName.IndexOf("_");

            if (position > 0)
            {
                // Testing T first is safe, as ST names do not start with T.
                if (fileName.StartsWith(MainSpindleProbePrefix))
                {
                    string number = fileName.Substring(1, position - 1);
                    toolNumber = Convert.ToInt32(number);
                }
                else if (fileName.StartsWith(SubSpindleProbePrefix))
                {
                    string number = fileName.Substring(2, position - 2);
                    toolNumber = Convert.ToInt32(number);
                }
            }

            return toolNumber;
        }

        public static string GetProbeNameFromFileName(string fileName)
        {
            string name = string.Empty;
            fileName = fileName.ToUpper();
            fileName = fileName.Replace("." + ConstantDef.PCD_PROBE_EXTENSION.ToUpper(), "");
            int position = fileName.IndexOf("_");

            if (position > 0)
            {
                if (fileName.StartsWith(MainSpindleProbePrefix) || fileName.StartsWith(SubSpindleProbePrefix))
                {
                    // The name is everything after the first underscore, already upper-cased.
                    name = fileName.Substring(position + 1);
                }
            }

            return name;
        }

        public static string GetProbeDisplayNameFromFileName(string fileName)
        {
            string result = string.Empty;

            string name = GetProbeNameFromFileName(fileName);
            int toolNumber = GetProbeToolNumberFromFileName(fileName);

            if (!string.IsNullOrEmpty(name))
            {
                // Example: ST3_BALL gives BALL(3); the prefix is dropped, so main and sub spindle
                // look alike.
                result = name + "(" + toolNumber + ")";
            }

            return result;
        }

        /// <summary>
        /// Get probe FileName from display name, such as:
        /// "6 mm ball Stylus(3)" to "ST3_6mmBallStylus.CAL" and 
        /// "5 mm ball Stylus(1)" to "T1_5mmBallStylus.CAL"
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="isSub"></param>
        /// <returns></returns>
        public static string GetProbeFileNameFromDisplayName(string displayName, bool isSub = false)
        {
            string result = string.Empty;

            // The last bracket pair is used and both must lie past index 0. Example: BALL(3) gives
            // left 4, right 6, number 3 and T3_BALL or ST3_BALL plus the extension.
            int leftBracketPosition = displayName.LastIndexOf("(");
            int rightBracketPosition = displayName.LastIndexOf(")");

            string prefix = isSub ? SubSpindleProbePrefix : MainSpindleProbePrefix;

            if (leftBracketPosition > 0 && rightBracketPosition > 0)
            {
                string name = displayName.Substring(0, leftBracketPosition);
                string number = displayName.Substring(leftBracketPosition + 1, rightBracketPosition - 1 - leftBracketPosition);

                result = prefix + number + "_" + name + "." + ConstantDef.PCD_PROBE_EXTENSION;
            }

            return result;
        }

        /// <summary>
        /// One-argument calls bind here, not to the optional-parameter overload; a name ending in
        /// the sub-spindle resource string gets the ST prefix.
        /// </summary>
        public static string GetProbeFileNameFromDisplayName(string displayName)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                return string.Empty;
            }
            string result = string.Empty;
            bool isSubSpindle = false;
            if (displayName.EndsWith(StringRes.PCD_TYPE_SUB_SPINDLE))
            {
                isSubSpindle = true;
            }
            return GetProbeFileNameFromDisplayName(displayName,isSubSpindle);
        }

        public static bool IsSubSpindleProbeFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            string filename = System.IO.Path.GetFileName(path);
            // The raw name is checked case-sensitively, and ProbeSuffix has no dot, so any name
            // starting ST and ending CAL matches.
            if (filename.StartsWith(SubSpindleProbePrefix) && filename.EndsWith(ProbeSuffix))
            {
                return true;
            }
            return false;
        }
    }
}
