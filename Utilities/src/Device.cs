using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// A device node of the Windows configuration manager (cfgmgr32), found by its PnP device ID,
    /// with the device IDs of its children (a USB device's children are its USBSTOR disks).
    /// </summary>
    public class Device : IDisposable
    {
        private const int CR_SUCCESS = 0;
        private const int MAX_DEVICE_ID_LEN = 200;

        [DllImport("cfgmgr32.dll", CharSet = CharSet.Unicode)]
        private static extern int CM_Locate_DevNode(out int pdnDevInst, string pDeviceID, int ulFlags);

        [DllImport("cfgmgr32.dll")]
        private static extern int CM_Get_Child(out int pdnDevInst, int dnDevInst, int ulFlags);

        [DllImport("cfgmgr32.dll")]
        private static extern int CM_Get_Sibling(out int pdnDevInst, int dnDevInst, int ulFlags);

        [DllImport("cfgmgr32.dll", CharSet = CharSet.Unicode)]
        private static extern int CM_Get_Device_ID(int dnDevInst, StringBuilder buffer, int bufferLen, int ulFlags);

        private int m_devInst;

        private Device(int devInst)
        {
            m_devInst = devInst;
        }

        public string PnpDeviceId { get; private set; }

        /// <summary>
        /// Throws ArgumentException when no device has that ID.
        /// </summary>
        public static Device Get(string pnpDeviceId)
        {
            int devInst;
            if (CM_Locate_DevNode(out devInst, pnpDeviceId, 0) != CR_SUCCESS)
                throw new ArgumentException("Device not found: " + pnpDeviceId, "pnpDeviceId");
            return new Device(devInst) { PnpDeviceId = pnpDeviceId };
        }

        public IEnumerable<string> ChildrenPnpDeviceIds
        {
            get
            {
                int child;
                if (CM_Get_Child(out child, m_devInst, 0) != CR_SUCCESS)
                    yield break;
                do
                {
                    StringBuilder id = new StringBuilder(MAX_DEVICE_ID_LEN + 1);
                    if (CM_Get_Device_ID(child, id, id.Capacity, 0) == CR_SUCCESS)
                        yield return id.ToString();
                }
                while (CM_Get_Sibling(out child, child, 0) == CR_SUCCESS);
            }
        }

        /// <summary>
        /// A device instance handle needs no release; the object only forgets it.
        /// </summary>
        public void Dispose()
        {
            m_devInst = 0;
        }
    }
}
