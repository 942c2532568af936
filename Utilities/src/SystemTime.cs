/*
 * Overridable clock; reassigning Now changes the time every caller reads.
 */
using System;

namespace Utilities
{
    public static class SystemTime
    {
        public static Func<DateTime> Now = () => DateTime.Now;
    }
}
