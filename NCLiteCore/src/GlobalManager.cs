/*
 * Holds the application's global measurement settings and reads and writes them as an XML setup
 * file. Those settings cover units, feed rates, approach distances, snap values, tolerances,
 * number formats, counter layouts, work-face orientation, and window and password options. Init
 * takes defaults from the machine definition. LoadLastSetup or LoadSetup then reads the saved file
 * and hands its Settings part to Load, while SaveSetupFile writes the window, counter and
 * statistics parts before calling Save for the rest. Readers compare the stored Settings Version
 * against fixed thresholds to skip sections older files lack. The Format and Adjust helpers scale
 * linear values by 25.4 whenever the unit is not inches, and print them with the current
 * decimal-place format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

using NCLiteCore.MathRoutines;

using CtrlrInterface;
using System.Drawing;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

using Utilities;
using Utilities.EventArgs;

using Kinematics;

namespace NCLiteCore
{
	/// <summary>
	/// One instance is reached through Core.GlobalManager by several methods below. Its counter
	/// arrays, tolerance map and WorkFaceDef entries are edited in place, so a caller holding an
	/// array returned by CounterSetupParam or ToleranceMap sees later changes.
	/// </summary>
	public class GlobalManager
	{
        private double _searchAngleDistance = 100.0;
        /// <summary>
        /// Init sets this back to 30.0 and Load overwrites it from the Settings element, so this
        /// initializer only matters before Init runs.
        /// </summary>
        private double _searchDistance = 30.0;

        /// <summary>
        /// Drives AdjustInValue and AdjustOutValue: any value other than Inches makes linear values
        /// scale by 25.4. Only Init assigns it, since MeasurementUnit has no setter.
        /// </summary>
        private MeasurementUnits _measurementUnit = MeasurementUnits.Inches;
        /// <summary>
        /// Unit read from the most recently loaded Settings element; Load compares it with
        /// _measurementUnit to refuse program settings recorded in another unit.
        /// </summary>
        private MeasurementUnits _lastMeasurementUnit = MeasurementUnits.Inches;
        private MeasurementUnits _reportUnit = MeasurementUnits.Inches;

        private MeasurementMode _measurementMode = MeasurementMode.Auto;
        private uint _TouchNumber = 1;
        private double _TouchDeviationRange = 0.100;
        /// <summary>
        /// These speed defaults are replaced in Init from the machine definition, and again in Save
        /// through OverrideTheSpeedByMachineDef, which reads the speeds the machine manager
        /// reports.
        /// </summary>
        private double _TraverseFeedRate = 2500.0;
        private double _RotationSpeed = 1000.0;
        private double _ProbingFeedRate = 350.0;
        private double _FindingFeedRate = 250.0;
        private double _SlowRotarySpeed = 100.0;
        private double _PreHit = 5.0;
        private double _SpherePreHit = 3.0;
        private double _AnglePreHit = 2.0;
        /// <summary>
        /// Init picks 0.0001 for both snap values on the OFF_PC OEM type and 0.002 and 0.1
        /// otherwise.
        /// </summary>
        private double _SnapValue = 0.002;
        private double _SnapAngleValue = 0.1;
        private double _PlusTol = 0.1;
        private double _MinusTol = -0.1;
        private double _PlusTolAngle = 0.1;
        private double _MinusTolAngle = -0.1;
        /// <summary>
        /// Format strings for double.ToString. DecimalPlaces and Load rebuild the position, angle
        /// and high-resolution ones as F plus the place count, while _vectorFormat and
        /// _angleFormat4 keep F4.
        /// </summary>
        private string _positionFormat = "F4";
        private string _highResFormat = "F4";
        private string _vectorFormat = "F4";
        private string _angleFormat = "F4";
        private string _angleFormat4 = "F4";
        private string _ReportPath;
        private string _statPath;
        /// <summary>
        /// Set by SetDirty; SaveTempFile writes a recovery copy only while this is true.
        /// </summary>
        internal bool _isDirty = false;
        /// <summary>
        /// Starts null; the ActiveWorkOffset getter hands back a default-constructed WorkOffsets
        /// while it is still null.
        /// </summary>
        private WorkOffsets _ActiveWorkOffset;
        private double _searchLimit = 100.0;
        private bool m_monitorStart;
        /// <summary>
        /// Written as the Settings Version attribute. Load and LoadSetup compare the stored number
        /// with thresholds such as 8, 17 or 21, so an attribute added under a new threshold only
        /// loads from files carrying a higher number.
        /// </summary>
        public static int SetupVersion = 22;
        /// <summary>
        /// Holds twenty ToleranceDef entries once InitializeToleranceMap or Load runs; the entries
        /// are structs, so they are edited through the array index rather than through a copy.
        /// </summary>
        private ToleranceDef[] _tolMap = null;
        private int _decimalPlaces = 4;
        private AutoSaveType _reportSaveType = AutoSaveType.ONFINISH;
        private AutoSaveType _statSaveType = AutoSaveType.ONFINISH;
        private OutputFormat _statFileFormat = OutputFormat.NCGStat;
        private eSpindleType _spindleType = eSpindleType.MAIN_SPINDLE;
        private string m_executeFile;
        /// <summary>
        /// Fixed three-element buffers behind LastMovePosition and LastCommandedAngles; the setters
        /// copy into them and the getters hand out copies.
        /// </summary>
        private double[] _commandedPosition = new double[3];
        private double[] _commandedAngles = new double[3];
        private bool _isLearnUseValueOnScreen;
        public delegate void ShowMessageDialogEvent(MessageArgs arg);
        /// <summary>
        /// ShowMessage raises this only when a handler is assigned; without one the message is
        /// dropped.
        /// </summary>
        public ShowMessageDialogEvent g_eventMessageDialog = null;
        private char m_decimalPointChar = '.';
        /// <summary>
        /// Display modes read by GetCounterDisplayModeName: OffsetType.MACHINE uses _machine and
        /// every other offset type uses _workoffset. They are separate from the per-coordinate
        /// modes in m_counterSetup.
        /// </summary>
        private CounterDisplayMode _machine = CounterDisplayMode.NO_TOOL;
        private CounterDisplayMode _workoffset = CounterDisplayMode.TOOL_END;
        /// <summary>
        /// Per-coordinate display modes and per-view coordinate pairs. initCounterSetup fills three
        /// of each, and LoadSetup can replace them with arrays of another length.
        /// </summary>
        private structCounterSetup[] m_counterSetup = new structCounterSetup[3];
        private structCounterView[] m_counterView = new structCounterView[3];
        /// <summary>
        /// Seven face-to-alignment pairs built in Init. WorkFaceDef is a reference type here, so
        /// the orientation methods change alignments inside these entries rather than replacing
        /// them.
        /// </summary>
        private WorkFaceDef[] m_WorkFaceIconMap = new WorkFaceDef[7];
        private WorkFaceForMachine m_optionformachine = WorkFaceForMachine.OFF_LINE;
        private Point m_startupLocation = default(Point);
        private FormWindowState m_windowState = FormWindowState.Normal;
        /// <summary>
        /// Saved and restored only while the window state is Normal, so a maximized window keeps
        /// the last normal size.
        /// </summary>
        private Size m_windowSize = new Size(1280, 1024);
        private bool m_isPwdProtected = false;
        /// <summary>
        /// Written to and read from the EncryptedPwd attribute exactly as held; nothing in this
        /// class transforms it.
        /// </summary>
        private string m_pwdlowerstring = string.Empty;
        private bool _offlineMode = false;
        private MeasurementFace m_defaultface = MeasurementFace.FaceTop;
        private bool m_bResizeAllowed = true;
        private bool m_bMoveAllowed = true;
        private bool m_bMinimizeAllowed = true;
        private bool m_bTopMost = false;
        private bool m_bMaximizeBoxEnabled = false;
        private bool m_bHelpMode = false;
        /// <summary>
        /// Restored in LoadSetup through ExitEnumMappingHelper.MapOldExitBehavior rather than
        /// Enum.Parse.
        /// </summary>
        private eExitBehavior m_eOnExit;

        /// <summary>
        /// These screen flags are saved under the ScreenSetup element and restored from setup
        /// Version 16; MaximizeBoxEnabled also needs a program FileVersion above 243.
        /// </summary>
        public bool ScreenResizeAllowed
        {
            get { return m_bResizeAllowed; }
            set { m_bResizeAllowed = value; }
        }
        public bool ScreenMoveAllowed
        {
            get { return m_bMoveAllowed; }
            set { m_bMoveAllowed = value; }
        }
        public bool ScreenMinimizeAllowed
        {
            get { return m_bMinimizeAllowed; }
            set { m_bMinimizeAllowed = value; }
        }
        public bool ScreenTopMost
        {
            get { return m_bTopMost; }
            set { m_bTopMost = value; }
        }
        /// <summary>
        /// Saved on every write, but LoadSetup reads it back only when ProgramsManager.FileVersion
        /// is above 245.
        /// </summary>
        public bool HelpMode
        {
            get { return m_bHelpMode; }
            set { m_bHelpMode = value; }
        }
        public bool MaximizeBoxEnabled
        {
            get { return m_bMaximizeBoxEnabled; }
            set { m_bMaximizeBoxEnabled = value; }
        }
        public eExitBehavior ExitOption
        {
            get { return m_eOnExit; }
            set { m_eOnExit = value; }
        }
        public string ExecutableFile
        {
            get { return m_executeFile; }
            set { m_executeFile = value; }
        }
		/// <summary>
		/// Saved under PasswordSetup together with PwdString and restored from setup Version 17.
		/// </summary>
		public bool IsPwdProtected
        {
            get { return m_isPwdProtected; }
            set { m_isPwdProtected = value; }
        }
        public string PwdString
        {
            get { return m_pwdlowerstring; }
            set { m_pwdlowerstring = value; }
        }
        /// <summary>
        /// The getter hands out the live array. The setter allocates a new array of the incoming
        /// length, so any size is accepted.
        /// </summary>
        public structCounterSetup[] CounterSetupParam
        {
            get { return m_counterSetup; }
            set
            {
                m_counterSetup = new structCounterSetup[value.Length];
                value.CopyTo(m_counterSetup, 0);
            }
        }
        /// <summary>
        /// Unlike CounterSetupParam, the setter copies into the existing array. Array.CopyTo throws
        /// ArgumentException when the incoming array is longer, and a shorter one leaves the
        /// trailing entries unchanged.
        /// </summary>
        public structCounterView[] CounterViewParam
        {
            get { return m_counterView; }
            set { value.CopyTo(m_counterView, 0); }
        }
        /// <summary>
        /// Always written to the Setup element, and read back only from setup Version 11.
        /// </summary>
        public Point StartupLocation
        {
            get { return m_startupLocation; }
            set { m_startupLocation = value; }
        }

		/// <summary>
		/// Applies OEM-specific defaults before Init runs. One OEM type saves statistics
		/// immediately while reports still save on finish, and OFF_PC starts maximized with moving
		/// and resizing disabled. A saved setup can later override these window flags.
		/// </summary>
		public GlobalManager()
		{
            if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.INTELLIGENT_AUTOMATION)
            {
                _reportSaveType = AutoSaveType.ONFINISH;

                _statSaveType = AutoSaveType.IMMEDIATELY;
            }

            if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC)
            {
                m_bMoveAllowed = false;
                m_bResizeAllowed = false;
                m_windowState = FormWindowState.Maximized;
            }
		}

		public void Init()
		{
            // m_decimalPointChar is only written to the debug log here.
            Bugout.WriteFile( DebugLevels.BasicDebug, "in core, m_decimalPointChar is " + m_decimalPointChar.ToString(), false );
			// Get default setups from the machine
            MachineDef mdef = MachineAPI.MachineDef;

            // All three units start equal to the machine's unit, so Load's unit check passes until
            // a file recorded in another unit is read.
            _measurementUnit = mdef.Unit;
            _lastMeasurementUnit = mdef.Unit;
            _reportUnit = mdef.Unit;
            _measurementMode = MeasurementMode.Auto;
            _searchDistance = 30.0;

            // Speeds pass through FormatValue on the Core.GlobalManager instance, which is
            // AdjustInValue, so they are multiplied by 25.4 when that instance's unit is not
            // inches. Rotary speed is scaled as Linear as well, and the finding and probing rates
            // both start from the probing speed.
            _TraverseFeedRate = Core.GlobalManager.FormatValue(mdef.TraverseSpeed, ConvertType.Linear);
            _RotationSpeed = Core.GlobalManager.FormatValue(mdef.RotarySpeed, ConvertType.Linear);
            _FindingFeedRate = _ProbingFeedRate = Core.GlobalManager.FormatValue(mdef.ProbingSpeed, ConvertType.Linear);
            /// Default Factory setup
            _PreHit = 5.0;
            _SpherePreHit = 3.0;

            _offlineMode = mdef.OfflineMode;
             
            // Machine identification strings are copied from the machine definition; they are not
            // written to the setup file.
            MachineName = mdef.MachineName;
            Department = mdef.Department;
            Location = mdef.Location;
            Inventory = mdef.Inventory;
            CostNumber = mdef.CostNumber;
            SerialNumber = mdef.SerialNumber;

            // InitializeToleranceMap reuses an existing array, so calling Init again resets all
            // twenty entries to plus and minus 0.01.
            InitializeToleranceMap();

            m_monitorStart = false;

            // Report and statistics folders default under the public documents path until Load
            // replaces them with the saved SavePath values.
            _ReportPath = NCGUtility.PublicDocPath + ConstantDef.PCD_REPORT_FOLDER;
            _statPath = NCGUtility.PublicDocPath + ConstantDef.PCD_STATISTICS_FOLDER;

            // Each face starts with the alignment of its own name except top and bottom, which are
            // swapped: FaceTop carries FaceAlign.Bottom. GetWorkFaceOrientation and
            // SetupWorkFaceOrientation rely on this pairing and read the face aligned Bottom as
            // the top face.
            m_WorkFaceIconMap[0] = new WorkFaceDef( MeasurementFace.FaceRight, FaceAlign.Right );
            m_WorkFaceIconMap[1] = new WorkFaceDef( MeasurementFace.FaceLeft, FaceAlign.Left );
            m_WorkFaceIconMap[2] = new WorkFaceDef( MeasurementFace.FaceBack, FaceAlign.Back );
            m_WorkFaceIconMap[3] = new WorkFaceDef( MeasurementFace.FaceFront, FaceAlign.Front );
            m_WorkFaceIconMap[4] = new WorkFaceDef( MeasurementFace.FaceTop, FaceAlign.Bottom );
            m_WorkFaceIconMap[5] = new WorkFaceDef( MeasurementFace.FaceBottom, FaceAlign.Top );
            m_WorkFaceIconMap[6] = new WorkFaceDef( MeasurementFace.FaceList, FaceAlign.List );

            // Counter defaults are rebuilt here, discarding any counter arrays assigned before
            // Init.
            initCounterSetup();

            // The OEM-specific overrides come last, so they win over the constructor and field
            // defaults. OFF_PC gets 0.0001 for both snaps and no maximize box, and EMBEDDED gets
            // no minimize.
            _SnapValue = NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC ? 0.0001 : 0.002;
            _SnapAngleValue = NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC ? 0.0001 : 0.1;
            m_bMaximizeBoxEnabled = (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC) ? false : true;
            m_bMinimizeAllowed = (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.EMBEDDED) ? false : true;
		}

        /// <summary>
        /// Builds the default counter layout: three coordinate types, each with its display mode,
        /// and three views, each naming the coordinate types shown on the left and right. The
        /// machine and measurement views get four coordinates when the two-by-two counter is
        /// supported and two otherwise, while the statistics view has two in both cases.
        /// </summary>
        private void initCounterSetup()
        {
            // CoordinateCounter

            structCounterSetup setup = new structCounterSetup();
            setup.coordType = eCoordinateType.eCoordinateTypeMachine;
            setup.dispMode = CounterDisplayMode.NO_TOOL;
            m_counterSetup[0] = setup;

            setup = new structCounterSetup();
            setup.coordType = eCoordinateType.eCoordinateTypeWorkoffset;
            setup.dispMode = CounterDisplayMode.TOOL_END;
            m_counterSetup[1] = setup;

            setup = new structCounterSetup();
            setup.coordType = eCoordinateType.eCoordinateTypeGeometry;
            setup.dispMode = CounterDisplayMode.TIP_CENTER;
            m_counterSetup[2] = setup;

            // ViewCounter

            structCounterView view = new structCounterView();
            view.counterView = eView.eMachineView;
            // The same two-by-two test is repeated for the measurement view. SaveSetupFile and
            // LoadSetup check it again before writing or reading the bottom coordinates.
            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
            {
                view.leftCoord = eCoordinateType.eCoordinateTypeProbeSetting;
                view.rightCoord = eCoordinateType.eCoordinateTypeProbeCalibration;
                view.bottomleftCoord = eCoordinateType.eCoordinateTypeMachine;
                view.bottomrightCoord = eCoordinateType.eCoordinateTypeActual;
            }
            else
            {
                view.leftCoord = eCoordinateType.eCoordinateTypeWorkoffset;
                view.rightCoord = eCoordinateType.eCoordinateTypeMachine;
            }
            m_counterView[0] = view;

            view = new structCounterView();
            view.counterView = eView.eMeasurementView;
            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
            {
                view.leftCoord = eCoordinateType.eCoordinateTypeProbeSetting;
                view.rightCoord = eCoordinateType.eCoordinateTypeProbeCalibration;
                view.bottomleftCoord = eCoordinateType.eCoordinateTypeMachine;
                view.bottomrightCoord = eCoordinateType.eCoordinateTypeActual;
            }
            else
            {
                view.leftCoord = eCoordinateType.eCoordinateTypeWorkoffset;
                view.rightCoord = eCoordinateType.eCoordinateTypeMachine;
            }
            m_counterView[1] = view;

            view = new structCounterView();
            view.counterView = eView.eStatisticsView;
            view.leftCoord = eCoordinateType.eCoordinateTypeWorkoffset;
            view.rightCoord = eCoordinateType.eCoordinateTypeMachine;
            m_counterView[2] = view;
        }

        /// <summary>
        /// Searches the stored views by view type. structCounterView is a class here, so the
        /// returned object is the stored one, and changing it changes the setup.
        /// </summary>
        public structCounterView get_CounterView(eView ev)
        {
             structCounterView result = new structCounterView();

            for (int i = 0; i < m_counterView.Length; ++i)
            {
                result = m_counterView[i];
                if (ev == result.counterView)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// ProbeSetting shares the Workoffset display mode, so it is remapped before the search. A
        /// type with no entry yields NO_TOOL, which can happen after LoadSetup drops unparsable or
        /// duplicate entries.
        /// </summary>
        public CounterDisplayMode get_CoordDispMode(eCoordinateType ect)
        {
            CounterDisplayMode result = CounterDisplayMode.NO_TOOL;

            if (ect == eCoordinateType.eCoordinateTypeProbeSetting) ect = eCoordinateType.eCoordinateTypeWorkoffset;

            for (int i = 0; i < m_counterSetup.Length; ++i)
            {
                structCounterSetup cs = m_counterSetup[i];
                if (cs.coordType == ect)
                {
                    result = cs.dispMode;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Fills pos, which needs at least three elements, with the machine counter position plus
        /// the current tip's probe offset. It returns false without touching pos when the machine
        /// is disconnected. When the tip manager or tip is missing it also returns false, but pos
        /// then already holds the raw counters. Example: counter X 100.0 and a calibrated tip with
        /// measured X offset -2.5 give pos[0] = 97.5.
        /// </summary>
        public bool GetCurrentTipPosInMachineCoord(ref double[] pos)
        {
            MachineManager mm = Core.MachineManager;
            if (!mm.IsConnected()) return false;

            MachineAxes machine = new MachineAxes();

            mm.GetCounters(ref machine);
            pos[0] = machine.X;
            pos[1] = machine.Y;
            pos[2] = machine.Z;

            TipManager tm = Core.TipManager;
            if (tm == null)
            {
                return false;
            }
            TipObject tip = tm.GetCurrentOrientationTip();
            if (tip == null)
            {
                return false;
            }

            // Machine center to tip center

            // Take probe offset into account
            double[] probeOffset = new double[3];
            // Measured offsets are used only once the tip is calibrated; until then the nominal
            // offsets apply.
            if (tip.IsCalibrated)
                probeOffset = tip.Probe_Offset_Measured;
            else
                probeOffset = tip.Probe_Offset_Nominal;

            pos[0] += probeOffset[0];
            pos[1] += probeOffset[1];
            pos[2] += probeOffset[2];

            return true;
        }

        /// <summary>
        /// Seeds LastMovePosition from the current tip position in machine coordinates. When the
        /// machine is not connected, the -1e+20 entries are stored unchanged.
        /// </summary>
        public void InitLastCommandPostion()
        {
            double[] vec = { -1e+20, -1e+20, -1e+20 };

            Core.GlobalManager.GetCurrentTipPosInMachineCoord(ref vec);

            // The position is stored on the Core.GlobalManager instance, and the log line reads it
            // back through the copying getter.
            GlobalManager gmclone = Core.GlobalManager;
            gmclone.LastMovePosition = vec;
            Bugout.WriteFile(DebugLevels.BasicDebug, String.Format("Init LastCommandedPosition:{0} {1} {2}", gmclone.LastMovePosition[0], gmclone.LastMovePosition[1], gmclone.LastMovePosition[2]), false);

        }

        /// <summary>
        /// Looks up the alignment currently assigned to a face; a face absent from the map yields
        /// FaceAlign.Bottom.
        /// </summary>
        public FaceAlign GetWorkFaceAlign(MeasurementFace face)
        {
            FaceAlign align = FaceAlign.Bottom;
            foreach (WorkFaceDef wfd in m_WorkFaceIconMap)
            {
                if (wfd.Face == face)
                {
                    align = wfd.Align;
                    break;
                }
            }

            return align;
        }

        /// <summary>
        /// Returns a unit vector on the X, Y or Z axis for a left/right, back/front or bottom/top
        /// face respectively. Its sign comes from flag and from where the face lies relative to
        /// FaceLeft in the enum order. FaceList and any other face give the zero vector.
        /// </summary>
        private double[] GetVector(MeasurementFace face, FaceAlign ori)
        {
            double[] vec = new double[3];
            double flag = 1.0;
            if (!(ori == FaceAlign.Bottom && ori == FaceAlign.Right) || ori != FaceAlign.Back)
            {
                flag = -1.0;
            }
            if (face == MeasurementFace.FaceLeft || face == MeasurementFace.FaceRight)
            {
                vec = new double[] { flag * ((face - MeasurementFace.FaceLeft) >= 0 ? -1 : 1), 0, 0 };
            }
            else if (face == MeasurementFace.FaceBack || face == MeasurementFace.FaceFront)
            {
                vec = new double[] { 0,  flag * ((face - MeasurementFace.FaceLeft) >= 0 ? -1 : 1), 0 };
            }
            else if (face == MeasurementFace.FaceBottom || face == MeasurementFace.FaceTop)
            {
                vec = new double[] { 0, 0,  flag * ((face - MeasurementFace.FaceLeft) >= 0 ? -1 : 1) };
            }
            return vec;
        }

        /// <summary>
        /// The three chosen faces give X, Y and Z vectors. The frame counts as right-handed when X
        /// cross Y points the same way as Z, tested as a positive dot product. If two faces lie on
        /// the same axis, either X cross Y is zero or it is perpendicular to Z, so the dot product
        /// is 0 and the result is false.
        /// </summary>
        public bool IsRightHandCoordinate(MeasurementFace oriTop, MeasurementFace oriFront, MeasurementFace oriRight)
        {
            // X cross Y should demonstrate the same direction as Z else left hand
            // X for oriRight.RIGHT; Y for oriFront.FRONT; Z for oriTop.BOTTOM;
            double[] x = GetVector(oriRight, FaceAlign.Right);
            double[] y = GetVector(oriFront, FaceAlign.Front);
            double[] z = GetVector(oriTop, FaceAlign.Bottom);

            double[] xy = new double[3];
            NCLiteCore.MathRoutines.NCMath.cross(x, y, ref xy);
            if (NCMath.dot(3, z, xy) > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Counterpart of SetupWorkFaceOrientation: reports which faces currently carry the Bottom,
        /// Front and Right alignments. A default stays when no entry has that alignment, and when
        /// several do, the last one in map order wins.
        /// </summary>
        public void GetWorkFaceOrientation(out MeasurementFace oriTop, out MeasurementFace oriFront, out MeasurementFace oriRight)
        {
            oriTop = MeasurementFace.FaceTop;
            oriFront = MeasurementFace.FaceFront;
            oriRight = MeasurementFace.FaceRight;
            foreach (WorkFaceDef wfd in m_WorkFaceIconMap)
            {
                if (wfd.Align == FaceAlign.Bottom)
                {
                    oriTop = wfd.Face;
                }
                else if (wfd.Align == FaceAlign.Front)
                {
                    oriFront = wfd.Face;
                }
                else if (wfd.Align == FaceAlign.Right)
                {
                    oriRight = wfd.Face;
                }

            }
        }

        /// <summary>
        /// Gives the three faces the Bottom, Front and Right alignments and their reversed faces
        /// Top, Back and Left. Example: top FaceBack, front FaceLeft, right FaceTop give Back
        /// Bottom, Front Top, Left Front, Right Back, Top Right and Bottom Left. The three faces
        /// need to lie on different axes, or later assignments in map order overwrite earlier ones.
        /// FaceList is never touched.
        /// </summary>
        public void SetupWorkFaceOrientation(MeasurementFace oriTop, MeasurementFace oriFront, MeasurementFace oriRight)
        {
            foreach (WorkFaceDef wfd in m_WorkFaceIconMap)
            {
                if (wfd.Face == oriTop)
                {
                    wfd.Align = FaceAlign.Bottom;
                    MeasurementFace face = ReverseFace(wfd.Face);
                    SetFaceAlign(face, FaceAlign.Top);
                }
                else if (wfd.Face == oriFront)
                {
                    wfd.Align = FaceAlign.Front;
                    MeasurementFace face = ReverseFace(wfd.Face);
                    SetFaceAlign(face, FaceAlign.Back);
                }
                else if (wfd.Face == oriRight)
                {
                    wfd.Align = FaceAlign.Right;
                    MeasurementFace face = ReverseFace(wfd.Face);
                    SetFaceAlign(face, FaceAlign.Left);
                }
            }
        }

        /// <summary>
        /// Maps each face to the one on the other side of the same axis. FaceList, and any value
        /// not listed, gives FaceTop.
        /// </summary>
        public MeasurementFace ReverseFace(MeasurementFace face)
        {
            MeasurementFace result = MeasurementFace.FaceTop;
            switch (face)
            {
                case MeasurementFace.FaceList:
                    break;
                case MeasurementFace.FaceRight:
                    result = MeasurementFace.FaceLeft;
                    break;
                case MeasurementFace.FaceLeft:
                    result = MeasurementFace.FaceRight;
                    break;
                case MeasurementFace.FaceFront:
                    result = MeasurementFace.FaceBack;
                    break;
                case MeasurementFace.FaceBack:
                    result = MeasurementFace.FaceFront;
                    break;
                case MeasurementFace.FaceBottom:
                    result = MeasurementFace.FaceTop;
                    break;
                case MeasurementFace.FaceTop:
                    result = MeasurementFace.FaceBottom;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Changes only the first entry for the face; a face missing from the map is ignored.
        /// </summary>
        private void SetFaceAlign(MeasurementFace targetFace, FaceAlign align)
        {
            foreach (WorkFaceDef wfd in m_WorkFaceIconMap)
            {
                if (wfd.Face == targetFace)
                {
                    wfd.Align = align;
                    break;
                }
            }
        }
        /// <summary>
        /// Copies an offset into the active one only when it differs from it. Axis values below
        /// -1e+6 are treated as unset and set to 0 before copying, which also edits the caller's
        /// wko. Example: X = -1e+20 becomes 0. The Equals check runs before this clean-up.
        /// </summary>
        public void ChangeActiveWorkOffset(WorkOffsets wko)
        {
            if (!wko.Equals(_ActiveWorkOffset))
            {
                if (wko.gAxes.X < -1e+6)
                    wko.gAxes.X = 0;
                if (wko.gAxes.Y < -1e+6)
                    wko.gAxes.Y = 0;
                if (wko.gAxes.Z < -1e+6)
                    wko.gAxes.Z = 0;

                wko.CopyTo(ref _ActiveWorkOffset);
            }
        }
        public void ShowMessage( string msg)
        {
            if( g_eventMessageDialog != null )
            {
                MessageArgs arg = new MessageArgs(msg);
                g_eventMessageDialog(arg);
            }
        }

		/// <summary>
		/// Returns the localized name of the display mode used for that offset type; a mode outside
		/// the three cases yields an empty string.
		/// </summary>
		public string GetCounterDisplayModeName( OffsetType type )
		{
			string str="";

			CounterDisplayMode			dispMode;

			if( type == OffsetType.MACHINE )
			{
				dispMode = _machine;
			}
			else
			{
				dispMode = _workoffset;
			}
			switch(dispMode)
			{
				case CounterDisplayMode.TOOL_END:
					str = GlobalResource.StringRes.PCD_TOOLEND;
					break;

				case CounterDisplayMode.NO_TOOL:
					str = GlobalResource.StringRes.PCD_NOTOOL;
					break;

				case CounterDisplayMode.TIP_CENTER:
					str = GlobalResource.StringRes.PCD_TIPCENTER;
					break;
			}

			return str;
		}

        /// <summary>
        /// Setting the option rewrites the face map for the two preset options and runs even when
        /// the value is unchanged. CUSTOMIZDED and any other value keep the current alignments,
        /// which LoadSetup then fills from the Customized element.
        /// </summary>
        public WorkFaceForMachine WorkFaceForMachineOption
        {
            get { return m_optionformachine; }

            set
            {
                m_optionformachine = value;
                switch (value)
                {
                    case WorkFaceForMachine.OFF_LINE:
                        SetupWorkFaceOrientation(MeasurementFace.FaceTop, MeasurementFace.FaceFront, MeasurementFace.FaceRight);
                        break;
                    case WorkFaceForMachine.LORVELIO:
                        SetupWorkFaceOrientation(MeasurementFace.FaceBack, MeasurementFace.FaceLeft, MeasurementFace.FaceTop);
                        break;
                }
            }
        }

        /// <summary>
        /// Also pushes the count into NCGApplication.Decimals and rebuilds three format strings. A
        /// value of 3 gives F3, so 1.23456 prints as 1.235 after double.ToString rounding; the
        /// vector and four-decimal angle formats stay F4.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return _decimalPlaces;
            }
            set
            {
                _decimalPlaces = value;
                NCGApplication.Decimals = value;
                _positionFormat = String.Format("F{0}", DecimalPlaces);
                _angleFormat = String.Format("F{0}", DecimalPlaces);
                _highResFormat = String.Format("F{0}", DecimalPlaces);
            }
        }

        /// <summary>
        /// Read on every call from the calling thread, so FormatString checks against the decimal
        /// separator of whichever thread is formatting.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get
            {
                return Thread.CurrentThread.CurrentCulture;
            }
        }
        public CultureInfo CurrentUICulture
        {
            get
            {
                return Thread.CurrentThread.CurrentUICulture;
            }
        }

        /// <summary>
        /// Only GetCounterDisplayModeName reads these two modes, and Save does not write them.
        /// </summary>
        public CounterDisplayMode MachineCounterMode
		{
			get
			{
				return _machine;
			}
			set
			{
				_machine = value;
			}
		}

		public CounterDisplayMode WorkoffsetCounterMode
		{
			get
			{
				return _workoffset;
			}
			set
			{
				_workoffset = value;
			}
		}

        public bool IsDirtyFile
		{
			get
			{
				return _isDirty;
			}
		}

		/// <summary>
		/// The getter returns a copy, so callers cannot alter the stored position. The setter
		/// copies into the fixed three-element buffer, so a longer array throws ArgumentException
		/// and a shorter one updates only its leading entries.
		/// </summary>
		public double[] LastMovePosition
		{
			get
			{
                double[] tmp = new double[3];
                this._commandedPosition.CopyTo(tmp, 0);
				return tmp;
			}
			set
			{
                value.CopyTo(this._commandedPosition, 0);
            }
		}

        public double[] LastCommandedAngles
        {
            get
            {
                double[] tmp = new double[3];
                this._commandedAngles.CopyTo(tmp, 0);
                return tmp;
            }
            set
            {
                value.CopyTo(this._commandedAngles, 0);
            }
        }

        /// <summary>
        /// PlusTol and MinusTol round-trip through the Settings element; the angle tolerances below
        /// are not written by Save.
        /// </summary>
        public double PlusTol
		{
			get
			{
				return _PlusTol;
			}
			set
			{
				_PlusTol = value;
			}
		}

		public double MinusTol
		{
			get
			{
				return _MinusTol;
			}
			set
			{
				_MinusTol = value;
			}
		}

        public double PlusTolAngle
        {
            get
            {
                return _PlusTolAngle;
            }
            set
            {
                _PlusTolAngle = value;
            }
        }

        public double MinusTolAngle
        {
            get
            {
                return _MinusTolAngle;
            }
            set
            {
                _MinusTolAngle = value;
            }
        }

		/// <summary>
		/// Used by ConvertValueToReportValue and restored from setup Version 18, independently of
		/// the measurement unit.
		/// </summary>
		public MeasurementUnits ReportUnit
		{
			get
			{
				return _reportUnit;
			}
			set
			{
				_reportUnit = value;
			}
		}

		/// <summary>
		/// Read-only: only Init changes the unit, and Load uses it to reject program settings
		/// stored in another unit.
		/// </summary>
		public MeasurementUnits MeasurementUnit
		{
			get
			{
				return _measurementUnit;
			}
		}

		/// <summary>
		/// Not saved; Init resets the mode to Auto.
		/// </summary>
		public MeasurementMode MeasMode
		{
			get
			{
				return _measurementMode;
			}
			set
			{
				_measurementMode = value;
			}
		}

		public bool IsLearnUseValueOnScreen
		{
			get
			{
				return _isLearnUseValueOnScreen;
			}
			set
			{
				_isLearnUseValueOnScreen = value;
			}
		}


        /// <summary>
        /// 校验误差范围
        /// </summary>
		public double TouchDeviationRange
		{
			get
			{
				return _TouchDeviationRange;
			}
			set
			{
				_TouchDeviationRange = value;
			}
		}

        /// <summary>
        /// 校验次数
        /// </summary>
		public uint TouchNumber
		{
			get
			{
				return _TouchNumber;
			}
			set
			{
				_TouchNumber = value;
			}
		}

		/// <summary>
		/// A value set here lasts only until Save, which first replaces the traverse, rotation and
		/// finding rates with the speeds the machine manager reports.
		/// </summary>
		public double TraverseFeedRate
		{
			set
			{
				_TraverseFeedRate = value;
			}
			get
			{
				return _TraverseFeedRate;
			}
		}

		public double RotationSpeed
		{
			set
			{
				_RotationSpeed = value;
			}
			get
			{
				return _RotationSpeed;
			}
		}

		/// <summary>
		/// Backed by _SlowRotarySpeed. Load fills it only from a program, falling back to 100 when
		/// the attribute is missing.
		/// </summary>
		public double MeasureRotationSpeed
		{
			set
			{
				_SlowRotarySpeed = value;
			}
			get
			{
				return _SlowRotarySpeed;
			}
		}

		public double FindingFeedRate
		{
			set
			{
				_FindingFeedRate = value;
			}
			get
			{
				return _FindingFeedRate;
			}
		}

        /// <summary>
        /// 一般指Approach距离
        /// </summary>
		public double PreHit
		{
			set
			{
				_PreHit = value;
			}
			get
			{
				return _PreHit;
			}
		}
        /// <summary>
        /// Load keeps the current value unless the file holds a SpherePreHit above 0, so a stored 0
        /// or negative value leaves 3.0 in place.
        /// </summary>
        public double SpherePreHit
        {
            set
            {
                _SpherePreHit = value;
            }
            get
            {
                return _SpherePreHit;
            }
        }
		/// <summary>
		/// Read back only from setup Version 20.
		/// </summary>
		public double PreHitAngle
		{
			set
			{
				_AnglePreHit = value;
			}
			get
			{
				return _AnglePreHit;
			}
		}

		public double SearchDistance
		{
			set
			{
				_searchDistance = value;
			}
			get
			{
				return _searchDistance;
			}
		}

        public double SearchAngleDistance
		{
			set
			{
				_searchAngleDistance = value;
			}
			get
			{
				return _searchAngleDistance;
			}
		}

		/// <summary>
		/// Init picks the default by OEM type, and the Settings element saves and restores it.
		/// </summary>
		public double SnapValue
		{
			set
			{
				_SnapValue = value;
			}
			get
			{
				return _SnapValue;
			}
		}

		public double SearchLimit
		{
			set
			{
				_searchLimit = value;
			}
			get
			{
				return _searchLimit;
			}
		}

		public double SnapAngleValue
		{
			set
			{
				_SnapAngleValue = value;
			}
			get
			{
				return _SnapAngleValue;
			}
		}
        public void SetDefaultFace(TipObject tip)
        {
            if (tip == null)
                return;
        }

		public MeasurementFace DefaultFace
		{
			get
			{
				return m_defaultface;
			}
		}


		/// <summary>
		/// Copied from the machine definition in Init; there is no setter.
		/// </summary>
		public bool OfflineMode
		{
			get
			{
				return _offlineMode;
			}
		}

		/// <summary>
		/// The getter returns a separate WorkOffsets object, never the stored field, and a
		/// default-constructed one when nothing is active yet. The setter copies without the -1e+6
		/// clean-up that ChangeActiveWorkOffset applies.
		/// </summary>
		public WorkOffsets ActiveWorkOffset
		{
			get
			{
                WorkOffsets result = new WorkOffsets();
                if (_ActiveWorkOffset != null) _ActiveWorkOffset.CopyTo(ref result);
                return result;
			}
			set
			{
                value.CopyTo(ref _ActiveWorkOffset);
            }
		}

        public AutoSaveType AutoSaveTypeStat
        {
            get
            {
                return _statSaveType;
            }
            set
            {
                _statSaveType = value;
            }
        }

        public string StatSavePath
        {
            get
            {
                return _statPath;
            }
            set
            {
                _statPath = value;
            }
        }

        public AutoSaveType AutoSaveTypeReport
		{
			get
			{
				return _reportSaveType;
			}
			set
			{
				_reportSaveType = value;
			}
		}

		public string ReportPath
		{
			get
			{
				return _ReportPath;
			}
			set
			{
				_ReportPath = value;
			}
		}

        /// <summary>
        /// False only for the Offline license function level; every other level allows automatic
        /// saving.
        /// </summary>
        public bool AutoSaveAvailable
        {
            get
            {
                if( LicenseModelLib.LicenseCategory.Instance.FunctionLevel == LicenseModelLib.LicensePack.Offline )
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Init clears this flag.
        /// </summary>
        public bool IsMonitorStart
        {
            get
            {
                return m_monitorStart;
            }
            set
            {
                m_monitorStart = value;
            }
        }

        /// <summary>
        /// OFF_PC starts Maximized from the constructor. LoadSetup restores the saved state from
        /// setup Version 12, and an unknown name makes Enum.Parse throw, so LoadSetup returns
        /// false.
        /// </summary>
        public FormWindowState NcGageWindowState
        {
            get
            {
                return m_windowState;
            }
            set
            {
                m_windowState = value;
            }
        }

        public Size NcGageWindowSize
        {
            get
            {
                return m_windowSize;
            }
            set
            {
                m_windowSize = value;
            }
        }

        /// <summary>
        /// Main or sub spindle choice; IsSubSpindle and GetCurrentSpindleString follow it.
        /// </summary>
        public eSpindleType SaveSpindleType
        {
            get
            {
                return _spindleType;
            }
            set
            {
                _spindleType = value;
            }
        }
        public bool IsSubSpindle
        {
            get { return _spindleType == eSpindleType.SUB_SPINDLE; }
        }

        public OutputFormat StatFileFormat
        {
            get
            {
                return _statFileFormat;
            }
            set
            {
                _statFileFormat = value;
            }
        }

        public string MachineName
        {
            get;
            set;
        }

        public string Department
        {
            get;
            set;
        }

        public string Location
        {
            get;
            set;
        }

        public string Inventory
        {
            get;
            set;
        }

        public string CostNumber
        {
            get;
            set;
        }

        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the whole setup document in memory, then replaces the file. It first writes the
        /// window attributes and the screen, exit, password, counter and statistics sections, then
        /// appends the Settings, report, statistics, tolerance and work-face parts through Save.
        /// LoadSetup reads the same element and attribute names back.
        /// </summary>
        public void SaveSetupFile(string setupFile)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.PreserveWhitespace = true;
            XmlDeclaration xmldecl;
            xmldecl = XmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
            XmlDoc.AppendChild(xmldecl);

            XmlComment xmlcmt;
            xmlcmt = XmlDoc.CreateComment("NC Gage Setup Data.");
            XmlDoc.AppendChild(xmlcmt);

            // LoadSetup looks for this element name, and every section is a child of it.
            XmlNode xmlSetup = XmlDoc.CreateNode(XmlNodeType.Element, "Setup", "");
            XmlDoc.AppendChild(xmlSetup);

            XMLUtilities.AddAttribute(XmlDoc, xmlSetup as XmlElement, "Name", setupFile, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlSetup as XmlElement, "StartupLocation", m_startupLocation, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlSetup as XmlElement, "WindowState", m_windowState.ToString(), true);
            // WindowSize is written only for a Normal window, matching LoadSetup, which reads it
            // only in that state.
            if (m_windowState == FormWindowState.Normal)
                XMLUtilities.AddAttribute(XmlDoc, xmlSetup as XmlElement, "WindowSize", m_windowSize, true);

            // TopMost is saved only on the OFF_PC OEM type, and LoadSetup reads it back only
            // there.
            if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC)
            {
                XMLUtilities.AddAttribute(XmlDoc, xmlSetup as XmlElement, "TopMost", m_bTopMost, true);
            }
            XMLUtilities.AddAttribute(XmlDoc, xmlSetup as XmlElement, "HelpMode", m_bHelpMode, true);

            XmlElement scrnSetupEle = XmlDoc.CreateElement("ScreenSetup");
            xmlSetup.AppendChild(scrnSetupEle);
            XMLUtilities.AddAttribute(XmlDoc, scrnSetupEle, "MoveAllowed", m_bMoveAllowed, true);
            XMLUtilities.AddAttribute(XmlDoc, scrnSetupEle, "ResizeAllowed", m_bResizeAllowed, true);
            XMLUtilities.AddAttribute(XmlDoc, scrnSetupEle, "MinimizeAllowed", m_bMinimizeAllowed, true);
            XMLUtilities.AddAttribute(XmlDoc, scrnSetupEle, "MaximizeBoxEnabled", m_bMaximizeBoxEnabled, true);

            XmlElement exitEle = XmlDoc.CreateElement("ExitOption");
            xmlSetup.AppendChild(exitEle);
            XMLUtilities.AddAttribute(XmlDoc, exitEle, "OnExit", m_eOnExit.ToString(), true);
            
            XmlElement passwordEle = XmlDoc.CreateElement("PasswordSetup");
            xmlSetup.AppendChild(passwordEle);
            XMLUtilities.AddAttribute(XmlDoc, passwordEle, "IsOn", m_isPwdProtected, true);
            XMLUtilities.AddAttribute(XmlDoc, passwordEle, "EncryptedPwd", m_pwdlowerstring, true);

            // counter display setup
            XmlElement cdsEle = XmlDoc.CreateElement( "CounterDisplaySetup" );
            xmlSetup.AppendChild( cdsEle );
            // Count tells LoadSetup how many children to look for. Child names carry the index, so
            // the default three entries become Coordinate_0 to Coordinate_2.
            XMLUtilities.AddAttribute( XmlDoc, cdsEle, "Count", m_counterSetup.Length, true);
            for( int i=0; i<m_counterSetup.Length; i++ )
            {
                string nodeStr = string.Format( "Coordinate_{0}", i );
                XmlElement eachNode = XmlDoc.CreateElement(nodeStr);
                XMLUtilities.AddAttribute(XmlDoc, eachNode, "Value", m_counterSetup[i].coordType.ToString(), true);
                XMLUtilities.AddAttribute(XmlDoc, eachNode, "DisplayMode", m_counterSetup[i].dispMode.ToString(), true);
                cdsEle.AppendChild(eachNode);
            }

            // counter view setup
            XmlElement cvsEle = XmlDoc.CreateElement("CounterViewSetup");
            xmlSetup.AppendChild(cvsEle);
            XMLUtilities.AddAttribute(XmlDoc, cvsEle, "Count", m_counterView.Length, true);
            for (int j = 0; j < m_counterView.Length; j++)
            {
                string nodeStr2 = string.Format("CounterView_{0}", j);
                XmlElement eachNode = XmlDoc.CreateElement(nodeStr2);
                XMLUtilities.AddAttribute(XmlDoc, eachNode, "Value", m_counterView[j].counterView.ToString(), true);
                XMLUtilities.AddAttribute(XmlDoc, eachNode, "LeftCoordinate", m_counterView[j].leftCoord.ToString(), true);
                XMLUtilities.AddAttribute(XmlDoc, eachNode, "RightCoordinate", m_counterView[j].rightCoord.ToString(), true);
                // Bottom coordinates are written only for the machine and measurement views with
                // the two-by-two counter; the statistics view never carries them.
                if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported() &&
                    (m_counterView[j].counterView == eView.eMachineView || m_counterView[j].counterView == eView.eMeasurementView))
                {
                    XMLUtilities.AddAttribute(XmlDoc, eachNode, "BottomLeftCoordinate", m_counterView[j].bottomleftCoord.ToString(), true);
                    XMLUtilities.AddAttribute(XmlDoc, eachNode, "BottomRightCoordinate", m_counterView[j].bottomrightCoord.ToString(), true);
                }

                cvsEle.AppendChild(eachNode);
            }

            // statistics settings
            XmlElement xmlStatistics = XmlDoc.CreateElement("Statistics");
            xmlSetup.AppendChild(xmlStatistics);
            // Statistics options come from the StatisticsParameters singleton rather than this
            // object, and LoadSetup writes them back into the same singleton.
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "LayoutMode", StatisticsParameters.Instance.LayoutMode.ToString(), true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "LayoutParameter", StatisticsParameters.Instance.LayoutParameter, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "ReportChartHeight", StatisticsParameters.Instance.ReportChartHeight, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "LastN", StatisticsParameters.Instance.LastN, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "EvaluationTarget", StatisticsParameters.Instance.EvaluationTarget.ToString(), true);
            //QCOM
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "KeepDataFile", StatisticsParameters.Instance.KeepDataFile, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "EnableQCOM", StatisticsParameters.Instance.EnableQCOM, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "EnableTrendGraph", StatisticsParameters.Instance.EnableTrendGraph, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "EnableOutputDFX", StatisticsParameters.Instance.EnableOutputDFX, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "LaunchQComOnStartup", StatisticsParameters.Instance.LaunchQComOnStartup, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "QcomRefresh_SoftInterval", StatisticsParameters.Instance.QcomRefreshSoftInterval, true);
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "QcomRefresh_HardInterval", StatisticsParameters.Instance.QcomRefreshHardInterval, true);

            // Hidden
            // Used when the explicit values are unnecessary
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "__LayoutMode", NCGApplication.ListToValue<string>(Enum.GetValues(typeof(LayoutModes)).Cast<LayoutModes>().Distinct().Select(p=>p.ToString()).ToList(),","), true);
            // Lists every evaluation target name except PositionDeviation, comma-joined. Distinct
            // drops enum members that share a numeric value with an earlier one, since GetValues
            // returns one entry per member.
            XMLUtilities.AddAttribute(XmlDoc, xmlStatistics, "__EvaluationTarget", NCGApplication.ListToValue<string>(Enum.GetValues(typeof(MeasurementEvaluationTarget)).Cast<MeasurementEvaluationTarget>().Distinct().Select(p=>p.ToString()).Where(p=>p!=MeasurementEvaluationTarget.PositionDeviation.ToString()).ToList(),","), true);

            // save current using settings
            Save(XmlDoc, xmlSetup as XmlElement, false);

            // save as the file
            File.Delete(setupFile);
            // File.Delete does not fail when the file is absent, and FileMode.Create then makes a
            // fresh file for the document.
            FileStream fs = new FileStream(setupFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            XmlDoc.Save( fs );
            fs.Close();
        }
        /// <summary>
        /// Writes to the same per-user path that LoadLastSetup reads. The InvariantCultureContext
        /// scope is disposed when the block exits, even on an exception.
        /// </summary>
        public void SaveDefaultSetupFile()
        {
            using (InvariantCultureContext temp1 = new InvariantCultureContext())
            {
                string setupFile = NCGUtility.LocalUserPath + ConstantDef.PCD_SETUP_FILE;
                SaveSetupFile( setupFile );
            }
        }

        /// <summary>
        /// Replaces the traverse, rotation and finding rates with the speeds the machine manager
        /// reports; GetMotionSpeed's outputs come in rotation, traverse, probing order. The probing
        /// rate and slow rotary speed stay unchanged.
        /// </summary>
        public void OverrideTheSpeedByMachineDef()
        {
            MachineManager mm = Core.MachineManager;
            double TravSpeed = 0.0;
            double RotSpeed = 0.0;
            double ProbeSpeed = 0.0;

            mm.GetMotionSpeed(out RotSpeed, out TravSpeed, out ProbeSpeed);
            _TraverseFeedRate = TravSpeed;
            _RotationSpeed = RotSpeed;
            _FindingFeedRate = ProbeSpeed;
        }

		/// <summary>
		/// OFF_PC uses the first and second spindle strings, and other OEM types use the main and
		/// sub spindle strings.
		/// </summary>
		public string GetCurrentSpindleString()
		{
            string str;
            if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC)
                str = (SaveSpindleType == eSpindleType.MAIN_SPINDLE) ? GlobalResource.StringRes.PCD_FIRST : GlobalResource.StringRes.PCD_SECOND;
            else
                str = (SaveSpindleType == eSpindleType.MAIN_SPINDLE) ? GlobalResource.StringRes.PCD_MAIN_SPINDLE : GlobalResource.StringRes.PCD_SUB_SPINDLE;
			return str;
		}

		/// <summary>
		/// Appends Settings, ReportOption, StatOption, optionally ToleranceMap, and
		/// WorkFaceOrientationSetup under xmlParent. Speeds are refreshed from the machine first,
		/// so the stored rates reflect what the machine manager reports. bSaveWithPrg leaves the
		/// tolerance map out, matching Load, which reads it only when not loading from a program.
		/// </summary>
		public void Save( XmlDocument xmlDoc, XmlNode xmlParent, bool bSaveWithPrg )
		{
            OverrideTheSpeedByMachineDef();

			XmlElement xmlSetting = xmlDoc.CreateElement( "Settings" );
			xmlParent.AppendChild( xmlSetting );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "Version", SetupVersion, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "SearchDistance", _searchDistance, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "MeasurementUnit", UnitUtility.GetMeasurementUnitString( _measurementUnit ), true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "ReportUnit", UnitUtility.GetMeasurementUnitString( _reportUnit ), true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "DecimalPlaces", _decimalPlaces, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "TouchNumber", _TouchNumber, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "TouchDeviationRange", _TouchDeviationRange, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "TraverseSpeed", _TraverseFeedRate, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "RotationSpeed", _RotationSpeed, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "SlowRotarySpeed", _FindingFeedRate, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "PreHit", _PreHit, true );
            XMLUtilities.AddAttribute(xmlDoc, xmlSetting, "SpherePreHit", _SpherePreHit, true);
            XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "PreHitAngle", _AnglePreHit, true );
            // CalibrationPreHit is always written as 3.0.
            XMLUtilities.AddAttribute(xmlDoc, xmlSetting, "CalibrationPreHit", 3.0, true);
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "SnapValue", _SnapValue, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "SnapAngleValue", _SnapAngleValue, true );
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "PlusTol", _PlusTol, true );
            XMLUtilities.AddAttribute(xmlDoc, xmlSetting, "MinusTol", _MinusTol, true);
			// Written as the enum name so Load can Enum.Parse it back.
			XMLUtilities.AddAttribute( xmlDoc, xmlSetting, "OutputFormat", _statFileFormat.ToString(), true );

			XmlElement xmlReport = xmlDoc.CreateElement( "ReportOption" );
			xmlParent.AppendChild( xmlReport );
			XMLUtilities.AddAttribute( xmlDoc, xmlReport, "AutoSave", _reportSaveType.ToString(), true );
			XMLUtilities.AddAttribute( xmlDoc, xmlReport, "SavePath", _ReportPath, true );

			XmlElement xmlStat = xmlDoc.CreateElement( "StatOption" );
			xmlParent.AppendChild( xmlStat );
			XMLUtilities.AddAttribute( xmlDoc, xmlStat, "AutoSave", _statSaveType.ToString(), true );
			XMLUtilities.AddAttribute( xmlDoc, xmlStat, "SavePath", _statPath, true );

            // Twenty items are written, so _tolMap needs at least twenty entries. Element names
            // run from ToleranceItem-0 to ToleranceItem-19.
            if(_tolMap != null && !bSaveWithPrg)
            {
                XmlElement xmlToleranceMap = xmlDoc.CreateElement("ToleranceMap");
                xmlParent.AppendChild(xmlToleranceMap);
                String itemString = "ToleranceItem";

                for (int i = 0; i < 20; ++i)
                {
                    String curitemStr = itemString + "-" + i.ToString();
                    XmlElement eachItem = xmlDoc.CreateElement(curitemStr);
                    xmlToleranceMap.AppendChild(eachItem);

                    XMLUtilities.AddAttribute(xmlDoc, eachItem, "Min", _tolMap[i].mTol, true);
                    XMLUtilities.AddAttribute(xmlDoc, eachItem, "Max", _tolMap[i].pTol, true);
                }
            }

            XmlElement xml_wf_orientation = xmlDoc.CreateElement("WorkFaceOrientationSetup");
            xmlParent.AppendChild(xml_wf_orientation);
            XMLUtilities.AddAttribute(xmlDoc, xml_wf_orientation, "Option", m_optionformachine.ToString(), true);
            // Only a customized orientation needs the per-face list. Each child is named after an
            // alignment and names its face; the default map, for instance, gives a Bottom element
            // with WorkFace FaceTop.
            if (m_optionformachine == WorkFaceForMachine.CUSTOMIZDED)
            {
                 XmlElement xml_customize = xmlDoc.CreateElement("Customized");
                xmlParent.AppendChild(xml_customize);
                foreach (WorkFaceDef item in m_WorkFaceIconMap)
	            {
                    XmlElement subItem = xmlDoc.CreateElement(item.Align.ToString());
                    xml_customize.AppendChild(subItem);
                    XMLUtilities.AddAttribute(xmlDoc, subItem, "WorkFace", item.Face.ToString(), true);
                }
            }
		}

		/// <summary>
		/// Reads the parts Save writes, applying each only when the file's Version is high enough;
		/// a missing Version counts as 0. With bLoadFromProgram, speeds are read and the unit must
		/// match; from a setup file, the tolerance map is read instead. Returns true once every
		/// step completes. An NCGException is logged and gives false, while other exceptions reach
		/// the caller.
		/// </summary>
		public bool Load( XmlDocument xmlDoc, XmlElement xmlParent, bool bLoadFromProgram )
		{
			bool bRet = false;

			try
			{
				int iVersion;

				XmlElement xmlSetting = XMLUtilities.GetElement( xmlDoc, xmlParent, "Settings" );
				if( !XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "Version", out iVersion ) )
					iVersion = 0;

				string unitStr = string.Empty;
				XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "MeasurementUnit", ref unitStr );
				_lastMeasurementUnit = UnitUtility.GetMeasurementUnit( unitStr );
				// A program saved in another unit is refused: nothing after this point is applied,
				// although _lastMeasurementUnit already holds the file's unit.
				if( bLoadFromProgram && _lastMeasurementUnit != MeasurementUnit )
				{
					return bRet;          // Not apply the settings
				}

                XMLUtilities.GetAttribute(xmlDoc, xmlSetting, "SearchDistance", ref _searchDistance);

				// Example: a Version 9 file sets DecimalPlaces through the property, which also
				// rebuilds the formats; Version 8 or lower keeps the current count.
				if( iVersion > 8 )
				{
					int iDecimals;
					if( XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "DecimalPlaces", out iDecimals ) )
						DecimalPlaces = iDecimals;
				}

                if (iVersion > 17 )
                {
                    XMLUtilities.GetAttribute(xmlDoc, xmlSetting, "ReportUnit", ref unitStr);
                    _reportUnit = UnitUtility.GetMeasurementUnit( unitStr );
                }

                // Formats are rebuilt even when DecimalPlaces was absent, so after a load they
                // always match _decimalPlaces.
                _positionFormat = String.Format( "F{0}", _decimalPlaces );
                _angleFormat = String.Format("F{0}", _decimalPlaces);
                _highResFormat = String.Format("F{0}", _decimalPlaces);

				if( iVersion > 6 )
				{
					int iTouchN = 0;
					XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "TouchNumber", out iTouchN );
					_TouchNumber = (uint)iTouchN;
					XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "TouchDeviationRange", ref _TouchDeviationRange );
				}

				// Speeds come only from programs. Missing rotation and slow rotary speeds fall
				// back to 1000 and 100, while missing traverse or probing speeds keep their
				// current values.
				if( bLoadFromProgram )
				{
					XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "TraverseSpeed", ref _TraverseFeedRate );
					XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "ProbingSpeed", ref _ProbingFeedRate );

					if( !XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "RotationSpeed", ref _RotationSpeed ) )
					{
                        _RotationSpeed = 1000.0;
					}
					if( !XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "SlowRotarySpeed", ref _SlowRotarySpeed ) )
					{
						_SlowRotarySpeed = 100.0;
					}
				}

				XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "PreHit", ref _PreHit );
				double goldBallPreHit = 0;
				XMLUtilities.GetAttribute(xmlDoc, xmlSetting, "SpherePreHit", ref goldBallPreHit);
				if (goldBallPreHit > 0)
				{
					_SpherePreHit = goldBallPreHit;
				}
                if (iVersion > 19) XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "PreHitAngle", ref _AnglePreHit );

                double calibPreHit = 0.0;
				XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "CalibrationPreHit", ref calibPreHit );
				
				XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "SnapValue", ref _SnapValue );
				XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "SnapAngleValue", ref _SnapAngleValue );

                XMLUtilities.GetAttribute( xmlDoc, xmlSetting, "PlusTol", ref _PlusTol );
                XMLUtilities.GetAttribute(xmlDoc, xmlSetting, "MinusTol", ref _MinusTol);

                // OutputFormat is read from Version 22. Enum.Parse throws for text that is not an
                // OutputFormat name, and since that is not an NCGException it leaves Load.
                if (iVersion > 21)
                {
                    String outputStr = "";
                    XMLUtilities.GetAttribute(xmlDoc, xmlSetting, "OutputFormat", ref outputStr);
                    _statFileFormat = (OutputFormat)Enum.Parse(typeof(OutputFormat), outputStr);
                }

				// The report auto-save type is read from Version 3 and its path from Version 5.
				if( iVersion > 2 )
				{
					XmlElement xmlReport = XMLUtilities.GetElement( xmlDoc, xmlParent, "ReportOption" );
					string type = "";
					XMLUtilities.GetAttribute( xmlDoc, xmlReport, "AutoSave", ref type );
					_reportSaveType = ParseUtility.StringToAutoSaveType( type );
					if( iVersion > 4 )
					{
						string temp = string.Empty;

						XMLUtilities.GetAttribute( xmlDoc, xmlReport, "SavePath", ref temp );
                        // Stored paths pass through UpdateLegacyFolder, which rewrites an older
                        // folder name before the path is kept.
                        _ReportPath = UpdateLegacyFolder(temp);
					}
				}

				if( iVersion > 9 )
				{
					XmlElement xmlStat = XMLUtilities.GetElement( xmlDoc, xmlParent, "StatOption" );
					string type = "";
					XMLUtilities.GetAttribute( xmlDoc, xmlStat, "AutoSave", ref type );
					_statSaveType = ParseUtility.StringToAutoSaveType( type );

					string temp = string.Empty;
					XMLUtilities.GetAttribute( xmlDoc, xmlStat, "SavePath", ref temp );
					_statPath = UpdateLegacyFolder(temp);
				}

                // Tolerance bounds are read only from setup files. The map is allocated with
                // twenty entries when Init has not run, and ids are not read, so they stay as
                // InitializeToleranceMap set them.
                if (iVersion > 0 && !bLoadFromProgram)
                {
                    if (_tolMap == null) _tolMap = new ToleranceDef[20];

                    XmlElement xmlTolMap = XMLUtilities.GetElement(xmlDoc, xmlParent, "ToleranceMap");
                    string itemStr = "ToleranceItem";
                    for (int i = 0; i < 20; ++i)
                    {
                        String curitemStr = itemStr + "-" + i.ToString();
                        XmlElement eachItem = XMLUtilities.GetElement(xmlDoc, xmlTolMap, curitemStr);

                        XMLUtilities.GetAttribute(xmlDoc, eachItem, "Min", ref _tolMap[i].mTol);
                        XMLUtilities.GetAttribute(xmlDoc, eachItem, "Max", ref _tolMap[i].pTol);
                    }
                }

				bRet = true;
			}
			catch(NCGException ex )
			{
                Bugout.WriteException(ex);
				Bugout.CreateException( ex );
				return bRet;
			}

			return bRet;
		}

		/// <summary>
		/// Replaces one legacy name segment in a saved folder path with another, and only in that
		/// case also shortens a second legacy folder name. Paths without the first string come back
		/// unchanged.
		/// </summary>
		private string UpdateLegacyFolder(string folder)
		{
			string legacyStr1 = "SOLLETIX";
			string legacyStr2 = "Garrolor";

			string replaced = folder;
			if (folder.Contains(legacyStr1))
			{
				replaced = folder.Replace(legacyStr1, legacyStr2);

				string legacy1_str3 = "PC-DMIS NC Gage";
				if (replaced.Contains(legacy1_str3))
				{
					string legacy2_str3 = "NC Gage";
					replaced = replaced.Replace(legacy1_str3, legacy2_str3);
				}
            }

			return replaced;
		}

		/// <summary>
		/// Reads a setup file written by SaveSetupFile. The window, counter, work-face, screen,
		/// exit, password and statistics parts are read here, then the Settings and option parts
		/// through Load. Returns false when the file or its Setup element is missing or any
		/// exception occurs; sections applied before an exception stay applied.
		/// </summary>
		public bool LoadSetup( string setupFile )
		{
			bool bRet = false;
			string _tempString = null;
			int _tempInt = 0;
			bool _tempBool = false;

			try
			{
				if(!File.Exists( setupFile ))
				{
					return bRet;
				}

				FileStream fs = new FileStream( setupFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
				XmlDocument XmlDoc = new XmlDocument();
				// With no resolver, external references in the file, such as DTDs or external
				// entities, are not fetched while loading.
				XmlDoc.XmlResolver = null;
				XmlDoc.Load( fs );
				
				// GetElementsByTagName already matches only Setup elements, and the loop takes the
				// first.
				XmlNodeList nodeList = XmlDoc.GetElementsByTagName( "Setup" );
				XmlElement xmlSetup = null;
				foreach( XmlNode aNode in nodeList )
				{
                    XmlElement tempNodeElmt = (XmlElement)aNode;
					if( tempNodeElmt.Name == "Setup" )
					{
						xmlSetup = tempNodeElmt;
						break;
					}
				}
				if( xmlSetup == null ) return bRet;

				int iVersion = 0;
				XmlElement xmlSetting = XMLUtilities.GetElement( XmlDoc, xmlSetup, "Settings" );
				// This Version gates only LoadSetup's own sections; Load reads it again for the
				// Settings part.
				if( !XMLUtilities.GetAttribute( XmlDoc, xmlSetting, "Version", out iVersion ) )
					iVersion = 0;

                // Window placement is gated on the setup Version: StartupLocation from 11,
                // WindowState from 12.
                if (iVersion > 10) XMLUtilities.GetAttribute(XmlDoc, xmlSetup, "StartupLocation", ref m_startupLocation);
                if (iVersion > 11)
                {
                    XMLUtilities.GetAttribute(XmlDoc, xmlSetup, "WindowState", ref _tempString);
                    m_windowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), _tempString);
                    if (m_windowState == FormWindowState.Normal)
                    {
                        XMLUtilities.GetAttribute(XmlDoc, xmlSetup, "WindowSize", ref m_windowSize);
                    }
                }

                // These two attributes are gated on ProgramsManager.FileVersion rather than the
                // setup Version.
                if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OFF_PC && ProgramsManager.FileVersion > 238)
                {
                    XMLUtilities.GetAttribute(XmlDoc, xmlSetup, "TopMost", ref m_bTopMost);
                }
                if (ProgramsManager.FileVersion > 245)
                {
                    XMLUtilities.GetAttribute(XmlDoc, xmlSetup, "HelpMode", ref m_bHelpMode);
                }

                // Counter display mode setup
                if (iVersion > 14)
                {
                    // Counter sections exist from Version 15. Each Coordinate_i child is parsed on
                    // its own: an entry whose names fail to parse is logged and skipped, and a
                    // repeated coordinate type keeps only its first occurrence.
                    int count = 0;
                    XmlElement cdsEle = XMLUtilities.GetElement(XmlDoc, xmlSetup, "CounterDisplaySetup");
                    XMLUtilities.GetAttribute(XmlDoc, cdsEle, "Count", out count);

                    List<structCounterSetup> cs = new List<structCounterSetup>();
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            structCounterSetup tempStruct = new structCounterSetup();
                            string nodeString = string.Format( "Coordinate_{0}", i );
                            XmlElement ele = XMLUtilities.GetElement(XmlDoc, cdsEle, nodeString);
                            XMLUtilities.GetAttribute(XmlDoc, ele, "Value", ref _tempString);
                            tempStruct.coordType = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), _tempString);
                            XMLUtilities.GetAttribute(XmlDoc, ele, "DisplayMode", ref _tempString);
                            tempStruct.dispMode = (CounterDisplayMode)Enum.Parse(typeof(CounterDisplayMode), _tempString);

                            AddToList(cs, tempStruct);
                        }
                        catch (System.Exception ep)
                        {
                            Bugout.CreateException(ep);
                            Bugout.WriteFile(DebugLevels.BasicDebug, "Load Setup exception " + ep.Message, false);
                        }
                    }

                    // The loaded list replaces the array outright, so it may hold fewer than three
                    // entries, and get_CoordDispMode then reports NO_TOOL for the missing types.
                    m_counterSetup = new structCounterSetup[cs.Count];
                    this.m_counterSetup = cs.ToArray();

                    // Counter view setup
                    XmlElement cvsEle = XMLUtilities.GetElement(XmlDoc, xmlSetup, "CounterViewSetup");
                    XMLUtilities.GetAttribute(XmlDoc, cvsEle, "Count", out count);

                    List<structCounterView> cvs = new List<structCounterView>();
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            structCounterView tempStruct = new structCounterView();
                            string nodeString = string.Format("CounterView_{0}", i);
                            XmlElement ele = XMLUtilities.GetElement(XmlDoc, cvsEle, nodeString);
                            XMLUtilities.GetAttribute(XmlDoc, ele, "Value", ref _tempString);
                            tempStruct.counterView = (eView)Enum.Parse(typeof(eView), _tempString);
                            XMLUtilities.GetAttribute(XmlDoc, ele, "LeftCoordinate", ref _tempString);
                            tempStruct.leftCoord = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), _tempString);
                            XMLUtilities.GetAttribute(XmlDoc, ele, "RightCoordinate", ref _tempString);
                            tempStruct.rightCoord = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), _tempString);
                            // Bottom coordinates are read only for the machine and measurement
                            // views, with the two-by-two counter and a FileVersion above 237;
                            // empty values fall back to Machine and Actual.
                            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported() && ProgramsManager.FileVersion > 237 &&
                                (tempStruct.counterView == eView.eMachineView || tempStruct.counterView == eView.eMeasurementView))
                            {
                                XMLUtilities.GetAttribute(XmlDoc, ele, "BottomLeftCoordinate", ref _tempString);
                                if (String.IsNullOrEmpty(_tempString))
                                {
                                    tempStruct.bottomleftCoord = eCoordinateType.eCoordinateTypeMachine;
                                }
                                else
                                {
                                    tempStruct.bottomleftCoord = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), _tempString);
                                }
                                XMLUtilities.GetAttribute(XmlDoc, ele, "BottomRightCoordinate", ref _tempString);
                                if (String.IsNullOrEmpty(_tempString))
                                {
                                    tempStruct.bottomrightCoord = eCoordinateType.eCoordinateTypeActual;
                                }
                                else
                                {
                                    tempStruct.bottomrightCoord = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), _tempString);
                                }
                            }

                            AddToList(cvs, tempStruct);
                        }
                        catch (System.Exception ep)
                        {
                            Bugout.CreateException(ep);
                            Bugout.WriteFile(DebugLevels.BasicDebug, "LoadSetup Add Exception " + ep.Message, false);
                        }
                    }

                    // Any of the three standard views missing from the file is added with
                    // defaults. Without the two-by-two counter, the machine and measurement
                    // defaults here pair Workoffset with Geometry, whereas initCounterSetup puts
                    // Machine on the right.
                    if (cvs.Count < 3)
                    {
                        structCounterView tempStruct = null;

                        if (!ContainCounterView(cvs, eView.eStatisticsView))
                        {
                            tempStruct = new structCounterView();
                            tempStruct.counterView = eView.eStatisticsView;
                            tempStruct.leftCoord = eCoordinateType.eCoordinateTypeWorkoffset;
                            tempStruct.rightCoord = eCoordinateType.eCoordinateTypeMachine;
                            AddToList(cvs, tempStruct);
                        }
                        if (!ContainCounterView(cvs, eView.eMachineView))
                        {
                            tempStruct = new structCounterView();
                            tempStruct.counterView = eView.eMachineView;
                            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                            {
                                tempStruct.leftCoord = eCoordinateType.eCoordinateTypeProbeSetting;
                                tempStruct.rightCoord = eCoordinateType.eCoordinateTypeProbeCalibration;
                                tempStruct.bottomleftCoord = eCoordinateType.eCoordinateTypeMachine;
                                tempStruct.bottomrightCoord = eCoordinateType.eCoordinateTypeActual;
                            }
                            else
                            {
                                tempStruct.leftCoord = eCoordinateType.eCoordinateTypeWorkoffset;
                                tempStruct.rightCoord = eCoordinateType.eCoordinateTypeGeometry;
                            }
                            AddToList(cvs, tempStruct);
                        }
                        if (!ContainCounterView(cvs, eView.eMeasurementView))
                        {
                            tempStruct = new structCounterView();
                            tempStruct.counterView = eView.eMeasurementView;
                            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                            {
                                tempStruct.leftCoord = eCoordinateType.eCoordinateTypeProbeSetting;
                                tempStruct.rightCoord = eCoordinateType.eCoordinateTypeProbeCalibration;
                                tempStruct.bottomleftCoord = eCoordinateType.eCoordinateTypeMachine;
                                tempStruct.bottomrightCoord = eCoordinateType.eCoordinateTypeActual;
                            }
                            else
                            {
                                tempStruct.leftCoord = eCoordinateType.eCoordinateTypeWorkoffset;
                                tempStruct.rightCoord = eCoordinateType.eCoordinateTypeGeometry;
                            }
                            AddToList(cvs, tempStruct);
                        }
                    }

                    m_counterView = new structCounterView[cvs.Count];
                    this.m_counterView = cvs.ToArray();
                }

                // Work-face orientation exists from Version 6. Assigning the option resets the map
                // for the preset options, and for CUSTOMIZDED each entry finds the child named
                // after its current alignment and takes its face from there.
                if (iVersion > 5)
                {
                    XmlElement xml_wf_orientation = XMLUtilities.GetElement(XmlDoc, xmlSetup, "WorkFaceOrientationSetup");
                    XMLUtilities.GetAttribute(XmlDoc, xml_wf_orientation, "Option", ref _tempString);
                    WorkFaceForMachineOption = (WorkFaceForMachine)Enum.Parse(typeof(WorkFaceForMachine), _tempString);
                    if (WorkFaceForMachineOption == WorkFaceForMachine.CUSTOMIZDED)
                    {
                        XmlElement xml_customize = XMLUtilities.GetElement(XmlDoc, xmlSetup, "Customized");
                        foreach (WorkFaceDef item in m_WorkFaceIconMap)
                        {
                            XmlElement subItem = XMLUtilities.GetElement(XmlDoc, xml_customize, item.Align.ToString());
                            XMLUtilities.GetAttribute(XmlDoc, subItem, "WorkFace", ref _tempString);
                            item.Face = (MeasurementFace)Enum.Parse(typeof(MeasurementFace), _tempString);
                        }
                    }
                }

                // Screen flags exist from Version 16; a missing attribute leaves the constructor
                // or Init value.
                if (iVersion > 15)
                {
                    XmlElement screenSetupEle = XMLUtilities.GetElement(XmlDoc, xmlSetup, "ScreenSetup");
                    XMLUtilities.GetAttribute(XmlDoc, screenSetupEle, "MoveAllowed", ref m_bMoveAllowed);
                    XMLUtilities.GetAttribute(XmlDoc, screenSetupEle, "ResizeAllowed", ref m_bResizeAllowed);
                    XMLUtilities.GetAttribute(XmlDoc, screenSetupEle, "MinimizeAllowed", ref m_bMinimizeAllowed);
                    if (ProgramsManager.FileVersion > 243)
                    {
                        XMLUtilities.GetAttribute(XmlDoc, screenSetupEle, "MaximizeBoxEnabled", ref m_bMaximizeBoxEnabled);
                    }
                }
                if (iVersion > 15)
                {
                    XmlElement exitEle = XMLUtilities.GetElement(XmlDoc, xmlSetup, "ExitOption");
                    // An absent ExitOption element keeps the current exit behaviour.
                    if (exitEle != null)
                    {
                        XMLUtilities.GetAttribute(XmlDoc, exitEle, "OnExit", ref _tempString);

                        m_eOnExit = ExitEnumMappingHelper.MapOldExitBehavior(_tempString);
                    }
                }

                // Password settings exist from Version 17.
                if (iVersion > 16)
                {
                    XmlElement passwordEle = XMLUtilities.GetElement(XmlDoc, xmlSetup, "PasswordSetup");
                    XMLUtilities.GetAttribute(XmlDoc, passwordEle, "IsOn", ref m_isPwdProtected);
                    XMLUtilities.GetAttribute(XmlDoc, passwordEle, "EncryptedPwd", ref m_pwdlowerstring);
                }

                // Statistics are read whenever the element exists, with no version check, and each
                // value is applied only when its attribute is found.
                XmlElement xmlStatistics = XMLUtilities.GetElement(XmlDoc, xmlSetup, "Statistics");
                if(xmlStatistics != null)
                {
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "LayoutMode", ref _tempString))
                        StatisticsParameters.Instance.LayoutMode = (LayoutModes)Enum.Parse(typeof(LayoutModes), _tempString);
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "EvaluationTarget", ref _tempString))
                        StatisticsParameters.Instance.EvaluationTarget = (MeasurementEvaluationTarget)Enum.Parse(typeof(MeasurementEvaluationTarget), _tempString);
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "LayoutParameter", out _tempInt))
                        StatisticsParameters.Instance.LayoutParameter = _tempInt;
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "ReportChartHeight", out _tempInt))
                        StatisticsParameters.Instance.ReportChartHeight = _tempInt;
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "LastN", out _tempInt))
                        StatisticsParameters.Instance.LastN = _tempInt;
                    if (XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "QcomRefresh_SoftInterval", out _tempInt))
                        StatisticsParameters.Instance.QcomRefreshSoftInterval = _tempInt;
                    if (XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "QcomRefresh_HardInterval", out _tempInt))
                        StatisticsParameters.Instance.QcomRefreshHardInterval = _tempInt;
                    //QCOM params
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "KeepDataFile", ref _tempBool))
                        StatisticsParameters.Instance.KeepDataFile = _tempBool;
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "EnableQCOM", ref _tempBool))
                        StatisticsParameters.Instance.EnableQCOM = _tempBool;
                    if(XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "EnableTrendGraph", ref _tempBool))
                        StatisticsParameters.Instance.EnableTrendGraph = _tempBool;
                    if (XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "EnableOutputDFX", ref _tempBool))
                        StatisticsParameters.Instance.EnableOutputDFX = _tempBool;
                    if (XMLUtilities.GetAttribute(XmlDoc, xmlStatistics, "LaunchQComOnStartup", ref _tempBool))
                        StatisticsParameters.Instance.LaunchQComOnStartup = _tempBool;
                }

				// Load runs last with bLoadFromProgram false, so the tolerance map is read but the
				// speeds are not.
				Load( XmlDoc, xmlSetup, false );
				fs.Close();

				bRet = true;
			}
			catch (System.Exception ex)
			{
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
                bRet = false;
			}

            return bRet;
		}

        /// <summary>
        /// Reads the per-user file that SaveDefaultSetupFile writes, inside the same
        /// InvariantCultureContext scope used when saving.
        /// </summary>
        public bool LoadLastSetup()
        {
            bool bRet = false;

            string setupFile = NCGUtility.LocalUserPath + ConstantDef.PCD_SETUP_FILE;

            using (InvariantCultureContext temp1 = new InvariantCultureContext())
            {
                bRet = LoadSetup(setupFile);
            }

            return bRet;
        }

        /// <summary>
        /// Linear scan by view type; an empty list gives false.
        /// </summary>
        private bool ContainCounterView(List<structCounterView> list, eView viewType)
        {
            System.Collections.IEnumerator ator = list.GetEnumerator();
            while (ator.MoveNext())
            {
                structCounterView tempSCV = ator.Current as structCounterView;
                if (tempSCV.counterView == viewType)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The first entry for a view wins, and later duplicates are ignored.
        /// </summary>
        private void AddToList(List<structCounterView> list, structCounterView obj)
        {
            if (!ContainCounterView(list, obj.counterView)) list.Add(obj);
        }
        /// <summary>
        /// Same rule keyed on coordinate type: the first entry for a type is kept and later ones
        /// are dropped.
        /// </summary>
        private void AddToList(List<structCounterSetup> list, structCounterSetup obj)
        {
            bool bFound = false;

            System.Collections.IEnumerator ator = list.GetEnumerator();
            while (ator.MoveNext())
            {
                structCounterSetup tempSCS = ator.Current as structCounterSetup;
                if (tempSCS.coordType == obj.coordType)
                {
                    bFound = true;
                    break;
                }
            }

            if (!bFound) list.Add(obj);
        }

        /// <summary>
        /// Fills twenty tolerance classes, ids TC1 to TC20, each with bounds plus and minus 0.01.
        /// An existing array is reused, so it must hold at least twenty entries.
        /// </summary>
        private void InitializeToleranceMap()
        {
            if (_tolMap == null) _tolMap = new ToleranceDef[20];

            _tolMap[0].id = "TC1"; _tolMap[0].pTol = 0.01; _tolMap[0].mTol = -0.01;
            _tolMap[1].id = "TC2"; _tolMap[1].pTol = 0.01; _tolMap[1].mTol = -0.01;
            _tolMap[2].id = "TC3"; _tolMap[2].pTol = 0.01; _tolMap[2].mTol = -0.01;
            _tolMap[3].id = "TC4"; _tolMap[3].pTol = 0.01; _tolMap[3].mTol = -0.01;
            _tolMap[4].id = "TC5"; _tolMap[4].pTol = 0.01; _tolMap[4].mTol = -0.01;
            _tolMap[5].id = "TC6"; _tolMap[5].pTol = 0.01; _tolMap[5].mTol = -0.01;
            _tolMap[6].id = "TC7"; _tolMap[6].pTol = 0.01; _tolMap[6].mTol = -0.01;
            _tolMap[7].id = "TC8"; _tolMap[7].pTol = 0.01; _tolMap[7].mTol = -0.01;
            _tolMap[8].id = "TC9"; _tolMap[8].pTol = 0.01; _tolMap[8].mTol = -0.01;
            _tolMap[9].id = "TC10"; _tolMap[9].pTol = 0.01; _tolMap[9].mTol = -0.01;
            _tolMap[10].id = "TC11"; _tolMap[10].pTol = 0.01; _tolMap[10].mTol = -0.01;
            _tolMap[11].id = "TC12"; _tolMap[11].pTol = 0.01; _tolMap[11].mTol = -0.01;
            _tolMap[12].id = "TC13"; _tolMap[12].pTol = 0.01; _tolMap[12].mTol = -0.01;
            _tolMap[13].id = "TC14"; _tolMap[13].pTol = 0.01; _tolMap[13].mTol = -0.01;
            _tolMap[14].id = "TC15"; _tolMap[14].pTol = 0.01; _tolMap[14].mTol = -0.01;
            _tolMap[15].id = "TC16"; _tolMap[15].pTol = 0.01; _tolMap[15].mTol = -0.01;
            _tolMap[16].id = "TC17"; _tolMap[16].pTol = 0.01; _tolMap[16].mTol = -0.01;
            _tolMap[17].id = "TC18"; _tolMap[17].pTol = 0.01; _tolMap[17].mTol = -0.01;
            _tolMap[18].id = "TC19"; _tolMap[18].pTol = 0.01; _tolMap[18].mTol = -0.01;
            _tolMap[19].id = "TC20"; _tolMap[19].pTol = 0.01; _tolMap[19].mTol = -0.01;
        }

		/// <summary>
		/// Example with inches, F4 and trim: (1, 2.5, 0) prints as (1.0, 2.5, 0.0).
		/// </summary>
		public string XYZToString(double[] xyz, bool trim, ConvertType type = ConvertType.Linear)
		{
			return String.Format( "({0}, {1}, {2})", FormatValue( xyz[0], trim, type ), FormatValue( xyz[1], trim, type ), FormatValue( xyz[2], trim, type ) );
		}

		/// <summary>
		/// Formats with the current culture, then optionally strips trailing zeros: 1.2500 becomes
		/// 1.25.
		/// </summary>
		public string FormatString(double value, string format, bool trim)
		{
			string tempStr = value.ToString( format );

			// Trimming applies only when the text contains the decimal separator, so whole-number
			// text such as 100 from F0 keeps its zeros.
			if( trim && tempStr.Contains( CurrentCulture.NumberFormat.NumberDecimalSeparator ) )
			{
				tempStr = tempStr.TrimEnd( '0' );

				// Text left ending in the separator gets one zero back: 2.0000 becomes 2. and then
				// 2.0.
				if( tempStr.Length>0 )
					if( tempStr.Substring( tempStr.Length - 1 ) == CurrentCulture.NumberFormat.NumberDecimalSeparator )
						tempStr+="0";
			}

			return tempStr;
		}

        /// <summary>
        /// Tolerances are always trimmed, converted like Linear values but printed with the
        /// high-resolution format.
        /// </summary>
        public string FormatToleranceValue(double value)
        {
            return FormatValue(value, true, ConvertType.HighResLinear);
        }

		/// <summary>
		/// Returns a number, not text: it only applies AdjustInValue, so with a non-inch unit 1.0
		/// becomes 25.4.
		/// </summary>
		public double FormatValue(double value, ConvertType convType = ConvertType.Linear)
		{
			value = AdjustInValue( value, convType );

			return value;
		}

		/// <summary>
		/// Converts the first dimension entries in place as Linear values; location needs at least
		/// that many elements.
		/// </summary>
		public void FormatValue(ref double[] location, int dimension)
		{
			for ( int i = 0; i < dimension; i++)
			{
				location[i] = AdjustInValue ( location[i], ConvertType.Linear);
			}
		}

		/// <summary>
		/// Linear and HighResLinear values are divided by 25.4 through AdjustOutValue before
		/// printing, while NoConvertLinear, angle and vector values print as given. Unknown types
		/// produce three question marks. Example with a non-inch unit: 25.4 as Linear with F4 gives
		/// 1.0000, or 1.0 when trimmed.
		/// </summary>
		public string FormatValue(double value, bool trim, ConvertType type = ConvertType.Linear) 
		{
			string valStr = null;

			switch (type)
			{
				case ConvertType.Linear:
					valStr = FormatString(AdjustOutValue(value, ConvertType.Linear), _positionFormat, trim);
					break;

				case ConvertType.HighResLinear:
					valStr = FormatString(AdjustOutValue(value, ConvertType.Linear), _highResFormat, trim);
					break;
                case ConvertType.NoConvertLinear:
                    valStr = FormatString(value, _positionFormat, trim);
                    break;
				case ConvertType.Angle:
					valStr = FormatAngleValue(value, trim);
					break;
				case ConvertType.FourDecimalAngle:
					valStr = FormatString(value, _angleFormat4, trim);
					break;
				case ConvertType.Vector:
					valStr = FormatVectorValue(value, trim);
					break;
				default:
					valStr = "???";
					break;
			}
			return valStr;
		}

		public string FormatVectorValue(double value, bool trim)
		{
			return FormatString(value, _vectorFormat, trim);
		}

		public string FormatAngleValue(double value, bool trim)
		{
			return FormatString(value, _angleFormat, trim);
		}

		/// <summary>
		/// Only the first three entries are printed; a shorter array yields three question marks in
		/// every output.
		/// </summary>
		public void FormatPoint(double[] xyz, bool trim, ref string strX, ref string strY, ref string strZ)
		{
			if (xyz.GetLength(0) < 3)
			{
				strX = "???";
				strY = "???";
				strZ = "???";
			}
			else
			{
				strX = FormatValue(xyz[0], trim, ConvertType.Linear);
				strY = FormatValue(xyz[1], trim, ConvertType.Linear);
				strZ = FormatValue(xyz[2], trim, ConvertType.Linear);
			}
		}

		public void FormatVector(double[] ijk, bool trim, ref string strI, ref string strJ, ref string strK)
		{
			if (ijk.GetLength(0) < 3)
			{
				strI = "???";
				strJ = "???";
				strK = "???";
			}
			else
			{
				strI = FormatVectorValue(ijk[0], trim);
				strJ = FormatVectorValue(ijk[1], trim);
				strK = FormatVectorValue(ijk[2], trim);
			}
		}

		/// <summary>
		/// Only the linear types scale, and only when the unit is not inches: 2.0 becomes 50.8.
		/// AdjustOutValue divides instead, so a value passed through both comes back unchanged up
		/// to rounding.
		/// </summary>
		public double AdjustInValue(double value, ConvertType type)
		{
			if (_measurementUnit == MeasurementUnits.Inches) return value;

			if (type != ConvertType.Linear && type != ConvertType.HighResLinear) return value;

			return value * 25.4;
		}

		public double AdjustOutValue(double value, ConvertType type)
		{
			if (_measurementUnit == MeasurementUnits.Inches) return value;

			if (type != ConvertType.Linear && type != ConvertType.HighResLinear) return value;

			return value / 25.4;

		}

		/// <summary>
		/// Uses the report unit rather than the measurement unit: with a non-inch report unit, 50.8
		/// becomes 2.0. ConvertReportValueToValue multiplies back.
		/// </summary>
		public double ConvertValueToReportValue(double value)
		{
            return _reportUnit == MeasurementUnits.Inches ? value : (value / 25.4);
		}

		public double ConvertReportValueToValue(double value)
		{
            return _reportUnit == MeasurementUnits.Inches ? value : (value * 25.4);
		}

        /// <summary>
        /// Besides raising the dirty flag that SaveTempFile checks, gives the open program, if any,
        /// a new GUID.
        /// </summary>
        public void SetDirty()
        {
            _isDirty = true;
            Program prg = ProgramsManager.GetCurrentProgram();
            if (prg != null)
            {
                prg.ProgramGuid = SystemGuid.NewGuid();
            }
        }

		/// <summary>
		/// The getter returns the live array. The setter copies only the plus and minus bounds and
		/// leaves the ids. With an existing array, a longer value throws IndexOutOfRangeException;
		/// with none, an array of value's length is allocated and its ids stay unset.
		/// </summary>
		public ToleranceDef[] ToleranceMap
		{
			get
			{
				return _tolMap;
			}
			set
			{
                if (_tolMap == null)
                {
                    _tolMap = new ToleranceDef[value.Length];
                }
                for (int i = 0; i < value.Length; ++i)
                {
                    _tolMap[i].mTol = value[i].mTol;
                    _tolMap[i].pTol = value[i].pTol;
                }
			}
		}

		/// <summary>
		/// Writes the current program to the recovery path only while the dirty flag is set; any
		/// failure is logged and not rethrown.
		/// </summary>
		public void SaveTempFile()
		{
			try
			{
				if (_isDirty)
				{
					ProgramsManager pm = Core.ProgramsManager;
					string path = NCGUtility.PublicDocPath + ConstantDef.CONSTANT_RECOVERY_SAVE_PATH;
					pm.SaveProgramAs(path, true);
				}
			}
			catch(Exception ex)
			{
				Bugout.WriteException(ex);
                Console.WriteLine("Create recovery file --- Failed.");
            }
		}
		/// <summary>
		/// A missing source is logged and skipped; an existing target file is overwritten.
		/// </summary>
		private void CheckandCopy(string fileName, string targetFile)
		{
			if (!File.Exists(fileName))
			{
			    Bugout.WriteFile(DebugLevels.BasicDebug, fileName + " not found.", false);
				return;
			}
			File.Copy(fileName, targetFile, true);
		}
		/// <summary>
		/// Runs only on the EMBEDDED OEM type. It copies the main- or sub-spindle macro from the
		/// public macro folder to the target path built from the install path, the macro folder and
		/// the machine's MacroTargetPath.
		/// </summary>
		public void CopyMacro( eSpindleType type )
		{
			if(NCGUtility.OEM != Utility.NC.Metrology.eOEMType.EMBEDDED)
				return;

            MachineManager mm = Core.MachineManager;
            string edgeMacroTarPath = ConstantDef.EMBEDDED_INSTALL_PATH + ConstantDef.EMBEDDED_MACRO_FOLDER + mm.MacroTargetPath;
            string localMacroFolder = NCGUtility.PublicDocPath + ConstantDef.PCD_MACROS_FOLDER;
            if ( type == eSpindleType.SUB_SPINDLE )
			{
                string subMacroFullPath = localMacroFolder + ConstantDef.PCD_LORVELIO_SUB_SPINDLE_FILE_NAME;
                CheckandCopy(subMacroFullPath, edgeMacroTarPath);
			}
			else
			{
                string subMacroFullPath = localMacroFolder + ConstantDef.PCD_LORVELIO_MAIN_SPINDLE_FILE_NAME;
                CheckandCopy(subMacroFullPath, edgeMacroTarPath);
			}
		}
	}
}
