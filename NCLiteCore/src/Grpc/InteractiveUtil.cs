/*
 * Two static helpers for exchanging data through files. CreateReqFile writes a request file under
 * a temporary name and then renames it. GetValueOfReadVarFromResFile reads a number from a
 * response file. Both use MiscUtil to create, close, rename and delete files, and both log
 * failures through Bugout instead of throwing.
 */
using Garrolor.Software.NCGage.HelperLib;
using System;
using System.IO;

namespace NCLiteCore.Grpc
{
    public class InteractiveUtil
    {
        public static bool CreateReqFile(string reqFileName, byte[] reqFileData)
        {
            bool ret = false;
            // A blank name, null data or zero-length data writes nothing and returns false.
            if (!(String.IsNullOrWhiteSpace(reqFileName) || reqFileData == null || reqFileData.Length == 0))
            {
                // Example: for C:\x\a.req the bytes go to C:\x\a.tmp, which is renamed to
                // C:\x\a.req after closing. The .req name therefore appears only once all bytes
                // are written, and the final extension is always .req.
                string tmpReqFile = MiscUtil.ChangeFileExtName(reqFileName, ".tmp");
                FileStream tmpReqFileStream = null;
                try
                {
                    if (MiscUtil.CreateFile(tmpReqFile, out tmpReqFileStream))
                    {
                        tmpReqFileStream.Write(reqFileData, 0, reqFileData.Length);
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.BOTH, $"CreateReqFile Exception {ex.Message}", false);
                }
                finally
                {
                    // The stream is closed first, so the rename or delete acts on a file this
                    // method no longer holds open.
                    MiscUtil.CloseFile(ref tmpReqFileStream);
                    if (ret)
                    {
                        string dstReqFileName = string.Empty;
                        // ret reports whether the data was written; the rename's own result is not
                        // used.
                        MiscUtil.RenameFileExtName(tmpReqFile, ".req", out dstReqFileName);
                    }
                    else
                        MiscUtil.DeleteFile(tmpReqFile);
                }
            }
            return ret;
        }

        public static bool GetValueOfReadVarFromResFile(string resFileName, bool needSave, out double outValue)
        {
            outValue = 0;
            bool ret = false;
            if (File.Exists(resFileName))
            {
                try
                {
                    using (FileStream fs = new FileStream(resFileName, FileMode.Open))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        // Only the first line is read, and Double.Parse uses the current culture.
                        // For an empty file ReadLine returns null, so the call fails and false is
                        // returned.
                        outValue = Double.Parse(sr.ReadLine().Trim());
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.BOTH, "Intera GetValueOfReadVarFromResFile " + ex.Message, false);
                }
                finally
                {
                    // The response file is deleted only after a successful read and only when
                    // needSave is false; a file that could not be read is kept.
                    if (ret && (!needSave))
                        MiscUtil.DeleteFile(resFileName);
                }
            }
            return ret;
        }
    }
}
