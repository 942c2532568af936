/*
 * Holds one report layout entry: its kind, either plain text or a list of report lines, and how
 * many lines it takes up.
 */
using System.Collections.Generic;
using Utilities;

namespace NCLiteCore
{
    public class LineData
    {
        public eDataType dataType;
        public string OutputText;
        public List<ReportLine> rlCommand;
        public int numOfLine;

        public LineData(eDataType type, string output, int numLine)
        {
            dataType = type;
            OutputText = output;
            numOfLine = numLine;
        }

        public LineData(eDataType type, List<ReportLine> rl, int numLine)
        {
            dataType = type;
            rlCommand = rl;
            numOfLine = numLine;
        }

        /// <summary>
        /// Used for entries with no content, such as blank spacing lines, where only the line count
        /// matters.
        /// </summary>
        public LineData(eDataType type, int numLine)
        {
            dataType = type;
            numOfLine = numLine;
        }
    }
}
