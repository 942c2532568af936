/*
 * Keeps communication timing and address settings in static fields and stores them in a small text
 * file under the local user path. The file's presence alone enables the settings. CreateTimeout
 * writes a default file only when none exists, and ReadSettings overwrites the static fields from
 * it by line position.
 */
using System;
using System.IO;
using System.Security.AccessControl;

namespace Utilities.Settings
{
    public class NTIFSettings
    {
        static string TargetFileName = @"NTIFSETTINGS.DAT";
        /// <summary>
        /// Computed once, when the type is first used, so a later change to LocalUserPath does not
        /// move this file.
        /// </summary>
        static string FilePath = NCGUtility.LocalUserPath + TargetFileName;
        public static bool SettingEnabled
        {
            get
            {
                if (File.Exists(FilePath))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// ConnectTimeout starts at 0 here while CreateTimeout writes 2 by default, so 0 is in
        /// effect until the file is read.
        /// </summary>
        public static int ConnectTimeout = 0;
        public static int GetInterval = 10;
        public static int SetInterval = 10;
        public static int GetSetInterval = 10;
        public static int APIRetryTimes = 5;
        public static int SetTDTimeout = 15;
        public static int MKLclAddress = 6600;
        public static int MKCmnAddress = 6550;

        /// <summary>
        /// An existing file is never overwritten, so arguments take effect only on the call that
        /// creates the file. The last two lines store the current static address fields, not
        /// parameters. Any IO error is logged and swallowed.
        /// </summary>
        public static void CreateTimeout(int timeout = 2, int getInterval = 10, int setInterval = 10, int getsetInterval = 10, int apiRetryTimes = 5, int setTDTimeout = 15)
        {
            try
            {
                if (!File.Exists(FilePath))
                {
                    //Check the folder is existed or not.
                    var userFolder = NCGUtility.LocalUserPath;

                    if (!Directory.Exists(userFolder))
                    {
                        Directory.CreateDirectory(userFolder);
                    }

                    //Create a new one.
                    var fs = File.Create(FilePath);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(String.Format("ConnectTimeout: {0}", timeout));
                    sw.WriteLine(String.Format("GetInterval: {0}", getInterval));
                    sw.WriteLine(String.Format("SetInterval: {0}", setInterval));
                    sw.WriteLine(String.Format("GetSetInterval: {0}", getsetInterval));
                    sw.WriteLine(string.Format("APIRetryTimes: {0}", apiRetryTimes));
                    // The parser takes only the text between the first and second colon, so the
                    // missing space after the colon does not matter.
                    sw.WriteLine(string.Format("SetTDTimeout:{0}", setTDTimeout));
                    sw.WriteLine(string.Format("MKLclAddress:{0}", MKLclAddress));
                    sw.WriteLine(string.Format("MKCmnAddress:{0}", MKCmnAddress));
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteException(ex);
            }
        }

        public static bool ReadSettings()
        {
            bool isSuccess = false;
            try
            {
                if (SettingEnabled && File.Exists(FilePath))
                {
                    // Null padding is stripped, and empty entries are dropped so that blank lines
                    // or CR LF pairs do not shift line positions.
                    var content = System.Text.Encoding.Default.GetString(File.ReadAllBytes(FilePath));
                    char[] delimiterChars = { '\r', '\n' };
                    content = content.Trim('\0');
                    if (!string.IsNullOrEmpty(content))
                    {
                        var settingLines = content.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                        if (settingLines.Length > 0)
                        {
                            // Lines are matched by position, not by name: 0 ConnectTimeout, 1
                            // GetInterval, 2 SetInterval, 3 GetSetInterval, 5 SetTDTimeout, 6
                            // MKLclAddress, 7 MKCmnAddress. Index 4 is not read, so APIRetryTimes
                            // keeps its current value. For example, "SetTDTimeout:15" splits into
                            // "SetTDTimeout" and "15", which gives 15.
                            var line = settingLines[0];
                            var token = line.Split(':');
                            // xxx:0
                            ConnectTimeout = Int32.Parse(token[1].Trim());

                            line = settingLines[1];
                            token = line.Split(':');
                            GetInterval = Int32.Parse(token[1].Trim());

                            line = settingLines[2];
                            token = line.Split(':');
                            SetInterval = Int32.Parse(token[1].Trim());

                            line = settingLines[3];
                            token = line.Split(':');
                            GetSetInterval = Int32.Parse(token[1].Trim());

                            if (settingLines.Length > 5)
                            {
                                line = settingLines[5];
                                token = line.Split(':');
                                SetTDTimeout = Int32.Parse(token[1].Trim());
                            }

                            if (settingLines.Length > 6)
                            {
                                line = settingLines[6];
                                token = line.Split(':');
                                MKLclAddress = Int32.Parse(token[1].Trim());
                            }

                            if (settingLines.Length > 7)
                            {
                                line = settingLines[7];
                                token = line.Split(':');
                                MKCmnAddress = Int32.Parse(token[1].Trim());
                            }

                            isSuccess = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse error also returns false, but fields assigned before the failing line
                // keep their new values.
                isSuccess = false;
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteException(ex);
            }
            return isSuccess;
        }
    }
}
