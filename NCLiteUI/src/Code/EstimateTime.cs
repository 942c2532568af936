/*
 * Holds a start and end time, shows each as zero-padded "HH : MM : SS" and shows the gap between
 * them as hours, minutes and seconds.
 */
using System;
using System.Windows.Forms;

using Utilities;
using Utilities.EventArgs;

using NCLiteCore;
using NCLiteUI.Forms;
using GlobalResource;

using Frm = NCLiteUI.Forms;

namespace NCLiteUI.Code
{
    public class EstimateTime
    {
        public DateTime start_Date;
        public DateTime end_Date;

        public string Start
        {
            get
            {
                // Only the time of day is shown. For example, 9:05:03 gives "09 : 05 : 03".
                string retVal = FormatInt(start_Date.Hour) + " : " +
                    FormatInt(start_Date.Minute) + " : " + FormatInt(start_Date.Second);
                return retVal;
            }
        }

        public string End
        {
            get
            {
                string retVal = FormatInt(end_Date.Hour) + " : " +
                    FormatInt(end_Date.Minute) + " : " + FormatInt(end_Date.Second);
                return retVal;
            }
        }

        public string CostEstimate
        {
            get
            {
                // Only the Hours, Minutes and Seconds parts of the difference are used, so whole
                // days are dropped. A 26-hour gap shows as "2 h 0 m 0 s". If the end is before the
                // start, the parts come out negative.
                TimeSpan diff = end_Date.Subtract(start_Date);

                string retVal = diff.Hours.ToString() + " h " +
                    diff.Minutes.ToString() + " m " + diff.Seconds.ToString() + " s ";
                return retVal;
            }
        }

        /// <summary>
        /// Pads a value below ten with a leading zero.
        /// </summary>
        private string FormatInt(int value)
        {
            string retVal = value.ToString();
            if (value < 10)
            {
                retVal = "0" + value.ToString();
            }
            return retVal;
        }
    }
}
