/*
 * Builds the dashboard screen as a WinForms child window that hosts a WPF MainScreenView, and
 * fills its button list and calibration indicators when it loads. CalibrationStatus gathers the
 * probe, wrist and rotary-table calibration states from the current program and the active machine
 * model into a CalibrationStatusObject. For rotary axes it asks the
 * RotaryAxisCalibrationValidation singleton, which caches each axis's calibration time and rereads
 * a calibration file only when the file time (or, for wrists, the saved spindle type) has changed.
 * The Load handler binds the view model, builds the buttons from calibration, stroke range, report
 * and license or trial state, and then copies the calibration states to the view model.
 * CallFunctionByName turns a clicked button name into a navigation, with license and trial checks
 * before the rotary axis measurement screen.
 */
namespace NCLiteUI.Forms.Main
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using LicenseModelLib;
    using MvvmBase.Commands;
    using MvvmBase.Helper;
    using MvvmBase.Ioc;
    using NCLiteCore;
    using NCLiteUI;
    using GlobalResource;
    using System.Windows.Controls;
    using Kinematics;
    using NCLiteCore.Commands;    
    using NCLiteUI.Forms;
    using UserControlLibrary.ViewModel;
    using Utilities;
    using UserControlLibrary;
    using HelperLib.Constant;
    using System;
    using System.Windows;
    using System.Windows.Forms.Integration;
    using UserControlLibrary.Views.Pages;
    using UserControlLibrary.Extensions;
    using UserControlLibrary.Model;
    using NCLiteCore.Schema.Wrist;
    using NCLiteCore.Schema.Table;
    using _Core = NCLiteCore.Core;
    using Garrolor.Software.NCGage.HelperLib;
    using static KeyBoard.Flags;

    /// <summary>
    /// Static lookup from each calibration status to its icon. NonCalWrist and NonCalTable map to
    /// null, meaning no icon, and indexing with a status not listed throws KeyNotFoundException.
    /// </summary>
    public static class CalibrationStatusToImageMap 
    {
        public static System.Collections.Generic.Dictionary<eProbeCalibrationStatus, System.Drawing.Image> ProbeStatusMap {
            get { return _ProbeStatusMap; }
        }

        public static System.Collections.Generic.Dictionary<eWristCalibrationStatus, System.Drawing.Image> WristStatusMap {
            get { return _wristStatusMap; }
        }

        public static System.Collections.Generic.Dictionary<eTableCalibrationStatus, System.Drawing.Image> TableStatusMap {
            get { return _tableStatusMap; }
        }

        private static Dictionary<eProbeCalibrationStatus, System.Drawing.Image> _ProbeStatusMap 
            = new Dictionary<eProbeCalibrationStatus, System.Drawing.Image>()
                { {eProbeCalibrationStatus.NotCalibrated, ImageResource.IconResource.probe_no_96_72},
                    { eProbeCalibrationStatus.Calibrated, ImageResource.IconResource.probe_yes_96_72} };

        private static Dictionary<eWristCalibrationStatus, System.Drawing.Image> _wristStatusMap
       = new Dictionary<eWristCalibrationStatus, System.Drawing.Image>()
           { {eWristCalibrationStatus.NonCalWrist, null},
                    { eWristCalibrationStatus.ProbeNotCalibrated, ImageResource.IconResource.probe_head_no_96_72},
                    { eWristCalibrationStatus.ProbeCalibrated, ImageResource.IconResource.probe_head_yes_96_72} };

        private static Dictionary<eTableCalibrationStatus, System.Drawing.Image> _tableStatusMap
    = new Dictionary<eTableCalibrationStatus, System.Drawing.Image>()
        {   {eTableCalibrationStatus.NonCalTable, null},

            { eTableCalibrationStatus.FirstSpindleNotCalibrated, ImageResource.IconResource.spindle_1_no_96_72},
                    { eTableCalibrationStatus.FirstSpindleCalibrated, ImageResource.IconResource.spindle_1_yes_96_72},

            { eTableCalibrationStatus.SecondSpindleNotCalibrated, ImageResource.IconResource.spindle_2_no_96_72},
            {  eTableCalibrationStatus.SecondSpindleCalibrated, ImageResource.IconResource.spindle_2_yes_96_72},

            { eTableCalibrationStatus.FirstSecondSpindleNotCalibrated, ImageResource.IconResource.spindle_1_2_no_96_72},
            { eTableCalibrationStatus.FirstSecondSpindleCalibrated, ImageResource.IconResource.spindle_1_2_yes_96_72},

            { eTableCalibrationStatus.FirstTableNotCalibrated, ImageResource.IconResource.table_1_no_96_72},
            { eTableCalibrationStatus.FirstTableCalibrated, ImageResource.IconResource.table_1_yes_96_72},

            { eTableCalibrationStatus.SecondTableNotCalibrated, ImageResource.IconResource.table_2_no_96_72},
            { eTableCalibrationStatus.SecondTableCalibrated, ImageResource.IconResource.table_2_yes_96_72}
        };

    }

    /// <summary>
    /// Plain result holder filled by CalibrationStatus.GetCalibrationStatus. Fields left untouched
    /// keep the constructor defaults, and the two table names stay null unless a stacked or single
    /// table axis is found.
    /// </summary>
    public class CalibrationStatusObject 
    {    
        public eProbeCalibrationStatus ProbeStatus;
        public eWristCalibrationStatus WristStatus;

        public eTableCalibrationStatus Table1Status;
        public eTableCalibrationStatus Table2Status;

        /// for displayed table name on machine tool
        public string Table1Name;

        //// for displayed table name on machine tool
        public string Table2Name;    

        /// <summary>
        /// Defaults describe a machine with nothing calibrated and no wrist or table to calibrate.
        /// </summary>
        public CalibrationStatusObject() 
        {
            ProbeStatus = eProbeCalibrationStatus.NotCalibrated;
            WristStatus = eWristCalibrationStatus.NonCalWrist;
            Table1Status = eTableCalibrationStatus.NonCalTable;
            Table2Status = eTableCalibrationStatus.NonCalTable;           
        }
    }

    /// <summary>
    /// Cache entry for one rotary axis. It holds the file time of the calibration file last read,
    /// the calibration time taken from it and the spindle type used for the lookup. Both times
    /// start at DefaultValues.DateTime_InitCalibration.
    /// </summary>
    public class RotaryAxisCalibrationTime 
    {
        private DateTime _fileTime = DefaultValues.DateTime_InitCalibration;
        private DateTime _calibrationTime = DefaultValues.DateTime_InitCalibration;
        private eSpindleType _spindleType = eSpindleType.SpindleOne;

        public DateTime FileTime
        {
            get { return _fileTime; }

            set { _fileTime = value; }
        }

        public DateTime CalibrationTime
        {
            get { return _calibrationTime; }
            set { _calibrationTime = value; }
        }

        public eSpindleType SpindleType
        {
            get { return _spindleType; }

            set { _spindleType = value; }
        }
    }

    /// <summary>
    /// Lazily created singleton whose tracked axis set is fixed when it is built. Axes enabled or
    /// reconfigured afterwards are not added, because _instance is only assigned while null.
    /// </summary>
    public class RotaryAxisCalibrationValidation 
    {
        private Dictionary<AxisDef, RotaryAxisCalibrationTime> _axisToFileTimeMap;
        private static RotaryAxisCalibrationValidation _instance;

        /// <summary>
        /// Tracks only enabled axes whose kinematics type is RotaryTable or WristHeadWrist; each
        /// gets a fresh cache entry. Dictionary.Add throws if the same AxisDef appears twice in
        /// Axes.
        /// </summary>
        private RotaryAxisCalibrationValidation() 
        {
            _axisToFileTimeMap = new Dictionary<AxisDef, RotaryAxisCalibrationTime>();
            var axes = _Core.MachineManager.Axes;
            
            foreach(var axis in axes) 
            {
                bool toAdd = axis.AxisEnabled && 
                    (axis.KinematicsType == AxisType.RotaryTable || 
                        axis.KinematicsType == AxisType.WristHeadWrist);
                if (toAdd)
                {
                    _axisToFileTimeMap.Add(axis, new RotaryAxisCalibrationTime());
                }
            }
        }

        public static RotaryAxisCalibrationValidation Instance 
        {
            get 
            {
                if (_instance == null) 
                {
                    _instance = new RotaryAxisCalibrationValidation();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Untracked axes report false without touching any file. Otherwise the cache is refreshed
        /// first, and an axis counts as calibrated when its stored calibration time falls after the
        /// year 2000. For example, a time in 2023 gives true, and a time in 2000 or earlier gives
        /// false.
        /// </summary>
        public bool IsCalibrated(AxisDef axis) 
        {
            if (!_axisToFileTimeMap.ContainsKey(axis)) 
            {
                return false;
            }
            CheckAndUpdateFile(axis);
            return _axisToFileTimeMap[axis].CalibrationTime.Year > 2000;
        }

        /// <summary>
        /// Refreshes one axis's cache entry. A table axis and a wrist axis each use their own data
        /// provider, created anew on every call, and the file is reloaded only when the cached key
        /// no longer matches.
        /// </summary>
        private void CheckAndUpdateFile(AxisDef axis) 
        {            
            if (axis.KinematicsType == AxisType.RotaryTable)
            {
                var dataProvider = new TableCalDataProvider();
                var fileTime = dataProvider.GetFileTime();
                // Only a changed file time triggers a reload. The new time is stored before
                // LoadFile, so a failed load is not retried until the file time changes again, and
                // the old calibration time is kept.
                if (!_axisToFileTimeMap[axis].FileTime.Equals(fileTime))
                {
                    _axisToFileTimeMap[axis].FileTime = fileTime;
                    if (dataProvider.LoadFile())
                    {
                        // Sub-spindle tables (Grouped1) are looked up under SpindleTwo, and all
                        // others under SpindleOne.
                        var spindleType = axis.GroupedPart == eConnectType.Grouped1 ? eSpindleType.SpindleTwo : eSpindleType.SpindleOne;
                        DateTime calibrationTime;
                        // The return value is not checked; whatever the out parameter holds
                        // becomes the cached calibration time.
                        dataProvider.GetTableCalibrationTime(
                            axis.MaptoNCGAxisID,
                            spindleType,
                            out calibrationTime);
                        _axisToFileTimeMap[axis].CalibrationTime = calibrationTime;
                        _axisToFileTimeMap[axis].SpindleType = spindleType;
                    }
                }
            }

            if (axis.KinematicsType == AxisType.WristHeadWrist)
            {
                var dataProvider = new WristCalDataProvider();
                var fileTime = dataProvider.GetFileTime();
                var spindleType = _Core.GlobalManager.SaveSpindleType;
                // A wrist also reloads when the globally saved spindle type differs from the
                // cached one. The spindle type is stored only after a successful load, so a
                // failing load with a new spindle type is attempted again on every call.
                if (!_axisToFileTimeMap[axis].FileTime.Equals(fileTime)
                    || !_axisToFileTimeMap[axis].SpindleType.Equals(spindleType))
                {
                    _axisToFileTimeMap[axis].FileTime = fileTime;
                    if (dataProvider.LoadFile())
                    {

                        var toolHeadWrist = dataProvider.GetWrist(axis.MaptoNCGAxisID, spindleType);
                        if (toolHeadWrist != null)
                        {
                            _axisToFileTimeMap[axis].CalibrationTime = toolHeadWrist.CalibrationTime;
                            _axisToFileTimeMap[axis].SpindleType = spindleType;
                        }
                        else 
                        {
                            // No wrist entry for this axis and spindle resets the time to the
                            // initial default, which IsCalibrated then reads as not calibrated,
                            // unless that default falls after 2000.
                            _axisToFileTimeMap[axis].CalibrationTime = DefaultValues.DateTime_InitCalibration;
                            _axisToFileTimeMap[axis].SpindleType = spindleType;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the machine manager and current program once, at construction. A new instance is
    /// needed to see a program change, and the dashboard creates one for each status query.
    /// </summary>
    public class CalibrationStatus
    {
        private MachineManager _machineManager;
        private Program _currentProgram;

        public CalibrationStatus() 
        {
            _machineManager = _Core.MachineManager;
            _currentProgram = ProgramsManager.GetCurrentProgram();
        }

        /// <summary>
        /// Scans the enabled rotary tables: Grouped1 becomes the sub-spindle table and any other
        /// becomes the main table. With several matches the last one in Axes wins, and with none
        /// both stay null.
        /// </summary>
        private void GetMainAndSubSpinleTable(out AxisDef mainTable, out AxisDef subTable) 
        {
            mainTable = null;
            subTable = null;
            foreach(var axis in _machineManager.Axes) 
            {
                if (!axis.AxisEnabled) 
                {
                    continue;
                }
                if (axis.KinematicsType == AxisType.RotaryTable) 
                {
                    if (axis.GroupedPart == eConnectType.Grouped1) 
                    {
                        subTable = axis;
                    }
                    else 
                    {
                        mainTable = axis;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any enabled UpDown rotary table exists, even if only one of
        /// lower or upper was found. FirstTable becomes lower and SecondTable becomes upper, the
        /// last match winning.
        /// </summary>
        private bool GetStackedTables(out AxisDef lower, out AxisDef upper) 
        {
            lower = null;
            upper = null;
            bool hasStackedTable = false;

            foreach (var axis in _machineManager.Axes) 
            {
                if (!axis.AxisEnabled) 
                {
                    continue;
                }
                
                if (axis.KinematicsType == AxisType.RotaryTable 
                    && axis.RotaryTableType == eTableType.UpDown) 
                {
                    hasStackedTable = true;
                    if (axis.TablePosition == eTablePosition.FirstTable) 
                    {
                        lower = axis;
                    }

                    if (axis.TablePosition == eTablePosition.SecondTable) 
                    {
                        upper = axis;
                    }
                }
            }

            return hasStackedTable;
        }

        /// <summary>
        /// Fills a fresh status object. The probe counts as calibrated only when the last probe has
        /// a calibrated tip. The wrist state depends on whether the active model has a primary
        /// wrist axis. Table states follow the first matching case in this order: no more than
        /// three axes, sub-spindle, stacked tables, any table axis.
        /// </summary>
        public CalibrationStatusObject GetCalibrationStatus() 
        {
            var calibrationStatus = new CalibrationStatusObject();

            // With no last probe, or no calibrated tip, ProbeStatus keeps its NotCalibrated
            // default.
            var lastProbe = _currentProgram.getLastProbe();
            if (lastProbe != null) 
            {
                var tip = lastProbe.ProbeObject.GetCalibratedTip();
                if (tip != null && tip.IsCalibrated) 
                {
                    calibrationStatus.ProbeStatus = eProbeCalibrationStatus.Calibrated;
                }
            }

            var model = _machineManager.GetActiveModel();
            AxisDef wrist;
            if (model.GetPrimaryWristAxis(out wrist))
            {
                var resultWrist = RotaryAxisCalibrationValidation.Instance.IsCalibrated(wrist);
                calibrationStatus.WristStatus = resultWrist ?
                    eWristCalibrationStatus.ProbeCalibrated : eWristCalibrationStatus.ProbeNotCalibrated;
            }
            else 
            {
                calibrationStatus.WristStatus = eWristCalibrationStatus.NonCalWrist;
            }

            // A machine that is not more-than-three-axis reports no tables at all, leaving both
            // table statuses at NonCalTable.
            if (!_machineManager.IsAxesMoreThan3Machine) 
            {
                return calibrationStatus;
            }
            else if (_machineManager.HasSubSpindle)
            {
                // Sub-spindle machines report Spindle statuses for the main and sub tables and set
                // no table names. This case is checked before stacked tables, so it takes
                // precedence over them.
                AxisDef first;
                AxisDef second;
                GetMainAndSubSpinleTable(out first, out second);
                calibrationStatus.Table1Status = first == null ? eTableCalibrationStatus.NonCalTable :
                    RotaryAxisCalibrationValidation.Instance.IsCalibrated(first) ? eTableCalibrationStatus.FirstSpindleCalibrated :
                    eTableCalibrationStatus.FirstSpindleNotCalibrated;
                calibrationStatus.Table2Status = second == null ? eTableCalibrationStatus.NonCalTable :
                    RotaryAxisCalibrationValidation.Instance.IsCalibrated(second) ? eTableCalibrationStatus.SecondSpindleCalibrated :
                    eTableCalibrationStatus.SecondSpindleNotCalibrated;

                return calibrationStatus;
            }
            else if (GetStackedTables(out AxisDef firstTable, out AxisDef secondTable))
            {
                // Stacked tables use the Table statuses and also carry each table's displayed
                // name, for the dashboard labels.
                calibrationStatus.Table1Status = firstTable == null ? eTableCalibrationStatus.NonCalTable :
                   RotaryAxisCalibrationValidation.Instance.IsCalibrated(firstTable) ? eTableCalibrationStatus.FirstTableCalibrated :
                   eTableCalibrationStatus.FirstTableNotCalibrated;

                calibrationStatus.Table2Status = secondTable == null ? eTableCalibrationStatus.NonCalTable :
                    RotaryAxisCalibrationValidation.Instance.IsCalibrated(secondTable) ? eTableCalibrationStatus.SecondTableCalibrated :
                    eTableCalibrationStatus.SecondTableNotCalibrated;

                if (firstTable != null)
                    calibrationStatus.Table1Name = firstTable.DisplayedName;

                if (secondTable != null)
                    calibrationStatus.Table2Name = secondTable.DisplayedName;

                return calibrationStatus;
            }
            else
            {
                // Otherwise the model's single table axis, if any, fills only table 1; table 2
                // stays NonCalTable with no name.
                if (_machineManager.GetActiveModel().GetAnyTableAxis(out AxisDef anyTableAxis)) 
                {
                    calibrationStatus.Table1Status = anyTableAxis == null ? eTableCalibrationStatus.NonCalTable :
                     RotaryAxisCalibrationValidation.Instance.IsCalibrated(anyTableAxis) ? eTableCalibrationStatus.FirstTableCalibrated :
                     eTableCalibrationStatus.FirstTableNotCalibrated;
                    calibrationStatus.Table1Name = anyTableAxis.DisplayedName;
                }
                return calibrationStatus;
            }
        }
    }

    /// <summary>
    /// Dashboard form that is embedded as a child window and hosts the WPF MainScreenView in an
    /// ElementHost.
    /// </summary>
    public class Form_PelvavelDashBoard : ancestorForm
    {        
        private MainScreenViewModel _mainScreenViewModel;
        private ButtonListViewModel _buttonListViewModel;
        private System.Windows.Forms.Panel panel1;
        private ElementHost dashBoardElementHost;
        private MainScreenView mainScreenView;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
                
        /// <summary>
        /// The view model is only stored here and is bound in the Load handler. SetTopLevel(false)
        /// lets the form live inside another window.
        /// </summary>
        public Form_PelvavelDashBoard(MainScreenViewModel vm)
        {
            _mainScreenViewModel = vm;
            InitializeComponent();
            SetTopLevel(false);
            InitialResourceString();
        }

        /// <summary>
        /// Makes the window a child of Global.MainHandle that covers the full screen size from the
        /// origin. Style is assigned rather than OR-ed in, so any style bits set by the base are
        /// replaced.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // unchecked lets the combined flags be cast to int without an overflow check.
                cp.Style = unchecked((int)(WindowStyles.WS_CHILD |
                           WindowStyles.WS_CLIPSIBLINGS));

                cp.Height = Global.ScreenHeight;
                cp.Width = Global.ScreenWidth;
                cp.X = 0;
                cp.Y = 0;

                //// PARENT WINDOW SET TO MAIN HANDLE
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        /// <summary>
        /// Releases the WPF content before the host. The host's SizeChanged handler is rebuilt by
        /// name through Delegate.CreateDelegate so it can be removed, which throws
        /// ArgumentException if no method of that name exists. The child is disposed and detached
        /// before base.Dispose, and the host is disposed last. The host cleanup runs whatever the
        /// value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (dashBoardElementHost != null)
            {
                FrameworkElement fe = dashBoardElementHost.Child as FrameworkElement;
                if (fe != null)
                {
                    fe.SizeChanged -= 
                        (SizeChangedEventHandler)Delegate.CreateDelegate(typeof(SizeChangedEventHandler), dashBoardElementHost, "childFrameworkElement_SizeChanged");
                }
                (dashBoardElementHost.Child as IDisposable)?.Dispose();
                dashBoardElementHost.Child = null;

                base.Dispose(disposing);

                dashBoardElementHost.Dispose();
                dashBoardElementHost.Parent = null;
                dashBoardElementHost = null;
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dashBoardElementHost = new ElementHost();
            this.mainScreenView = new MainScreenView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dashBoardElementHost);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 729);
            this.panel1.TabIndex = 0;
            // 
            // dashBoardElementHost
            // 
            this.dashBoardElementHost.Dock = DockStyle.Fill;
            this.dashBoardElementHost.Location = new System.Drawing.Point(0, 0);
            this.dashBoardElementHost.Name = "dashBoardElementHost";
            this.dashBoardElementHost.Size = new System.Drawing.Size(1008, 729);
            this.dashBoardElementHost.TabIndex = 0;
            this.dashBoardElementHost.Text = "elementHost1";
            this.dashBoardElementHost.Child = this.mainScreenView;
            // 
            // Form_PelvavelDashBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form_PelvavelDashBoard";
            this.Text = "Z";
            this.Load += new EventHandler(this.Form_PelvavelDashBoard_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        protected override void InitialResourceString()
        {
        }

        #region Event Handler

        /// <summary>
        /// The view model is bound before the buttons are set up, because SetPelvavelButtonContent
        /// reads the button list's DataContext.
        /// </summary>
        private void Form_PelvavelDashBoard_Load(object sender, EventArgs e)
        {
            // The cast relies on InitializeComponent having set a MainScreenView as the host's
            // child; anything else fails on the next line.
            var screenView = dashBoardElementHost.Child as MainScreenView;
            screenView.DataContext = _mainScreenViewModel;
                                    
            //// Get Mazar Button controll's datacontext and set the button item of the control
            SetPelvavelButtonContent();

            //// Show machine connetion only at Pelvavel D.B
            SetMachineConnection();

            // Runs after the buttons are set up, and builds a second CalibrationStatus. The
            // validation cache keeps this from rereading calibration files that have not changed.
            UpdateCalibrationStatus();
        }

        #endregion Event Handler

        #region Private Method

        /// <summary>
        /// Looks up the Grid named ucMachineConnection inside the view and gives it the
        /// MachineConnectionViewModel from the IoC container. If no such Grid is found, nothing is
        /// bound.
        /// </summary>
        private void SetMachineConnection()
        {
            var screenView = dashBoardElementHost.Child as MainScreenView;
            Grid ucMachineConnection = screenView.GetChildObject<Grid>("ucMachineConnection");
            if (ucMachineConnection != null )
            {
                ucMachineConnection.DataContext = SimpleIoc.Default.GetInstance<MachineConnectionViewModel>();
            }
        }

        /// <summary>
        /// Copies one status snapshot into the view model. Table names may be null when no stacked
        /// or single table was found.
        /// </summary>
        private void UpdateCalibrationStatus() 
        {
            if (_mainScreenViewModel != null) 
            {
                var overallStatus = new CalibrationStatus();
                var status = overallStatus.GetCalibrationStatus();

                _mainScreenViewModel.Table1DisplayName = status.Table1Name;
                _mainScreenViewModel.Table2DisplayName = status.Table2Name;
                _mainScreenViewModel.ProbeCalibrationStatus = status.ProbeStatus;
                _mainScreenViewModel.Table1CalibrationStatus = status.Table1Status;
                _mainScreenViewModel.Table2CalibrationStatus = status.Table2Status;                
                _mainScreenViewModel.WristCalibrationStatus = status.WristStatus;
            }
        }

        /// <summary>
        /// Returns false for the first required item found not calibrated: the probe, a present
        /// wrist, a stacked or single table 1, or a stacked table 2. Absent items (NonCalWrist,
        /// NonCalTable) never block. On sub-spindle machines only the table of the saved spindle
        /// type counts. For example, with SpindleTwo saved, table 1 FirstSpindleNotCalibrated and
        /// table 2 SecondSpindleCalibrated, the result is true.
        /// </summary>
        private bool isAllCalibrated() 
        {
            var machineManager = _Core.MachineManager;

            var overallStatus = new CalibrationStatus();
            var status = overallStatus.GetCalibrationStatus();
            if (status.ProbeStatus == eProbeCalibrationStatus.NotCalibrated)
                return false;

            if (status.WristStatus != eWristCalibrationStatus.NonCalWrist) 
                if (status.WristStatus == eWristCalibrationStatus.ProbeNotCalibrated)
                    return false;
            
            if (status.Table1Status == eTableCalibrationStatus.FirstTableNotCalibrated)
                return false;

            if (status.Table2Status != eTableCalibrationStatus.NonCalTable)
                if (status.Table2Status == eTableCalibrationStatus.SecondTableNotCalibrated)
                    return false;

            if (machineManager.HasSubSpindle) 
            {
                if (_Core.GlobalManager.SaveSpindleType == eSpindleType.SpindleOne)
                {
                    if (status.Table1Status == eTableCalibrationStatus.FirstSpindleNotCalibrated)
                        return false;
                }
                else
                {
                    if (status.Table2Status == eTableCalibrationStatus.SecondSpindleNotCalibrated)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True unless a wrist is present and not calibrated. It queries a fresh CalibrationStatus,
        /// so probe and table states are computed but ignored.
        /// </summary>
        private bool isWristCalibrated() 
        {
            var machineManager = _Core.MachineManager;

            var overallStatus = new CalibrationStatus();
            var status = overallStatus.GetCalibrationStatus();

            if (status.WristStatus != eWristCalibrationStatus.NonCalWrist)
                if (status.WristStatus == eWristCalibrationStatus.ProbeNotCalibrated)
                    return false;

            return true;
        }

        /// <summary>
        /// Set the button's item of Pelvavel D.B
        /// </summary>
        private void SetPelvavelButtonContent()
        {
            // Requires a StackPanel named ucButtonList whose DataContext is a ButtonListViewModel;
            // if either is missing, a NullReferenceException follows.
            var screenView = dashBoardElementHost.Child as MainScreenView;
            StackPanel ucButtonList = screenView.GetChildObject<StackPanel>("ucButtonList");
            _buttonListViewModel = ucButtonList.DataContext as ButtonListViewModel;
            
            bool probeCalibrated = _Core.ProgramsManager.CheckProbeCalibrated();
            bool isSetOffsetRange = _Core.MachineManager.IsInStrokeEndRange();
            int daysRemain = 0;
            var hasTrial = LicenseModel.IsTrialActivated();
            var isTrialValid = LicenseModel.IsPelvavelTrialValid(out daysRemain);
           
            // A trial is expired when it has been activated but is no longer valid. The product
            // counts as licensed with a full license or a valid trial; the non-short-circuit &
            // gives the same result here.
            var isTrialExpired = hasTrial && !isTrialValid;
            var isProductLicensed = LicenseModel.ProductLicensed || (hasTrial & isTrialValid);
            var allCalibrated = isAllCalibrated();

            // Set offset needs a calibrated probe, the machine within the stroke-end range and
            // everything required calibrated; the license plays no part.
            var setOffsetEnable = probeCalibrated
                && isSetOffsetRange
                && allCalibrated;

            var reportButtonEnable = _Core.ReportManager.IsReportAvailable
                && probeCalibrated
                && isProductLicensed
                && allCalibrated;

            // Each PartName is also the key CallFunctionByName compares against, so names and
            // handlers stay paired through StringRes. For the measurement button, LicenseFlag also
            // requires a license, but ButtonEnable does not. An unlicensed user can therefore
            // still click it and reach the trial dialogs in CallFunctionByName. Offline mode
            // enables it regardless of calibration.
            List<PartsGroupInfoUI> listButton = new List<PartsGroupInfoUI>
            {
                new PartsGroupInfoUI
                {
                    // Calibration is always enabled, so the user can always reach the calibration
                    // settings even when nothing else is usable.
                    PartName = StringRes.PCD_CALIBRATION,
                    PartImage = "/ImageResource;component/RESOURCES/kosei_ON.png",
                    LicenseFlag = BtnState.Enable,
                    ButtonEnable = true
                },
                new PartsGroupInfoUI
                {
                    PartName = StringRes.PCD_SET_OFFSET,
                    PartImage = "/ImageResource;component/RESOURCES/Shindashi_ON.png",
                     LicenseFlag = (setOffsetEnable ? BtnState.Enable : BtnState.Disable),
                    ButtonEnable = setOffsetEnable
                },
                new PartsGroupInfoUI
                {
                    PartName = StringRes.Form_Work_Offset_Set_Rotary_Axis_Measurement,
                    PartImage = "/ImageResource;component/RESOURCES/Program_ON.png",
                    LicenseFlag = ((setOffsetEnable || _Core.GlobalManager.OfflineMode) 
                        && isProductLicensed ? BtnState.Enable :
                        (isTrialExpired? BtnState.Expired : BtnState.Disable)),
                    ButtonEnable = setOffsetEnable || _Core.GlobalManager.OfflineMode
                },
                new PartsGroupInfoUI
                {
                    PartName = StringRes.PCD_REPORTS,
                    PartImage = "/ImageResource;component/RESOURCES/Data_ON.png",
                    LicenseFlag = (reportButtonEnable ? BtnState.Enable :
                        (isTrialExpired ? BtnState.Expired : BtnState.Disable)),
                    ButtonEnable = reportButtonEnable
                },
                new PartsGroupInfoUI
                {
                    PartName = StringRes.PCD_STATISTICS,
                    PartImage = "/ImageResource;component/RESOURCES/Trend_ON.png",
                    LicenseFlag = (isProductLicensed ? BtnState.Enable :
                        (isTrialExpired ? BtnState.Expired : BtnState.Disable)),
                    ButtonEnable = isProductLicensed
                }
            };

            // The command passes the clicked button's name string to CallFunctionByName.
            _buttonListViewModel.SetValue(listButton);
            _buttonListViewModel.SelectedCommand = new RelayCommand<string>(CallFunctionByName);            
        }

        /// <summary>
        /// Matches the name against StringRes values in turn and navigates on the first match; an
        /// unknown name does nothing. PCD_STOP is handled though none of the five buttons built
        /// above carry it. A null name throws.
        /// </summary>
        public void CallFunctionByName(string obj)
        {
            if (obj.Equals(StringRes.PCD_CALIBRATION))
            {
                ScreenNavigateService.Instance.Go(eNavigations.settingOfSetting);
            }
            else if (obj.Equals(StringRes.Form_Work_Offset_Set_Rotary_Axis_Measurement))
            {
                // Without a full license, the measurement screen is reached only through a valid
                // trial, and even then it can be held back on the day of a warning.
                if (!LicenseModel.ProductLicensed)
                {
                    if (!LicenseModel.IsTrialActivated())
                    {
                        var msg = StringRes.MSG_ACITIVATE_TRIAL_LICENSE;                                                
                        // Each two-character "\n" sequence in the resource becomes a new line
                        // starting with "- ", so "A\nB" shows as A, then "- B" on the next line.
                        _mainScreenViewModel.StartTrialWarningMessage = msg.Replace("\\n", Environment.NewLine + "- ");
                        _mainScreenViewModel?.ShowDialog_StartTrial();
                    }
                    else
                    {
                        // Despite its name, this receives the day count from the out parameter and
                        // is shown in the warning text.
                        var isDaysOver = 0;
                        var isTrialValid = LicenseModel.IsPelvavelTrialValid(out isDaysOver);

                        if (isTrialValid)
                        {
                            // The warning is shown, instead of navigating, when no warning has
                            // been given yet or the last one was today. While PelvavelTrialWarned
                            // stays true, every click on the day of the warning warns again, and
                            // on later days the click navigates.
                            if (!LicenseModel.PelvavelTrialWarned || 
                                LicenseModel.IsSameDay(DateTime.Now, LicenseModel.LastWarnDate()))
                            {
                                _mainScreenViewModel.LicenseWarningMessage =
                                    string.Format(StringRes.WARN_TRIAL_EXPIRED_IN_X_DAYS, isDaysOver);
                                _mainScreenViewModel.IsShowTrialWaringDialog = true;

                                LicenseModel.SetLastWarnDate();

                                LicenseModel.PelvavelTrialWarned = true;
                            }
                            else
                                ScreenNavigateService.Instance.Go(eNavigations.work_Offset_Set);
                        }
                        else
                        {
                            // An expired trial only shows the warning dialog, marked as expired;
                            // no navigation follows.
                            _mainScreenViewModel.LicenseWarningMessage =
                                string.Format(StringRes.WARN_TRIAL_EXPIRED);
                            _mainScreenViewModel.IsTrialExpired = true;
                            _mainScreenViewModel.IsShowTrialWaringDialog = true;
                        }
                    }
                } else
                    ScreenNavigateService.Instance.Go(eNavigations.work_Offset_Set);
            }
            else if (obj.Equals(StringRes.PCD_SET_OFFSET))
            {
                ScreenNavigateService.Instance.Go(eNavigations.setOffSet);
            }
            else if (obj.Equals(StringRes.PCD_REPORTS))
            {
                ScreenNavigateService.Instance.Go(eNavigations.ReportSetting);
            }
            else if (obj.Equals(StringRes.PCD_STATISTICS))
            {
                ScreenNavigateService.Instance.Go(eNavigations.statisticsSettings);
            }
            else if (obj.Equals(StringRes.PCD_STOP))
            {
                ScreenNavigateService.Instance.Go(eNavigations.cycleStop);
            }
        }
        #endregion Private Method

        #region Public Method    

        /// <summary>
        /// Passes straight through to the view model's selected node text; there is no local copy.
        /// </summary>
        public String SelectedProgramTreeNode
        {
            get { return _mainScreenViewModel.SelectedNodeText; }
            set { _mainScreenViewModel.SelectedNodeText = value; }
        }

        public void LoadProgramView()
        {
            _mainScreenViewModel.LoadProgramView();
        }
        /// <summary>
        ///     Enable or disable menu button of Pelvavel Dashboard
        /// </summary>
        /// <param name="bEnabled">if true enable menu button otherwise disable</param>
        public void EnableMenuButton(bool bEnabled)
        {
            // Runs on the UI thread through DispatcherHelper. It does nothing before the Load
            // handler has set up the button list, and it changes only ButtonEnable, not
            // LicenseFlag.
            DispatcherHelper.CheckBeginInvokeOnUI(
                delegate
                {
                    _buttonListViewModel?.ButtonGroups.ForEach(c => c.ButtonEnable = bEnabled);
                }
            );
        }


        /// <summary>
        /// Show error or message in Pelvavel Dashboard
        /// </summary>
        /// <param name="messageText">message text</param>
        public void ShowMessage(string messageText)
        {
            // Messages are dropped when no view model was supplied.
            if (_mainScreenViewModel != null)
                _mainScreenViewModel.ErrorMessage = messageText;
        }
        #endregion Public Method      
    }
}
