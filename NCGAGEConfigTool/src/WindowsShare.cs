using System.Collections.Generic;
using System.Management;

namespace NCGAGE_ConfigTool
{
    /// <summary>
    /// Creates a Windows file share through WMI (Win32_Share.Create); the result codes are those
    /// that method returns.
    /// </summary>
    public static class WindowsShare
    {
        public enum MethodStatus : uint
        {
            Success = 0,
            AccessDenied = 2,
            UnknownFailure = 8,
            InvalidName = 9,
            InvalidLevel = 10,
            InvalidParameter = 21,
            DuplicateShare = 22,
            RedirectedPath = 23,
            UnknownDevice = 24,
            NetNameNotFound = 25
        }

        public static readonly Dictionary<MethodStatus, string> ReturnDetails = new Dictionary<MethodStatus, string>
        {
            { MethodStatus.Success, "Success" },
            { MethodStatus.AccessDenied, "Access denied" },
            { MethodStatus.UnknownFailure, "Unknown failure" },
            { MethodStatus.InvalidName, "Invalid name" },
            { MethodStatus.InvalidLevel, "Invalid level" },
            { MethodStatus.InvalidParameter, "Invalid parameter" },
            { MethodStatus.DuplicateShare, "Duplicate share" },
            { MethodStatus.RedirectedPath, "Redirected path" },
            { MethodStatus.UnknownDevice, "Unknown device or directory" },
            { MethodStatus.NetNameNotFound, "Net name not found" }
        };

        /// <summary>
        /// Shares the folder as a disk drive share; maximumAllowed null means no user limit.
        /// </summary>
        public static MethodStatus Create(string path, string name, string description, int? maximumAllowed)
        {
            using (ManagementClass share = new ManagementClass("Win32_Share"))
            {
                ManagementBaseObject inParams = share.GetMethodParameters("Create");
                inParams["Path"] = path;
                inParams["Name"] = name;
                inParams["Type"] = 0u;
                inParams["Description"] = description;
                if (maximumAllowed.HasValue)
                    inParams["MaximumAllowed"] = maximumAllowed.Value;
                ManagementBaseObject outParams = share.InvokeMethod("Create", inParams, null);
                return (MethodStatus)System.Convert.ToUInt32(outParams.Properties["ReturnValue"].Value);
            }
        }
    }
}
