// Stand-in for the CNC controller interface (the device itself can't be had here): the calls the
// engine makes on MachineAPI, answered from the controller state in ControllerState and from the
// call's own values. Motion and probing calls with a tag >= 0 are queued (adding_to_queue) and
// answered later on a worker thread through MachineAPICallback with the tag, the result and the
// position reached in machine coordinates (the engine applies the work offsets itself; a location
// also carries the active work coordinates); a probing move ends at the point it was sent
// to (moves and probing moves drive X, Y, Z; the rotary calls drive their own axis). Calls with
// tag -1 are answered at once (ok = 0).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using Utilities;
using Utilities.CommandDef;
using Utilities.EventArgs;
using Utilities.MachineDefinition;
using Utilities.Settings;
using Utilities.SupportInterface;

namespace CtrlrInterface
{
    public delegate void MachineStateEventHandler(MachineStateArgs machineState);
    public delegate void ProgramStatusEventHandler(ProgramStatusArgs programStatus);
    public delegate void WorkoffsetChangeEventHandler(WorkoffsetChangeArgs workoffsetChange);
    public delegate void ToolChangeEventHandler(ToolChangeArgs toolChange);
    public delegate void ObjectExecutionStatusHandler(CmdMsg objMsg);

    public class MachineAPI
    {
        private static MachineDef s_machineDef = new MachineDef();
        private ControllerState m_state = new ControllerState();
        private readonly object m_lock = new object();
        private readonly Queue<CmdMsg> m_queue = new Queue<CmdMsg>();
        private Thread m_worker = null;
        private volatile bool m_running = false;
        private volatile bool m_connected = false;
        private volatile bool m_probing = false;
        private bool m_monitorRunning = false;
        private bool m_slaveMode = false;
        private uint m_touchNumber = 1;
        private double[] m_lastDirection = { 0, 0, -1 };
        private eSpindleType m_spindle = eSpindleType.Main;
        private List<byte> m_samplingAxes = null;
        private int m_samplingMax = 0;
        private DateTime m_samplingStart;
        private List<SamplData> m_samples = new List<SamplData>();

        public event EventHandler MachineAPICallback;
        public event EventHandler MachineErrorReport;
        public event EventHandler ProbeLocationCallback;
        public event EventHandler MachineSysInfoCallback;
        public event MachineStateEventHandler OnMachineStateChanged;
        public event ProgramStatusEventHandler OnProgramStatusChanged;
        public event WorkoffsetChangeEventHandler OnWorkoffsetChanged;
        public event ToolChangeEventHandler OnToolChanged;
        public event ObjectExecutionStatusHandler OnObjectExecutionStatusChanged;

        public static MachineDef MachineDef
        {
            get { return s_machineDef; }
        }

        #region Lifecycle
        /// <summary>Loads the controller settings file; true means they came from the file.</summary>
        public bool InitMachineComm()
        {
            return s_machineDef.LoadActiveMachineDef() == FailureReason.OK;
        }

        /// <summary>Connects to the controller (opens its state); 0 on success.</summary>
        public int CreateMachineAPI()
        {
            lock (m_lock)
            {
                m_state = ControllerState.Load();
                m_state.Inches = s_machineDef.Unit.ToString().StartsWith("Inch", StringComparison.OrdinalIgnoreCase);
            }
            m_running = true;
            m_worker = new Thread(ProcessQueue) { IsBackground = true, Name = "Controller stand-in" };
            m_worker.Start();
            m_connected = true;
            ThreadPool.QueueUserWorkItem(delegate { RaiseSysInfo(); RaiseMachineState(eMachineState.idle); });
            return 0;
        }

        public AxisDef[] AcquireMachineAxesInfo()
        {
            return s_machineDef.Axes;
        }

        /// <summary>Disconnects: the worker that answers queued calls ends here.</summary>
        public void DestroyMachineObject()
        {
            m_running = false;
            lock (m_queue) Monitor.PulseAll(m_queue);
            SaveState();
            m_connected = false;
        }

        /// <summary>
        /// Ends the controller's current execution: each queued call runs to its end in one step,
        /// so nothing is left in motion or probing. The worker lives on and answers the calls
        /// queued after this one (CleanMachineObject drops those still waiting).
        /// </summary>
        public void EndExecutionThread()
        {
            m_probing = false;
        }

        public void CleanMachineObject()
        {
            lock (m_queue) m_queue.Clear();
        }

        public bool IsConnected() { return m_connected; }
        public bool IsProbing() { return m_probing; }
        public bool SupportManualPoint { get { return true; } }
        public int VariablesLength { get { return m_state.VariablesLength; } }
        public int SettingsLength { get { return m_state.SettingsLength; } }
        public void SetSlaveMode(bool slaveMode) { m_slaveMode = slaveMode; }
        public void ClearMachineError() { }
        public bool SentryError() { return false; }
        public void SetProbing(uint numHits, double rangeCheck) { m_touchNumber = numHits; }
        public void SetUnit(MeasurementUnits unit) { lock (m_lock) m_state.Inches = unit.ToString().StartsWith("Inch", StringComparison.OrdinalIgnoreCase); }
        public void ForceUpdatingCounter() { RaiseLocation(); }

        public void GetApiVersion(ref string version) { version = m_state.ApiVersion; }

        public bool GetMachineSerialNumber(ref string serial)
        {
            serial = m_state.SerialNumber;
            return !string.IsNullOrEmpty(serial);
        }
        #endregion

        #region Queued motion and probing
        public ErrorCode Move(int tag, MachineAxes axes, double speed, CommandInformation cmdInfo)
        {
            return Queue(tag, eCommand.move, cmdInfo, Linear(axes));
        }
        public ErrorCode MoveAxis(int tag, MachineAxesEnum axis, double target, double speed)
        {
            return Queue(tag, eCommand.moveaxis, null, Single(axis, target));
        }
        public ErrorCode MoveRotaryTable(int tag, MachineAxesEnum axis, double angle, double speed, CommandInformation cmdInfo)
        {
            return Queue(tag, eCommand.moverotarytable, cmdInfo, Single(axis, angle));
        }
        public ErrorCode SearchMoveRotaryTable(int tag, MachineAxesEnum axis, double angle, double speed)
        {
            return Queue(tag, eCommand.searchMoveRotaryTable, null, Single(axis, angle));
        }
        public ErrorCode MoveWrist(int tag, MachineAxesEnum axis1, double angle1, MachineAxesEnum axis2, double angle2, double speed)
        {
            double[] target = Single(axis1, angle1);
            int i2 = (int)axis2;
            if (i2 >= 0 && i2 < 9)
                target[i2] = angle2;
            return Queue(tag, eCommand.movewrist, null, target);
        }
        public ErrorCode Measure(int tag, MachineAxes target, double speed)
        {
            return Queue(tag, eCommand.measure, null, Linear(target));
        }
        public ErrorCode PrehitMeasure(int tag, MachineAxes prehit, MachineAxes target, double speed, CommandInformation cmdInfo)
        {
            return Queue(tag, eCommand.prehitmeasure, cmdInfo, Linear(target), Linear(prehit));
        }
        public ErrorCode SearchMeasure(int tag, MachineAxes prehit, MachineAxes target, double speed)
        {
            return Queue(tag, eCommand.searchMeasure, null, Linear(target), Linear(prehit));
        }
        public ErrorCode MeasureRotary(int tag, MachineAxesEnum axis, double angle, double speed, bool search)
        {
            return Queue(tag, eCommand.measureRotary, null, Single(axis, angle));
        }
        public ErrorCode ManualMeasure(int tag)
        {
            return Queue(tag, eCommand.manualmeasure, null, Single(MachineAxesEnum.ENUM_LIMIT, 0));
        }
        public ErrorCode ProbeRotation(int tag, double angle)
        {
            return Queue(tag, eCommand.rotprobe, null, Single(MachineAxesEnum.ENUM_LIMIT, 0));
        }
        public ErrorCode LoadProbe(int tag, ushort pocket)
        {
            return Queue(tag, eCommand.loadprobe, null, Single(MachineAxesEnum.ENUM_LIMIT, 0), null, delegate
            {
                m_state.CurrentTool = pocket;
                ToolChangeEventHandler h = OnToolChanged;
                if (h != null)
                    h(new ToolChangeArgs { ToolInfo = { PocketNo = pocket.ToString() } });
            });
        }
        public ErrorCode ActiveWorkOffset(int tag, string gcode)
        {
            return Queue(tag, eCommand.activeworkoffset, null, Single(MachineAxesEnum.ENUM_LIMIT, 0), null,
                delegate { m_state.ActiveWorkOffset = gcode; });
        }
        public ErrorCode SuspendMonitor(int tag)
        {
            return Queue(tag, eCommand.suspendmonitor, null, Single(MachineAxesEnum.ENUM_LIMIT, 0));
        }
        public ErrorCode UpdateWorkOffset(int tag, string gName, MachineAxes axes)
        {
            ErrorCode ret = SetWorkOffset(-1, gName, axes);
            if (ret != ErrorCode.ok || tag < 0)
                return ret;
            return Queue(tag, eCommand.updateworkoffset, null, Single(MachineAxesEnum.ENUM_LIMIT, 0));
        }
        #endregion

        #region Answered at once
        public ErrorCode GetCounters(ref MachineAxes axes)
        {
            lock (m_lock)
                axes = ToAxes(m_state.MachinePosition);
            return ErrorCode.ok;
        }

        public bool GetRemainDistance(ref MachineAxes axes)
        {
            // Every queued move has been run to its end once the queue is empty.
            axes = new MachineAxes();
            lock (m_queue) return m_queue.Count == 0;
        }

        public ErrorCode GetUnit(int tag, ref MeasurementUnits unit)
        {
            string name = m_state.Inches ? "Inch" : "mm";
            foreach (MeasurementUnits u in Enum.GetValues(typeof(MeasurementUnits)))
            {
                if (u.ToString().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    unit = u;
                    break;
                }
            }
            return ErrorCode.ok;
        }

        public ErrorCode GetWorkOffset(int tag, string gcode, ref MachineAxes axes)
        {
            if (string.IsNullOrEmpty(gcode))
                return ErrorCode.parse_error;
            lock (m_lock)
                axes = ToAxes(m_state.GetWorkOffset(gcode).Values);
            return ErrorCode.ok;
        }

        public ErrorCode GetWorkOffsetShift(int tag, ref MachineAxes axes)
        {
            lock (m_lock)
                axes = ToAxes(m_state.WorkOffsetShift);
            return ErrorCode.ok;
        }

        /// <summary>Axes below -1e19 are not used and keep their value.</summary>
        public ErrorCode SetWorkOffset(int tag, string gcode, MachineAxes axes)
        {
            if (string.IsNullOrEmpty(gcode))
                return ErrorCode.parse_error;
            double[] values = ToArray(axes);
            lock (m_lock)
            {
                double[] stored = m_state.GetWorkOffset(gcode).Values;
                for (int i = 0; i < 9; i++)
                {
                    if (values[i] > -1.0E+19)
                        stored[i] = values[i];
                }
            }
            SaveState();
            WorkoffsetChangeEventHandler h = OnWorkoffsetChanged;
            if (h != null)
                h(new WorkoffsetChangeArgs { MachineWorkoffset = { CurrentWorkoffset = m_state.ActiveWorkOffset } });
            return ErrorCode.ok;
        }

        public ErrorCode GetCurrentWorkOffset(int tag, ref string workno)
        {
            workno = m_state.ActiveWorkOffset;
            return ErrorCode.ok;
        }

        public ErrorCode SetG68(int tag, int plane, double majorVal, double minorVal, double rotationVal)
        {
            lock (m_lock)
                m_state.G68 = new double[] { plane, majorVal, minorVal, rotationVal };
            return ErrorCode.ok;
        }

        public ErrorCode GetAxisOffset(ref double axisOffset, bool bRead)
        {
            axisOffset = m_state.AxisOffset;
            return ErrorCode.ok;
        }

        public ErrorCode ReadMacroVariable(int tag, string address, ref string value)
        {
            int addr;
            if (!int.TryParse(address.TrimStart('#'), out addr))
                return ErrorCode.parse_error;
            lock (m_lock)
                value = m_state.GetVariable(addr).ToString();
            return ErrorCode.ok;
        }

        public ErrorCode WriteMacroVariable(int tag, short address, double value)
        {
            lock (m_lock)
                m_state.SetVariable(address, value);
            SaveState();
            return ErrorCode.ok;
        }

        public ErrorCode WriteMonitorControlVariable(int tag, short address, double value)
        {
            return WriteMacroVariable(tag, address, value);
        }

        /// <summary>The list holds KeyValuePair&lt;int, double&gt; address and value pairs.</summary>
        public ErrorCode WriteMacroVariableBlock(int tag, ArrayList varList)
        {
            lock (m_lock)
            {
                foreach (object item in varList)
                {
                    if (!(item is KeyValuePair<int, double>))
                        return ErrorCode.parse_error;
                    KeyValuePair<int, double> kv = (KeyValuePair<int, double>)item;
                    m_state.SetVariable(kv.Key, kv.Value);
                }
            }
            SaveState();
            return ErrorCode.ok;
        }

        public ErrorCode ReadMacroVariableBlock(int tag, short start, short end, ref double[] value)
        {
            if (end < start)
                return ErrorCode.parse_error;
            value = new double[end - start + 1];
            lock (m_lock)
            {
                for (int i = start; i <= end; i++)
                    value[i - start] = m_state.GetVariable(i);
            }
            return ErrorCode.ok;
        }

        /// <summary>Error when the range overlaps the variables the monitor program uses.</summary>
        public VariableNumberCheck CheckVariableRanges(int startBlock, int endBlock)
        {
            int vb = VariablesBase, sb = SettingsBase;
            bool overlap = (startBlock < vb + VariablesLength && endBlock >= vb) ||
                           (startBlock < sb + SettingsLength && endBlock >= sb);
            return overlap ? VariableNumberCheck.Error : VariableNumberCheck.Okay;
        }

        /// <summary>The measurement and collect status variables of the NC collect settings, measurement first.</summary>
        public ErrorCode GetPCDMonitorStatus(int tag, ref ArrayList arrayVal)
        {
            int meas, collect;
            if (!int.TryParse(s_machineDef.PCDMonitorSettings.MeasurementStatusVariable, out meas) ||
                !int.TryParse(s_machineDef.PCDMonitorSettings.CollectStatusVariable, out collect))
                return ErrorCode.parse_error;
            arrayVal = new ArrayList();
            lock (m_lock)
            {
                arrayVal.Add(new ControlVariable(meas, m_state.GetVariable(meas)));
                arrayVal.Add(new ControlVariable(collect, m_state.GetVariable(collect)));
            }
            return ErrorCode.ok;
        }

        public ErrorCode GetCurrentTool(int tag, ref int toolPocket)
        {
            toolPocket = m_state.CurrentTool;
            return ErrorCode.ok;
        }

        public ErrorCode GetToolOffsetNumber(int tag, ref int toolNumber)
        {
            toolNumber = m_state.ToolCount;
            return ErrorCode.ok;
        }

        public R<List<string>> GetToolSummary(ref int toolNumber)
        {
            toolNumber = m_state.ToolCount;
            List<string> numbers = new List<string>();
            for (int i = 1; i <= toolNumber; i++)
                numbers.Add(i.ToString());
            return R.Success(numbers);
        }

        /// <summary>Fills every offset field of the data's layout for its tool number.</summary>
        public ErrorCode GetToolOffset(int tag, eToolTableType tableType, ref ToolOffsetData tofsData)
        {
            if (tofsData == null)
                return ErrorCode.parse_error;
            lock (m_lock)
            {
                foreach (KeyValuePair<FieldInfo, ToolOffsetType> f in OffsetFields(tofsData))
                    f.Key.SetValue(tofsData, m_state.GetToolOffset((int)tableType, tofsData.toolOffsetNumber, f.Value.ToString()));
            }
            return ErrorCode.ok;
        }

        /// <summary>Writes the data's Value into the offset of the given type.</summary>
        public ErrorCode UpdateToolOffset(int tag, eToolTableType tableType, ToolOffsetType tofsType, ToolOffsetData tofsData)
        {
            if (tofsData == null)
                return ErrorCode.parse_error;
            lock (m_lock)
                m_state.SetToolOffset((int)tableType, tofsData.toolOffsetNumber, tofsType.ToString(), tofsData.Value);
            SaveState();
            return ErrorCode.ok;
        }

        public ErrorCode CheckExecuteProgramForSlaveMode(int tag, ref string programName)
        {
            programName = m_slaveMode ? m_state.SlaveProgram : string.Empty;
            return ErrorCode.ok;
        }

        public ErrorCode ChangeSlaveStateVariableValue(int tag, SlaveState state)
        {
            lock (m_lock)
            {
                m_state.SlaveState = state.ToString();
                if (state == SlaveState.DONE || state == SlaveState.ERROR)
                    m_state.SlaveProgram = string.Empty;
            }
            SaveState();
            return ErrorCode.ok;
        }

        public R<AddressOffsetAxisValues> ReadPositionInCurrentWorkOffset()
        {
            AddressOffsetAxisValues values = new AddressOffsetAxisValues();
            lock (m_lock)
            {
                double[] pos = WorkPosition();
                foreach (string letter in m_state.AxisLetters)
                {
                    int i = "XYZUVWABC".IndexOf(letter);
                    if (i >= 0)
                        values.add(letter, pos[i]);
                }
            }
            return R.Success(values);
        }

        public void GetRotaryAxisDegreeIndex(MachineAxesEnum axis, ref int degreeIndex)
        {
            degreeIndex = m_state.GetDegreeIndex(ControllerState.AxisLetter(axis));
        }

        public void SetActiveSpindleType(eSpindleType spindle) { m_spindle = spindle; }
        public eSpindleType GetMachineSpindle() { return m_spindle; }
        /// <summary>Settings base + 25: the active spindle the monitor's spindle macros read (the config tool's SV_ACTIVESPINDLE; 0 main).</summary>
        public void WriteActiveSpindleToMonitor(eSpindleType spindle)
        {
            m_spindle = spindle;
            lock (m_lock)
                m_state.SetVariable(SettingsBase + 25, (int)spindle);
            SaveState();
        }
        public void GetCurrentStrokeEndPosition(ref double value) { value = m_state.StrokeEndPosition; }
        public void GetExpectedStrokeEndPosition(ref double value) { value = m_state.StrokeEndPosition; }
        #endregion

        #region Monitor program
        public bool LoadMonitor() { m_monitorRunning = true; return true; }
        public bool KillMonitor() { m_monitorRunning = false; return true; }
        public bool IsMonitorRunning() { return m_monitorRunning; }
        public bool IsSlaveMonitorRunning() { return m_monitorRunning && m_slaveMode; }
        public void ResetMonitor() { m_monitorRunning = false; }
        public ErrorCode ExitMonitor(int tag) { m_monitorRunning = false; return ErrorCode.ok; }
        public ErrorCode DisconnectMonitor() { m_monitorRunning = false; return ErrorCode.ok; }
        public void WriteSentryToMonitor() { }
        /// <summary>
        /// The monitor's pocket variable, variables base + 1 as the config tool's monitor program reads
        /// it (9999, 9998 or a pocket); the spindle's tool stays as it is.
        /// </summary>
        public bool WriteCurrentPocketToMonitor(ushort pocketNumber)
        {
            lock (m_lock)
                m_state.SetVariable(VariablesBase + 1, pocketNumber);
            SaveState();
            return true;
        }

        /// <summary>Zeroes the variables of the monitor's window (variables and settings bases).</summary>
        public void ZeroControlVariables()
        {
            lock (m_lock)
            {
                for (int i = 0; i < VariablesLength; i++)
                    m_state.SetVariable(VariablesBase + i, 0);
                for (int i = 0; i < SettingsLength; i++)
                    m_state.SetVariable(SettingsBase + i, 0);
            }
            SaveState();
        }

        /// <summary>The monitor's bases: the fixed machine-maker addresses when macro variables are used.</summary>
        private static int VariablesBase
        {
            get { return s_machineDef.UseMacroVar ? NTIFSettings.MKLclAddress : s_machineDef.VariablesBase; }
        }

        private static int SettingsBase
        {
            get { return s_machineDef.UseMacroVar ? NTIFSettings.MKCmnAddress : s_machineDef.SettingsBase; }
        }

        /// <summary>Copies the program into the controller's program memory.</summary>
        public R UploadMacroProgram(string filepath, string filename, string controlPath, bool bOverwrite)
        {
            if (!File.Exists(filepath))
                return R.Fail("file not found: " + filepath);
            string dir = Path.Combine(ControllerState.ProgramFolder, controlPath ?? string.Empty);
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, filename);
            if (File.Exists(target) && !bOverwrite)
                return R.Fail("program exists: " + filename);
            File.Copy(filepath, target, true);
            return R.Success();
        }
        #endregion

        #region Position sampling
        public bool StartSamplingPosition(List<byte> axis, int maxSamplingPoints)
        {
            lock (m_lock)
            {
                m_samplingAxes = new List<byte>(axis);
                m_samplingMax = maxSamplingPoints;
                m_samplingStart = DateTime.Now;
                m_samples.Clear();
            }
            return true;
        }

        /// <summary>Hands over the positions sampled at the end of each motion since the last read.</summary>
        public bool ReadSamplingPosition(ref long dataNum, ref List<SamplData> data)
        {
            lock (m_lock)
            {
                if (m_samplingAxes == null)
                    return false;
                data = new List<SamplData>(m_samples);
                dataNum = data.Count;
                m_samples.Clear();
            }
            return true;
        }

        public bool EndSamplingPosition()
        {
            lock (m_lock)
            {
                bool wasOn = m_samplingAxes != null;
                m_samplingAxes = null;
                return wasOn;
            }
        }
        #endregion

        #region Worker
        /// <summary>
        /// A probing move with a prehit point first goes to the prehit point, then probes from
        /// there; a setting change (work offset, tool) takes effect in its turn in the queue.
        /// </summary>
        private ErrorCode Queue(int tag, eCommand type, CommandInformation cmdInfo, double[] target, double[] prehit = null, Action change = null)
        {
            if (!m_connected)
                return ErrorCode.no_machine;
            CmdMsg msg = new CmdMsg(tag, type, new object[] { target, prehit, change }, cmdInfo);
            if (tag < 0)
            {
                Run(msg);
                return ErrorCode.ok;
            }
            lock (m_queue)
            {
                m_queue.Enqueue(msg);
                Monitor.PulseAll(m_queue);
            }
            return ErrorCode.adding_to_queue;
        }

        private void ProcessQueue()
        {
            while (m_running)
            {
                CmdMsg msg = null;
                lock (m_queue)
                {
                    while (m_running && m_queue.Count == 0)
                        Monitor.Wait(m_queue);
                    if (!m_running)
                        break;
                    msg = m_queue.Dequeue();
                }
                RaiseMachineState(eMachineState.Running);
                Run(msg);
                EventHandler cb = MachineAPICallback;
                if (cb != null)
                    cb(this, new ResponseArgs { cmdinfo = msg });
                ObjectExecutionStatusHandler st = OnObjectExecutionStatusChanged;
                if (st != null)
                    st(msg);
                RaiseLocation();
                lock (m_queue)
                    if (m_queue.Count > 0)
                        continue;
                RaiseMachineState(eMachineState.idle);
            }
        }

        /// <summary>The controller's state: running while a queued call runs, idle once the queue is empty.</summary>
        private void RaiseMachineState(eMachineState state)
        {
            MachineStateEventHandler h = OnMachineStateChanged;
            if (h == null)
                return;
            MachineStateArgs args = new MachineStateArgs();
            args.state.machineState = state;
            h(args);
        }

        /// <summary>Moves the axes to the command's target and fills the reply with the end point.</summary>
        private void Run(CmdMsg msg)
        {
            double[] target = (double[])msg.Parameters[0];
            bool probing = msg.Type == eCommand.measure || msg.Type == eCommand.prehitmeasure ||
                           msg.Type == eCommand.searchMeasure || msg.Type == eCommand.measureRotary;
            m_probing = probing;
            lock (m_lock)
            {
                Action change = msg.Parameters[2] as Action;
                if (change != null)
                    change();
                double[] prehit = msg.Parameters[1] as double[];
                if (prehit != null)
                {
                    for (int i = 0; i < 3; i++)
                        m_state.MachinePosition[i] = prehit[i];
                }
                double[] move = new double[3];
                for (int i = 0; i < 9; i++)
                {
                    if (target[i] > -1.0E+19)
                    {
                        if (i < 3)
                            move[i] = target[i] - m_state.MachinePosition[i];
                        m_state.MachinePosition[i] = target[i];
                    }
                }
                double len = Math.Sqrt(move[0] * move[0] + move[1] * move[1] + move[2] * move[2]);
                if (len > 1.0E-9)
                    m_lastDirection = new double[] { move[0] / len, move[1] / len, move[2] / len };
                double[] end = m_state.MachinePosition;
                msg.RetAxes = ToAxes(end);
                msg.RetVector = new MachineVector(m_lastDirection[0], m_lastDirection[1], m_lastDirection[2]);
                AddSample(end);
            }
            msg.Result = ErrorCode.ok;
            msg.Status = eExecuteStatus.completed;
            m_probing = false;
        }

        private void AddSample(double[] pos)
        {
            if (m_samplingAxes == null || (m_samplingMax > 0 && m_samples.Count >= m_samplingMax))
                return;
            SamplData s = new SamplData();
            s.delay_time = (long)(DateTime.Now - m_samplingStart).TotalMilliseconds;
            s.pos_data = new int[m_samplingAxes.Count];
            for (int i = 0; i < m_samplingAxes.Count; i++)
                s.pos_data[i] = m_samplingAxes[i] < 9 ? (int)Math.Round(pos[m_samplingAxes[i]] * 1000.0) : 0;
            m_samples.Add(s);
        }

        private double[] WorkPosition()
        {
            double[] origin = m_state.ActiveOrigin();
            double[] pos = new double[9];
            for (int i = 0; i < 9; i++)
                pos[i] = m_state.MachinePosition[i] - origin[i];
            return pos;
        }

        /// <summary>Machine and work position; nothing remains or waits in the buffer once a call has run.</summary>
        private void RaiseLocation()
        {
            EventHandler h = ProbeLocationCallback;
            if (h == null)
                return;
            KinematicsLocationArgs args = new KinematicsLocationArgs();
            args.ActiveWorkOffset = m_state.ActiveWorkOffset;
            lock (m_lock)
            {
                args.Axes = Location(m_state.MachinePosition);
                args.WKAxes = Location(WorkPosition());
            }
            args.RemainAxes = Location(new double[9]);
            args.BufferAxes = Location(new double[9]);
            h(this, args);
        }

        /// <summary>One item for each enabled axis of the settings.</summary>
        private static KinematicsMachineAxes Location(double[] values)
        {
            KinematicsMachineAxes axes = new KinematicsMachineAxes();
            foreach (AxisDef axis in s_machineDef.Axes)
                if (axis != null && axis.AxisEnabled)
                    axes.AxesItems.Add(new AxesItem(axis));
            axes.SetValue(ToAxes(values));
            return axes;
        }

        private void RaiseSysInfo()
        {
            EventHandler h = MachineSysInfoCallback;
            if (h == null)
                return;
            MachineSysInfo info = new MachineSysInfo();
            info.cnctype = s_machineDef.CtrlrType.ToString();
            info.machineName = s_machineDef.MachineName ?? string.Empty;
            info.unit = s_machineDef.Unit;
            info.toolOffsetMemoryType = s_machineDef.ToolOffsetMemoryType;
            info.exgNumber = m_state.ExtendedWorkOffsets;
            info.toolOffsetnumber = m_state.ToolCount;
            info.max_axis = info.control_axes = m_state.AxisLetters.Length;
            info.version = m_state.ApiVersion;
            h(this, info);
        }

        private void SaveState()
        {
            lock (m_lock)
            {
                try { m_state.Save(); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
        #endregion

        #region Axis conversion
        private static double[] Single(MachineAxesEnum axis, double value)
        {
            double[] target = new double[9];
            for (int i = 0; i < 9; i++)
                target[i] = -1.0E+20;
            int index = (int)axis;
            if (index >= 0 && index < 9)
                target[index] = value;
            return target;
        }

        /// <summary>The linear moves and probing moves drive X, Y and Z only.</summary>
        private static double[] Linear(MachineAxes a)
        {
            double[] target = Single(MachineAxesEnum.ENUM_LIMIT, 0);
            target[0] = a.X;
            target[1] = a.Y;
            target[2] = a.Z;
            return target;
        }

        private static double[] ToArray(MachineAxes a)
        {
            return new double[] { a.X, a.Y, a.Z, a.U, a.V, a.W, a.A, a.B, a.C };
        }

        private static MachineAxes ToAxes(double[] v)
        {
            MachineAxes a = new MachineAxes();
            a.X = v[0]; a.Y = v[1]; a.Z = v[2];
            a.U = v[3]; a.V = v[4]; a.W = v[5];
            a.A = v[6]; a.B = v[7]; a.C = v[8];
            return a;
        }

        /// <summary>
        /// Maps each offset field of the data's layout class to its offset type, by which field
        /// the layout's own value list reports back.
        /// </summary>
        private static List<KeyValuePair<FieldInfo, ToolOffsetType>> OffsetFields(ToolOffsetData data)
        {
            List<KeyValuePair<FieldInfo, ToolOffsetType>> map = new List<KeyValuePair<FieldInfo, ToolOffsetType>>();
            const double mark = 9.87654321E+99;
            foreach (FieldInfo f in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType != typeof(double))
                    continue;
                object old = f.GetValue(data);
                f.SetValue(data, mark);
                Dictionary<ToolOffsetType, double> values;
                data.GetValueList(out values);
                f.SetValue(data, old);
                foreach (KeyValuePair<ToolOffsetType, double> kv in values)
                {
                    if (kv.Value == mark)
                    {
                        map.Add(new KeyValuePair<FieldInfo, ToolOffsetType>(f, kv.Key));
                        break;
                    }
                }
            }
            return map;
        }
        #endregion
    }
}
