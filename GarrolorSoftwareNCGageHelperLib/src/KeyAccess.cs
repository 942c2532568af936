/*
 * Static helpers that read and write product values in the Windows registry. The three
 * serial-number readers and the metrology and product get/set pairs build a key path and delegate
 * to CRegistryEditor, turning a found, non-empty value into a string. The class-key methods work
 * directly on a fixed subkey under HKEY_CURRENT_USER\SOFTWARE\Classes\.metrology. Each of those
 * calls first runs SetupProductKeyinClass, so the subkey and its four default values exist before
 * it is opened. Failures in the class-key methods are written to the console and reported as
 * false.
 */
using HelperLib.Constant;
using Microsoft.Win32;
using System;

namespace Garrolor.Software.NCGage.HelperLib
{
    public static class KeyAccess
    {
        /// <summary>
        /// Returns the CRegistryEditor.GetKey result, and serialno receives the value's text only
        /// when that text is non-empty; a value that is found but empty yields true with serialno
        /// still empty.
        /// </summary>
        public static bool ReadFenvilinSerialNumber(out string serialno)
        {
            serialno = string.Empty;
            var result = false;
            var keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\FENVILIN\NCGAGE_SERIAL";
            // When OSSystemUtility.IsWow64bits reports true, the path is redirected into the
            // Wow6432Node branch, which holds the 32-bit view of HKLM\SOFTWARE keys on 64-bit
            // Windows.
            if (OSSystemUtility.IsWow64bits())
            {
                keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\FENVILIN\NCGAGE_SERIAL";
            }

            object valueData;
            result = CRegistryEditor.GetKey(keyPath, ConstantKey.ValueNameEnum.SerialNo, out valueData);
            if (result && !string.IsNullOrEmpty(valueData.ToString()))
            {
                serialno = valueData.ToString();
                result = true;
            }
            return result;
        }


        /// <summary>
        /// Same shape as ReadFenvilinSerialNumber, but reads the AMADA key.
        /// </summary>
        public static bool ReadAmadaSerialNumber(out string serialno)
        {
            serialno = string.Empty;
            var result = false;
            var keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\AMADA\NCGAGE_SERIAL";
            if (OSSystemUtility.IsWow64bits())
            {
                keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\AMADA\NCGAGE_SERIAL";
            }

            object valueData;
            result = CRegistryEditor.GetKey(keyPath, ConstantKey.ValueNameEnum.SerialNo, out valueData);
            if (result && !string.IsNullOrEmpty(valueData.ToString()))
            {
                serialno = valueData.ToString();
                result = true;
            }
            return result;
        }

		/// <summary>
		/// Same shape as ReadFenvilinSerialNumber, but reads the SELVOTRO key.
		/// </summary>
		public static bool ReadTestSerialNumber(out string serialno)
        {
            serialno = string.Empty;
            var result = false;
            var keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\SELVOTRO\NCGAGE_SERIAL";
            if (OSSystemUtility.IsWow64bits())
            {
                keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\SELVOTRO\NCGAGE_SERIAL";
            }

            object valueData;
            result = CRegistryEditor.GetKey(keyPath, ConstantKey.ValueNameEnum.SerialNo, out valueData);
            if (result && !string.IsNullOrEmpty(valueData.ToString()))
            {
                serialno = valueData.ToString();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Reads from ConstantKey.KeyPath_Product_Settings; as with the serial readers, true with
        /// an empty valueData means the value exists but is empty.
        /// </summary>
        public static bool GetMetrologySettingsKey(ConstantKey.ValueNameEnum valueName, out string valueData)
        {
            var result = false;
            valueData = string.Empty;
            var keyPath = ConstantKey.KeyPath_Product_Settings;

            object value;
            result = CRegistryEditor.GetKey(keyPath, valueName, out value);

            if (result && !string.IsNullOrEmpty(value.ToString()))
            {
                result = true;
                valueData = value.ToString();
            }
            return result;
        }

        /// <summary>
        /// Writes to the same settings key that GetMetrologySettingsKey reads, and passes back
        /// CRegistryEditor.SetKey's success flag unchanged.
        /// </summary>
        public static bool SetMetrologySettingsKey(ConstantKey.ValueNameEnum valueName, string valueData)
        {
            var keypath = ConstantKey.KeyPath_Product_Settings;
            return CRegistryEditor.SetKey(keypath, valueName, valueData);
        }
        
        /// <summary>
        /// Same pattern as GetMetrologySettingsKey, but against ConstantKey.KeyPath_NCGage, the key
        /// that SetProductValueData writes.
        /// </summary>
        public static bool GetProductValueData(ConstantKey.ValueNameEnum valueName, out string valueData)
        {
            var result = false;
            valueData = string.Empty;
            var keyPath = ConstantKey.KeyPath_NCGage;

            object value;
            result = CRegistryEditor.GetKey(keyPath, valueName, out value);

            if (result && !string.IsNullOrEmpty(value.ToString()))
            {
                valueData = value.ToString();
                result = true;
            }

            return result;
        }

        public static bool SetProductValueData(ConstantKey.ValueNameEnum valueName, string valueData)
        {
            var keyPath = ConstantKey.KeyPath_NCGage;
            return CRegistryEditor.SetKey(keyPath, valueName, valueData);
        }

        /// <summary>
        /// check license setting file exists. Otherwise, create new one.
        /// </summary>
        public static bool SetClassKeyValueData(ConstantKey.RootValueNameEnum valueName, string value)
        {
            try
            {
                // Ensures the subkey exists before OpenSubKey runs; otherwise OpenSubKey would
                // return null and SetValue would throw, which the catch below would report as
                // false.
                SetupProductKeyinClass();
                // Opened with ReadWriteSubTree and FullControl because the one-argument OpenSubKey
                // overload opens the key read-only, and SetValue would then fail.
                using (var root = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\.metrology\880BA4AF-4E9B-4FAD-A749-628434EE146A", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl))
                {
                    // The enum member's name becomes the registry value name, and the value is
                    // stored as a string.
                    root.SetValue(valueName.ToString(), value);
                    root.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        public static bool GetClassKeyValueData(ConstantKey.RootValueNameEnum valueName, out string value)
        {
            value = string.Empty;
            try
            {
                SetupProductKeyinClass();
                // Opened read-only, which is enough for GetValue.
                using (var root = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\.metrology\880BA4AF-4E9B-4FAD-A749-628434EE146A"))
                {
                    // GetValue returns null for a missing value name, and ToString then throws, so
                    // the method returns false; setup guarantees that Access, WarningType,
                    // Licensed and Version exist.
                    value = root.GetValue(valueName.ToString()).ToString();
                    root.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        public static bool SetClassKeyValueData(ConstantKey.RootValueNameEnum valueName, bool valueData)
        {
            // Stores the output of bool.ToString, "True" or "False", which Convert.ToBoolean in
            // the matching getter parses back.
            return SetClassKeyValueData(valueName, valueData.ToString());
        }

        public static bool GetClassKeyValueData(ConstantKey.RootValueNameEnum valueName, out bool value)
        {
            value = false;
            string valuedata;
            bool result = GetClassKeyValueData(valueName, out valuedata);
            if (result)
            {
                // Convert.ToBoolean accepts "True" or "False" in any case. An empty string, the
                // seed for Access, WarningType and Version, throws FormatException here outside
                // any catch, while Licensed is seeded with bool.FalseString and parses as false.
                value = Convert.ToBoolean(valuedata);
            }

            return result;
        }

        /// <summary>
        /// Opens or creates the .metrology key and its GUID-named subkey, then seeds each of the
        /// four known value names only when it is absent, so existing values are never overwritten;
        /// any exception is printed and swallowed, leaving the caller to fail on its own open.
        /// </summary>
        private static void SetupProductKeyinClass()
        {
            try
            {
                var rootkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Classes\.metrology", RegistryKeyPermissionCheck.ReadWriteSubTree);
                using (RegistryKey key = rootkey.CreateSubKey("880BA4AF-4E9B-4FAD-A749-628434EE146A"))
                {
                    var valuedata = key.GetValue(ConstantKey.RootValueNameEnum.Access.ToString());
                    if (valuedata == null)
                    {
                        key.SetValue(ConstantKey.RootValueNameEnum.Access.ToString(), string.Empty, RegistryValueKind.String);
                    }

                    valuedata = key.GetValue(ConstantKey.RootValueNameEnum.WarningType.ToString());
                    if (valuedata == null)
                    {
                        key.SetValue(ConstantKey.RootValueNameEnum.WarningType.ToString(), string.Empty, RegistryValueKind.String);
                    }

                    valuedata = key.GetValue(ConstantKey.RootValueNameEnum.Licensed.ToString());
                    if (valuedata == null)
                    {
                        key.SetValue(ConstantKey.RootValueNameEnum.Licensed.ToString(), bool.FalseString, RegistryValueKind.String);
                    }

                    valuedata = key.GetValue(ConstantKey.RootValueNameEnum.Version.ToString());
                    if (valuedata == null)
                    {
                        key.SetValue(ConstantKey.RootValueNameEnum.Version.ToString(), string.Empty, RegistryValueKind.String);
                    }
                }
                rootkey.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
