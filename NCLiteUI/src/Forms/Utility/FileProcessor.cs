/*
 * Collects details for one slice of a file list, from firstIndex to lastIndex inclusive, and
 * stores a FileInformation item for each file that reads without error. ReteriveFileInformation
 * does all the work and registers itself with NCGThreadPool while it runs. A failure on one file
 * is logged, its message is kept, and the loop moves on to the next file. After the call, callers
 * read FileInformation and check HasError or ErrorMessage.
 */
namespace NCLiteUI.Forms.Utility
{
    using Garrolor.Software.NCGage.HelperLib;
    using Kinematics;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class FileProcessor
    {
        private string[] _fileList;
        private int _firstIndex;
        private int _lastIndex;
        private eSpindleType _spindleType;
        private List<FileInformation> _fileInformation;
        private string _errorMessage;

        public List<FileInformation> FileInformation
        {
            get { return _fileInformation; }
        }

        /// <summary>
        /// Returns true when a message is stored, that is, when a file failed.
        /// </summary>
        public bool HasError()
        {
            return !string.IsNullOrEmpty(_errorMessage);
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }

        public FileProcessor(string[] fileList, int firstIndex, int lastIndex)
        {
            _fileList = fileList;
            _firstIndex = firstIndex;
            _lastIndex = lastIndex;
            _fileInformation = new List<FileInformation>();
            _errorMessage = string.Empty;
            // This is only a starting value: LoadProgramComment overwrites it through its out
            // parameter for every file.
            _spindleType = NCLiteCore.Core.GlobalManager.SaveSpindleType;
        }

        public void ReteriveFileInformation()
        {
            // The increment sits before the try and the decrement sits in finally, so the pool
            // count stays balanced even when something outside the per-file catch throws, such as
            // an index past the end of _fileList.
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[FileProcessor]ReteriveFileInformation");
            try
            {
                ProgramHelper helper = new ProgramHelper();
                // Both bounds are inclusive: first 0 and last 2 process three files, and first
                // greater than last processes none.
                for (int i = _firstIndex; i <= _lastIndex; i++)
                {
                    string text = _fileList[i];
                    try
                    {
                        FileInformation item = new FileInformation();
                        item.Comment = helper.LoadProgramComment(text, out _spindleType);
                        item.SpindleType = this._spindleType;
                        item.LastTime = File.GetLastWriteTime(text);
                        // Only the file name is kept, without its directory, and it is
                        // upper-cased.
                        item.FileName = Path.GetFileName(text).ToUpper();
                        _fileInformation.Add(item);
                    }
                    catch (Exception e)
                    {
                        // Add is the last step in the try, so a failed file adds no item. Only the
                        // most recent error message survives, because each failure overwrites the
                        // previous one.
                        _errorMessage = e.Message;
                        Bugout.CreateException(e);
                    }
                }
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }
    }
}
