using System;

namespace Garrolor.Software.NCGage.HelperLib
{
    public static class OSSystemUtility
    {
        /// <summary>
        /// True for a 32-bit process on a 64-bit system, whose HKEY_LOCAL_MACHINE\SOFTWARE keys
        /// stand under Wow6432Node.
        /// </summary>
        public static bool IsWow64bits()
        {
            return Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess;
        }
    }
}
