using System;
using Microsoft.Win32;

namespace Utilities
{
    /// <summary>
    /// Looks up where a USB device is plugged in. Windows records the location of each device
    /// instance under Enum\USB\VID_xxxx&amp;PID_xxxx in the registry.
    /// </summary>
    public static class USBClass
    {
        private const string USB_ENUM_KEY = @"SYSTEM\CurrentControlSet\Enum\USB\";

        /// <summary>
        /// Returns the LocationInformation (e.g. "Port_#0003.Hub_#0001") of the first instance of
        /// the device "VID_xxxx&amp;PID_xxxx" that has one, or an empty string.
        /// </summary>
        public static string GetUSBDevice(string vidPid)
        {
            using (RegistryKey devKey = Registry.LocalMachine.OpenSubKey(USB_ENUM_KEY + vidPid))
            {
                if (devKey == null)
                    return string.Empty;
                foreach (string instance in devKey.GetSubKeyNames())
                {
                    using (RegistryKey instKey = devKey.OpenSubKey(instance))
                    {
                        object location = instKey?.GetValue("LocationInformation");
                        if (location != null && !String.IsNullOrEmpty(location.ToString()))
                            return location.ToString();
                    }
                }
            }
            return string.Empty;
        }
    }
}
