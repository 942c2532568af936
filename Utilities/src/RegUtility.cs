/*
 * Stores and reads per-user UI state, namely tree node colours, the main form handle and the
 * window size, as values under one fixed HKEY_CURRENT_USER key. The Set methods catch any
 * exception, log it through Bugout.CreateException and return false. The Read methods return false
 * when a value is missing or out of range, leaving defaults or partial values in their out
 * parameters.
 */
using System;
using Garrolor.Software.NCGage.HelperLib;
using Microsoft.Win32;

namespace Utilities
{
    /// <summary>
    /// Static class to read/write to registry
    /// </summary>
    public static class RegUtility
    {
        /// <summary>
        /// Holds the last handle passed to SetMainFormHandle in this process, whether or not the
        /// registry write succeeded; ReadMainFormHandle reads the registry, not this field.
        /// </summary>
        public static int NCGHandle = 0;
      
        /// <summary>
        /// Sets the tree node color to OEM component
        /// </summary>
        /// <param name="backcolor">a string with color value </param>
        /// <param name="forecolor">a string with color value </param>
        /// <returns></returns>
        public static bool SetOEMTreeNodeColors(string backcolor, string forecolor)
        {
            // isDone turns true only after both values are written; Registry.SetValue creates the
            // key if it does not exist yet.
            bool isDone = false;
            try
            {
                string path = @"HKEY_CURRENT_USER\Software\Metrology\NC Gage";
                Registry.SetValue(path, "TreeNodeBackColor", backcolor, RegistryValueKind.String);
                Registry.SetValue(path, "TreeNodeForeColor", forecolor, RegistryValueKind.String);
                isDone = true;
            }
            catch (Exception exp)
            {
                Bugout.CreateException(exp);
            }
            return isDone;
        }

        public static bool ReadOEMTreeNodeColors(out string backcolor, out string forecolor)
        {
            backcolor = string.Empty;
            forecolor = string.Empty;
            string path = @"HKEY_CURRENT_USER\Software\Metrology\NC Gage";
            backcolor = (string)Registry.GetValue(path, "TreeNodeBackColor", string.Empty);
            // A missing key makes GetValue return null and a missing value returns the empty
            // default, and both give false; in that case the fore colour is not read and stays
            // empty.
            if (string.IsNullOrEmpty(backcolor))
            {
                return false;
            }
            forecolor = (string)Registry.GetValue(path, "TreeNodeForeColor", string.Empty);
            if (string.IsNullOrEmpty(forecolor))
            {
                return false;
            }
            return true;
        }

        public static bool SetMainFormHandle(int mainHandle )
        {
            bool isDone = false;
            NCGHandle = mainHandle;
            try
            {
                string path = @"HKEY_CURRENT_USER\Software\Metrology\NC Gage";
                Registry.SetValue(path, "MainFormHandle", mainHandle);
                isDone = true;
            }
            catch (Exception exp)
            {
                Bugout.CreateException(exp);
            }
            return isDone;
        }

        public static bool ReadMainFormHandle(out int mainHandle)
        {
            mainHandle = 0;
            string path = @"HKEY_CURRENT_USER\Software\Metrology\NC Gage";
            object value = Registry.GetValue(path, "MainFormHandle", 0);
            // A missing key gives null and a value not stored as an int gives 0, so both report
            // false, just like a stored handle of 0.
            mainHandle = value is int ? (int)value : 0;
            if (mainHandle == 0)
            {
                return false;
            }
            return true;
        }

        public static bool SetWindowSize(int width,int height)
        {
            bool isDone = false;
            try
            {
                string path = @"HKEY_CURRENT_USER\Software\Metrology\NC Gage";
                Registry.SetValue(path, "Window Width", width);
                Registry.SetValue(path, "Window Height", height);
                isDone = true;
            }
            catch (Exception exp)
            {
                Bugout.CreateException(exp);
            }
            return isDone;
        }

        public static bool ReadWindowSize(out int width, out int height)
        {
            width = height  = 0;
            string path = @"HKEY_CURRENT_USER\Software\Metrology\NC Gage";
            // A missing key or a missing value gives -1. Sizes
            // below 700x500 are rejected.
            width = (int)(Registry.GetValue(path, "Window Width", -1) ?? -1);
            height = (int)(Registry.GetValue(path, "Window Height", -1) ?? -1);
            // The bounds are inclusive: 700x500 passes, while 800x450 returns false even though
            // the out parameters still carry 800 and 450.
            if (width < 700 || height < 500)
            {
                return false;
            }
            return true;
        }

    }
}
