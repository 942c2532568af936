/*
 * Hosts a setup page for tolerances, feed rates, probing distances, snap and decimal-place values,
 * report and statistics auto-save options, spindle choice and language, each held in a control.
 * Callers read and write these through the public properties, which turn control text into numbers
 * with Global.ConvertToDouble and globalManager formatting. The unit comes from GlobalManager and
 * is only shown in a label. Nearly every control change ends in the TriggerEvent callback; numeric
 * boxes go through ValidateInputs first and notify only when all inputs pass, and ValidateInputs
 * also sets m_bIsInputFieldsReady and posts a status message. The form is a non-top-level child
 * window placed in Global.MainHandle, so InitializeComponent must run before any control is
 * touched.
 */
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using static NCLiteCore.Core;
using NCLiteUI.Forms.CustomControl;
using SMcMaster;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using UserControlLibrary;
using Utilities;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Setup
{
    /// <summary>
    /// Form Setup
    /// </summary>
    public class Form_Setup : baseForm
    {
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        private GroupBox gb_Unit;
        private GroupBox groupBox2;
        private Label label2;
        private Label label7;
        private Label label9;
        private GroupBox groupBox5;
        private Label label10;
        private Label label11;
        private Label label12;
        private GroupBox groupBox4;
        private GroupBox gb_reportAutosave;
        private RadioButton rb_overwrite;
        private RadioButton rb_timestamp;
        private GroupBox groupBox10;
        private Label lb_unit;
        private GroupBox groupBox6;
        private ComboBox cb_language;
        /// <summary>
        /// Holds the report auto-save folder; ReportSavePath reads and writes its text with no
        /// conversion or checks.
        /// </summary>
        private TextBoxWithKB tb_filepath;
        private Label label4;
        private CheckBox chk_autosavereport;
        private Label label14;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel11;
        /// <summary>
        /// These numeric boxes get no LowerLimit here, unlike the Limited boxes declared below.
        /// </summary>
        private PCDStarTextBox tb_plusTol;
        private PCDStarTextBox tb_minusTol;
        private PCDStarTextBox tb_prehit;
        /// <summary>
        /// Limited boxes get a LowerLimit in InitializeComponent; the search-distance limit is
        /// replaced in the constructor.
        /// </summary>
        private PCDStarTextBoxLimited tb_SearchDistance;
        private PCDStarTextBoxLimited tb_snapvalue;
        private PCDStarTextBoxLimited tb_snapAnglevalue;
        private PCDStarTextBox tb_decimalPlaces;
        private GroupBox groupBox7;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label1;
        private TextBoxWithKB tb_statSavepath;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel13;
        private RadioButton rb_statTimestamp;
        private RadioButton rb_statOverwrite;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel4;
        private PCDStarTextBoxLimited tb_Traverse;
        private Label label5;
        private Label label8;
        private PCDStarTextBox tb_finding;
        private Label label15;
        private PCDStarTextBoxLimited tb_rotary;
        private GroupBox gb_spindle;
        private TableLayoutPanel tableLayoutPanel14;
        private RadioButton rb_subSpindle;
        private RadioButton rb_mainSpindle;
        private TableLayoutPanel tableLayoutPanel15;
        /// <summary>
        /// Disposed in Dispose; InitializeComponent never assigns it, so it stays null and the
        /// dispose branch is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox chk_statAutoSave;
        private RadioButton rb_statXml;
        private RadioButton rb_statCsv;
     
        /// <summary>
        /// Change callback supplied by the form's owner; every handler here checks it for null, so
        /// leaving it unset only silences change notifications.
        /// </summary>
        internal Invokingdelegate TriggerEvent = null;
        /// <summary>
        /// Fixed captions for the statistics format radios, applied in InitialResourceString while
        /// the other captions come from the string resources.
        /// </summary>
        internal string XML_FORMAT = "XML";
        internal string CSV_FORMAT = "CSV";

        /// <summary>
        /// InitializeComponent must create the controls before anything reads them, and
        /// SetTopLevel(false) lets the form sit as a child window, matching CreateParams.
        /// </summary>
        public Form_Setup()
        {
            InitializeComponent();
            SetTopLevel(false);
            // Runs after InitializeComponent, so it replaces the designer's NegativeInfinity
            // limit: 1 in metric, 0.040 in any other unit. The limit is fixed at construction and
            // does not follow later changes to the global unit.
            tb_SearchDistance.LowerLimit = NCLiteCore.Core.GlobalManager.MeasurementUnit == MeasurementUnits.METRIC ? 1 : 0.040;

            // Adds RuleForProhibitZero as an input rule on the decimal-places box, alongside the
            // per-unit cap that ValidateInputs applies.
            tb_decimalPlaces.event_RuleForInputValue += RuleForProhibitZero;

            // Runs after InitializeComponent so the resource strings replace any caption the
            // designer resources set.
            InitialResourceString();

            // Prints the current culture and its decimal separator; that culture decides how
            // double.Parse in RuleForProhibitZero reads text such as 0,5 or 0.5.
            Console.WriteLine(Thread.CurrentThread.CurrentCulture);

            Console.WriteLine(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        }

        /// <summary>
        /// Only labels and group boxes get localized text; the statistics format radios use
        /// XML_FORMAT and CSV_FORMAT, and the spindle group and its radios keep their designer
        /// resource captions.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_Unit.Text = GlobalResource.StringRes.PCD_UNIT;
            groupBox6.Text = GlobalResource.StringRes.PCD_LANGUAGE;
            groupBox5.Text = GlobalResource.StringRes.PCD_TOLERANCE;
            label11.Text = GlobalResource.StringRes.PCD_TOLERANCE_PLUS + ":";
            label10.Text = GlobalResource.StringRes.PCD_TOLERANCE_MINUS + ":";
            gb_reportAutosave.Text = GlobalResource.StringRes.PCD_REPORT_SAVE_OPTION;
            label4.Text = GlobalResource.StringRes.PCD_SAVED_PATH + ":";
            chk_autosavereport.Text = GlobalResource.StringRes.PCD_AUTO_SAVE;
            rb_overwrite.Text = GlobalResource.StringRes.PCD_OVERWRITE;
            rb_timestamp.Text = GlobalResource.StringRes.PCD_TIME_STAMP;
            groupBox3.Text = GlobalResource.StringRes.PCD_FEED_RATE;
            label8.Text = GlobalResource.StringRes.PCD_FEED_TRAVERSE + ":";
            label5.Text = GlobalResource.StringRes.PCD_FINDING + ":";
            label15.Text = GlobalResource.StringRes.PCD_ROTATION + ":";
            groupBox2.Text = GlobalResource.StringRes.PCD_PROBING_DISTANCE;
            label2.Text = GlobalResource.StringRes.PCD_PROBING_PREHIT + ":";
            label9.Text = GlobalResource.StringRes.PCD_PROBING_SEARCH + ":";
            groupBox4.Text = GlobalResource.StringRes.PCD_SNAP_DECIMAL_ACCURACY;
            label7.Text = GlobalResource.StringRes.PCD_DIMENSION_SNAP_VALUE + ":";
            label12.Text = GlobalResource.StringRes.PCD_ANGLE_SNAP_VALUE + ":";
            label14.Text = GlobalResource.StringRes.PCD_DECIMAL_PLACES + ":";
            groupBox7.Text = GlobalResource.StringRes.PCD_STATISTICS_SAVE_OPTION;
            label1.Text = GlobalResource.StringRes.PCD_SAVED_PATH + ":";
            chk_statAutoSave.Text = GlobalResource.StringRes.PCD_AUTO_SAVE;
            
            rb_statXml.Text =XML_FORMAT;
            rb_statCsv.Text = CSV_FORMAT;
            rb_statOverwrite.Text = GlobalResource.StringRes.PCD_OVERWRITE;
            rb_statTimestamp.Text = GlobalResource.StringRes.PCD_TIME_STAMP;
        }

        /// <summary>
        /// Returns false for null, empty, zero or negative text and true for any positive number,
        /// so "3" passes and "0" fails. Text that is not a number in the current culture makes
        /// double.Parse throw instead of returning false.
        /// </summary>
        bool RuleForProhibitZero(Control ctrlobj, string textValue)
        {
            if (string.IsNullOrEmpty(textValue))
                return false;

            double value = double.Parse(textValue);

            if (value <= 0)
                return false;

            return true;

        }
        #region Properties
               
        /// <summary>
        /// Makes the window a child of Global.MainHandle, placed at its top-left and sized
        /// Global.FrameWidth by Global.FrameHeight. The style is assigned outright, so the style
        /// bits from base.CreateParams are replaced, not combined.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 1140850688;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        /// <summary>
        /// The getter always returns the global unit. The setter only rewrites the unit label (mm
        /// caption for METRIC, inch caption otherwise) and leaves GlobalManager alone, so setting
        /// INCH while the global unit is METRIC still leaves Unit returning METRIC.
        /// </summary>
        public MeasurementUnits Unit
        {
            get { return NCLiteCore.Core.GlobalManager.MeasurementUnit; }
            set
            {
                string strUnit = value == MeasurementUnits.METRIC ? GlobalResource.StringRes.PCD_UNIT_MM : GlobalResource.StringRes.PCD_UNIT_INCH;
                textControl(lb_unit, strUnit);
            }
        }

        /// <summary>
        /// The getter parses the box text and passes it back through FormatValue with the FEEDRATE
        /// conversion; the setter formats with the extra true flag and writes through textControl.
        /// The other feed rates, PreHit, SearchDistance and both tolerances use the same pair.
        /// </summary>
        public double TraverseFeedRate
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Traverse.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_Traverse, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
        }

        public double FindingFeedRate
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_finding.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_finding, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
        }

        public double RotationFeedRate
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_rotary.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_rotary, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
  
        }

        public double PreHit
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_prehit.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_prehit, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
        }

        public double SearchDistance
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_SearchDistance.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_SearchDistance, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
        }

        /// <summary>
        /// Unlike the feed-rate properties, the getter returns the parsed text with no FormatValue
        /// pass; only the setter formats, using the SNAP conversion.
        /// </summary>
        public double SnapValue
        {
            get { return Global.ConvertToDouble(tb_snapvalue.PCDText); }
            set { textControl(tb_snapvalue, globalManager.FormatValue(value, true, ConvertType.SNAP)); }
        }

        /// <summary>
        /// The getter returns the raw parsed number; the setter formats through FormatAngleValue
        /// instead of FormatValue.
        /// </summary>
        public double SnapAngleValue
        {
            get { return Global.ConvertToDouble(tb_snapAnglevalue.PCDText); }
            set { textControl(tb_snapAnglevalue, globalManager.FormatAngleValue(value, true)); }
        }

        public double PlusTol
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_plusTol.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_plusTol, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
        }

        public double MinusTol
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_minusTol.PCDText), ConvertType.FEEDRATE); }
            set { textControl(tb_minusTol, globalManager.FormatValue(value, true, ConvertType.FEEDRATE)); }
        }

        /// <summary>
        /// Reads the box as an integer via Global.ConvertToInt; ValidateInputs compares this value
        /// with the per-unit cap.
        /// </summary>
        public int DecimalPlaces
        {
            get { return Global.ConvertToInt(tb_decimalPlaces.PCDText); }
            set { textControl(tb_decimalPlaces, value.ToString()); }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Sets the title and image, clears the status line, locks fields by OEM, fills the
        /// language list, applies tab ordering and finally focuses the language combo.
        /// </summary>
        private void Form_Setup_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_SETUP);

            SetFormImage(this, Global.LogoImageList.Images["SETUP"]);

            UpdateMachineStatusInfo("");

            // The finding feed rate is never editable here, whatever the OEM; the designer also
            // creates it read-only.
            tb_finding.ReadOnly = true;
            tb_finding.TabStop = false;

            // DEA and IMC machines also lock the traverse and rotary rates. DEA takes both out of
            // the tab order, while IMC keeps the rotary box as a tab stop; other OEM types leave
            // both editable.
            if (NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.DEA)
            {
                tb_Traverse.ReadOnly = true;
                tb_rotary.ReadOnly = true;

                tb_Traverse.TabStop = false;
                tb_rotary.TabStop = false;
            }
            // for IMC
            else if (NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.IMC)
            {
                tb_Traverse.ReadOnly = true;
                tb_Traverse.TabStop = false;

                tb_rotary.ReadOnly = true;
                tb_rotary.TabStop = true;
            }

            NCGUtility.InitLanguageList(cb_language);

            // A new TabSchemeProvider is created on each load: the report auto-save group uses the
            // automatic scheme and the form as a whole is ordered across first.
            tabSchemeProvider = new TabSchemeProvider();
            tabSchemeProvider.SetTabScheme(gb_reportAutosave, TabOrderManager.TabScheme.AutoScheme);
            tabSchemeProvider.SetTabScheme(this, TabOrderManager.TabScheme.AcrossFirstScheme);

            rb_statXml.Visible = true;
            rb_statCsv.Visible = true;

            cb_language.Focus();
        }

        /// <summary>
        /// Return Selected Language
        /// </summary>
        public Language SelectedLanguage
        {
            // Returns null when the list is empty, nothing is selected, or the selected item is
            // not a Language, since the as cast then yields null.
            get
            {
                if (cb_language.Items.Count > 0 && cb_language.SelectedItem != null)
                    return cb_language.SelectedItem as Language;
                else
                    return null;

            }
        }

        /// <summary>
        /// Shared by all numeric boxes: each edit revalidates with a status message and calls
        /// TriggerEvent only when every field passes, so an invalid value never reaches the
        /// listener.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if(ValidateInputs(true))
                if(TriggerEvent != null)
                    TriggerEvent();            
        }

        public AutoSaveType ReportSaveType
        {
            get { return GetReportAutoSaveType(); }
            set { SetReportAutoSaveType(value); }
        }

        /// <summary>
        /// Gives NONE whenever the auto-save box is unchecked, whatever radio is set. When it is
        /// checked, overwrite wins over timestamp, and NONE results if neither radio is checked.
        /// </summary>
        private AutoSaveType GetReportAutoSaveType()
        {
            AutoSaveType ASType = AutoSaveType.NONE;

            if (chk_autosavereport.Checked)
            {
                if (rb_overwrite.Checked)
                    ASType = AutoSaveType.OVERWRITE;
                else if (rb_timestamp.Checked)
                    ASType = AutoSaveType.TIMESTAMP;
            }
            return ASType;
        }

        /// <summary>
        /// Checking the box raises chk_autosavereport_CheckedChanged, which may turn timestamp on;
        /// for OVERWRITE the following lines then clear timestamp and set overwrite. Each case
        /// clears the other radio itself, because with AutoCheck off WinForms does not uncheck
        /// siblings.
        /// </summary>
        private void SetReportAutoSaveType(AutoSaveType ASType)
        {
            switch (ASType)
            {
                case AutoSaveType.NONE:                    
                    chk_autosavereport.Checked = false;
                    rb_overwrite.Checked = false;
                    rb_timestamp.Checked = false;
                    break;

                case AutoSaveType.OVERWRITE:                   
                    chk_autosavereport.Checked = true;
                    rb_timestamp.Checked = false;
                    rb_overwrite.Checked = true;
                    break;

                case AutoSaveType.TIMESTAMP:                    
                    chk_autosavereport.Checked = true;
                    rb_overwrite.Checked = false;
                    rb_timestamp.Checked = true;
                    break;
            }
            // Syncs AutoCheck even when Checked did not change and no handler ran; an enum value
            // outside the three cases reaches only this line.
            EnableReportAutoSaveOptions(chk_autosavereport.Checked);
        }

        /// <summary>
        /// Any state other than a checked main radio reads as Sub, including neither checked;
        /// setting any value other than Main checks the sub radio.
        /// </summary>
        public eSpindleType SelectedSpindleType
        {
            get
            {
                eSpindleType spindType = eSpindleType.Main;

                if (rb_mainSpindle.Checked)
                    spindType = eSpindleType.Main;
                else
                    spindType = eSpindleType.Sub;

                return spindType;
            }
            set
            {
                if (value == eSpindleType.Main)
                {
                    rb_mainSpindle.Checked = true;
                }
                else
                {
                    rb_subSpindle.Checked = true;
                }
            }
        }

        public string ReportSavePath
        {
            get { return tb_filepath.PCDText; }
            set { tb_filepath.PCDText = value; }
        }

        /// <summary>
        /// Any state other than a checked XML radio reads as CSV, including neither checked;
        /// setting any non-XML value checks the CSV radio.
        /// </summary>
        public OutputFormat StatFileFormat
        {
            get
            {
                OutputFormat ft = OutputFormat.XML;
                if (rb_statXml.Checked)
                    ft = OutputFormat.XML;
                else
                    ft = OutputFormat.CSV;

                return ft;
            }
            set
            {
                if (value == OutputFormat.XML)
                {
                    rb_statXml.Checked = true;
                }
                else
                {
                    rb_statCsv.Checked = true;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for the radio being unchecked as well as the one being checked, so
        /// switching between overwrite and timestamp calls TriggerEvent twice.
        /// </summary>
        private void rb_reportAutoSaveTypeChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)
                TriggerEvent();
        }

        /// <summary>
        /// Same as the report handler, for the statistics overwrite and timestamp radios.
        /// </summary>
        private void rb_statAutoSaveTypeChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)
                TriggerEvent();
        }
        /// <summary>
        /// Spindle and format radio handlers forward to TriggerEvent without validation.
        /// </summary>
        private void rb_mainSpindle_CheckedChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)
                TriggerEvent();
        }

        private void rb_subSpindle_CheckedChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)
                TriggerEvent();
        }
        private void rb_statXml_CheckedChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)
                TriggerEvent();
        }

        private void rb_statCsv_CheckedChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)
                TriggerEvent();
        }

        /// <summary>
        /// Runs the full validation without status messages; it still updates m_bIsInputFieldsReady
        /// and may clear an over-limit decimal-places box.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Logs the raw box text rather than the formatted property values; statistics save
        /// options, spindle and language are not logged.
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Unit:" + Unit.ToString());
            LogFileOutput.MenuLogOut.Write("Plus Tol:" + tb_plusTol.PCDText);
            LogFileOutput.MenuLogOut.Write("Minus Tol:" + tb_minusTol.PCDText);
            LogFileOutput.MenuLogOut.Write("Dimension snap value:" + tb_snapvalue.PCDText);
            LogFileOutput.MenuLogOut.Write("Angle snap value:" + tb_snapAnglevalue.PCDText);
            LogFileOutput.MenuLogOut.Write("Feed rate Traverse:" + tb_Traverse.PCDText);
            LogFileOutput.MenuLogOut.Write("Feed rate Finding:" + tb_finding.PCDText);
            LogFileOutput.MenuLogOut.Write("Feed rate Rotary:" + tb_rotary.PCDText);
            LogFileOutput.MenuLogOut.Write("Probing distance Prehit:" + tb_prehit.PCDText);
            LogFileOutput.MenuLogOut.Write("Probing distance Search:" + tb_SearchDistance.PCDText);
            LogFileOutput.MenuLogOut.Write("Report Auto Save Type:" + GetReportAutoSaveType().ToString());
            LogFileOutput.MenuLogOut.Write("Decimal Places:" + tb_decimalPlaces.PCDText);
        }

        /// <summary>
        /// Every check runs, none stops early. Example: traverse fails and decimal places is 6 in
        /// metric, so isValid ends false, the decimal box is cleared, and with bMsgRequired the
        /// input-required message is shown.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool isValid = true;

            if (!tb_plusTol.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_minusTol.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_Traverse.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_finding.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_rotary.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_SearchDistance.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_snapvalue.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_snapAnglevalue.ValueOkay)
            {
                isValid = false;
            }

            if (!tb_prehit.ValueOkay)
            {
                isValid = false;
            }
                   

            // The per-unit cap is checked only when the box itself reports a valid value; a box
            // that fails its own check skips the cap.
            if (!tb_decimalPlaces.ValueOkay)
            {
                isValid = false;
            }
            else
            {
                // The decimal-place cap depends on the unit: at most 4 for metric and 5 for inch.
                // For example, 5 is cleared in metric but kept in inch. Clearing the box also
                // marks the input as not valid.
                bool bExceedLimit = true;
                if (Unit == MeasurementUnits.METRIC)
                {
                    if (DecimalPlaces > 4)
                        bExceedLimit = false; 
                }
                else
                {
                    if (DecimalPlaces > 5)
                        bExceedLimit = false;
                }

                if (!bExceedLimit)
                {
                    tb_decimalPlaces.Text = string.Empty;
                    isValid = false;
                }
            }

            // Status text changes only when bMsgRequired is true, so silent validation keeps the
            // previous message.
            if (isValid)
            {
                if (bMsgRequired)
                    UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
            }
            else
            {
                if (bMsgRequired)
                    UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            // Records the outcome even on silent calls such as CheckNominalAvailable.
            m_bIsInputFieldsReady = isValid;

            return isValid;
        }

        #endregion Events
        #region Auto save event

        /// <summary>
        /// Language changes are reported without checks; the new choice is read later through
        /// SelectedLanguage.
        /// </summary>
        private void cb_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(TriggerEvent != null)          
                TriggerEvent();      
        }

 
        /// <summary>
        /// Handles both the report and statistics path boxes and reports the edit without checking
        /// the path.
        /// </summary>
        private void tb_filepath_TextChanged(object sender, EventArgs e)
        {
            if (TriggerEvent != null)
                TriggerEvent();
            
        }

        private void tb_statfilepath_TextChanged(object sender, EventArgs e)
        {
            if (TriggerEvent != null)
                TriggerEvent();
        }
        /// <summary>
        /// Turning auto-save on with no radio chosen defaults to timestamp, which raises the radio
        /// handler too, so TriggerEvent can fire twice. Turning it off keeps the radio states, but
        /// GetReportAutoSaveType then returns NONE.
        /// </summary>
        private void chk_autosavereport_CheckedChanged(object sender, EventArgs e)
        {
            EnableReportAutoSaveOptions(chk_autosavereport.Checked);
            if (chk_autosavereport.Checked && !rb_overwrite.Checked && !rb_timestamp.Checked)
                rb_timestamp.Checked = true;
            
            if(TriggerEvent!=null)
                TriggerEvent();            
        }
        /// <summary>
        /// Same flow for statistics: switching on with nothing chosen defaults to timestamp.
        /// </summary>
        private void chk_autosavestats_CheckedChanged(object sender, EventArgs e)
        {
            EnableStatAutoSaveOptions(chk_statAutoSave.Checked);
            if (chk_statAutoSave.Checked && !rb_statOverwrite.Checked && !rb_statTimestamp.Checked)
                rb_statTimestamp.Checked = true;
          
            if (TriggerEvent != null)
                TriggerEvent();            
        }
        
        /// <summary>
        /// AutoCheck decides whether clicking a radio changes its state, so while auto-save is off,
        /// clicks leave the radios unchanged.
        /// </summary>
        private void EnableReportAutoSaveOptions(bool bEnabled)
        {
            rb_overwrite.AutoCheck = bEnabled;
            rb_timestamp.AutoCheck = bEnabled;
        }

        private void EnableStatAutoSaveOptions(bool bEnabled)
        {
            rb_statOverwrite.AutoCheck = bEnabled;
            rb_statTimestamp.AutoCheck = bEnabled;
        }

        /// <summary>
        /// Disabling the group disables all its child controls but leaves their values as they are.
        /// </summary>
        public void EnableAutoSaveFunction(bool bEnabled)
        {
            gb_reportAutosave.Enabled = bEnabled;
        }

        /// <summary>
        /// Same for the statistics group.
        /// </summary>
        public void EnableAutoStatsFunction(bool bEnabled)
        {
            groupBox7.Enabled = bEnabled;
        }

        public string StatSavePath
        {
            get { return tb_statSavepath.PCDText; }
            set { tb_statSavepath.PCDText = value; }
        }

        /// <summary>
        /// Mirrors the report save type for the statistics controls.
        /// </summary>
        public AutoSaveType StatSaveType
        {
            get { return GetStatAutoSaveType(); }
            set { SetStatAutoSaveType(value); }
        }

        private AutoSaveType GetStatAutoSaveType()
        {
            AutoSaveType ASType = AutoSaveType.NONE;

            if (chk_statAutoSave.Checked)
            {
                if (rb_statOverwrite.Checked)
                    ASType = AutoSaveType.OVERWRITE;
                else if (rb_statTimestamp.Checked)
                    ASType = AutoSaveType.TIMESTAMP;
            }
            return ASType;
        }

        /// <summary>
        /// Follows the same order as SetReportAutoSaveType: the checkbox handler runs first, then
        /// the explicit radio states win.
        /// </summary>
        private void SetStatAutoSaveType(AutoSaveType ASType)
        {
            switch (ASType)
            {
                case AutoSaveType.NONE:
                    chk_statAutoSave.Checked = false;
                    rb_statOverwrite.Checked = false;
                    rb_statTimestamp.Checked = false;
                    break;

                case AutoSaveType.OVERWRITE:
                    chk_statAutoSave.Checked = true;
                    rb_statTimestamp.Checked = false;
                    rb_statOverwrite.Checked = true;
                    break;

                case AutoSaveType.TIMESTAMP:
                    chk_statAutoSave.Checked = true;
                    rb_statOverwrite.Checked = false;
                    rb_statTimestamp.Checked = true;
                    break;
            }
            EnableStatAutoSaveOptions(chk_statAutoSave.Checked);
        }

        /// <summary>
        /// The default argument hides the tolerance, report and statistics groups, and false shows
        /// them again; hiding keeps their values.
        /// </summary>
        public void EnableKinematicsOnly(bool bDisabled=true)
        {
            groupBox5.Visible = !bDisabled;
            gb_reportAutosave.Visible = !bDisabled;
            groupBox7.Visible = !bDisabled;
        }
        #endregion Auto save event

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the control tree from the resource file. Defaults such as traverse
        /// 2000 and decimal places 5 are set before each box's TextChangedEvent is hooked, so they
        /// do not run PCDTextChanged. The statistics path box shares tb_filepath_TextChanged, and
        /// the search-distance limit set here is overridden by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Setup));
            this.hostedComponent1 = new UserControlLibrary.Views.Controls.CustomizedTitleBar();
            this.gb_Unit = new GroupBox();
            this.lb_unit = new Label();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tb_prehit = new PCDStarTextBox();
            this.label9 = new Label();
            this.label2 = new Label();
            this.tb_SearchDistance = new PCDStarTextBoxLimited();
            this.label7 = new Label();
            this.groupBox5 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label11 = new Label();
            this.label10 = new Label();
            this.tb_plusTol = new PCDStarTextBox();
            this.tb_minusTol = new PCDStarTextBox();
            this.label12 = new Label();
            this.groupBox4 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tb_snapvalue = new PCDStarTextBoxLimited();
            this.label14 = new Label();
            this.tb_snapAnglevalue = new PCDStarTextBoxLimited();
            this.tb_decimalPlaces = new PCDStarTextBox();
            this.gb_reportAutosave = new GroupBox();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.label4 = new Label();
            this.tb_filepath = new TextBoxWithKB();
            this.chk_autosavereport = new CheckBox();
            this.groupBox10 = new GroupBox();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.rb_timestamp = new RadioButton();
            this.rb_overwrite = new RadioButton();
            this.groupBox6 = new GroupBox();
            this.cb_language = new ComboBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.groupBox7 = new GroupBox();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.tableLayoutPanel15 = new TableLayoutPanel();
            this.chk_statAutoSave = new CheckBox();
            this.rb_statXml = new RadioButton();
            this.rb_statCsv = new RadioButton();
            this.tableLayoutPanel12 = new TableLayoutPanel();
            this.label1 = new Label();
            this.tb_statSavepath = new TextBoxWithKB();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel13 = new TableLayoutPanel();
            this.rb_statTimestamp = new RadioButton();
            this.rb_statOverwrite = new RadioButton();
            this.panel1 = new Panel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.label15 = new Label();
            this.tb_Traverse = new PCDStarTextBoxLimited();
            this.label5 = new Label();
            this.label8 = new Label();
            this.tb_finding = new PCDStarTextBox();
            this.tb_rotary = new PCDStarTextBoxLimited();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.gb_spindle = new GroupBox();
            this.tableLayoutPanel14 = new TableLayoutPanel();
            this.rb_subSpindle = new RadioButton();
            this.rb_mainSpindle = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.gb_Unit.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_reportAutosave.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.gb_spindle.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = Color.FromArgb(0, 0, 0);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = Color.FromArgb(0, 94, 184);
            // 
            // gb_Unit
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.gb_Unit, 2);
            this.gb_Unit.Controls.Add(this.lb_unit);
            resources.ApplyResources(this.gb_Unit, "gb_Unit");
            this.gb_Unit.FlatStyle = FlatStyle.System;
            this.gb_Unit.Name = "gb_Unit";
            this.tableLayoutPanel11.SetRowSpan(this.gb_Unit, 2);
            this.gb_Unit.TabStop = false;
            // 
            // lb_unit
            // 
            resources.ApplyResources(this.lb_unit, "lb_unit");
            this.lb_unit.FlatStyle = FlatStyle.System;
            this.lb_unit.Name = "lb_unit";
            this.lb_unit.Tag = "207";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.FlatStyle = FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tb_prehit, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_SearchDistance, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tb_prehit
            // 
            resources.ApplyResources(this.tb_prehit, "tb_prehit");
            this.tb_prehit.Name = "tb_prehit";
            this.tb_prehit.PCDText = "6";
            this.tb_prehit.ReadOnly = false;
            this.tb_prehit.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_prehit.ValueType = eTextType.ePositive;
            this.tb_prehit.WarningStarVisibility = false;
            this.tb_prehit.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // tb_SearchDistance
            // 
            resources.ApplyResources(this.tb_SearchDistance, "tb_SearchDistance");
            this.tb_SearchDistance.LowerLimit = double.NegativeInfinity;
            this.tb_SearchDistance.Name = "tb_SearchDistance";
            this.tb_SearchDistance.PCDText = "100";
            this.tb_SearchDistance.ReadOnly = false;
            this.tb_SearchDistance.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_SearchDistance.ValueType = eTextType.ePositive;
            this.tb_SearchDistance.WarningStarVisibility = false;
            this.tb_SearchDistance.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // groupBox5
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.groupBox5, 3);
            this.groupBox5.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.FlatStyle = FlatStyle.System;
            this.groupBox5.Name = "groupBox5";
            this.tableLayoutPanel11.SetRowSpan(this.groupBox5, 3);
            this.groupBox5.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_plusTol, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_minusTol, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_plusTol
            // 
            resources.ApplyResources(this.tb_plusTol, "tb_plusTol");
            this.tb_plusTol.Name = "tb_plusTol";
            this.tb_plusTol.PCDText = "0.005";
            this.tb_plusTol.ReadOnly = false;
            this.tb_plusTol.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_plusTol.ValueType = eTextType.eDecimal;
            this.tb_plusTol.WarningStarVisibility = false;
            this.tb_plusTol.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tb_minusTol
            // 
            resources.ApplyResources(this.tb_minusTol, "tb_minusTol");
            this.tb_minusTol.Name = "tb_minusTol";
            this.tb_minusTol.PCDText = "-0.005";
            this.tb_minusTol.ReadOnly = false;
            this.tb_minusTol.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_minusTol.ValueType = eTextType.eDecimal;
            this.tb_minusTol.WarningStarVisibility = false;
            this.tb_minusTol.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // groupBox4
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.groupBox4, 5);
            this.groupBox4.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.FlatStyle = FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.tableLayoutPanel3.SetRowSpan(this.groupBox4, 4);
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_snapvalue, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_snapAnglevalue, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_decimalPlaces, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tb_snapvalue
            // 
            resources.ApplyResources(this.tb_snapvalue, "tb_snapvalue");
            this.tb_snapvalue.LowerLimit = 1E-06D;
            this.tb_snapvalue.Name = "tb_snapvalue";
            this.tb_snapvalue.PCDText = "0.02";
            this.tb_snapvalue.ReadOnly = false;
            this.tb_snapvalue.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_snapvalue.ValueType = eTextType.ePositive;
            this.tb_snapvalue.WarningStarVisibility = false;
            this.tb_snapvalue.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // tb_snapAnglevalue
            // 
            resources.ApplyResources(this.tb_snapAnglevalue, "tb_snapAnglevalue");
            this.tb_snapAnglevalue.LowerLimit = 1E-06D;
            this.tb_snapAnglevalue.Name = "tb_snapAnglevalue";
            this.tb_snapAnglevalue.PCDText = "0.02";
            this.tb_snapAnglevalue.ReadOnly = false;
            this.tb_snapAnglevalue.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_snapAnglevalue.ValueType = eTextType.ePositive;
            this.tb_snapAnglevalue.WarningStarVisibility = false;
            this.tb_snapAnglevalue.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tb_decimalPlaces
            // 
            resources.ApplyResources(this.tb_decimalPlaces, "tb_decimalPlaces");
            this.tb_decimalPlaces.Name = "tb_decimalPlaces";
            this.tb_decimalPlaces.PCDText = "5";
            this.tb_decimalPlaces.ReadOnly = false;
            this.tb_decimalPlaces.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_decimalPlaces.ValueType = eTextType.ePositiveInteger;
            this.tb_decimalPlaces.WarningStarVisibility = false;
            this.tb_decimalPlaces.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // gb_reportAutosave
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.gb_reportAutosave, 5);
            this.gb_reportAutosave.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.gb_reportAutosave, "gb_reportAutosave");
            this.gb_reportAutosave.FlatStyle = FlatStyle.System;
            this.gb_reportAutosave.Name = "gb_reportAutosave";
            this.tableLayoutPanel11.SetRowSpan(this.gb_reportAutosave, 4);
            this.gb_reportAutosave.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.chk_autosavereport, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.groupBox10, 0, 2);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_filepath, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tb_filepath
            // 
            this.tb_filepath.BackColor = SystemColors.Window;
            this.tb_filepath.ChCasing = CharacterCasing.Normal;
            resources.ApplyResources(this.tb_filepath, "tb_filepath");
            this.tb_filepath.IsUsePwd = false;
            this.tb_filepath.Name = "tb_filepath";
            this.tb_filepath.PCDText = "";
            this.tb_filepath.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_filepath.Wrap = true;
            this.tb_filepath.TextChangedEvent += new EventHandler(this.tb_filepath_TextChanged);
            // 
            // chk_autosavereport
            // 
            resources.ApplyResources(this.chk_autosavereport, "chk_autosavereport");
            this.chk_autosavereport.Name = "chk_autosavereport";
            this.chk_autosavereport.UseVisualStyleBackColor = true;
            this.chk_autosavereport.CheckedChanged += new EventHandler(this.chk_autosavereport_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.FlatStyle = FlatStyle.System;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.rb_timestamp, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.rb_overwrite, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // rb_timestamp
            // 
            resources.ApplyResources(this.rb_timestamp, "rb_timestamp");
            this.rb_timestamp.Name = "rb_timestamp";
            this.rb_timestamp.TabStop = true;
            this.rb_timestamp.UseVisualStyleBackColor = true;
            this.rb_timestamp.CheckedChanged += new EventHandler(this.rb_reportAutoSaveTypeChanged);
            // 
            // rb_overwrite
            // 
            resources.ApplyResources(this.rb_overwrite, "rb_overwrite");
            this.rb_overwrite.Name = "rb_overwrite";
            this.rb_overwrite.TabStop = true;
            this.rb_overwrite.UseVisualStyleBackColor = true;
            this.rb_overwrite.CheckedChanged += new EventHandler(this.rb_reportAutoSaveTypeChanged);
            // 
            // groupBox6
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.groupBox6, 3);
            this.groupBox6.Controls.Add(this.cb_language);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.FlatStyle = FlatStyle.System;
            this.groupBox6.Name = "groupBox6";
            this.tableLayoutPanel11.SetRowSpan(this.groupBox6, 2);
            this.groupBox6.TabStop = false;
            // 
            // cb_language
            // 
            resources.ApplyResources(this.cb_language, "cb_language");
            this.cb_language.DropDownHeight = 300;
            this.cb_language.FormattingEnabled = true;
            this.cb_language.Name = "cb_language";
            this.cb_language.Tag = "";
            this.cb_language.SelectedIndexChanged += new EventHandler(this.cb_language_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox4, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.groupBox7, 5, 6);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel11, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupBox7
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.groupBox7, 5);
            this.groupBox7.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.FlatStyle = FlatStyle.System;
            this.groupBox7.Name = "groupBox7";
            this.tableLayoutPanel3.SetRowSpan(this.groupBox7, 4);
            this.groupBox7.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel15, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.chk_statAutoSave, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.rb_statXml, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.rb_statCsv, 2, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // chk_statAutoSave
            // 
            resources.ApplyResources(this.chk_statAutoSave, "chk_statAutoSave");
            this.chk_statAutoSave.Name = "chk_statAutoSave";
            this.chk_statAutoSave.UseVisualStyleBackColor = true;
            this.chk_statAutoSave.CheckedChanged += new EventHandler(this.chk_autosavestats_CheckedChanged);
            // 
            // rb_statXml
            // 
            resources.ApplyResources(this.rb_statXml, "rb_statXml");
            this.rb_statXml.Name = "rb_statXml";
            this.rb_statXml.TabStop = true;
            this.rb_statXml.UseVisualStyleBackColor = true;
            this.rb_statXml.CheckedChanged += new EventHandler(this.rb_statCsv_CheckedChanged);
            // 
            // rb_statCsv
            // 
            resources.ApplyResources(this.rb_statCsv, "rb_statCsv");
            this.rb_statCsv.Name = "rb_statCsv";
            this.rb_statCsv.TabStop = true;
            this.rb_statCsv.UseVisualStyleBackColor = true;
            this.rb_statCsv.CheckedChanged += new EventHandler(this.rb_statXml_CheckedChanged);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.tb_statSavepath, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_statSavepath
            // 
            this.tb_statSavepath.BackColor = SystemColors.Window;
            this.tb_statSavepath.ChCasing = CharacterCasing.Normal;
            resources.ApplyResources(this.tb_statSavepath, "tb_statSavepath");
            this.tb_statSavepath.IsUsePwd = false;
            this.tb_statSavepath.Name = "tb_statSavepath";
            this.tb_statSavepath.PCDText = "";
            this.tb_statSavepath.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_statSavepath.Wrap = true;
            this.tb_statSavepath.TextChangedEvent += new EventHandler(this.tb_filepath_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel13);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.rb_statTimestamp, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.rb_statOverwrite, 0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // rb_statTimestamp
            // 
            resources.ApplyResources(this.rb_statTimestamp, "rb_statTimestamp");
            this.rb_statTimestamp.Name = "rb_statTimestamp";
            this.rb_statTimestamp.TabStop = true;
            this.rb_statTimestamp.UseVisualStyleBackColor = true;
            this.rb_statTimestamp.CheckedChanged += new EventHandler(this.rb_statAutoSaveTypeChanged);
            // 
            // rb_statOverwrite
            // 
            resources.ApplyResources(this.rb_statOverwrite, "rb_statOverwrite");
            this.rb_statOverwrite.Name = "rb_statOverwrite";
            this.rb_statOverwrite.TabStop = true;
            this.rb_statOverwrite.UseVisualStyleBackColor = true;
            this.rb_statOverwrite.CheckedChanged += new EventHandler(this.rb_statAutoSaveTypeChanged);
            // 
            // panel1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.panel1, 5);
            this.panel1.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel3.SetRowSpan(this.panel1, 2);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_Traverse, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_finding, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_rotary, 1, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.FlatStyle = FlatStyle.System;
            this.label15.Name = "label15";
            // 
            // tb_Traverse
            // 
            resources.ApplyResources(this.tb_Traverse, "tb_Traverse");
            this.tb_Traverse.LowerLimit = 1D;
            this.tb_Traverse.Name = "tb_Traverse";
            this.tb_Traverse.PCDText = "2000";
            this.tb_Traverse.ReadOnly = false;
            this.tb_Traverse.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Traverse.ValueType = eTextType.ePositive;
            this.tb_Traverse.WarningStarVisibility = false;
            this.tb_Traverse.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_finding
            // 
            resources.ApplyResources(this.tb_finding, "tb_finding");
            this.tb_finding.Name = "tb_finding";
            this.tb_finding.PCDText = "250";
            this.tb_finding.ReadOnly = true;
            this.tb_finding.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_finding.ValueType = eTextType.ePositive;
            this.tb_finding.WarningStarVisibility = false;
            this.tb_finding.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tb_rotary
            // 
            resources.ApplyResources(this.tb_rotary, "tb_rotary");
            this.tb_rotary.LowerLimit = 1D;
            this.tb_rotary.Name = "tb_rotary";
            this.tb_rotary.PCDText = "2000";
            this.tb_rotary.ReadOnly = false;
            this.tb_rotary.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_rotary.ValueType = eTextType.ePositive;
            this.tb_rotary.WarningStarVisibility = false;
            this.tb_rotary.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel11, 5);
            this.tableLayoutPanel11.Controls.Add(this.gb_spindle, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.gb_reportAutosave, 0, 6);
            this.tableLayoutPanel11.Controls.Add(this.gb_Unit, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.groupBox5, 2, 3);
            this.tableLayoutPanel11.Controls.Add(this.groupBox6, 2, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel11, 10);
            // 
            // gb_spindle
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.gb_spindle, 2);
            this.gb_spindle.Controls.Add(this.tableLayoutPanel14);
            resources.ApplyResources(this.gb_spindle, "gb_spindle");
            this.gb_spindle.FlatStyle = FlatStyle.System;
            this.gb_spindle.Name = "gb_spindle";
            this.tableLayoutPanel11.SetRowSpan(this.gb_spindle, 3);
            this.gb_spindle.TabStop = false;
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.rb_subSpindle, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.rb_mainSpindle, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // rb_subSpindle
            // 
            resources.ApplyResources(this.rb_subSpindle, "rb_subSpindle");
            this.rb_subSpindle.Name = "rb_subSpindle";
            this.rb_subSpindle.TabStop = true;
            this.rb_subSpindle.UseVisualStyleBackColor = true;
            this.rb_subSpindle.CheckedChanged += new EventHandler(this.rb_subSpindle_CheckedChanged);
            // 
            // rb_mainSpindle
            // 
            resources.ApplyResources(this.rb_mainSpindle, "rb_mainSpindle");
            this.rb_mainSpindle.Name = "rb_mainSpindle";
            this.rb_mainSpindle.TabStop = true;
            this.rb_mainSpindle.UseVisualStyleBackColor = true;
            this.rb_mainSpindle.CheckedChanged += new EventHandler(this.rb_mainSpindle_CheckedChanged);
            // 
            // Form_Setup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "Form_Setup";
            this.Load += new EventHandler(this.Form_Setup_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.gb_Unit.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_reportAutosave.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.gb_spindle.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
