/*
 * Connects a measuring application and a machine controller through files and macro variables.
 * Request files dropped in the request folder are deduplicated and echoed line by line into
 * timestamped .rep journals, and each line becomes a read or write of a macro variable, a work
 * offset change or a tool wear change. Once started, a polling thread reads the measurement and
 * collect status variables, and the change handler echoes the measurement value to the collect
 * status variable. When that value drops to zero, the handler folds the print file into a
 * timestamped journal and removes the file. A second watcher rewrites fixed variable numbers in
 * dropped program files, uploads them and moves them to the uploaded folder; StartMonitor arms all
 * of this and StopMonitor or Dispose tears it down.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;

using Kinematics;
using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Machine.ToolOffset;
using Utilities.SupportInterface;
using HelperLib.Constant;

namespace NCLiteCore
{
    /// <summary>
    /// Work runs on several threads: request handling on watcher callbacks under a lock, variable
    /// polling on its own pool thread, and print file removal on short pool threads.
    /// _MeasurementIsRunning and _MonitorWorking are shared among these threads.
    /// </summary>
    public class PCDMonitor : IDisposable
    {
        /// <summary>
        /// Watcher over the request folder; initFileWatcher creates it on each StartMonitor, and
        /// StopMonitor disposes it and sets it back to null.
        /// </summary>
        private FileSystemWatcher _filewatcher = null;
        /// <summary>
        /// Kinds named by the first token of a request line. They are numbered from 1, so
        /// Enum.Parse also accepts the digits 1 to 5 in place of the names; 5 is None, which no
        /// case handles.
        /// </summary>
        public enum PCDRequest
        {
            UpdateWorkoffset=1,
            UpdateTool,
            WriteVariable,
            ReadVariable,
            None
        }

        #region Propereties
        private bool _monitorEnabled = false;
        /// <summary>
        /// Folder that receives the .cna journals built from the print file when a measurement
        /// ends; file names are joined to it by plain concatenation, so it must end with a
        /// separator.
        /// </summary>
        private string _JournalSubDirectory = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_JOURNAL_FOLDER;
        /// <summary>
        /// Folder watched for .req files. The .rep echoes and ReadVariable outputs are also written
        /// here, and like the journal folder it is joined to names by concatenation.
        /// </summary>
        private string _RequestSubDirectory = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_REQUEST_FOLDER;
        /// <summary>
        /// Directory of the print file; it keeps its trailing separator because the file name is
        /// appended directly.
        /// </summary>
        private string _SourceDataDirectory = "C:\\mc_sdg\\print\\";
        private string _SourceFileName = "Print.txt";
        /// <summary>
        /// Loop condition of the polling thread; StopMonitor clears it so the loop ends.
        /// </summary>
        private bool _watchingVariable = true;
        /// <summary>
        /// Receives every polled value of the measurement variable and reaches
        /// OnWatchingVariableChanged through the handler that RunMonitor assigns.
        /// </summary>
        private VariableWatcher _startWatchVariable = new VariableWatcher();
        /// <summary>
        /// True from the first nonzero measurement value until the following zero; StopMonitor
        /// waits briefly on it before aborting threads.
        /// </summary>
        private bool _MeasurementIsRunning = false;
        /// <summary>
        /// Macro variable number of the measurement trigger; RunMonitor replaces it with the number
        /// the control reports.
        /// </summary>
        private int _meassurementVariable = 0;
        /// <summary>
        /// Macro variable number that receives the echoed measurement value and is reset to 0 when
        /// a measurement ends.
        /// </summary>
        private int _collectStatusVariable = 0;
        /// <summary>
        /// Token meaning "leave this field unchanged" in request lines and in the older tool
        /// layout.
        /// </summary>
        private const string ValueNoChange = "#";
        private Thread _monitorThread = null;
        private Thread _programMonitor = null;
        /// <summary>
        /// Gates the program folder watcher; ProgramFolder_Changed reads it each time it re-enables
        /// the watcher.
        /// </summary>
        private bool _programChecking = true;
        /// <summary>
        /// Becomes true once RunMonitor has started the polling thread; StopMonitor returns before
        /// its teardown while it is false.
        /// </summary>
        private bool _MonitorWorking = false;

        /// <summary>
        /// Makes ProgramFolder_Changed scan the folder once at a time across watcher callbacks.
        /// </summary>
        private object _CheckProgram = new object();
        /// <summary>
        /// Maps a request file name to the "ticks:length" stamp of the last version processed, so
        /// repeat watcher events for an unchanged file are dropped.
        /// </summary>
        private Hashtable _processedRequests = new Hashtable();
        public bool PCDMonitorEnabled
        {
            get
            { return _monitorEnabled; }
            set
            { _monitorEnabled = value; }
        }
        public string JournalPath
        {
            get
            { return _JournalSubDirectory; }
            set
            { _JournalSubDirectory = value; }
        }

        public string RequestPath
        {
            get
            { return _RequestSubDirectory; }
            set
            { _RequestSubDirectory = value; }
        }

        public string SourceDataPath
        {
            get
            { return _SourceDataDirectory; }

            set
            { _SourceDataDirectory = value; }
        }

        public string SourceFileName
        {
            get
            { return _SourceFileName; }

            set
            { _SourceFileName = value; }

        }

        /// <summary>
        /// Only sent to the control when both this and CollectStatusVariable are above 100;
        /// RunMonitor may overwrite it.
        /// </summary>
        public int MeasurementVariable
        {
            get
            { return _meassurementVariable; }

            set
            { _meassurementVariable = value; }
        }

        public int CollectStatusVariable
        {
            get
            { return _collectStatusVariable; }

            set
            { _collectStatusVariable = value; }
        }

        /// <summary>
        /// Read only; RunMonitor, MonitorProgramUpdate, ProcessVariableChanged and StopMonitor set
        /// the underlying field.
        /// </summary>
        public bool IsMonitorWorking
        {
            get
            { return _MonitorWorking; }
        }

        #endregion

        /// <summary>
        /// Name of the copy of the print file made in the same directory; CopyFile writes it and
        /// DeleteTempFile removes it after the journal is built.
        /// </summary>
        private string _TempSourceFileName = "Print.tmp";

        public PCDMonitor()
        {
        }

        /// <summary>
        /// Sets only the print file location; the request and journal folders keep their defaults
        /// unless the properties are set.
        /// </summary>
        public PCDMonitor(string sourcePath, string sourceFile)
        {
            _SourceDataDirectory = sourcePath;
            _SourceFileName = sourceFile;
        }

        #region Monitor request logic
        /// <summary>
        /// Initial FileSystemWatch to monitor the request folder to create journal file for request in req file.
        /// </summary>
        private void initFileWatcher()
        {
            _filewatcher = new FileSystemWatcher();
            _filewatcher.Path = _RequestSubDirectory;
            _filewatcher.Created += new FileSystemEventHandler(_filewatcher_Changed);
            _filewatcher.Changed += new FileSystemEventHandler(_filewatcher_Changed);
            // Renamed goes to the same handler, so a file renamed to .req is processed under its
            // new name, which e.Name carries.
            _filewatcher.Renamed += new RenamedEventHandler(_filewatcher_Changed);
            // Size and LastWrite changes make a single save raise Changed more than once, which is
            // why the handler compares stamps.
            _filewatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;

            _filewatcher.Filter = "*.req";
            _filewatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// file input data change event for request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _filewatcher_Changed(object sender, FileSystemEventArgs e)
        {
            try
            {
                // A file rewritten at a new time, or with a new length, gets a new stamp and runs
                // again; a repeat event for the same content sees the same stamp and returns.
                FileInfo requestInfo = new FileInfo(_RequestSubDirectory + e.Name);
                string stamp = requestInfo.LastWriteTimeUtc.Ticks.ToString() + ":" + requestInfo.Length.ToString();
                // The lock serialises callbacks so two events for one file cannot both pass the
                // check. The stamp is stored only after processing returns, so a throw lets the
                // next event try again.
                lock (_processedRequests)
                {
                    if (stamp.Equals(_processedRequests[e.Name]))
                        return;
                    // The echo is named by local time to the millisecond with .rep and written
                    // into the request folder.
                    string outputFile = CreateTimeStampFileName() + ".rep";
                    ProcessRequestFile(e.Name, outputFile);
                    _processedRequests[e.Name] = stamp;
                }
            }
            catch (Exception exp)
            {
                Bugout.WriteException(exp);
            }
        }

        /// <summary>
        /// process load offset request and execute the operation
        /// </summary>
        /// <param name="inputFile">inputfile name</param>
        /// <param name="outputFile">outputfile name</param>
        private void ProcessRequestFile(string inputFile, string outputFile)
        {
            // Both paths are built by concatenation, so the request folder must end with a
            // separator.
            string inputSourceFile = _RequestSubDirectory + inputFile;
            string outputJournalFile = _RequestSubDirectory + outputFile;
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Monitor Process source file at {0}", inputSourceFile);
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Monitor Generate journal file at {0}", outputJournalFile);
            StreamReader readfile = new StreamReader(inputSourceFile);
            StreamWriter writefile = new StreamWriter(outputJournalFile);
            // Each line is copied to the journal before it is processed, so the journal lists
            // every request that was read, including those that failed.
            string line = readfile.ReadLine();
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] this line is {0}", line);
            // Reading stops at the end of the file or at the first empty line; lines after a blank
            // line are neither echoed nor processed.
            while (!string.IsNullOrEmpty(line))
            {
                writefile.WriteLine(line);
                //Process the request here
                ProcessRequest(line);
                line = readfile.ReadLine();
            }
            readfile.Close();
            writefile.Close();
        }

        /// <summary>
        /// request judgment and execute request operation
        /// </summary>
        /// <param name="fileLine"></param> fileLine wait for process the request 
        private bool ProcessRequest(string fileLine)
        {
            // True when a case ran to its end; false when the line fails to parse, a control read
            // fails, or the kind is None.
            bool ret = false;
            try
            {
                MachineManager machineManager = Core.MachineManager;

                // Each run of whitespace becomes one comma, so "WriteVariable  a b 500 1.5" splits
                // into five tokens. ss[0] is the kind, ss[1] and ss[2] are not read by any case,
                // and the arguments start at ss[3]. Leading whitespace makes ss[0] empty,
                // Enum.Parse throws, and the line ends in the catch with false.
                Regex normalTrim = new Regex(@"[\s]+");
                StringBuilder result = new StringBuilder(normalTrim.Replace(fileLine, ","));
                // Sets the shared Bugout debug level to 3 on every request, before the SpecialMsg
                // entries below are logged.
                Bugout.m_debugLevel = 3;
                Bugout.WriteFile(DebugLevels.SpecialMsg, "[PC-DMIS NC] Process request ss is: {0}", result);
                string[] ss = result.ToString().Split(new char[] { ',' });
                PCDRequest request = (PCDRequest)Enum.Parse(typeof(PCDRequest), ss[0]);
                Bugout.WriteFile(DebugLevels.SpecialMsg, "[PC-DMIS NC] Execute ProcessRequest request is: {0}", request);
                switch (request)
                {
                    case PCDRequest.ReadVariable:
                        // ss[3] is the variable number, and ss[4] onward is the output file name
                        // relative to the request folder. The name is rejoined with single spaces
                        // because the split broke it at whitespace, so "ReadVariable a b 100 out
                        // file.txt" writes #100 into "out file.txt".
                        int readVariable = int.Parse(ss[3]);
                        string fileName = _RequestSubDirectory;
                        // With fewer than five tokens, fileName stays the folder itself;
                        // IsPathInsideFolder rejects that, so nothing is written but the request
                        // still reports true.
                        if (ss.Length >= 5)
                        {
                            for (int i = 4; i < ss.Length; i++)
                            {
                                if (i > 4)
                                    fileName += " ";
                                fileName += ss[i];
                            }
                        }
                        double responebuf = 0.0d;
                        // The value is read before the path check. The cast to short keeps only
                        // the low 16 bits, so a number above 32767 wraps.
                        machineManager.ReadMacroVariable((short)readVariable, ref responebuf);
                        try
                        {
                            if (!IsPathInsideFolder(_RequestSubDirectory, fileName))
                            {
                                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Request output file {0} is outside the request folder", fileName);
                                ret = true;
                                // This break leaves the switch, not just the try, so the write
                                // below is skipped.
                                break;
                            }
                            // FileMode.Create replaces any existing file, and the value is written
                            // in the current culture's number format.
                            FileStream Ofs = new FileStream(fileName, FileMode.Create);
                            StreamWriter Swr = new StreamWriter(Ofs);
                            Swr.Write(responebuf);
                            Swr.Close();
                            Ofs.Close();
                        }
                        catch (Exception ex)
                        {
                            Bugout.WriteException(ex);
                        }
                        ret = true;
                        break;
                    case PCDRequest.WriteVariable:
                        // ss[3] is the variable number, as for ReadVariable; "WriteVariable a b 500
                        // 1.5" writes 1.5 to #500.
                        int variable = int.Parse(ss[3]);
                        // double.Parse uses the current culture, so the decimal separator in the
                        // request must match the machine's locale.
                        double value = double.Parse(ss[4]);
                        machineManager.WriteMacroVariable((short)variable, value);
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute the operation <WriteVariable>, Variable: #{0}, Value: {1}", variable, value);
                        ret = true;
                        break;
                    case PCDRequest.UpdateWorkoffset:
                        // ss[3] is the work offset name passed to the machine manager, and ss[6],
                        // ss[7] and ss[8] are the Z, Y and X deltas in that reverse order; ss[4]
                        // and ss[5] are not read.
                        MachineAxes offset = new MachineAxes();
                        // A failed read ends the request unwritten, so the deltas below are never
                        // added to an offset that was not read.
                        ErrorCode res = machineManager.GetWorkOffsetAxes(ss[3], ref offset);
                        if (res != ErrorCode.SUCCESS)
                            break;
                        // Each delta is added to the value read, and "#" or a blank leaves it
                        // alone: an X of 10.0 with ss[8] "0.5" becomes 10.5, and with "#" it stays
                        // 10.0. A line shorter than nine tokens throws here, after the read and
                        // before any update, and the request ends false.
                        offset.X = GetDoubleValue(offset.X, ss[8]);
                        offset.Y = GetDoubleValue(offset.Y, ss[7]);
                        offset.Z = GetDoubleValue(offset.Z, ss[6]);
                        machineManager.UpdateWorkOffset(ss[3], offset);
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute the operation <UpdateWorkoffset>, gCode is: {0}, axes X : {1}, Y: {2} ,Z: {3}", ss[3], offset.X, offset.Y, offset.Z);
                        ret = true;
                        break;
                    case PCDRequest.UpdateTool:
                        // ss[3] is the cutter offset number, ss[6] the diameter wear and ss[7] the
                        // length wear, each "#" for no change. When both are "#", nothing is read
                        // or written and the request still counts as done.
                        int toolOffsetNumber = int.Parse(ss[3]);
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute Update tool,toolOffsetNumber is: {0}", toolOffsetNumber);

                        if (!IsValueNoChange(ss[6]) || !IsValueNoChange(ss[7]))
                        {
                            // The factory builds a record for the controller's memory type and
                            // this offset number, and GetToolOffset then fills it from the
                            // control.
                            ToolOffsetDataFactory todataFac = new ToolOffsetDataFactory(NCGUtility.OEM, eToolTableType.Cutter, machineManager.GetToolOffsetMemoryType(), toolOffsetNumber.ToString(), Core.MachineManager.MachineDef.CtrlrType);
                            ToolOffsetData todata = todataFac.Create();

                            // A failed read is logged and ends the request unwritten, so the wear
                            // below is never added to data that was not read.
                            if (!machineManager.GetToolOffset(eToolTableType.Cutter, ref todata))
                            {
                                Bugout.WriteFile(DebugLevels.NormalMsg, string.Format("[PC-DMIS NC] Execute the operation <GetToolOffset> failed toolOffsetNumber={0} DiameterWear={1} LengthWear={2}", toolOffsetNumber, ss[6], ss[7]));
                                break;
                            }

                            if (!IsValueNoChange(ss[6]))
                            {
                                // A diameter wear of 0.02 becomes a radius value of 0.01. The
                                // helper returns the offset type as Key and the value to store as
                                // Value, which is copied into todata before the update.
                                var wear = todata.GetWearRadiusValueAndType(double.Parse(ss[6]) / 2); // diameter to radius
                                todata.Value = wear.Value;
                                bool ret1 = machineManager.UpdateToolOffset(eToolTableType.Cutter, wear.Key, todata);
                                if (ret1)
                                    Bugout.WriteFile(DebugLevels.NormalMsg, string.Format("[PC-DMIS NC] Execute the operation <UpdateTool> OK, toolOffsetNumber={0} OffsetType={1} Value={2}", toolOffsetNumber, wear.Key, wear.Value));
                                else
                                    Bugout.WriteFile(DebugLevels.NormalMsg, string.Format("[PC-DMIS NC] Execute the operation <UpdateTool> failed, toolOffsetNumber={0} OffsetType={1} Value={2}", toolOffsetNumber, wear.Key, wear.Value));
                            }
                            if (!IsValueNoChange(ss[7]))
                            {
                                // Length wear passes through unhalved. It uses the same todata as
                                // a radius update just made, so Value is overwritten before this
                                // second write.
                                var wear = todata.GetWearLengthValueAndType(double.Parse(ss[7]));
                                todata.Value = wear.Value;
                                bool ret1 = machineManager.UpdateToolOffset(eToolTableType.Cutter, wear.Key, todata);
                                if (ret1) Bugout.WriteFile(DebugLevels.NormalMsg, string.Format("[PC-DMIS NC] Execute the operation <UpdateTool> OK, toolOffsetNumber={0} OffsetType={1} Value={2}", toolOffsetNumber, wear.Key, wear.Value));
                                else Bugout.WriteFile(DebugLevels.NormalMsg, string.Format("[PC-DMIS NC] Execute the operation <UpdateTool> failed, toolOffsetNumber={0} OffsetType={1} Value={2}", toolOffsetNumber, wear.Key, wear.Value));
                            }
                        }
                        ret = true;
                        break;
                }

            }
            catch (Exception e)
            {
                Bugout.WriteException(e);
            }
            return ret;
        }

        /// <summary>
        /// Older update path with another token layout: s[1] table type, s[2] offset type, s[3]
        /// memory type, s[4] offset number, s[5] new value, s[6] turret index, s[7] tool entry
        /// number. The value in s[5] replaces the stored one instead of being added to it.
        /// </summary>
        private void UpdatePelvavelToolOffsetOld(string[] s)
        {
            eToolTableType TableType = (eToolTableType)Enum.Parse(typeof(eToolTableType), s[1]);
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute Update tool request,s1 is {0},ToolTableType is: {1}", s[1], TableType);

            ToolOffsetType toolOSType = (ToolOffsetType)Enum.Parse(typeof(ToolOffsetType), s[2]);
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute Update tool,s2 is {0},toolOSType is: {1}", s[2], toolOSType);
            ToolOffsetData toData = null;

            int toolOffsetNumber = int.Parse(s[4]);
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute Update tool,s4 is {0},toolOffsetNumber is: {1}", s[4], toolOffsetNumber);

            // A "#" turret index ends the request before anything is read or written.
            if (IsValueNoChange(s[6])) return;
            int turretIndex = int.Parse(s[6]);
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute Update tool,s6 is {0},TurretIndex is: {1}", s[6], turretIndex);


            // Only the cutter table and the second table type below build a record; any other
            // table type leaves toData null.
            if (TableType == eToolTableType.Cutter)
            {
                MemoryType GroupType = (MemoryType)Enum.Parse(typeof(MemoryType), s[3]);
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute EIA Update tool,s3 is {0},memoryType is: {1}", s[3], GroupType);
                // A memory type not listed leaves toData null, and the later PelvavelTurretIndex
                // assignment throws.
                switch (GroupType)
                {
                    case MemoryType.TypeA:
                        toData = new ToolOffsetTypeA(toolOffsetNumber);
                        break;
                    case MemoryType.TypeB:
                        toData = new ToolOffsetTypeB(toolOffsetNumber);
                        break;
                    case MemoryType.CType:
                    case MemoryType.TypeD:
                        toData = new ToolOffsetTypeCD(toolOffsetNumber);
                        break;
                }
            }
            else if (TableType == eToolTableType.Mazatrol)
            {
                toData = new MazatrolToolData(toolOffsetNumber);
                (toData as MazatrolToolData).ActiveIndex = turretIndex;
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute MazatrolToolData Update tool,todata is {0}", toData.ToString());
            }


            toData.PelvavelTurretIndex = turretIndex;

            ToolManager toolManager = new ToolManager(toolOffsetNumber);
            // The read is tried twice; a second failure is only logged, and the update goes on
            // with whatever toData then holds.
            bool ret = toolManager.GetToolOffset(TableType, ref toData);
            if (!ret)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "1st [PC-DMIS NC] Monitor Get tooloffset failed, Tool table type is {0}", TableType.ToString());
                bool ret1 = toolManager.GetToolOffset(TableType, ref toData);
                if (!ret1)
                {
                    Bugout.WriteFile(DebugLevels.NormalMsg, "2nd [PC-DMIS NC] Monitor Get tooloffset failed, Tool table type is {0}", TableType.ToString());
                }
            }

            toData.Value = NCConvert.StringToDouble(s[5]);

            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] GetToolOffset,todata is {0}, value is {1}, s5 is {2}", toData.ToString(), toData.Value, s[5]);
            if (TableType == eToolTableType.Mazatrol)
            {
                MazatrolToolDataItem item = (toData as MazatrolToolData).ActiveDataItem;
                // For the second table type, a "#" entry number returns before UpdateToolOffset,
                // so the value from s[5] is not written either.
                if (IsValueNoChange(s[7])) return;
                item.ToolEntryNumber = Int32.Parse(s[7]);
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] GetToolOffset,MazatrolToolData ToolEntryNumber is {0},  s7 is {1}", item.ToolEntryNumber, s[7]);

            }

            bool retVal = Core.MachineManager.UpdateToolOffset(TableType, toolOSType, toData);
            if (retVal)
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute the operation <UpdateTool> OK, TableType: #{0}, toolOffsetType: {1}, data is :{2}", TableType, toolOSType, toData.PelvavelTurretIndex);
            else
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Execute the operation <UpdateTool> failed, TableType: #{0}, toolOffsetType: {1}, data is :{2}", TableType, toolOSType, toData.ToString());
        }

        /// <summary>
        /// Both sides are made absolute and the folder gets a trailing separator, so "C:\req" does
        /// not match "C:\req2\x", and "C:\req\..\x.txt" resolves outside and fails. The path must
        /// be strictly longer than the folder, so the folder itself fails, and case is ignored.
        /// </summary>
        private bool IsPathInsideFolder(string folder, string path)
        {
            // An empty or null folder stands for the current directory.
            string fullFolder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) && !fullFolder.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.Length > fullFolder.Length && fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only the exact string "#" counts; " # " or "##" do not.
        /// </summary>
        private bool IsValueNoChange(string value)
        {
            return (!string.IsNullOrWhiteSpace(value) && value.Equals(ValueNoChange)) ? true : false;
        }

        /// <summary>
        /// Returns the old value plus the parsed delta; a blank or "#" returns the old value
        /// unchanged.
        /// </summary>
        private double GetDoubleValue(double oldValue, string newValue)
        {
            if (string.IsNullOrWhiteSpace(newValue) || newValue.Equals(ValueNoChange))
            {
                return (oldValue);
            }
            else
                return (oldValue + NCConvert.StringToDouble(newValue));
        }
        #endregion

        #region Monitor operational logic

        /// <summary>
        /// The request watcher is always armed. The variable and program monitors start only when
        /// Core.StartPCDMonitor() returns true or PCDMonitorEnabled is set, and the property is not
        /// consulted once the first call returns true.
        /// </summary>
        public void StartMonitor()
        {
            initFileWatcher();
            if (Core.StartPCDMonitor() || PCDMonitorEnabled)
            {
                RunMonitor();
            }
        }

        public void StopMonitor()
        {
            try
            {
                // Exceptions while releasing the watcher are swallowed so the rest of the teardown
                // still runs.
                if (_filewatcher != null)
                {
                    _filewatcher.EnableRaisingEvents = false;
                    _filewatcher.Created -= new FileSystemEventHandler(_filewatcher_Changed);
                    _filewatcher.Changed -= new FileSystemEventHandler(_filewatcher_Changed);
                    _filewatcher.Dispose();
                    _filewatcher = null;
                }
            }
            catch { }

            // When the polling thread never got going, teardown ends here and the monitor
            // connection is left as it is.
            if (_MonitorWorking == false)
                return;
            _MonitorWorking = false;

            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Monitor is disposed.");

            // Clearing these ends the polling loop and keeps the program watcher off after its
            // current callback.
            _watchingVariable = false;
            _programChecking = false;

            // Waits for a running measurement at most three times 200 ms, 600 ms in all, because
            // the loop stops once count reaches 1.
            int count = 4;
            while (_MeasurementIsRunning && count > 1)
            {
                Thread.Sleep(200);
                count--;
            }

            // Both threads are aborted even when the wait above ran out with a measurement still
            // running.
            if (_monitorThread != null) _monitorThread.Abort();
            if (_programMonitor != null) _programMonitor.Abort();

            MachineManager machineManager = Core.MachineManager;
            machineManager.DisableMonitorConnection();
        }

        private void RunMonitor()
        {
            try
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]start monitor");
                MachineManager machineManager = Core.MachineManager;

                // Both configured numbers are sent only when each is above 100, as pairs with
                // value -1; otherwise an empty list goes out, and whatever GetPCDMonitorStatus
                // puts in it is used.
                ArrayList al = new ArrayList();
                if (_meassurementVariable > 100 && _collectStatusVariable > 100)
                {
                    ControlVariable cv = new ControlVariable(_meassurementVariable, -1);
                    al.Add(cv);
                    cv = new ControlVariable(_collectStatusVariable, -1);
                    al.Add(cv);
                }
                bool b = machineManager.GetPCDMonitorStatus(ref al);
                if (b)
                {
                    _programChecking = true;
                    // An earlier program monitor still alive is aborted, so each call leaves one
                    // running.
                    if (_programMonitor != null && _programMonitor.IsAlive)
                    {
                        _programMonitor.Abort();
                    }
                    NCGThreadPool.Instance.CreateThread(ref _programMonitor, new ThreadStart(MonitorProgramUpdate), "PC-DMIS NC Pelvavel Collect Monitor", CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture);
                }

                // The variable numbers are taken back from the first two list entries, so the
                // control's numbers replace any configured ones; this needs at least two entries.
                if (b && al.Count > 0)
                {
                    _meassurementVariable = (al[0] as ControlVariable).Variable;
                    _collectStatusVariable = (al[1] as ControlVariable).Variable;
                    Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]start monitor -- Measure Variable= {0}, collect status={1}", _meassurementVariable, _collectStatusVariable);
                    // The handler is set before the polling thread starts, so the first polled
                    // value can already reach OnWatchingVariableChanged.
                    _startWatchVariable.OnVariableChangedHandler = new OnVariableChanged(OnWatchingVariableChanged);
                    _watchingVariable = true;
                    if (_monitorThread != null && _monitorThread.IsAlive)
                    {
                        _monitorThread.Abort();
                    }

                    NCGThreadPool.Instance.CreateThread(ref _monitorThread, new ThreadStart(ProcessVariableChanged), "PC-DMIS NC Pelvavel Collect Monitor- Process variables", CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture);
                    _MonitorWorking = true;
                }
                else
                {
                    _MonitorWorking = false;
                    Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Can't start the monitor process because failed to get the variable status from the control.");
                }
            }
            catch (Exception ex)
            {
                _MonitorWorking = false;
                Bugout.CreateException(ex);
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Can't start the monitor process. Check generated exception file.");
            }
        }

        private void MonitorProgramUpdate()
        {
            NCGThreadPool.Instance.IncremetalThread();
            try
            {
                // The folder is created on demand, and the watcher reports creates, changes and
                // deletes of top-level files that match the filter.
                string watchfolderpath = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_NCPROGRAM_FOLDER;
                if (!Directory.Exists(watchfolderpath)) Directory.CreateDirectory(watchfolderpath);

                FileSystemWatcher watcher = new FileSystemWatcher()
                {
                    Path = watchfolderpath,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite,
                    IncludeSubdirectories = false,
                    Filter = "*.EIA"
                };

                watcher.Created += new FileSystemEventHandler(ProgramFolder_Changed);
                watcher.Changed += new FileSystemEventHandler(ProgramFolder_Changed);
                watcher.Deleted += new FileSystemEventHandler(ProgramFolder_Changed);
                // The pool thread ends after arming the watcher, and ProgramFolder_Changed then
                // runs on the watcher's callbacks.
                watcher.EnableRaisingEvents = _programChecking && NCGUtility.ApplicationRunning;
                _MonitorWorking = false;
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        private void ProgramFolder_Changed(object source, FileSystemEventArgs e)
        {
            // The sender is the watcher that raised the event. It is switched off for the run so
            // the rewrite, copy and delete below raise no events of their own.
            FileSystemWatcher watcher = source as FileSystemWatcher;
            if (watcher == null) return;
            System.Diagnostics.Debug.WriteLine(e.FullPath);
            try
            {
                watcher.EnableRaisingEvents = false;//stop recusive events
                lock (_CheckProgram)
                {
                    // One event processes every matching file in the folder, not only the one the
                    // event names.
                    string folder = Path.GetDirectoryName(e.FullPath);
                    MachineManager machine = Core.MachineManager;
                    string[] files = Directory.GetFiles(folder, "*.EIA", SearchOption.TopDirectoryOnly);
                    if (files.Length < 1 || machine == null)
                        return;
                    foreach (string eiafile in files)
                    {
                        // ConvertMacroVariables is retried 500 ms after each exception, for
                        // example while the writer still holds the file open, and the loop ends
                        // only once it returns true.
                        bool retry = false;
                        while (!retry)
                        {
                            try
                            {
                                retry = ConvertMacroVariables(eiafile);
                            }
                            catch (Exception ex)
                            {
                                Bugout.WriteFile(DebugLevels.NormalMsg, "ProgramFolder_Changed Exception " + ex.Message);
                                retry = false;
                                Thread.Sleep(500);
                            }
                        }
                        if (retry == false)
                        {
                            continue;
                        }
                        string onlyfilename = Path.GetFileName(eiafile);

                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Upload the program <{0}> to <{1}>", onlyfilename, folder);
                        // After conversion each file is uploaded from the watched folder, copied
                        // over any same-named file in the uploaded folder, then deleted, so it is
                        // not picked up again.
                        machine.UploadMacroProgram(folder, onlyfilename, String.Empty, true);
                        string toFileName = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_UPLOADED_FOLDER + onlyfilename;
                        File.Copy(eiafile, toFileName, true);
                        File.Delete(eiafile);
                    }
                }
                // Runs before the finally re-enables the watcher, so changes made during this
                // pause raise no event.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Exception occurred in MonitorProgramUpdate, Ex-Message: {0}", ex.Message);
                Bugout.WriteException(ex);
            }
            finally
            {
                // The watcher is re-enabled only while _programChecking and the application are
                // both on, so after StopMonitor it stays off.
                watcher.EnableRaisingEvents = _programChecking && NCGUtility.ApplicationRunning;
            }
        }

        /// <summary>
        /// Each of #1133 to #1135 becomes the measurement variable and each of #1033 to #1035 the
        /// collect status variable; with a measurement variable of 500, "#1134=1" becomes "#500=1".
        /// The file is rewritten in place, and the result is always true.
        /// </summary>
        private bool ConvertMacroVariables(string macroFile)
        {
            string text = File.ReadAllText(macroFile);
            string meassurevar = string.Format("#{0}", _meassurementVariable);
            string collectstatus = string.Format("#{0}", _collectStatusVariable);
            text = text.Replace("#1133", meassurevar);//settings start with #113
            text = text.Replace("#1134", meassurevar);//settings start with #113
            text = text.Replace("#1135", meassurevar);//settings start with #113

            text = text.Replace("#1033", collectstatus);//settings start with #103
            text = text.Replace("#1034", collectstatus);//settings start with #103
            text = text.Replace("#1035", collectstatus);//settings start with #103

            File.WriteAllText(macroFile, text);

            return true;
        }

        /// <summary>
        /// Polls the two control variables every 20 to 50 ms until StopMonitor clears
        /// _watchingVariable or the application stops; a failed poll is logged and the loop goes
        /// on.
        /// </summary>
        private void ProcessVariableChanged()
        {
            NCGThreadPool.Instance.IncremetalThread();
            try
            {
                MachineManager machineManager = Core.MachineManager;
                while (_watchingVariable && NCGUtility.ApplicationRunning)
                {
                    try
                    {
                        ArrayList al = new ArrayList();
                        machineManager.GetPCDMonitorStatus(ref al);
                        if (al.Count > 0)
                        {
                            // Entries come in the order RunMonitor uses, measurement variable
                            // first and collect status second.
                            ControlVariable cv1 = (ControlVariable)al[0];
                            ControlVariable cv2 = (ControlVariable)al[1];

                            // StartWatch gets every polled value; when it returns true, the value
                            // is logged and the loop waits 50 ms instead of 20.
                            if (_startWatchVariable.StartWatch(cv1.Variable, cv1.Value))
                            {
                                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Watching the measurement variable {0}, the changed value is {1}", cv1.Variable, cv1.Value);
                                Thread.Sleep(50);
                            }
                            else
                            {
                                Thread.Sleep(20);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Exception occurred in ProcessVariableChanged, Ex-Message:{0}", ex.Message);
                        Bugout.WriteException(ex);
                    }
                }
                // Marks the monitor stopped when the loop ends on its own, so a later StopMonitor
                // skips its teardown.
                _MonitorWorking = false;
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Monitor thread is closed");
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }

        }

        /// <summary>
        /// True when the file is gone afterwards, including when it never existed; any exception is
        /// logged and gives false.
        /// </summary>
        private bool DeleteSourceFile(string fullpath)
        {
            bool b = false;
            try
            {
                if (File.Exists(fullpath)) File.Delete(fullpath);
                b = true;
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Deleted source file <{0}>", fullpath);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] <{0}>", ex.Message);
                System.Console.WriteLine(ex.Message);
                b = false;
                Bugout.WriteException(ex);
            }
            return b;
        }

        /// <summary>
        /// Empties the file in place for when it cannot be deleted; true when it is absent or was
        /// truncated, with a second attempt only after the first throws.
        /// </summary>
        private bool ClearSourceFile(string fullpath)
        {
            bool b = false;

            try
            {
                if (File.Exists(fullpath)) File.WriteAllText(fullpath, string.Empty);
                b = true;
            }
            catch (Exception e)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "ClearSourceFile fail Exception " + e.Message);
                b = false;
            }
            finally//try do second way if error
            {
                if (!b)
                {
                    try
                    {
                        using (Stream fileStreamer = File.Open(fullpath, FileMode.Open, FileAccess.Write))
                        {
                            Byte[] text = new UTF8Encoding(true).GetBytes(string.Empty);
                            fileStreamer.Write(text, 0, text.Length);
                        }
                        b = true;
                    }
                    catch (Exception e1)
                    {
                        Bugout.WriteFile(DebugLevels.NormalMsg, "ClearSourceFile fail2 Exception " + e1.Message);
                        b = false;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// Runs on its own pool thread. After each failed delete it tries a truncate and stops once
        /// that works; otherwise it waits 50 ms, up to 100 times, so at most 101 delete attempts
        /// over about 5 s.
        /// </summary>
        private void RemovePrintFile()
        {
            NCGThreadPool.Instance.IncremetalThread();
            try
            {
                string fullpath = _SourceDataDirectory + _SourceFileName;
                int count = 100;
                while (!DeleteSourceFile(fullpath))
                {
                    if (count == 0 || ClearSourceFile(fullpath))
                    {
                        break;
                    }
                    Thread.Sleep(50);
                    count--;
                }
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        //temporary solve the problem below
        //after the file is generated, wait collect to end 
        //after file content is resloved to journal file, delete file;
        private bool CopyFile(string srcFile, out string targetSourceFile)
        {
            // True even when srcFile is absent, with the temp path set but no copy made; the only
            // caller checks existence first. On failure the out path is empty and the caller
            // parses the original instead.
            bool ret = false;
            try
            {
                targetSourceFile = _SourceDataDirectory + _TempSourceFileName;
                if (File.Exists(srcFile))
                {
                    File.Copy(srcFile, targetSourceFile, true);
                }
                ret = true;
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Copy file successfully Source<{0}>, target<{1}>", srcFile, targetSourceFile);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]<{0}>", ex.Message);
                ret = false;
                targetSourceFile = string.Empty;
            }

            return ret;
        }

        private bool DeleteTempFile()
        {
            // Removes the temp copy; true when it is gone or was never there.
            bool ret = false;
            string fullpath = _SourceDataDirectory + _TempSourceFileName;
            try
            {
                if (File.Exists(fullpath))
                {
                    File.Delete(fullpath);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "DeleteTempFile Exception " + ex.Message);
                ret = false;
            }
            return ret;
        }

        private void StartDeleteFile()
        {
            // Starts RemovePrintFile on a pool thread so the handler does not wait out the
            // retries.
            Thread thDel = null;
            NCGThreadPool.Instance.CreateThread(ref thDel, new ThreadStart(RemovePrintFile), "<MazaCollect> remove print.txt file", CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Handler registered in RunMonitor for the measurement variable. A nonzero value starts a
        /// measurement or, during one, is echoed again; zero ends a running measurement by building
        /// the journal, removing the print file and writing 0 to the collect status variable. Zero
        /// while idle does nothing.
        /// </summary>
        private void OnWatchingVariableChanged(object sender, int VariableNumber, double value)
        {
            try
            {

                MachineManager machineManager = Core.MachineManager;
                if (value != 0)
                {
                    if (_MeasurementIsRunning)
                    {//async operation currently
                        // During a measurement, a new nonzero value is passed on to the collect
                        // status variable and the print file is removed in the background, with no
                        // journal built.
                        string fullpath = _SourceDataDirectory + _SourceFileName;
                        machineManager.WriteMonitorControlVariable((short)_collectStatusVariable, value);
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Measurement is running. Collect Status [#{0}] is set to {1}. Source file {2} is deleted then.", _collectStatusVariable, value, fullpath);
                        StartDeleteFile();
                    }
                    else
                    {
                        // On the first nonzero value, any leftover print file is deleted before
                        // the value is echoed, so an earlier run's data is not folded into this
                        // measurement's journal.
                        _MeasurementIsRunning = true;
                        DeleteSourceFile(_SourceDataDirectory + _SourceFileName);
                        machineManager.WriteMonitorControlVariable((short)_collectStatusVariable, value);
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Measurement starts running. Collect Status [#{0}] is set to {1}.", _collectStatusVariable, value);
                    }
                }
                else
                {
                    if (_MeasurementIsRunning)
                    {
                        string inputFile = _SourceDataDirectory + _SourceFileName;
                        // The journal goes into the journal folder, named by timestamp with .cna.
                        string outputFile = _JournalSubDirectory + CreateTimeStampFileName() + ".cna";
                        bool isFile = File.Exists(inputFile);
                        if (isFile)
                        {
                            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Measurement is complete. Processing journal file.");
                            string replaceTempFile;
                            // The temp copy is parsed when the copy succeeded; otherwise the
                            // original file is parsed directly.
                            bool bCopy = CopyFile(inputFile, out replaceTempFile);
                            if (bCopy)
                            {
                                ProcessJournalFile(replaceTempFile, outputFile);
                                DeleteTempFile();
                            }
                            else
                            {
                                ProcessJournalFile(inputFile, outputFile);
                            }
                            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC]Journal file has been created at <{0}>", outputFile);
                            StartDeleteFile();
                        }

                        // Runs whether or not a print file was found, so a measurement without one
                        // still ends with the status at 0 and no journal.
                        machineManager.WriteMonitorControlVariable((short)_collectStatusVariable, 0);
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Measurement is complete. Collect Status [#{0}] is set to 0.", _collectStatusVariable);
                        _MeasurementIsRunning = false;
                    }
                }
            }
            catch (Exception e)
            {
                Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Exception occurred in OnWatchingVariableChanged, Ex-Message: {0}", e.Message);
                Bugout.WriteException(e);
            }
        }

        /// <summary>
        /// Rows starting with "97" are joined: each adds the text after its first three characters
        /// and its next space, and a "98" row adds its part and writes the joined line. "97 A x1"
        /// then "98 B y2" gives "x1y2". A "98" with no open run is logged and dropped, and other
        /// rows are copied unchanged.
        /// </summary>
        private void ProcessJournalFile(string InputFile, string OutputFile)
        {
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] ProcessJournalFile source file at {0}", InputFile);
            StreamReader readfile = new StreamReader(InputFile);
            StreamWriter writefile = new StreamWriter(OutputFile);
            string line = string.Empty;
            bool beginningRow = false;
            string fileLine = readfile.ReadLine();

            // Reading continues to the end of the file; blank lines are copied as they are.
            while (fileLine != null)
            {
                string vRow = fileLine;
                if (vRow.StartsWith("97"))
                {
                    // Both branches append the same way; the flag only records that a run is open,
                    // for the "98" check. A row with no space after position 3 adds its whole
                    // remainder, since IndexOf returns -1.
                    if (!beginningRow)
                    {
                        string epilog = vRow.Substring(3);
                        int i = epilog.IndexOf(" ");
                        line += epilog.Substring(i + 1);
                        beginningRow = true;
                    }
                    else
                    {
                        string epilog = vRow.Substring(3);
                        int i = epilog.IndexOf(" ");
                        line = line + epilog.Substring(i + 1);
                    }
                }
                else if (vRow.StartsWith("98"))
                {
                    if (!beginningRow)
                    {
                        Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Error with Journal file.");
                    }
                    else
                    {
                        string epilog = vRow.Substring(3);
                        int i = epilog.IndexOf(" ");
                        line += epilog.Substring(i + 1);
                        writefile.WriteLine(line);
                        line = string.Empty;
                        beginningRow = false;
                    }
                }
                else
                {
                    writefile.WriteLine(fileLine);
                }
                fileLine = readfile.ReadLine();
            }
            // A "97" run still open at the end of the file is not written.
            readfile.Close();
            writefile.Close();
            Bugout.WriteFile(DebugLevels.NormalMsg, "[PC-DMIS NC] Journal file is created successfully.");
        }

        /// <summary>
        /// Local time as the year, then two-digit month, day, hour, minute and second, then
        /// three-digit milliseconds, which is 17 characters for a four-digit year. "0#" pads 5 to
        /// "05", and "00#" pads 7 to "007".
        /// </summary>
        private string CreateTimeStampFileName()
        {
            string fileName = System.DateTime.Now.Year.ToString();
            fileName += System.DateTime.Now.Month.ToString("0#");
            fileName += System.DateTime.Now.Day.ToString("0#");
            fileName += System.DateTime.Now.Hour.ToString("0#");
            fileName += System.DateTime.Now.Minute.ToString("0#");
            fileName += System.DateTime.Now.Second.ToString("0#");
            fileName += System.DateTime.Now.Millisecond.ToString("00#");
            return fileName;
        }
        #endregion

        /// <summary>
        /// Only stops the monitor; calling it after StopMonitor releases nothing more, since the
        /// watcher is already null and the working flag is false.
        /// </summary>
        public void Dispose()
        {
            StopMonitor();
        }

    }
}
