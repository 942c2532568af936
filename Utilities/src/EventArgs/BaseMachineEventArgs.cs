/*
 * Defines the event-argument types passed between machine components: axis locations, machine
 * state, program, tool and work-offset changes, command progress, errors, system information and
 * small message carriers. Subclasses of BaseMachineEventArgs share a Clone that returns a new
 * instance of the same subclass, while most other types are field holders whose defaults come from
 * their initializers. RotationSettings derives values by summing a center and its offset per axis.
 * CommandExecutingArgs builds on CommonEventArgs by setting the protected event type that
 * CommonEventArgs only exposes for reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kinematics;
using System.Drawing;
using Utilities.CommandDef;


namespace Utilities.EventArgs
{
    /// <summary>
    /// Clone returns the subclass typed as the base. None of the overrides here copies IsChanged,
    /// so every clone starts with it false.
    /// </summary>
    public abstract class BaseMachineEventArgs : System.EventArgs
    {
        public bool IsChanged { get; set; }
        public abstract BaseMachineEventArgs Clone();
    }

    /// <summary>
    /// Same shape as LocationArgs but with KinematicsMachineAxes fields; unlike LocationArgs, no
    /// field gets an initial value here.
    /// </summary>
    public class KinematicsLocationArgs : System.EventArgs
    {
        public string ActiveWorkOffset;
        public KinematicsMachineAxes Axes;
        public KinematicsMachineAxes WKAxes;
        public KinematicsMachineAxes RemainAxes;
        public KinematicsMachineAxes BufferAxes;
    }
    /// <summary>
    /// Does not derive from System.EventArgs.
    /// </summary>
    public class MachineAxisPositionArgs
    {
        public KinematicsMachineAxes Axes;
    }
    public class MachineStateArgs : BaseMachineEventArgs
    {
        public Utilities.MachineObject.MachineState state { get; set; }

        public MachineStateArgs()
        {
            state = new Utilities.MachineObject.MachineState();
        }

        /// <summary>
        /// The copy's state is set from state.Clone(), not from the reference itself, unlike
        /// WorkoffsetChangeArgs.Clone.
        /// </summary>
        public override BaseMachineEventArgs Clone()
        {
            BaseMachineEventArgs args = new MachineStateArgs();
            (args as MachineStateArgs).state = state.Clone();
            return args;
        }
    }
    public class ProgramStatusArgs : BaseMachineEventArgs
    {
        public Utilities.MachineObject.CNCProgram cncProgram;

        public ProgramStatusArgs()
        {
            cncProgram = new MachineObject.CNCProgram();
        }
        public override BaseMachineEventArgs Clone()
        {
            ProgramStatusArgs tmpargs = new ProgramStatusArgs();
            // Takes cncProgram through its own Clone rather than sharing the reference.
            tmpargs.cncProgram = cncProgram.Clone();
            return tmpargs;
        }
    }
    public class ToolChangeArgs : BaseMachineEventArgs
    {
        public Utilities.MachineObject.CNCToolInfo ToolInfo = null;

        public ToolChangeArgs()
        {
            ToolInfo = new MachineObject.CNCToolInfo();
        }

        public override BaseMachineEventArgs Clone()
        {
            ToolChangeArgs tmpargs = new ToolChangeArgs();
            tmpargs.ToolInfo = ToolInfo.Clone();
            return tmpargs;
        }
    }
    public class WorkoffsetChangeArgs : BaseMachineEventArgs
    {
        public Utilities.MachineObject.CNCWorkoffset MachineWorkoffset { get; set; }

        public WorkoffsetChangeArgs() : base()
        {
            MachineWorkoffset = new Utilities.MachineObject.CNCWorkoffset();
        }

        /// <summary>
        /// The clone gets the same MachineWorkoffset reference, so a change made through either
        /// instance shows in both.
        /// </summary>
        public override BaseMachineEventArgs Clone()
        {
            BaseMachineEventArgs args = new WorkoffsetChangeArgs();
            (args as WorkoffsetChangeArgs).MachineWorkoffset = MachineWorkoffset;
            return args;
        }
    }

    public class CommandArgs : System.EventArgs
    {
        public string Message = "";
        public double Value = 0.0;
        public bool ISOK = true;
        private CommandArgsType m_type = CommandArgsType.None;
        /// <summary>
        /// The type is fixed at construction. Message, Value and ISOK start as empty, 0.0 and true.
        /// </summary>
        public CommandArgs(CommandArgsType type)
        {
            m_type = type;
        }
        public CommandArgsType Type
        {
            get { return m_type; }
        }
    }

    public class CommonEventArgs : System.EventArgs
    {
        /// <summary>
        /// Protected so a subclass constructor can set it, as CommandExecutingArgs does; a plain
        /// CommonEventArgs keeps the enum's default value.
        /// </summary>
        protected EventArgsType _eventType;
        private string _txtObject;

        public EventArgsType EventType
        {
            get { return _eventType; }
        }

        public string TextObject
        {
            get { return _txtObject; }
            set { _txtObject = value; }
        }
    }

    public class ErrorReportArgs : System.EventArgs
    {
        public string errmsg;
        /// <summary>
        /// A report starts gray, at ErrorLevel.None with FailureReason.OK; errmsg and cmdinfo stay
        /// null until set.
        /// </summary>
        public Color forecolor = Color.Gray;
        public ErrorLevel warningLevel = ErrorLevel.None;
        public CommandDef.CmdMsg cmdinfo;
        public FailureReason Reason = FailureReason.OK;
    }

    public class LocationArgs : System.EventArgs
    {
        public string ActiveWorkOffset;
        public MachineAxes Axes = new MachineAxes();
        /// <summary>
        /// WKAxes alone starts null while the other three axis sets are created, so it must be
        /// checked for null before use.
        /// </summary>
        public MachineAxes WKAxes = null;
        public MachineAxes RemainAxes = new MachineAxes();
        public MachineAxes BufferAxes = new MachineAxes();
    }

    public class MachineSysInfo : System.EventArgs
    {
        public eMechanicalUnitType machineType = eMechanicalUnitType.NotAvailable;
        public string cnctype = string.Empty;
        public string mttype = string.Empty;
        public bool is_iSeries = false;
        public MemoryType toolOffsetMemoryType;
        public RotationSettings RotationSettings = new RotationSettings();
        public Garrolor.Software.NCGage.HelperLib.MeasurementUnits unit;
        public double pivotLength = 0.0;
        public double shiftAxisValue = 0.0;
        public string directory = string.Empty;
        public eGSystemType gSystemType;
        public int exgNumber;
        public bool LoadProbeWithM423 = false;
        public bool isAxisXRadius { get; set; }
        public bool HasSubSpindle = false;
        public bool IsTwoTurrets = false;
        public bool HasSameSpindleID = false;
        public int toolOffsetnumber;
        public string machineName = string.Empty;
        public int max_axis;
        public int control_axes;
        public bool IsMacroConflict = false;
        /// <summary>
        /// The offset arrays are created with three elements, so indexes 0 to 2 are valid from the
        /// start. The two limitation arrays allow indexes 0 and 1.
        /// </summary>
        public double[] RefZeroOffsets = new double[3];
        public double[] SubRefZeroOffsets = new double[3];
        public double[] RefZeroOffsetABC = new double[3];
        public double[] SubRefZeroOffsetABC = new double[3];
        public double[] HorizontalStrokeLimitation = new double[2];
        public double[] VerticalAxisLimitation = new double[2];
        public int decimalPlaces = 4;

        public string version = string.Empty;
        public bool UseMacroVariablesForMachineMaker = false;
    }
    public class RotationSettings
    {
        public bool ReadOKFromController = false;
        public double[] rotCenter = new double[3];
        public double[] rotCenterOffset = new double[3];
        public double[] rotCenterSubSpindle = new double[3];
        /// <summary>
        /// Returns a new array on every read, with each element the sum of center and offset at
        /// that index; e.g. center {10, 0, 5} with offset {1, 2, 0} gives {11, 2, 5}. Writing into
        /// the result changes nothing here.
        /// </summary>
        public double[] RotationCenter2
        {
            get
            {
                double[] rotCenterTotal = new double[3];
                rotCenterTotal[0] = rotCenter[0] + rotCenterOffset[0];
                rotCenterTotal[1] = rotCenter[1] + rotCenterOffset[1];
                rotCenterTotal[2] = rotCenter[2] + rotCenterOffset[2];
                return rotCenterTotal;
            }
        }
        public double[] RotationCenterSubSpindle
        {
            get { return rotCenterSubSpindle; }
            // Copies into the existing three-element array instead of keeping value, so value may
            // have at most three elements, and later changes to it are not seen here.
            set { value.CopyTo(rotCenterSubSpindle, 0); }
        }

        public RotationSettings()
        {

        }

        /// <summary>
        /// center and offset are copied, not kept. center fills both rotCenter and
        /// rotCenterSubSpindle, so the sub spindle starts at the same center. Each array may have
        /// at most three elements.
        /// </summary>
        public RotationSettings(bool readable, double[] center, double[] offset)
        {
            ReadOKFromController = readable;
            center.CopyTo(rotCenter, 0);
            offset.CopyTo(rotCenterOffset, 0);
            center.CopyTo(rotCenterSubSpindle, 0);
        }
    }

    public class MessageArgs : System.EventArgs
    {
        public string Message;

        public MessageArgs(string msg)
        {
            Message = msg;
        }
    }
    public class ProgramExecuteArgs : System.EventArgs
    {
        public string programName = "";
    }

    public class ResponseArgs : System.EventArgs
    {
        /// <summary>
        /// Starts as a default CmdMsg, so cmdinfo is not null on a new instance: status ready,
        /// result ok, no parameters.
        /// </summary>
        public CmdMsg cmdinfo = new CmdMsg();
    }

    public class SelectedFeatureArgs : System.EventArgs
    {
        public string SelectedName = "";
        public int ListBoxId = 0;
    }

    public class UnitArgs : System.EventArgs
    {
        public Garrolor.Software.NCGage.HelperLib.MeasurementUnits Unit = default(Garrolor.Software.NCGage.HelperLib.MeasurementUnits);
    }

    public class UpdateWorkOffsetArgs : System.EventArgs
    {
        private MachineAxesEnum m_axis;
        private string m_cmdName;
        private int m_columnIndex;

        /// <summary>
        /// Command text containing a hyphen is stored as empty, e.g. "A-B" becomes "". cmdtext must
        /// not be null because Contains is called on it.
        /// </summary>
        public UpdateWorkOffsetArgs(MachineAxesEnum ax, string cmdtext, int col)
        {
            m_axis = ax;
            if (cmdtext.Contains("-")) cmdtext = string.Empty;
            m_cmdName = cmdtext;
            m_columnIndex = col;
        }

        public MachineAxesEnum Axis
        {
            get { return m_axis; }
        }
        public string CommandName
        {
            get { return m_cmdName; }
        }
        public int ColumnIndex
        {
            get { return m_columnIndex; }
        }
    }

    public class CommandExecutingArgs : CommonEventArgs
    {
        private CommandStatus _cmdStatus = CommandStatus.Empty;
        private bool _isFailure = false;
        private string _cmdName;
        private string _errmsg;
        private bool _isLast = false;

        public string CommandText
        {
            get { return _cmdName; }
        }
        public CommandStatus ExecutingStatus
        {
            get { return _cmdStatus; }
            set { _cmdStatus = value; }
        }
        public string MessageText
        {
            get { return _errmsg; }
            // Setting MessageText marks the command failed whatever the text, even null or empty,
            // and no member of this class sets the flag back to false.
            set { _isFailure = true; _errmsg = value; }
        }

        public bool IsFailed
        {
            get { return _isFailure; }
        }

        public bool IsLastCommand
        {
            get { return _isLast; }
            set { _isLast = value; }
        }

        public CommandExecutingArgs(string cmdText)
        : base()
        {
            _eventType = EventArgsType.eventExecutingCommand;
            _cmdName = cmdText;
        }

        /// <summary>
        /// MemberwiseClone is shallow, but every field here and in CommonEventArgs is an enum, bool
        /// or string, so the copy shares no object that can be changed in place.
        /// </summary>
        public CommandExecutingArgs Clone()
        {
            return this.MemberwiseClone() as CommandExecutingArgs;
        }
    }
}
