/*
 * Holds the progress, file paths and start and end times of one CNC program run. The constructor
 * sets the counts to zero, the strings to empty and both times to
 * DefaultValues.DateTime_InitValue, so no property starts null.
 */
using HelperLib.Constant;
using System;

namespace NCLiteCore.Grpc
{
    public class CNCProgramInfo
    {
        public CNCProgramInfo()
        {
            TotalNumberOfCNCPoints = 0;
            CurrentNoOfCNCPoints = 0;
            CNCProgramName = string.Empty;
            CNCProgramFullPath = string.Empty;
            ReportFullPath = string.Empty;
            CNCStartTime = DefaultValues.DateTime_InitValue;
            CNCEndTime = DefaultValues.DateTime_InitValue;
        }

        public int TotalNumberOfCNCPoints { get; set; }

        public int CurrentNoOfCNCPoints { get; set; }

        public string CNCProgramName { get; set; }

        public string CNCProgramFullPath { get; set; }

        public string ReportFullPath { get; set; }

        public DateTime CNCStartTime { get; set; }

        public DateTime CNCEndTime { get; set; }
    }
}
