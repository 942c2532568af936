/*
 * Maps the configured USB ports "US0" and "US1" to Windows drive names and rewrites save paths
 * that begin with those names. FindUsbList walks WMI from USB hubs through their controllers to
 * mass-storage devices. GetDiskNames then follows each device's children through disk drives and
 * partitions to logical drive names, giving entries of drive name, PnP ID and port. CheckUSBPort
 * picks the entry whose port equals the configured US0Port or US1Port, and CheckLorvelioUSB
 * applies that rewrite only for the LORVELIO OEM. The two port properties are shared static state
 * and must be set before any rewrite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

using GlobalResource;

using Garrolor.Software.NCGage.HelperLib;

namespace Utilities
{
    public static class USBUtility
    {
        static string _us0Port = string.Empty;
        static string _us1Port = string.Empty;

        public static string US0Port { get => _us0Port; set => _us0Port = value; }

        public static string US1Port { get => _us1Port; set => _us1Port = value; }

        /// <summary>
        /// Returns the first ready removable drive other than A:\ in DriveInfo form, such as "E:\".
        /// Returns an empty string when none is present.
        /// </summary>
        public static string GetAvailableStorageDrive()
        {
            //get the USB drive letter
            DriveInfo[] dis = DriveInfo.GetDrives();
            foreach (DriveInfo di in dis)
            {
                if (di.DriveType == DriveType.Removable && di.IsReady && !di.Name.Equals(@"A:\"))
                {
                    return di.Name;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// device_IDList keeps growing across hubs. Each hub's search starts at the position of
        /// that hub's own ID in the list.
        /// </summary>
        public static List<USBData> FindUsbList()
        {
            List<USBData> usbList = new List<USBData>();
            List<string> device_IDList = new List<string>();
            var usbHubDevices = new ManagementObjectSearcher(@"Select * From Win32_USBHub");

            foreach (ManagementObject hubDevice in usbHubDevices.Get())
            {
                string pnpDeviceId = hubDevice["DeviceID"].ToString();

                // Only IDs that start with USB and contain a vendor ID are considered.
                if (!pnpDeviceId.StartsWith("USB") || !pnpDeviceId.Contains("VID"))
                    continue;
                foreach(ManagementObject hubDeviceController in hubDevice.GetRelated("Win32_USBController"))
                {

                    // For each controller, collects every associated device whose ID starts with
                    // USB, in WMI order.
                    foreach(ManagementObject driveDevice in new ManagementObjectSearcher(@"ASSOCIATORS OF {Win32_USBController.DeviceID='" +hubDeviceController["PNPDeviceID"].ToString() +"'}").Get())
                    {
                        if(driveDevice.ToString().Contains("DeviceID") && driveDevice["DeviceID"].ToString().ToUpper().StartsWith("USB"))
                        device_IDList.Add(driveDevice["DeviceID"].ToString());
                    }

                }
                // A hub whose own ID was not collected is skipped.
                int pnpDevice = device_IDList.IndexOf(pnpDeviceId);
                if (pnpDevice == -1)
                    continue;
                // Scans forward from the hub's own ID and stops at the first USBSTOR entry,
                // whether or not that entry yields any drive names.
                for(int j= pnpDevice; j<device_IDList.Count;j++)
                {
                    if (device_IDList[j].Contains("USBSTOR"))
                    {
                        int idx1 = pnpDeviceId.IndexOf(@"VID_"); int idx2 = pnpDeviceId.IndexOf(@"PID_");
                        if (idx1 != -1 && idx2 != -1)
                        {
                            // The 17 characters starting at VID_ cover a vendor and product pair
                            // such as "VID_1234&PID_5678". Substring throws if fewer than 17
                            // characters remain. The lookup result becomes the Port of each entry.
                            string port = USBClass.GetUSBDevice(pnpDeviceId.Substring(idx1, 17));
                            foreach (string name in GetDiskNames(pnpDeviceId))
                            {
                                Console.WriteLine(name);
                                // One entry is added per drive name, so a device with two
                                // partitions adds two entries that share the same port.
                                usbList.Add(new USBData() { DriveName = name, PnPDeviceID = pnpDeviceId, Port = port });
                            }
                        }
                        break;
                    }
                }

            }
            return usbList;
        }


        /// <summary>
        /// Runs lazily: the WMI queries execute only as the caller enumerates, and the Device is
        /// disposed when enumeration ends or the enumerator is disposed. Yields logical disk IDs
        /// such as "E:", without a trailing backslash.
        /// </summary>
        public static IEnumerable<string> GetDiskNames(string PnpDeviceID)
        {
            using (var device = Device.Get(PnpDeviceID))
            {

                foreach (string childDeviceId in device.ChildrenPnpDeviceIds)
                {
                    // Backslashes are doubled because WQL string literals treat a backslash as an
                    // escape character.
                    string diskQuery = "SELECT DeviceID FROM Win32_DiskDrive WHERE PNPDeviceID='" + childDeviceId.Replace(@"\", @"\\") + "'";

                    foreach (ManagementObject drive in new ManagementObjectSearcher(diskQuery).Get())
                    {

                        string partitionQuery = @"ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + drive["DeviceID"] +"'} WHERE AssocClass=Win32_DiskDriveToDiskPartition";

                        foreach (ManagementObject partition in new ManagementObjectSearcher(partitionQuery).Get())
                        {

                            string driveQuery = "ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} WHERE AssocClass=Win32_LogicalDiskToPartition";
                            foreach (ManagementObject disk in new ManagementObjectSearcher(driveQuery).Get())
                            {
                                yield return (string)disk["DeviceID"];
                            }
                        }

                    }
                }
            }
        }

       

        /// <summary>
        /// Only the first three characters count after upper-casing, so "e:\logs\run.txt" is
        /// checked as "E:\". A name shorter than three characters throws.
        /// </summary>
        public static bool IsDiskRemovable(string name)
        {
            name = name.ToUpper().Substring(0, 3);
            //get the USB drive letter
            DriveInfo[] dis = DriveInfo.GetDrives();

            foreach (DriveInfo di in dis)
            {
                if (di.DriveType == DriveType.Removable && di.IsReady && di.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only acts for the LORVELIO OEM when savePath starts with "US" in any case. A "US0" or "US1"
        /// prefix is replaced by the mapped drive; other "US" prefixes leave the path as it is.
        /// </summary>
        public static void CheckLorvelioUSB(ref string savePath)
        {
            if(NCGUtility.OEM == Utility.NC.Metrology.eOEMType.LORVELIO && savePath.ToUpper().StartsWith("US"))
            {
                // Fails with DriveNotFoundException when no removable drive is ready at all,
                // before any WMI search. savePath must have at least three characters.
                if (String.IsNullOrEmpty(GetAvailableStorageDrive()))
                    throw new DriveNotFoundException(string.Format(StringRes.MSG_DRIVE_NOT_FOUND, savePath.Substring(0,3)));

                string usName = savePath.Substring(0, 3);
                try
                {
                    if (usName.ToUpper().Equals("US0"))
                    {
                        CheckUSBPort("US0",ref savePath);
                    }
                    else if (usName.ToUpper().Equals("US1"))
                    {
                        CheckUSBPort("US1", ref savePath);
                    }
                }
                catch (InsertWrongUSBPortException ex)
                {
                    // The wrong-port exception is logged and rethrown as a DriveNotFoundException
                    // with the same message, so callers see one exception type for both kinds of
                    // failure.
                    Bugout.WriteException(ex);

                    Bugout.CreateException(ex);

                    throw new DriveNotFoundException(ex.Message);
                }

            }
        }

        /// <summary>
        /// Any port other than "US0" uses US1Port. The first entry whose Port equals the configured
        /// value wins. The path loses its first four characters and gets the drive name in front,
        /// so "US0:\log" with drive "E:" becomes "E:\log". A path of four characters or fewer
        /// becomes the drive name alone. If no entry matches, InsertWrongUSBPortException is
        /// raised.
        /// </summary>
        public static void CheckUSBPort(string port,ref string rpFolder)
        {
            bool found = false;
            List<USBData> usbList =  FindUsbList();
            string portNum = port=="US0" ? US0Port:US1Port; 
            if (String.IsNullOrEmpty(portNum))
                throw new DriveNotFoundException(string.Format(StringRes.MSG_CONFIG_USB_PORT, port));
            foreach (USBData item in usbList)
            {
                if (item.Port == portNum)
                {
                    found = true;
                    if(rpFolder.Length>4)
                    rpFolder = item.DriveName + rpFolder.Substring(4);
                    else
                    rpFolder = item.DriveName;
                    break;
                }
                else
                    found = false;
            }
            if (!found)
                throw new InsertWrongUSBPortException(string.Format(StringRes.MSG_INSET_CORRECT_USB, port));
        }
    }
}
