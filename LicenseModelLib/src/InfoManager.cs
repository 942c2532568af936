/*
 * Builds one text string from selected hardware properties that Windows Management Instrumentation
 * reports. GetHardwareInformation runs one WMI query for each of three classes and joins the
 * results. SearchHardwareInfoOf keeps a fixed set of property names for each class, and
 * GetPropertyText turns each kept value into text. Entries are joined with no separator, so the
 * output is one continuous run of "Name:value" pairs.
 */
using System;
using System.Linq;
using System.Management;

namespace LicenseModelLib
{
    class InfoManager
    {
        /// <summary>
        /// The BIOS text comes first, then processor, then motherboard. Reordering these calls
        /// changes the combined string even on the same machine.
        /// </summary>
        internal static string GetHardwareInformation()
        {
            string hwInfo = "";
            hwInfo = SearchHardwareInfoOf("Win32_BIOS");
            hwInfo += SearchHardwareInfoOf("Win32_Processor");
            hwInfo += SearchHardwareInfoOf("Win32_MotherboardDevice");

            return hwInfo;
        }

        /// <summary>
        /// Loops over every WMI object the query returns and adds each kept, non-null property as
        /// name, colon, then text. Only the three class names tested below produce output; any
        /// other key gives "".
        /// </summary>
        private static string SearchHardwareInfoOf(string key)
        {
            string results = "";
            ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT * FROM " + key);
            foreach (ManagementObject obj in search.Get())
            {
                // When an object has no properties, the loop stops and the method returns whatever
                // text earlier objects already added. Later objects of that class are never read.
                if (obj.Properties.Count <= 0)
                {
                    return results; // not exist
                }
                foreach (PropertyData prop in obj.Properties)
                {
                    // The key is tested again for each property, so each class has its own list of
                    // kept names. A property not in that list, or one whose value is null, adds
                    // nothing.
                    if (key == "Win32_Processor")
                    {
                        if (prop.Value != null)
                        {
                            string propName = prop.Name;
                            switch (propName)
                            {
                                case "Role":
                                case "ProcessorId":
                                case "Name":
                                case "Version":
                                case "Manufacturer":
                                case "Revision":
                                case "UniqueId":
                                    // For example, a Name of "CPU X" and a Revision of 7 add
                                    // "Name:CPU X" followed directly by "Revision:7".
                                    results += propName + ":" + GetPropertyText(prop.Value);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (key == "Win32_MotherboardDevice")
                    {
                        if (prop.Value != null)
                        {
                            string propName = prop.Name;
                            switch (propName)
                            {
                                case "Caption":
                                case "Description":
                                case "DeviceID":
                                case "InstallDate":
                                case "Name":
                                case "PNPDeviceID":
                                case "RevisionNumber":
                                    results += propName + ":" + GetPropertyText(prop.Value);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }	
                    else if (key == "Win32_BIOS")
                    {
                        if (prop.Value != null)
                        {
                            string propName = prop.Name;
                            switch (propName)
                            {
                                case "BiosCharacteristics":
                                case "Manufacturer":
                                case "Name":
                                case "SerialNumber":
                                    results += prop.Name + ":" + GetPropertyText(prop.Value);
                                    break;
                                default: 
                                    break;
                            }
                        }		
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Returns "" when the value is null or its ToString is empty, so such properties still add
        /// their "Name:" prefix with nothing after it.
        /// </summary>
        private static string GetPropertyText(object prop)
        {
            string results = "";
            
            if (prop != null)
            {
                if (prop.ToString() != "")
                {
                    // The case is chosen by the runtime type name. String and UInt16 arrays are
                    // joined item by item, and each item is followed by a space. For example,
                    // ushort[] {3, 4} gives "3 4 ".
                    switch (prop.GetType().ToString())
                    {
                        case "System.String[]":
                            {
                                string[] strings = (string[])prop;
                                string temstr = "";
                                foreach (string confstr in strings)
                                {
                                    temstr += confstr + " ";
                                }
                                results += temstr;
                            }
                            break;
                        case "System.UInt16[]":
                            {
                                ushort[] uInt16s = (ushort[])prop;
                                string temstr = "";
                                foreach (ushort confstr in uInt16s)
                                {
                                    temstr += confstr + " ";
                                }
                                results += temstr;
                            }
                            break;
                        // Every other type, including scalars such as numbers, is written using
                        // its own ToString.
                        default: results += prop.ToString();
                            break;
                    }
                }
            }

            return results;
        }
    }
}
