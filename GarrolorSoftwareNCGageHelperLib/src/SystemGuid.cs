/*
 * Builds a hex string from a GUID by multiplying each byte plus one into a long, subtracting the
 * current DateTime ticks, and formatting the difference with {0:x}.
 */
using System;
using System.Linq;

namespace Garrolor.Software.NCGage.HelperLib
{
    public static class SystemGuid
    {
        public static string To16String(this Guid guid)
        {
            long i = guid.ToByteArray().Aggregate(1L, (current, b) => current * (b + 1));
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        public static Func<string> NewGuid = () => To16String(Guid.NewGuid());
    }
}
