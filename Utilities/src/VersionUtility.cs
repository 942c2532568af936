/*
 * Builds a short version label from the product version of the running assembly's file.
 */
using System;
using System.Reflection;

namespace Utilities
{
    public static class VersionUtility
    {
        #region Version

        public static string GetVersionInfo()
        {
            System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(versionInfo.FileName);
            // Product version 3.2.5 gives "3.2 MR5", and a build part of 0 gives just "3.2". The
            // revision part is never shown.
            string verInfo = versionInfo.ProductMajorPart + "." + versionInfo.ProductMinorPart;
            if (versionInfo.ProductBuildPart > 0)
                verInfo += " MR" + versionInfo.ProductBuildPart;
            return verInfo;
        }
        #endregion
    }
}
