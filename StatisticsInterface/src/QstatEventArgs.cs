/*
 * Event data carrying a handle and a count of characteristics. The parameterless constructor
 * leaves both at zero.
 */
using System;

namespace Statistics.Interface
{
    public class QstatEventArgs : EventArgs
    {
        public QstatEventArgs()
        {
        }

        public QstatEventArgs(int handle, int numofchars)
        {
            this.Handle = handle;
            this.NumOfChars = numofchars;
        }

        public int Handle { get; set; }

        public int NumOfChars { get; set; }
    }
}
