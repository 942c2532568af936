/*
 * Collects the paths of files with one extension from a directory into a thread-safe queue and
 * hands them out one at a time, each with a numeric id. Paths come from LoadExistFiles, which
 * scans the directory tree once, and from the FileSystemWatcher set up by InitWatcher, whose
 * Created events pass through AddNewFile. GetFile moves a path from the queue into the working map
 * under a new id. SetFile with that id ends the hand-out and deletes the file when it was
 * processed. Close stops the watcher.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Grpc
{
    public class GeneratedFileQueue
    {
        private readonly ConcurrentQueue<string> _jnFiles = new ConcurrentQueue<string>();
        /// <summary>
        /// Holds the paths that GetFile has handed out and SetFile has not yet settled, keyed by
        /// their id.
        /// </summary>
        private readonly ConcurrentDictionary<long, string> _workingFiles = new ConcurrentDictionary<long, string>();
        /// <summary>
        /// Incremented atomically, so ids start at 1 and are unique within this instance.
        /// </summary>
        private long _currentFileId = 0;
        private FileSystemWatcher _filewatcher = new FileSystemWatcher();
        private string _filePath = string.Empty;
        private string _fileExtension = string.Empty;

        public GeneratedFileQueue(string filePath, string fileExtensions)
        {
            _fileExtension = fileExtensions;
            _filePath = filePath;
        }

        private void _filewatcher_Changed(object sender, FileSystemEventArgs e)
        {
            try
            {
                AddNewFile(e.FullPath);
            }
            catch (Exception ex)
            {
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteException(ex);
            }
        }

        public void InitWatcher()
        {
            // Setting Path throws ArgumentException when the directory does not exist.
            // IncludeSubdirectories is left at false, so only files created directly in _filePath
            // raise events, while LoadExistFiles also searches subdirectories.
            _filewatcher.Path = _filePath;
            _filewatcher.Created += _filewatcher_Changed;
            _filewatcher.NotifyFilter = (NotifyFilters.FileName
                             | NotifyFilters.LastWrite
                             | NotifyFilters.LastAccess
                             | NotifyFilters.CreationTime);
            // With an extension such as ".jn" the filter becomes "*.jn"; AddNewFile still checks
            // the ending again.
            _filewatcher.Filter = "*" + _fileExtension;
            _filewatcher.EnableRaisingEvents = true;
        }

        public void LoadExistFiles()
        {
            if (!Directory.Exists(_filePath))
            {
                return;
            }
            // The extension test is a case-sensitive EndsWith on the full path, so FILE.JN is
            // skipped when _fileExtension is ".jn".
            var files = Directory.EnumerateFiles(_filePath, $"*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(_fileExtension));

            if (files.Any())
            {
                foreach (var file in files)
                {
                    if (file.EndsWith(_fileExtension))
                    {
                        _jnFiles.Enqueue(file);
                    }
                }
            }
        }

        public void AddNewFile(string filePath)
        {
            if (filePath.EndsWith(_fileExtension))
            {
                _jnFiles.Enqueue(filePath);
            }
        }

        public bool GetFile(out long fileId, out string fileName)
        {
            fileId = 0;
            fileName = string.Empty;
            // IsEmpty is only a quick exit. TryDequeue can still fail if another thread takes the
            // last item first, and then false is returned with fileId 0.
            if (_jnFiles.IsEmpty) return false;

            bool ret = _jnFiles.TryDequeue(out fileName);
            if (ret)
            {
                // Example: the first successful call returns id 1, the next returns id 2.
                fileId = Interlocked.Increment(ref _currentFileId);
                _workingFiles.TryAdd(fileId, fileName);
            }
            return ret;
        }

        public void SetFile(long fileId, bool fileOK)
        {
            string fileName;
            // An unknown or already settled id does nothing.
            if (_workingFiles.TryRemove(fileId, out fileName))
            {
                // When fileOK is false the path is dropped from tracking, but the file stays on
                // disk and is not queued again.
                if (fileOK)
                {
                    if (File.Exists(fileName)) File.Delete(fileName);
                }
            }
        }

        public void Close()
        {
            try
            {
                _filewatcher.EnableRaisingEvents = false;
                _filewatcher.Created -= _filewatcher_Changed;
                _filewatcher.Dispose();
            }
            catch(Exception ex)
            {
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(DebugLevels.BOTH, $"GeneratedFileQueue Close Exception {ex.Message}", false);
            }
        }
    }
}
