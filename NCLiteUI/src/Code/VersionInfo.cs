/*
 * Holds static build identifiers: a build number plus source-control branch and revision strings.
 */
using System;

namespace NCLiteUI.Code
{
    public class VersionInfo
    {
        public VersionInfo()
        {
        }
        public static int BuildNumber = 267;
        public static String MercurialBranchName = "";
        public static String MercurialRevision = "";
    }
}
