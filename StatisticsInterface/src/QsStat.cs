/*
 * Connects to a statistics server through an IRemoteControl plug-in loaded with MEF, loads
 * measurement files into it, and reads back graphics and statistic values. ConnectQsStat checks
 * the folder, the EnableQCOM setting and the registry, then composes and connects the plug-in,
 * retrying through TryConnectQsStat. AddDataFiles writes converted temporary dfd/dfx copies, adds
 * them and waits for evaluation. The plug-in's events signal _autoResetEvent, which lets each
 * request block for up to 10 seconds. Retrieval methods go through IsReadyForRetrievingData, which
 * polls _status and the dataset flags while another thread is still connecting or adding data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Garrolor.Software.NCGage.HelperLib;
using Microsoft.Win32;
using MvvmBase;
using GlobalResource;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.Windows;
using System.Windows.Input;

namespace Statistics.Interface
{
    internal class QsStat:NotifyPropertyChanged
    {
        /// <summary>
        /// MEF fills this in TryConnectQsStat through ComposeParts. AllowDefault leaves it null
        /// when the folder exports no IRemoteControl. It is set back to null after a disconnect or
        /// a failed attempt, and every public method checks it first.
        /// </summary>
        [Import(AllowDefault = true)]
        private IRemoteControl _remoteControl = null;
        /// <summary>
        /// The plug-in's OnDataAvailable and OnEvaluationDone handlers set this event. AddData and
        /// AddDataFiles reset it before each request and then wait on it, so one signal releases
        /// exactly one wait.
        /// </summary>
        private AutoResetEvent _autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// CheckConnection and ConnectQsStat read this field directly from other threads. Writes go
        /// through the Status setter.
        /// </summary>
        private ConnectionStatus _status = ConnectionStatus.NotConnect;
        /// <summary>
        /// In the dfd copy, GetReportContent rewrites the numeric value of any line that starts
        /// with one of these keys.
        /// </summary>
        private static string[] UpdatedDfdKeys = new string[]
        {
            "K2101",
            "K2110",
            "K2111",
            "K2116",
            "K2117",
        };

        /// <summary>
        /// This holds the TEMP folder of the last dataset whose two files were both added. While it
        /// is null, CheckDataset reports that no dataset is loaded.
        /// </summary>
        private string _tempDataFolder = null;
        /// <summary>
        /// This is false only while AddDataFiles runs, and CheckDataset polls until it turns true.
        /// </summary>
        private bool _hasAddingDatasetCompleted = true;
        /// <summary>
        /// Holds the outcome of the last evaluation wait in AddDataFiles. It is the value that
        /// CheckDataset finally returns.
        /// </summary>
        private bool _hasDatasetDone = false;
        /// <summary>
        /// This is the highest attempt index allowed to fail before the status becomes
        /// ConnectFailed. With 1, attempt 0 fails and stays Connecting, and the retry at index 1
        /// then fails with ConnectFailed, so two attempts are made in all.
        /// </summary>
        private int _tryCount = 1;
        /// <summary>
        /// Counts DisconnectQsStat calls that overlap. Only the first call does the work, and only
        /// the last one to leave resets the status.
        /// </summary>
        private int _disconnectCount = 0;
        /// <summary>
        /// Saved on the first composition so that ReceiveWeakEvent can reconnect later. It is null
        /// until a connect has reached composition.
        /// </summary>
        private string _dllFolder = null;

        internal QsStat()
        {
            // The listener is weak, so the singleton does not keep this instance alive. Changes to
            // StatisticsParameters properties arrive in ReceiveWeakEvent.
            WeakEventManagerBase<NotifyPropertyChangedEventManager>.AddListener(
                StatisticsParameters.Instance, this);
        }

        /// <summary>
        /// Connect qs-STAT. If failed, output warning dialog box.
        /// </summary>
        /// <returns>whether connect qs-STAT successfully</returns>
        public bool ConnectQsStat(string dllFolder)
        {
            try
            {
                if (!Directory.Exists(dllFolder))
                    return false;
                if (!StatisticsParameters.Instance.EnableQCOM)
                    return false;

                // Another thread is already connecting. This caller gets false at once and does
                // not wait for that attempt.
                if (_status == ConnectionStatus.Connecting)
                    return false;

                if (_status == ConnectionStatus.Connected)
                    return true;

                // When the check fails it also posts the install error to the status bar.
                if (!IsQsStatInstalled())
                    return false;

                // A retry made in TryConnectQsStat's finally can connect after its result was
                // fixed as false, so the status it ends with decides.
                return TryConnectQsStat(dllFolder) || _status == ConnectionStatus.Connected;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteFile(DebugLevels.DebugLevel1, "Exception: " + ex.Message, false);
                return false;
            }
        }

        /// <summary>
        /// Disconnect qs-STAT. 
        /// </summary>
        public void DisconnectQsStat()
        {
            // Returns early when no plug-in was composed or it was already released. In that case
            // the counter and status stay untouched.
            if (_remoteControl == null)
                return;

            try
            {
                _disconnectCount++;
                if (_disconnectCount == 1)
                {
                    // This blocks while a connect is running on another thread, so the plug-in is
                    // not released in the middle of a connect. The result is not used.
                    CheckConnection();

                    Bugout.WriteFile(DebugLevels.DebugLevel1, "disconnecting qs-STAT...", false);
                    _remoteControl.OnDataAvailable -= (s, e) => _autoResetEvent.Set();
                    _remoteControl.OnEvaluationDone -= (s, e) => _autoResetEvent.Set();
                    _remoteControl.ClientDisconnect();
                    // With the field null, later calls return early, and the next connect composes
                    // a fresh plug-in.
                    _remoteControl = null;

                    Bugout.WriteFile(DebugLevels.DebugLevel1, "qs-STAT is disconnected.", false);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
            }
            finally
            {
                // This runs for nested callers that skipped the body as well. The status becomes
                // NotConnect only when the count is back to zero.
                _disconnectCount--;
                if (_disconnectCount == 0)
                {
                    Status = ConnectionStatus.NotConnect;
                    NCGApplication.QuitQsStat();
                }
            }
        }

        /// <summary>
        /// Passes the licence type straight through. Returns false when no plug-in is loaded.
        /// </summary>
        public bool ActivateQsStat(int type)
        {
            if (_remoteControl == null)
                return false;

            return _remoteControl.ActivateLicense(type);
        }

        /// <summary>
        /// Add dfd/dfx files to qs-STAT.
        /// </summary>
        /// <param name="dataFolder">folder path which contains dfd/dfx files</param>
        /// <returns></returns>
        public bool AddDataFiles(string dataFolder)
        {
            try
            {
                // Shows the wait cursor until dispose, which also covers every early return.
                using (CursorSetter cursorSetter = new CursorSetter(Cursors.Wait))
                {

                    // These are reset before any check, so concurrent readers wait in CheckDataset
                    // and never see the previous dataset as loaded.
                    _hasAddingDatasetCompleted = false;
                    _hasDatasetDone = false;
                    _tempDataFolder = null;
                
                    if (!CheckConnection())
                        return false;

                    // The list holds the newest dfd file first, followed by up to LastN dfx files.
                    // It is null when either kind of file is missing.
                    var dataFiles = GetDataFiles(dataFolder);
                    if (dataFiles == null || !dataFiles.Any())
                    {
                        Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_cannot_find_data_file);
                        return false;
                    }

                    // The name comes from the folder's last segment, so a folder ending in Part7
                    // produces Part7_temp.dfd and Part7_temp.dfx.
                    string fileName = Path.GetFileNameWithoutExtension(dataFolder);
                    string tmpDfdPath = CreateTempDfdFile(dataFiles[0], fileName);
                    if (tmpDfdPath == null)
                        return false;

                    // Skip(1) leaves only the dfx files. GetDataFiles returns null rather than an
                    // empty dfx list, so here this list is empty only when LastN is 0, and then
                    // CreateTempDfxFile returns null.
                    string tmpDfxPath = CreateTempDfxFile(dataFiles.Skip(1).ToList(), fileName);
                    if (tmpDfxPath == null)
                        return false;

                    // The dfd is added without append so it replaces any earlier dataset. The dfx
                    // values are then appended to it.
                    if (!AddData(tmpDfdPath, false))
                        return false;

                    if (!AddData(tmpDfxPath, true))
                        return false;

                    // This is assigned only after both adds succeed. On any earlier failure the
                    // folder stays null and CheckDataset reports no dataset.
                    _tempDataFolder = Path.GetDirectoryName(tmpDfdPath); //delete temp folder(contains dfd/dfx files) later.

                    // A signal left over from AddData's events would otherwise release the wait
                    // below before evaluation finishes.
                    _autoResetEvent.Reset();
                    // If the plug-in is gone, nothing sets the event, so the wait times out and
                    // the method returns false.
                    _remoteControl?.EvaluateAllChar();

                    return _hasDatasetDone = _autoResetEvent.WaitOne(TimeSpan.FromSeconds(10));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.EXCEPTION_Statistics_adding_data);
                return _hasDatasetDone = false;
            }
            finally
            {
                // The finally runs on every outcome, so readers waiting in CheckDataset are always
                // released.
                _hasAddingDatasetCompleted = true;

                // The plug-in has already read the temporary files at this point.
                if (!StatisticsParameters.Instance.KeepDataFile)
                    NCGApplication.DeleteDirectory(_tempDataFolder);
            }
        }


        /// <summary>
        /// Get Graphic for Measurement characteristic
        /// </summary>
        /// <param name="indexOfChar">char index of measure</param>
        /// <param name="width">width of the picture</param>
        /// <param name="height">height of the picture</param>
        /// <param name="graphicDataArray">[out] graphic data array</param>
        /// <returns></returns>
        public bool GetGraphic(int indexOfChar, int width, int height, out byte[] graphicDataArray)
        {
            graphicDataArray = null;
            object objDataArray = null;

            try
            {
                // This can block while a connect or an add is still running on another thread.
                if (!IsReadyForRetrievingData())
                    return false;

                // The plug-in hands back the image as an object. The finally block below turns it
                // into the out array.
                if (_remoteControl.GetGraphic(indexOfChar, width, height, out objDataArray))
                    return true;

                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_cannot_get_graphic);
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex); 
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.EXCEPTION_Statistics_getting_graphic);
                objDataArray = null;
                return false;
            }
            finally
            {
                // This runs after the return value is fixed. The out array is set whenever the
                // plug-in produced a byte array, and Clone gives the caller its own copy.
                byte[] data;
                if ((data = objDataArray as byte[]) != null)
                {
                    graphicDataArray = (byte[])data.Clone();
                    objDataArray = null;
                }
            }
        }
        /// <summary>
        /// Get Graphic for ValuePlot relationship for two measurement chars
        /// </summary>
        /// <param name="charNr1"></param>
        /// <param name="charNr2"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="graphicDataArray"></param>
        /// <returns></returns>
        public bool GetScatterPlotGraphic(int charNr1, int charNr2, int width, int height, out byte[] graphicDataArray)
        {
            graphicDataArray = null;
            object objDataArray = null;

            try
            {
                if (!IsReadyForRetrievingData())
                    return false;

                // Reads one graphic from two characteristics. The first two arguments are passed
                // to the plug-in exactly as written.
                if (_remoteControl.GetGraphicExt(3600, 1, charNr1, charNr2, width, height, out objDataArray))
                    return true;

                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_cannot_get_graphic);
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.EXCEPTION_Statistics_getting_graphic);
                objDataArray = null;
                return false;
            }
            finally
            {
                // This copies the array just as GetGraphic's finally does.
                byte[] data;
                if ((data = objDataArray as byte[]) != null)
                {
                    graphicDataArray = (byte[])data.Clone();
                    objDataArray = null;
                }
            }
        }

        /// <summary>
        /// Get statistic value
        /// </summary>
        /// <param name="indexOfChar">char index of measure</param>
        /// <param name="valueType">The type of statistics value/string to Get.</param>
        /// <returns></returns>
        public StatResult GetStatisticValue(int indexOfChar, qsStatisticKey valueType)
        {
            try
            {
                if (!IsReadyForRetrievingData())
                    return StatResult.Default;

                // IsValue is true only for qsStatisticKey.Last, which is read as a double. NaN is
                // treated as no value.
                if (IsValue(valueType))
                {
                    // A key missing from StatisticKeyDictionary throws KeyNotFoundException. The
                    // catch below turns that into StatResult.Default.
                    double tmpVal = _remoteControl.GetValue(indexOfChar, QsTokens.StatisticKeyDictionary[valueType]);
                    if (double.IsNaN(tmpVal))
                    {
                        Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate,
                            string.Format(StringRes.ERROR_Statistics_format_cannot_get_statistic_value, valueType));
                        return StatResult.Default;
                    }

                    // The text form comes from ToString, so it follows the current culture.
                    return new StatResult(tmpVal.ToString(), tmpVal);
                }
                else if (IsCharInfo(valueType))
                {
                    // Text that is numeric is parsed to a double, and any other text gets NaN
                    // alongside the text.
                    var tmpStr = _remoteControl.GetCharInfo(indexOfChar, QsTokens.StatisticKeyDictionary[valueType]);
                    return new StatResult(tmpStr, NCGApplication.IsNumericValue(tmpStr) ? double.Parse(tmpStr) : double.NaN);
                }
                else
                {
                    // A null result is posted as an error and then returned as null, not as
                    // Default, so callers must handle null here.
                    var result = _remoteControl.GetStatResult(indexOfChar, QsTokens.StatisticKeyDictionary[valueType]);  
                    if (result == null)
                        Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate,
                            string.Format(StringRes.ERROR_Statistics_format_cannot_get_statistic_value, valueType));

                    return result;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate,
                    string.Format(StringRes.EXCEPTION_Statistics_getting_statistic_value, valueType));
                return StatResult.Default;
            }
        }

        /// <summary>
        /// Hard disconnects the client and connects it again, while Soft leaves it to the plug-in.
        /// Neither path changes Status or checks the result.
        /// </summary>
        internal void Reconnect(ReconnectTypes type)
        {
            if (_remoteControl == null)
                return;

            if (type == ReconnectTypes.Hard)
            {
                _remoteControl.ClientDisconnect();
                _remoteControl.ClientConnet();
            }
            else
            {
                _remoteControl.Reconnect();
            }
        }

        /// <summary>
        /// Try to connect QS-Stat
        /// </summary>
        /// <returns>whether this attempt connected; a retry made in finally shows only in Status</returns>
        private bool TryConnectQsStat(string dllFolder, int currentTry = 0)
        {
            try
            {
                Bugout.WriteFile(DebugLevels.DebugLevel1, "connecting qs-STAT...", false);
                Console.WriteLine("connecting qs-STAT...");
                // Connecting makes CheckConnection wait on other threads and makes ConnectQsStat
                // return false at once.
                Status = ConnectionStatus.Connecting;

                // Composition runs only when no plug-in is held. A failed attempt releases the
                // plug-in in finally, so each retry scans the folder again.
                if (_remoteControl == null)
                {
                    _dllFolder = dllFolder;
                    // DirectoryCatalog loads the assemblies in the folder, and ComposeParts fills
                    // the Import field of this instance.
                    var catlog = new DirectoryCatalog(dllFolder);
                    var container = new CompositionContainer(catlog);
                    container.ComposeParts(this);

                    // A folder without the plug-in cannot connect on a retry either.
                    if (_remoteControl == null)
                    {
                        // Setting a status other than Connecting stops the finally block from
                        // retrying.
                        Status = ConnectionStatus.ConnectFailed;
                        return false;
                    }

                    // Both events release the waits in AddData and AddDataFiles.
                    _remoteControl.OnDataAvailable += (s, e) => _autoResetEvent.Set();
                    _remoteControl.OnEvaluationDone += (s, e) => _autoResetEvent.Set();
                }

                // On success the status becomes Connected. On a failure with tries left it stays
                // Connecting so that finally retries, and otherwise it becomes ConnectFailed.
                if (_remoteControl.ClientConnet())
                    Status = ConnectionStatus.Connected;
                else if (currentTry >= _tryCount)
                    Status = ConnectionStatus.ConnectFailed;

                return Status == ConnectionStatus.Connected;
            }
            catch (Exception ex)
            {
                // Ignored is not Connecting, so an exception ends the retries.
                Status = ConnectionStatus.Ignored;
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                return false;
            }
            finally
            {
                // Only a final outcome is logged, because intermediate failures still read
                // Connecting.
                if(Status != ConnectionStatus.Connecting)
                {
                    var strLog = "qs-STAT CONNECTION:" + (Status == ConnectionStatus.Connected ? "successful" : "failed");
                    Bugout.WriteFile(DebugLevels.DebugLevel1, strLog, false);
                    Console.WriteLine(strLog);                    
                }

                if (Status != ConnectionStatus.Connected)
                {
                    // Releasing the plug-in on failure makes the next attempt compose it afresh.
                    if (_remoteControl != null)
                    {
                        _remoteControl.OnDataAvailable -= (s, e) => _autoResetEvent.Set();
                        _remoteControl.OnEvaluationDone -= (s, e) => _autoResetEvent.Set();
                        _remoteControl.ClientDisconnect();
                        _remoteControl = null;
                    }

                    // The retry recurses inside finally and its return value is discarded. The
                    // outer return value was already fixed before finally ran.
                    if (Status == ConnectionStatus.Connecting)
                    {
                        var strLog = string.Format("...........................\r\nTry to connect qs-STAT again: {0}", ++currentTry);
                        Bugout.WriteFile(DebugLevels.DebugLevel1, strLog, false);
                        Console.WriteLine(strLog);
                        TryConnectQsStat(dllFolder, currentTry);
                    }

                    // Every nesting level that ends unconnected posts this message, so two failed
                    // attempts post it twice.
                    if (Status != ConnectionStatus.Connected)
                        Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_Cannot_Connect_qsSTAT);
                }
            }
        }
        private bool IsCharInfo(qsStatisticKey valueType)
        {
            return  false;
        }
        private bool IsValue(qsStatisticKey valueType)
        {
            return valueType == qsStatisticKey.Last ? true : false;
        }
        private bool IsQsStatInstalled()
        {
            // Opens HKEY_CLASSES_ROOT through the 32-bit registry view and checks only that the
            // subkey exists.
            RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
            // Wraps QsTokens.QsCLSID in braces under \CLSID\.
            var strSubKey = string.Format("\\CLSID\\{0}{1}{2}", "{", QsTokens.QsCLSID, "}");
            if (key.OpenSubKey(strSubKey) == null)
            {
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_install_qsSTAT);
                return false;
            }

            return true;
        }

        private bool IsReadyForRetrievingData()
        {
            // The checks short-circuit in this order. The later two may block and post status
            // messages.
            return _remoteControl != null && CheckConnection() && CheckDataset();
        }
        /// <summary>
        /// Polls every 200 ms with no timeout until the connecting thread sets another status.
        /// </summary>
        private bool CheckConnection()
        {
            try
            {
                if (_status == ConnectionStatus.Connecting)
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.WarningStatusUpdate, StringRes.WARNING_Statistics_waiting_for_qsSTAT_connection);
                while (_status == ConnectionStatus.Connecting)
                {
                    NCGApplication.Wait(200);
                }

                return _status == ConnectionStatus.Connected;
            }
            finally
            {
                // Runs on every call. Success clears the error line with an empty string, and any
                // other outcome posts the cannot-connect message.
                if(_status == ConnectionStatus.Connected)
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, string.Empty);
                else
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_Cannot_Connect_qsSTAT);
            }
        }

        private bool CheckDataset()
        {
            try
            {
                // No dataset was added successfully. The finally block still posts the
                // check-failed error because _hasDatasetDone is false.
                if (_tempDataFolder == null)
                    return false;

                if (!_hasAddingDatasetCompleted)
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.WarningStatusUpdate, StringRes.WARNING_Statistics_adding_data);
                // Waits for AddDataFiles running on another thread, checking every 100 ms.
                while(!_hasAddingDatasetCompleted)
                {
                    NCGApplication.Wait(100);
                }

                return _hasDatasetDone;
            }
            finally
            {
                if (_hasDatasetDone)
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, string.Empty);
                else
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate, StringRes.ERROR_Statistics_check_dataset_failed);
            }
        }

        private List<string> GetDataFiles(string dataFolder)
        {
            // Returns null for a missing folder, and also below when either extension has no
            // files.
            if (!Directory.Exists(dataFolder))
                return null;

            DirectoryInfo dirInfo = new DirectoryInfo(dataFolder);
            var dfdFiles = dirInfo.GetFiles(string.Format("*{0}", NCGApplication.DFDExtension));
            if (dfdFiles == null || !dfdFiles.Any())
                return null;

            var dfxFiles = dirInfo.GetFiles(string.Format("*{0}", NCGApplication.DFXExtension));
            if (dfxFiles == null || !dfxFiles.Any())
                return null;

            List<string> dataFiles = new List<string>();
            // Only the newest dfd file by creation time is used.
            dataFiles.Add(dfdFiles.OrderByDescending(p=>p.CreationTime).First().FullName);
            // The newest LastN dfx files are reversed so the oldest comes first. For dfx files
            // created at t1 to t5 with LastN 3, Take gives t5, t4, t3 and Reverse gives t3, t4,
            // t5.
            dataFiles.AddRange(dfxFiles.OrderByDescending(p=>p.CreationTime).Take(StatisticsParameters.Instance.LastN).Reverse().Select(p=>p.FullName));

            return dataFiles;
        }
        private string CreateTempDfdFile(string sourceFile, string nameWithoutExt)
        {
            try
            {
                string dirname = Path.GetDirectoryName(sourceFile);
                string extname = Path.GetExtension(sourceFile);

                // For a source file C:\data\Part7\a.dfd and the name Part7, this gives
                // C:\data\Part7\TEMP\Part7_temp.dfd.
                var tmpPath = string.Format(@"{0}\TEMP\{1}", dirname, nameWithoutExt) + "_temp" + extname;
                NCGApplication.ForceCreateDirectory(tmpPath, true);

                // An old temporary file is deleted before the new one is written.
                if (File.Exists(tmpPath))
                    File.Delete(tmpPath);

                // Any exception thrown while reading or parsing is caught below and yields null.
                var str = GetReportContent(sourceFile, UpdatedDfdKeys);
                
                // The content already ends in a newline, so WriteLine adds an empty line before
                // the appended K2022/0 line. Encoding.UTF8 writes a byte order mark.
                using (StreamWriter writer = new StreamWriter(tmpPath, false, Encoding.UTF8)) // create new file when exist
                {
                    writer.Write(str);
                    writer.WriteLine();
                    writer.WriteLine("K2022/0 {0}", NCGApplication.Decimals);
                }

                return tmpPath;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                return null;
            }
        }
        private string CreateTempDfxFile(List<string> sourceDfdFiles, string nameWithoutExt)
        {
            try
            {
                if (sourceDfdFiles == null || !sourceDfdFiles.Any())
                    return null;

                // The temporary dfx takes its folder and extension from the first dfx file, so it
                // sits in the same TEMP folder as the dfd copy.
                string dirname = Path.GetDirectoryName(sourceDfdFiles[0]);
                string extname = Path.GetExtension(sourceDfdFiles[0]);

                var tmpPath = string.Format(@"{0}\TEMP\{1}", dirname, nameWithoutExt) + "_temp" + extname;

                NCGApplication.ForceCreateDirectory(tmpPath, true);

                if (File.Exists(tmpPath))
                    File.Delete(tmpPath);

                StringBuilder sb = new StringBuilder();
                foreach (var sourceDfdFile in sourceDfdFiles)
                {
                    // Only K0001 lines are converted. Each file's text already ends in a newline,
                    // so AppendLine leaves an empty line between files.
                    sb.AppendLine(GetReportContent(sourceDfdFile, "K0001").ToString());
                }

                // WriteAllText writes UTF-8 without a byte order mark, unlike the dfd copy.
                File.WriteAllText(tmpPath, sb.ToString());

                return tmpPath;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                return null;
            }
        }
        private StringBuilder GetReportContent(string sourceFile, params string[] updatedKeys)
        {
            StringBuilder str = new StringBuilder();
            string line;

            using (StreamReader reader = new StreamReader(sourceFile))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    // A line is converted when it begins with any of the keys, matched by prefix.
                    if(updatedKeys.Any(w=>line.StartsWith(w)))
                    {
                        // The value is everything after the first space and is parsed in the
                        // current culture. For "K2110 12.5", the line is rebuilt as "K2110 "
                        // followed by the converted value. A line with no space makes Substring(0)
                        // take the whole line, so the parse throws.
                        var valueStr = line.Substring(line.IndexOf(' ') + 1);
                        var newValueStr = NCLiteCore.Core.GlobalManager.ConvertValueToReportValue(double.Parse(valueStr)).ToString();
                        line = line.Substring(0, line.IndexOf(' ') + 1) + newValueStr;
                    }
                    str.AppendLine(line);
                }
            }

            return str;
        }

        private bool AddData(string filePath, bool isAppend)
        {
            try
            {
                if (_remoteControl == null || !File.Exists(filePath))
                    return false;

                // The event is reset before the request so that an earlier signal cannot count as
                // this file's confirmation.
                _autoResetEvent.Reset();
                if (!_remoteControl.AddDataSet(filePath, isAppend))
                {
                    // The error names the dfx extension for an append and the dfd extension
                    // otherwise.
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate,
                        string.Format(StringRes.ERROR_Statistics_cannot_add_file, isAppend ? NCGApplication.DFXExtension : NCGApplication.DFDExtension));
                    return false;
                }

                // The file counts as added only after a plug-in event arrives within 10 seconds.
                if (!_autoResetEvent.WaitOne(TimeSpan.FromSeconds(10)))
                {
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.ErrorStatusUpdate,
                        string.Format(StringRes.ERROR_Statistics_cannot_add_file, isAppend ? NCGApplication.DFXExtension : NCGApplication.DFDExtension));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Bugout.WriteException(ex);
                return false;
            }
        }

        public override bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(NotifyPropertyChangedEventManager))
            {
                PropertyChangedEventArgs args;
                if ((args = e as PropertyChangedEventArgs) != null)
                {
                    // Only the EnableQCOM property is handled, and connect or disconnect runs on a
                    // pool thread. Before any connect _dllFolder is null, so Directory.Exists
                    // fails and ConnectQsStat returns false.
                    if (args.PropertyName == "EnableQCOM")
                    {
                        if (StatisticsParameters.Instance.EnableQCOM)
                            Task.Factory.StartNew(() => ConnectQsStat(_dllFolder));
                        else
                            Task.Factory.StartNew(() => DisconnectQsStat());
                    }
                }
            }

            // Reports every event as handled, whatever its type.
            return true;
        }

        public ConnectionStatus Status 
        {
            get { return _status; }
            // Writes only when the value changes, and logs each change to the console.
            set
            {
                if (_status != value)
                {
                    _status = value;
                    Console.WriteLine(string.Format("----------->>>>>> set status: {0}", _status));
                }
            }
        }
    }
}
