/*
 * Static helpers for path strings, creating, opening, closing, renaming and deleting files,
 * directory searches, file metadata, enum ranges, MD5 text and saving images. The helpers that
 * touch the disk catch exceptions and log them through Bugout rather than throwing; those that
 * return a result report failure as false, an empty list or a null stream. The path-string
 * helpers, GetEnumMinMaxValue and GetMD5 let exceptions through. CreateFile and OpenFile hand an
 * open FileStream to the caller, who releases it with CloseFile.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Garrolor.Software.NCGage.HelperLib;
using System.Drawing.Imaging;
using System.Drawing;
using System.Security.Cryptography;

namespace NCLiteCore.Grpc
{
    public class MiscUtil
    {
        #region Dir

        public static void CreateDir(string dir)
        {
            try
            {
                // Errors such as an invalid path or missing rights are logged, not thrown.
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.BOTH, "MiscUtil CreateDir Exception " + ex.Message, false);
            }
        }

        /// <summary>
        /// Get new File Name by add dirName, if dirName is substring of fileName
        /// e.g. dirName = C:\abc; fileName = C:\abc\xyz.jpg; then return = xyz.jpg, (because xyz.jpg is a C:\ABC sub directory)
        /// if no higher path then return Path.GetFileName(fileName)
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string TrimDirNameFromFileName(string fileName, string dirName)
        {
            // Example: dirName C:/abc/ becomes C:\abc, and fileName C:\abc\sub\x.jpg matches at
            // position 0. Cutting off C:\abc leaves \sub\x.jpg, which is returned as sub\x.jpg.
            // The prefix test ignores case, and an empty dirName matches at 0, so the whole
            // trimmed fileName is returned.
            dirName = dirName.Replace("/", "\\").Trim(new char[] { '\\' });
            fileName = fileName.Replace("/", "\\").Trim(new char[] { '\\' });
            if (fileName.IndexOf(dirName, StringComparison.OrdinalIgnoreCase) == 0)
                return fileName.Substring(dirName.Length).TrimStart(new char[] { '\\' });
            else
                return Path.GetFileName(fileName);
        }

        /// <summary>
        /// Get new File Name by add dirName if not higher path.
        /// e.g. dirName = C:\abc; fileName = C:\xyz.jpg or fileName = C:/xyz.jpg; then return= C:\abc\xyz.jpg
        /// else return= dirName combined with fileName
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetNewFileName(string dirName, string fileName)
        {
            // Leading backslashes are trimmed so that Path.Combine does not treat fileName as
            // rooted and drop dirName.
            fileName = fileName.Replace("/", "\\").Trim(new char[] { '\\' });
            // A name that holds Path.VolumeSeparatorChar (':' on Windows) is treated as absolute
            // and cut to its last segment, so C:/xyz.jpg gives xyz.jpg. A relative name such as
            // sub/a.jpg keeps its folders and becomes dirName\sub\a.jpg.
            if (fileName.IndexOf(Path.VolumeSeparatorChar) >= 0)
                fileName = Path.GetFileName(fileName);

            return Path.Combine(dirName, fileName);
        }

        #endregion
        /// <summary>
        /// Change fileName's Extension with newExtName
        /// e.g. C:\abc\xyz.jpg with newExtName=.bmp, return C:\abc\xyz.bmp
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="newExtName"></param>
        /// <returns></returns>
        public static string ChangeFileExtName(string fileName, string newExtName)
        {
            // newExtName must include its dot. For a bare name such as a.txt the directory part is
            // empty, so the result is a.bmp with no folder.
            return Path.Combine(Path.GetDirectoryName(fileName),
                Path.GetFileNameWithoutExtension(fileName) + newExtName);
        }

        /// <summary>
        /// Create file for write, if already exists then overwrite.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public static bool CreateFile(string fileName, out FileStream fs)
        {
            bool ret = false;
            fs = null;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                try
                {                   
                    var directoryPath = Path.GetDirectoryName(fileName);
                    // Missing parent directories are created first, so opening the stream does not
                    // fail for a new folder.
                    if (!Directory.Exists(directoryPath)) Directory.CreateDirectory(directoryPath);
                    
                    // FileMode.Create truncates an existing file. On success the caller owns the
                    // stream and must close it, for example with CloseFile.
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                    ret = true;
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.BOTH, "MiscUtil CreateFile Exception " + ex.Message, false);
                }
            }
            return ret;
        }

        /// <summary>
        /// Open exist file as read only
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fs"></param>
        /// <returns></returns>
        public static bool OpenFile(string fileName, out FileStream fs)
        {
            fs = null;
            bool ret = false;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                fs.Seek(0, SeekOrigin.Begin);
                // An empty file counts as a failure. The stream is disposed below and fs comes
                // back null, as it does when the open throws.
                if (fs.Length > 0)
                    ret = true;
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.BOTH, "MiscUtil OpenFile Exception " + ex.Message, false);
            }
            if (!ret && fs != null)
            {
                fs.Dispose();
                fs = null;
            }
            return ret;
        }
        
        public static void CloseFile(ref FileStream fs, bool deleteFile = false)
        {
            if (fs == null)
            {
                return;
            }

            // The name is read before disposing because fs is set to null afterwards, and
            // deleteFile still needs the name.
            var fn = fs.Name;
            // Dispose is retried every 1 ms, logging each exception, until it completes, so the
            // method returns only once the stream is released.
            while (true)
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                        // Clearing the ref argument nulls the caller's variable, so a second
                        // CloseFile call on it returns at once.
                        fs = null;
                    }
                }
                catch (Exception ex)
                {
                    Bugout.WriteException(ex);
                    System.Threading.Tasks.Task.Delay(1).Wait();
                    continue;
                }
                break;
            }
            if (deleteFile)
                DeleteFile(fn);
        }
        
        public static void DeleteFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
            }
        }

        public static bool RenameFileName(string srcFileName, string dstFileName, bool overwrite = true)
        {
            bool ret = false;
            try
            {
                // File.Move throws when the destination exists, so with overwrite the old
                // destination is removed first. With overwrite false, an existing destination
                // makes the method return false.
                if (overwrite && System.IO.File.Exists(dstFileName))
                    System.IO.File.Delete(dstFileName);

                System.IO.File.Move(srcFileName, dstFileName);
                ret = true;
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.BOTH, "RenameFileName Exception " + ex.Message, false);
            }
            return ret;
        }

        public static bool RenameFileExtName(string srcFileName, string dstExtName, out string dstFileName)
        {
            bool ret = false;
            dstFileName = string.Empty;
            try
            {
                // dstFileName is built before the rename, so it is filled in even when the rename
                // fails. Example: C:\x\a.tmp with .req gives C:\x\a.req.
                dstFileName = Path.Combine(Path.GetDirectoryName(srcFileName),
                    Path.GetFileNameWithoutExtension(srcFileName) + dstExtName);
                ret = RenameFileName(srcFileName, dstFileName);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.BOTH, "RenameFileExtName Exception " + ex.Message, false);
            }
            return ret;
        }

        /// <summary>
        /// Get enum's min value and max value
        /// usage: int min, max;
        ///        GetEnumMinMaxValue(typeof(EnumName), out min, out max);
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="minVal"></param>
        /// <param name="maxVal"></param>
        public static void GetEnumMinMaxValue(Type enumType, out int minVal, out int maxVal)
        {
            if (!enumType.IsEnum)
                throw new ArgumentException("enumType");
            // Starting at the opposite extremes lets the first value set both bounds. Example:
            // values 2, -1 and 5 give min -1 and max 5. An enum with no members leaves min at
            // int.MaxValue and max at int.MinValue.
            minVal = int.MaxValue;
            maxVal = int.MinValue;
            foreach (var v in Enum.GetValues(enumType))
            {
                // Unboxing to int works only for enums whose underlying type is int; any other
                // underlying type throws InvalidCastException.
                int i = (int)v;
                if (i > maxVal)
                    maxVal = i;
                if (i < minVal)
                    minVal = i;
            }
        }

        public static List<string> SearchFiles(string dirName, string searchPattern, SearchOption option)
        {
            if (string.IsNullOrWhiteSpace(searchPattern))
                searchPattern = "*.*";

            List<string> fileList = new List<string>();
            try
            {
                // A missing or unreadable directory is logged and yields an empty list, not an
                // exception.
                string[] files = Directory.GetFiles(dirName, searchPattern, option);
                if (files != null && files.Length > 0)
                {
                    fileList.AddRange(files);
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
            }
            return fileList;
        }

        public static bool GetFileInfos(string fileName, out long fileSize, bool isUTC, out DateTime lastWriteTime)
        {
            fileSize = 0;
            // On failure fileSize is 0 and lastWriteTime is the current local time, even when
            // isUTC is true.
            lastWriteTime = DateTime.Now;
            try
            {
                FileInfo fi = new FileInfo(fileName); 
                // FileInfo.Length throws FileNotFoundException for a missing file, which sends
                // control to the catch.
                fileSize = fi.Length;

                if (isUTC)
                    lastWriteTime = fi.LastWriteTimeUtc;
                else
                    lastWriteTime = fi.LastWriteTime;

                return true;
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                return false;
            }
        }

        public static string GetMD5(string str, Encoding encoding)
        {
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            byte[] hashedDataBytes = md5Hasher.ComputeHash(encoding.GetBytes(str));
            StringBuilder tBuilder = new StringBuilder();
            foreach (var hashByte in hashedDataBytes)
            {
                // Each of the 16 hash bytes becomes two upper-case hex digits, so byte 10 becomes
                // 0A and the result is 32 characters long. The same text hashes differently under
                // different encodings.
                tBuilder.Append(hashByte.ToString("X2"));
            }
            return tBuilder.ToString();
        }

        public static bool SaveImageFile(List<byte> imgData, string imgFileName, ImageFormat imgFormat)
        {
            try
            {
                // The memory stream stays open until after Save because a Bitmap built from a
                // stream keeps reading from it while in use. Data that is not a readable image
                // makes the Bitmap constructor throw, and the method returns false.
                using (MemoryStream ms = new MemoryStream(imgData.ToArray()))
                using (var bitmap = new Bitmap(ms))
                {
                    string dirName = Path.GetDirectoryName(imgFileName);
                    // The target directory is created when it is missing.
                    if (!Directory.Exists(dirName))
                        Directory.CreateDirectory(dirName);
                    bitmap.Save(imgFileName, imgFormat);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.BOTH, "MiscUtil SaveImageFile Exception " + ex.Message, false);
                return false;
            }
        }
    }
}
