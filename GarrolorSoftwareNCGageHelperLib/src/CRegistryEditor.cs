using Microsoft.Win32;
using System;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Reads and writes one value of a registry key given by its full path, hive included
    /// (for example HKEY_CURRENT_USER\Software\...). The value is named by the enum member's name.
    /// </summary>
    public static class CRegistryEditor
    {
        /// <summary>
        /// False when the key or the value is missing or cannot be read; valueData is then null.
        /// </summary>
        public static bool GetKey(string keyPath, Enum valueName, out object valueData)
        {
            valueData = null;
            try
            {
                valueData = Registry.GetValue(keyPath, valueName.ToString(), null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return valueData != null;
        }

        /// <summary>
        /// Creates the key when it is missing. False when the value could not be written.
        /// </summary>
        public static bool SetKey(string keyPath, Enum valueName, string valueData)
        {
            try
            {
                Registry.SetValue(keyPath, valueName.ToString(), valueData, RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }
    }
}
