/*
 * Maps strings to axis and auto-save enum values, each method returning a fixed result for text it
 * does not recognise.
 */
using System;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;

namespace Utilities
{
    /// <summary>
    /// This is a utility class to convert string to enums
    /// </summary>
    public class ParseUtility
    {
        /// <summary>
        /// parse axesID
        /// </summary>
        /// <param name="axisName"></param>
        /// <returns></returns>
        public static MachineAxesEnum ParseAxesID(string axisName)
        {
            // -1 is returned for any text other than A, B or C after trimming, so " B " gives B,
            // while "b", "X" or "Z" give -1.
            MachineAxesEnum retAxisID = (MachineAxesEnum)(-1);
            switch (axisName.Trim())
            {
                case "A":
                    retAxisID = MachineAxesEnum.A;
                    break;
                case "B":
                    retAxisID = MachineAxesEnum.B;
                    break;
                case "C":
                    retAxisID = MachineAxesEnum.C;
                    break;
            }
            return retAxisID;
        }

        /// <summary>
        /// Convert string to autosave type
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static AutoSaveType StringToAutoSaveType(string value)
        {
            AutoSaveType autoType = AutoSaveType.Off;
            // Matching is exact and case-sensitive, so "overwrite", an empty string or null all
            // give Off.
            switch (value)
            {
                case "Overwrite":
                    autoType = AutoSaveType.Overwrite;
                    break;
                case "TimeStamp":
                    autoType = AutoSaveType.TimeStamp;
                    break;
                default:
                    autoType = AutoSaveType.Off;
                    break;
            }
            return autoType;
        }
    }
}
