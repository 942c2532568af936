/*
 * Checks a path's drive letter against the ready drives on the machine, and tests a path string
 * against a directory pattern.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Utilities
{
    public static class DriveUtility
    {
        public static bool IsDriveExist(string filePath)
        {
            // Only the first character is taken as the drive letter. A path starting with a dot is
            // first resolved with Path.GetFullPath, so a relative path is judged by the drive of
            // the current directory.
            string driveName = filePath.Substring(0 ,1).ToUpper();

            if (driveName.Equals("."))
            {
                string tempfilepath = Path.GetFullPath(filePath);

                if (!string.IsNullOrEmpty(tempfilepath))
                {
                    driveName = tempfilepath.Substring(0, 1).ToUpper();
                }
            }

            bool bExist = false;

            DriveInfo[] drives = DriveInfo.GetDrives();

            for (int iCnt = 0; iCnt < drives.Length; iCnt++)
            {
                if (string.IsNullOrEmpty(drives[iCnt].Name))
                    continue;
                // Drives that are not ready, such as an empty removable drive, are skipped and so
                // count as absent.
                if (!drives[iCnt].IsReady)
                    continue;

                string tempDriveName = drives[iCnt].Name.Substring(0, 1).ToUpper();

                if (tempDriveName.Equals(driveName))
                {
                    bExist = true;
                    break;
                }
            }

            return bExist;
        }

        public static bool IsDirectory(string path)
        {
            // The pattern is not anchored. Any path that contains a backslash matches, with or
            // without a drive prefix.
            string rule = @"([a-z]:)?\\[^/:*?""<>|\r\n]*";

            return Regex.IsMatch(path,rule, RegexOptions.IgnoreCase);
        }
    }
}
