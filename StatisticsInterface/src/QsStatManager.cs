using System;
using System.Threading.Tasks;
using Garrolor.Software.NCGage.HelperLib;

namespace Statistics.Interface
{
    /// <summary>
    /// Singleton holding two engine connections. Callers always use the working one, while the
    /// backup is periodically reconnected and swapped in.
    /// </summary>
    public class QsStatManager
    {
        private QsStat _workingServer = new QsStat();
        private QsStat _backupServer = new QsStat();
        private int _minorFlag = 0;
        private int _majorFlag = 0;

        private QsStatManager()
        {}

        public static QsStatManager Instance { get; } = new QsStatManager();

        /// <summary>
        /// Connect qs-STAT. If failed, output warning dialog box.
        /// </summary>
        /// <returns>whether connect qs-STAT successfully</returns>
        public bool ConnectQsStat(string dllFolder)
        {
            try
            {
                // The backup is started only after the working connection succeeds; its result is
                // not awaited, so the method can return true while the backup is still connecting.
                if(!_workingServer.ConnectQsStat(dllFolder))
                    return false;

                //asynchronously connect backup server, no waiting
                Task.Run(() => _backupServer.ConnectQsStat(dllFolder));

                return true;
            }
            catch(Exception ex)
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
            _workingServer?.DisconnectQsStat();
            _backupServer?.DisconnectQsStat();
        }

        public bool ActivateQsStat(int type)
        {
            // True only when both connections accept the license.
            return (_workingServer?.ActivateQsStat(type) ?? false) && (_backupServer?.ActivateQsStat(type) ?? false);
        }

        /// <summary>
        /// Add dfd/dfx files to qs-STAT.
        /// </summary>
        /// <param name="dataFolder">folder path which contains dfd/dfx files</param>
        /// <returns></returns>
        public bool AddDataFiles(string dataFolder)
        {
            // The swap only runs when both intervals are non-zero. With soft 5 and hard 3, every
            // 5th load swaps in the backup, and every 3rd swap hard-reconnects the connection just
            // retired instead of soft.
            if (StatisticsParameters.Instance.QcomRefreshSoftInterval != 0 && StatisticsParameters.Instance.QcomRefreshHardInterval != 0)
            {
                _minorFlag++;
                if (_minorFlag >= StatisticsParameters.Instance.QcomRefreshSoftInterval)
                {
                    // The connection swapped out becomes the backup and is reconnected in the
                    // background while the other one serves this load.
                    var tmpQcom = _workingServer;
                    _workingServer = _backupServer;
                    _backupServer = tmpQcom;
                    _minorFlag = 0;
                    _majorFlag++;

                    {
                        Task.Run(() =>
                        {
                            if (_majorFlag >= StatisticsParameters.Instance.QcomRefreshHardInterval)
                            {
                                _majorFlag = 0;
                                _backupServer.Reconnect(ReconnectTypes.Hard);
                                Console.WriteLine("Reconnecting in HARD way.....");
                                Bugout.WriteFile(DebugLevels.DebugLevel1, "Reconnecting in HARD way.....", false);
                            }
                            else
                            {
                                _backupServer.Reconnect(ReconnectTypes.Soft);
                                Console.WriteLine("Reconnecting in Soft way.....");
                                Bugout.WriteFile(DebugLevels.DebugLevel1, "Reconnecting in Soft way.....", false);
                            }
                        });
                    }
                }
            }

            // The data always goes to the working connection, so after a swap it must be loaded
            // again there before values or charts can be read.
            return _workingServer.AddDataFiles(dataFolder);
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
            return _workingServer.GetGraphic(indexOfChar, width, height, out graphicDataArray);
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
            return _workingServer.GetScatterPlotGraphic(charNr1, charNr2, width, height, out graphicDataArray);
        }


        /// <summary>
        /// Get statistic value
        /// </summary>
        /// <param name="indexOfChar">char index of measure</param>
        /// <param name="valueType">The type of statistics value/string to Get.</param>
        /// <returns></returns>
        public StatResult GetStatisticValue(int indexOfChar, qsStatisticKey valueType)
        {
            return _workingServer.GetStatisticValue(indexOfChar, valueType);
        }

        /// <summary>
        /// Reflects only the working connection.
        /// </summary>
        public ConnectionStatus Status 
        {
            get {return _workingServer.Status; }
        }
    }
}
