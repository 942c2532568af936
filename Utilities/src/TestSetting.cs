/*
 * Keeps a test timeout in Timeout.txt in the local user test-setting directory, and the file's
 * presence alone turns TestEnabled on. CreateTimeout replaces the file with the number as text,
 * and the readers return it as a string or an int.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using HelperLib.Constant;

namespace Utilities
{
    public class TestSetting
    {
        private static string TargetFileName = "Timeout.txt";

        private static string FilePath = NCGUtility.LocalUserPath + ConstantDef.PCD_LOCAL_USER_TEST_SETTING + TargetFileName;

        public static string TestDirectory
        {
            get
            {
                return NCGUtility.LocalUserPath + ConstantDef.PCD_LOCAL_USER_TEST_SETTING;
            }
        }

        /// <summary>
        /// The file is deleted and recreated, so an earlier value never lingers; e.g.
        /// CreateTimeout(30) leaves the file holding just 30.
        /// </summary>
        public static void CreateTimeout(int nSec)
        {
            if (!File.Exists(FilePath))
            {
                // create the directory if it is not there
                string directoryPath = NCGUtility.LocalUserPath + ConstantDef.PCD_LOCAL_USER_TEST_SETTING;
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
            }
            else
            {
                File.Delete(FilePath);
            }

            FileStream fs = File.Create(FilePath);
            StreamWriter writer = new StreamWriter(fs);
            writer.Write(nSec);
            writer.Close();
            fs.Close();
        }

        public static bool TestEnabled
        {
            get
            {
                if (File.Exists(FilePath))
                {
                    return true;
                }
                else
                    return false;
            }
        }

        public static string ReadTestSetting()
        {
            string result = string.Empty;
            if (TestEnabled)
            {
                using (FileStream fs = File.OpenRead(FilePath))
                {
                    // Only the first 128 bytes are read; the unused part of the zero-filled buffer
                    // becomes NUL characters, which the Trim below removes.
                    int length = 128;
                    byte[] buffer = new byte[length];
                    fs.Read(buffer, 0, length);
                    fs.Close();

                    string readAllSetting = System.Text.Encoding.Default.GetString(buffer);
                    readAllSetting = readAllSetting.Trim('\0');
                    if (!string.IsNullOrEmpty(readAllSetting))
                    {
                        result = readAllSetting;
                    }
                }
            }
            return result;
        }
        public static int ReadTestSettingInt()
        {
            // Returns 0 when the file is missing, empty or not an integer, so these cases cannot
            // be told from a stored 0.
            int result = 0;
            string strSetting = ReadTestSetting();
            bool ret = Int32.TryParse(strSetting, out result);
            if (!ret)
            {
                result = 0;
            }
            return result;
        }



    }
}
