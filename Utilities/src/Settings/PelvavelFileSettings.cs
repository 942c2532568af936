/*
 * Deletes old output files under the public documents path when EnableFileDeletion is set. Report
 * and statistics files are taken directly from their folders, and .dfx files from two folder
 * levels below the DFQ folder. Age is counted in whole calendar days from the last write time.
 */
using System;
using System.IO;

namespace Utilities.Settings
{
    public static class PelvavelFileSettings
    {

        public static bool EnableFileDeletion = false;
        public static int ExpireDays = 365;
        public static double TimeDeletion = 0.0;
        /// <summary>
        /// Errors in the report and statistics passes are swallowed inside those calls, so the next
        /// folder is still cleaned. An error in the DFQ pass ends the run quietly here.
        /// </summary>
        public static void CleanPeriodFiles()
        {

            if (!EnableFileDeletion) return;

            try
            {
                string srcFolder = NCGUtility.PublicDocPath + HelperLib.Constant.ConstantDef.PCD_REPORT_FOLDER;
                CleanPeriodFiles(ExpireDays, srcFolder);

                srcFolder = NCGUtility.PublicDocPath + HelperLib.Constant.ConstantDef.PCD_STATISTICS_FOLDER;
                CleanPeriodFiles(ExpireDays, srcFolder);

                srcFolder = NCGUtility.PublicDocPath + HelperLib.Constant.ConstantDef.PCD_DFQ_FOLDER;
                CleanPeriodDFXFiles(ExpireDays, srcFolder);
            }
            catch
            {
                return;
            }
        }

        public static void CleanPeriodDFXFiles(int expireDays, string dfqFolder)
        {
            FileInfo[] dfxs;
            DateTime now = DateTime.Now.Date;

            DirectoryInfo dfq = new DirectoryInfo(dfqFolder);
            DirectoryInfo[] dfqs = dfq.GetDirectories();
            foreach (DirectoryInfo dpath in dfqs)
            {
                DirectoryInfo[] mcodes = dpath.GetDirectories();
                foreach (DirectoryInfo mpath in mcodes)
                {
                    dfxs = mpath.GetFiles("*.dfx");
                    foreach (FileInfo f in dfxs)
                    {
                        // A file expires when its age in calendar days plus one exceeds
                        // expireDays. With 365, a file last written 365 days ago gives 366 > 365
                        // and is deleted, while one from 364 days ago gives 365 and stays. With 0,
                        // even today's files are deleted.
                        var isExpiration = now.Subtract(File.GetLastWriteTime(f.FullName).Date).Days + 1 > expireDays;
                        if (isExpiration) File.Delete(f.FullName);
                    }
                }
            }
        }
        private static bool IsTargetExtension(string fileExteions)
        {
            // Matching ignores case, so .CSV and .csv both qualify, and a file with no extension
            // never does.
            if (string.IsNullOrEmpty(fileExteions)) return false;
            var target = fileExteions.ToLower();
            return target.Equals(".rtf") || target.Equals(".csv") || target.Equals(".xml");
        }
        private static void CleanPeriodFiles(int days, string folder)
        {
            try
            {
                DateTime now = DateTime.Now.Date;
                string[] files = Directory.GetFiles(@folder);

                foreach (string f in files)
                {
                    DateTime changeTime = File.GetLastWriteTime(f);
                    var fileExtensions = Path.GetExtension(f);
                    var isExpiration = now.Subtract(changeTime.Date).Days + 1 > days;
                    if (isExpiration && IsTargetExtension(fileExtensions))
                    {
                        File.Delete(f);
                    }
                }
            }
            catch
            {
                return;
            }
        }
    }
}
