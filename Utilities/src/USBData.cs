namespace Utilities
{
    /// <summary>
    /// One logical disk on a USB storage device: its drive name (e.g. "E:"), the device's PnP ID
    /// and the hub port it is plugged into (e.g. "Port_#0003.Hub_#0001").
    /// </summary>
    public class USBData
    {
        public string DriveName { get; set; } = string.Empty;
        public string PnPDeviceID { get; set; } = string.Empty;
        public string Port { get; set; } = string.Empty;
    }
}
