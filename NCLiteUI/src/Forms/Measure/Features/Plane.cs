/*
 * Windows Forms sub-form that collects a plane feature's nominal point, two vector angles and
 * sampling pattern, and shows the measured values beside them. Public properties turn text box
 * contents into numbers through globalManager formatting and write numbers back through
 * textControl. The measure-method radio buttons call ShowProperties, which puts either the grid or
 * the circular panel into the properties group box. Panel visibility then decides which boxes
 * ValidateInputs checks, and every entry box's text change re-runs that validation when
 * NeedUpdateUI is set. The result is kept in m_bIsInputFieldsReady for the base Feature class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HelperLib;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using GlobalResource;
using SMcMaster;
using NCLiteUI.Schema;
using NCLiteUI.Forms.CustomControl;
using KeyBoard;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// Embedded child form for the plane feature; the base Feature class reaches its shared option,
    /// motion and comment controls through the get_*Obj overrides at the end.
    /// </summary>
    public class Plane : Feature
    {
        private GroupBox gb_parameters;
        private GroupBox gb_properties;
        private Label label12;
        private Label label1;
        private Label label5;
        private Label label14;        
        private Panel panel_option;
        private GroupBox gb_measuremethod;
        private RadioButton rb_circularpattern;
        private RadioButton rb_gridpattern;
        private Panel panel_gridproperties;
        private Panel panel_circularproperties;
        private Label label11;
        private Panel panel_circularoption;
        private Label label15;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel_forCounter;
        private TableLayoutPanel tableLayoutPanel8;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private TableLayoutPanel tableLayoutPanel9;
        private PCDStarTextBox tb_Length;
        private PCDStarTextBox tb_Width;
        /// <summary>
        /// Row count box; the designer gives it a lower limit of 2 and a default of "2".
        /// </summary>
        private PCDStarTextBoxLimited tb_NumberofRows;
        private PCDStarTextBoxLimited tb_PointsperRow;
        private PCDStarTextBox tb_diameter;
        private PCDStarTextBox tb_NofPoints;
        private TableLayoutPanel tableLayoutPanel6;
        private TextBox tb_VectorAngle2_Actual;
        private TextBox tb_first_z_actual;
        private TextBox tb_VectorAngle1_Actual;
        private Label label3;
        private PCDStarTextBox tb_first_x;
        private TextBox tb_first_y_actual;
        private Label label2;
        private Label label8;
        private TextBox tb_first_x_actual;
        private Label label6;
        private Label label10;
        private Label lbl_vectorAngle1;
        private Label lbl_vectorAngle2;
        private PCDStarTextBox tb_first_y;
        private PCDStarTextBox tb_first_z;
        private PCDStarTextBox tb_VectorAngle1;
        private PCDStarTextBox tb_VectorAngle2;
        private NCLiteUI.Forms.CustomControl.MeasureOptionControl measureOptionControl1;




        #region Setting & Getting

        /// <summary>
        /// Getter parses the x, y and z boxes, in that order, into indices 0 to 2 and passes each
        /// through FormatValue with no unit conversion. The setter needs an array of at least three
        /// values.
        /// </summary>
        public double[] XYZ
        {
            get
            {
                double[] v = new double[3];
                v[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_first_x.PCDText), ConvertType.NONE);
                v[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_first_y.PCDText), ConvertType.NONE);
                v[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_first_z.PCDText), ConvertType.NONE);
                return v;
            }
            set
            {
                textControl(tb_first_x, globalManager.FormatValue(value[0], true, ConvertType.NONE));
                textControl(tb_first_y, globalManager.FormatValue(value[1], true, ConvertType.NONE));
                textControl(tb_first_z, globalManager.FormatValue(value[2], true, ConvertType.NONE));
            }
        }

        /// <summary>
        /// Write-only; fills the read-only measured boxes, passing false where the nominal setter
        /// passes true to FormatValue.
        /// </summary>
        public double[] XYZ_Actual
        {
            set
            {
                textControl(tb_first_x_actual, globalManager.FormatValue(value[0], false, ConvertType.NONE));
                textControl(tb_first_y_actual, globalManager.FormatValue(value[1], false, ConvertType.NONE));
                textControl(tb_first_z_actual, globalManager.FormatValue(value[2], false, ConvertType.NONE));
            }
        }

        /// <summary>
        /// Unlike XYZ, the getter returns the parsed angles without FormatValue; only the setter
        /// formats them, using FormatAngleValue.
        /// </summary>
        public double[] NominalVectorAngles
        {
            get
            {
                double[] v = new double[2];
                v[0] = Global.ConvertToDouble(tb_VectorAngle1.PCDText);
                v[1] = Global.ConvertToDouble(tb_VectorAngle2.PCDText);
                return v;
            }
            set
            {
                textControl(tb_VectorAngle1, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2, globalManager.FormatAngleValue(value[1], true));
            }
        }

        public double[] ActualVectorAngles
        {
            set
            {
                textControl(tb_VectorAngle1_Actual, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2_Actual, globalManager.FormatAngleValue(value[1], true));
            }
        }

        public double PatternWidth
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Width.PCDText), ConvertType.NONE);
            }
            set
            {
                textControl(tb_Width, globalManager.FormatValue(value, true, ConvertType.NONE));
            }
        }

        public double PatternLength
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Length.PCDText), ConvertType.NONE);
            }
            set
            {
                textControl(tb_Length, globalManager.FormatValue(value, true, ConvertType.NONE));
            }
        }

        /// <summary>
        /// Parsed with ConvertToInt from the limited box, whose designer default is 2.
        /// </summary>
        public int NumberOfRows
        {
            get
            {
                return Global.ConvertToInt(tb_NumberofRows.PCDText);
            }
            set
            {
                textControl(tb_NumberofRows, value.ToString());
            }
        }

        public int PointsPerRow
        {
            get
            {
                return Global.ConvertToInt(tb_PointsperRow.PCDText);
            }
            set
            {
                textControl(tb_PointsperRow, value.ToString());
            }
        }

        public int NumberOfPoints
        {
            get
            {
                return Global.ConvertToInt(tb_NofPoints.PCDText);
            }
            set
            {
                textControl(tb_NofPoints, value.ToString());
            }
        }

        public PlaneMeasureMethod MeasureMethod
        {
            get
            {
                // Any state other than grid checked, including neither button checked, reports
                // CircularPattern.
                if (rb_gridpattern.Checked) return PlaneMeasureMethod.GridPattern;
                else return PlaneMeasureMethod.CircularPattern;
            }
            set
            {
                // If setting Checked changes a button, its CheckedChanged handler re-enters this
                // setter with the same value. In that case ShowProperties runs twice and
                // measureMethodChanged is raised once.
                if (value == PlaneMeasureMethod.CircularPattern)
                {
                    rb_circularpattern.Checked = true;
                }
                else
                {
                    rb_gridpattern.Checked = true;
                }

                ShowProperties(value);
            }
        }

        #region Circle

        public double CircleDiameter
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_diameter.PCDText), ConvertType.NONE);
            }
            set
            {
                textControl(tb_diameter, globalManager.FormatValue(value, true, ConvertType.NONE));
            }
        }

        #endregion

        #endregion
        /// <summary>
        /// Raised by MeasurePattern_CheckedChanged after MeasureMethod has swapped in the new
        /// pattern's panel.
        /// </summary>
        public MeasurePatternChanged measureMethodChanged = null;


        /// <summary>
        /// InitializeComponent must run first because every later step touches designer-created
        /// controls. SetTopLevel(false) lets the form live inside the parent window that
        /// CreateParams names.
        /// </summary>
        public Plane()
        {
            InitializeComponent();
            SetTopLevel(false);

            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);

            InitialResourceString();
        }

        /// <summary>
        /// Replaces designer captions with localized strings; several get a ":" appended here, and
        /// InitVectorAngleNames can later override the two angle labels.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.label5.Text = StringRes.PCD_NUM_OF_ROWS;
            this.label12.Text = StringRes.PCD_POINTS_PER_ROW + ":";
            this.label14.Text = StringRes.Form_Caption_Length;
            this.label1.Text = StringRes.PCD_WIDTH + ":";
            this.label15.Text = StringRes.Form_Caption_Diameter;
            this.gb_properties.Text = StringRes.Form_Caption_Properties;
            this.gb_measuremethod.Text = StringRes.PCD_MEASURE_METHOD;
            this.rb_gridpattern.Text = StringRes.PCD_GRID_PATTERN;
            this.rb_circularpattern.Text = StringRes.PCD_CIRCULAR_PATTERN;
            this.gb_parameters.Text = StringRes.Form_Caption_Parameters;
            this.label3.Text = StringRes.PCD_TIP_NOMINAL + ":";
            this.label2.Text = StringRes.Form_Caption_Measured + ":";
            this.lbl_vectorAngle1.Text = StringRes.PCD_ANGLE_TO_Z + ":";
            this.lbl_vectorAngle2.Text = StringRes.PCD_ANGLE_TO_X + ":";
            this.label11.Text = StringRes.PCD_NUM_OF_POINTS;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _params = base.CreateParams;

                // Assigns rather than ORs the style, so the base style bits are dropped;
                // 0x40000000 and 0x04000000 are the Win32 WS_CHILD and WS_CLIPSIBLINGS flags.
                _params.Style = (0x40000000 + 0x04000000);
                // Size, position and parent window all come from shared Global settings, so every
                // feature sub-form occupies the same slot.
                _params.Height = Global.get_SubFormHeight();
                _params.Width = Global.get_SubFormWidth();
                _params.X = Global.get_SubFormLocation().X;
                _params.Y = Global.get_SubFormLocation().Y;
                _params.Parent = Global.get_FeatureHandle();

                return _params;
            }
        }

        public override Image getIconImage()
        {
            // Looks up the shared image list by the "PLANE" key; the ImageList key indexer yields
            // null when the key is missing.
            return Global.get_LogoImageList().Images["PLANE"];
        }

        #region Event

        private void Plane_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();
            tb_first_x.Focus();

            // Runs on every load and overwrites whatever diameter the box held, including the
            // designer's "10".
            SetDefaultDiameter();
        }

        private void SetDefaultDiameter()
        {
            // 10 mm expressed in inches, about 0.3937.
            double defaultDiameter_inch = 10 / 25.4;

            // With DecimalPlaces 4 the format is "F4", so the inch text becomes "0.3937".
            string strDefaultDiameter = globalManager.FormatString(defaultDiameter_inch, string.Format("F{0}", globalManager.DecimalPlaces), false);

            this.tb_diameter.PCDText = (globalManager.MeasurementUnit == MeasurementUnits.Millimeters) ? "10" : strDefaultDiameter;
        }

        #endregion

        #region Init

        /// <summary>
        /// Needs at least two names and overrides the angle captions set by InitialResourceString.
        /// </summary>
        public void InitVectorAngleNames(string[] names)
        {
            this.lbl_vectorAngle1.Text = names[0];
            this.lbl_vectorAngle2.Text = names[1];
        }

        #endregion

        #region Method

        public override bool CheckNominalAvailable()
        {
            // Same checks the UI runs, but without posting a message.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
            // Log Nominal
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("X:" + this.tb_first_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + this.tb_first_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + this.tb_first_z.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 1:" + this.tb_VectorAngle1.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 2:" + this.tb_VectorAngle2.PCDText);
            // Row and points-per-row values are logged whatever the measure method is.
            LogFileOutput.MenuLogOut.Write("Points per Row:" + this.tb_PointsperRow.PCDText);
            LogFileOutput.MenuLogOut.Write("Row number:" + this.tb_NumberofRows.PCDText);
            // Length and width are logged only when MeasureFeature is false.
            if (MeasureFeature == false)
            {
                // Log Grid
                LogFileOutput.MenuLogOut.Write("Length:" + this.tb_Length.PCDText);
                LogFileOutput.MenuLogOut.Write("Width:" + this.tb_Width.PCDText);
            }

            base.LogScreen();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // Field checks run only if the common checks pass; otherwise bRet stays false.
            bool bRet = ValidateCommons();

            if (bRet)
            {

                // Each clause skips a box when that box does not apply. The five nominal boxes are
                // skipped while MeasureFeature is true and learning is not finished. Grid boxes
                // count only while the grid panel is visible, and length and width also need
                // panel_option visible. For example, grid pattern with options hidden checks just
                // rows and points per row. The circular point count needs its panel visible, and
                // diameter also needs panel_circularoption visible.
                if (((this.MeasureFeature && m_bLearnCompleted == false) || tb_first_x.ValueOkay)
                    && ((this.MeasureFeature && m_bLearnCompleted == false) || tb_first_y.ValueOkay)
                    && ((this.MeasureFeature && m_bLearnCompleted == false) || tb_first_z.ValueOkay)
                    && ((this.MeasureFeature && m_bLearnCompleted == false) || tb_VectorAngle1.ValueOkay)
                    && ((this.MeasureFeature && m_bLearnCompleted == false) || tb_VectorAngle2.ValueOkay)
                    && ((this.panel_gridproperties.Visible == false) || tb_NumberofRows.ValueOkay)
                    && ((this.panel_gridproperties.Visible == false) || tb_PointsperRow.ValueOkay)
                    && ((this.panel_gridproperties.Visible == false || this.panel_option.Visible == false) || tb_Length.ValueOkay)
                    && ((this.panel_gridproperties.Visible == false || this.panel_option.Visible == false) || tb_Width.ValueOkay)
                    && ((this.panel_circularproperties.Visible == false) || tb_NofPoints.ValueOkay)
                    && ((this.panel_circularproperties.Visible == false || this.panel_circularoption.Visible == false) || tb_diameter.ValueOkay))
                { }
                else
                {
                    bRet = false;
                }

            }

            // Stored on failure as well, so a later failed check clears an earlier ready state.
            m_bIsInputFieldsReady = bRet;

            // Receives bRet either way, so the UI can show or clear the required-value message.
            if (bMsgRequired == true) FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);


            return bRet;
        }

        /// <summary>
        /// Clears only the measured boxes; nominal and pattern entries stay.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_first_x_actual);
            ClearText(tb_first_y_actual);
            ClearText(tb_first_z_actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);
        }

        /// <summary>
        /// Clears measured and nominal boxes but leaves the pattern boxes. SetWarningStars then
        /// runs so the now-empty nominal boxes can show their warning stars.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_first_x_actual);
            ClearText(tb_first_y_actual);
            ClearText(tb_first_z_actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);

            ClearText(tb_first_x);
            ClearText(tb_first_y);
            ClearText(tb_first_z);
            ClearText(tb_VectorAngle1);
            ClearText(tb_VectorAngle2);

            SetWarningStars();
        }

        #endregion

        #region Event

        #region PCDTextboxChanged Event

        /// <summary>
        /// Shared TextChanged handler for every entry box; NeedUpdateUI gates it so programmatic
        /// fills do not each trigger validation.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Grid mode toggles the length/width panel and circular mode the diameter panel.
        /// ValidateInputs reads these visibilities to decide whether those boxes are checked.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {

            if (this.MeasureMethod == PlaneMeasureMethod.GridPattern)
            {
                this.panel_option.Visible = bVisible;

                if (bVisible)
                {
                    // Rebuilds tab order across the properties group each time the grid option
                    // panel is shown.
                    TabOrderManager to = new TabOrderManager(this.gb_properties);
                    to.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
                }
            }
            else
            {
                this.panel_circularoption.Visible = bVisible;
            }

        }

        /// <summary>
        /// With AutoCheck off, clicking a radio button no longer changes the selection, so the
        /// pattern stays fixed while learning.
        /// </summary>
        public override void EnableControlsForLearn(bool bEnabled)
        {
            this.rb_gridpattern.AutoCheck = bEnabled;
            this.rb_circularpattern.AutoCheck = bEnabled;
        }

        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            EnableProperties(bEnabled);
            EnableParameters(bEnabled);
        }

        #region Enable TextCtrl

        /// <summary>
        /// ReadOnly and TabStop change together, so locked pattern boxes are also skipped by Tab.
        /// </summary>
        void EnableProperties(bool bEnabled)
        {
            tb_diameter.ReadOnly = !bEnabled;
            tb_NofPoints.ReadOnly = !bEnabled;

            tb_Width.ReadOnly = !bEnabled;
            tb_Length.ReadOnly = !bEnabled;
            tb_PointsperRow.ReadOnly = !bEnabled;
            tb_NumberofRows.ReadOnly = !bEnabled;

            tb_diameter.TabStop = bEnabled;
            tb_NofPoints.TabStop = bEnabled;

            tb_Width.TabStop = bEnabled;
            tb_Length.TabStop = bEnabled;
            tb_PointsperRow.TabStop = bEnabled;
            tb_NumberofRows.TabStop = bEnabled;

        }

        /// <summary>
        /// Only the nominal entry boxes; the measured boxes are read-only and untabbable from the
        /// designer.
        /// </summary>
        void EnableParameters(bool bEnabled)
        {
            tb_first_x.ReadOnly = !bEnabled;
            tb_first_y.ReadOnly = !bEnabled;
            tb_first_z.ReadOnly = !bEnabled;
            tb_VectorAngle1.ReadOnly = !bEnabled;
            tb_VectorAngle2.ReadOnly = !bEnabled;

            tb_first_x.TabStop = bEnabled;
            tb_first_y.TabStop = bEnabled;
            tb_first_z.TabStop = bEnabled;
            tb_VectorAngle1.TabStop = bEnabled;
            tb_VectorAngle2.TabStop = bEnabled;
        }

        #endregion

        private void MeasurePattern_CheckedChanged(object sender, EventArgs e)
        {
            // Style visitor applied to the panel that is about to be shown.
            NCStyleVisitor ncsv = new NCStyleVisitor();

            // Both radio buttons use this handler. The event from the button being unchecked is
            // ignored, so each selection change is handled once.
            if ((sender as RadioButton).Checked == true)
            {
                PlaneMeasureMethod mmtype;

                if (this.rb_gridpattern.Checked)
                {
                    mmtype = PlaneMeasureMethod.GridPattern;
                    ncsv.Apply(this.panel_gridproperties);
                }
                else
                {
                    mmtype = PlaneMeasureMethod.CircularPattern;
                    ncsv.Apply(this.panel_circularproperties);
                }

                // Goes through the MeasureMethod setter so the panel swap happens before listeners
                // are notified.
                this.MeasureMethod = mmtype;
                measureMethodChanged.Invoke();
            }
        }

        /// <summary>
        /// Only the five nominal boxes take part in mode checks; the pattern boxes are left out.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            this.boxesCheckedForMode.Add(tb_first_x);
            this.boxesCheckedForMode.Add(tb_first_y);
            this.boxesCheckedForMode.Add(tb_first_z);
            this.boxesCheckedForMode.Add(tb_VectorAngle1);
            this.boxesCheckedForMode.Add(tb_VectorAngle2);
        }

        /// <summary>
        /// Both panels start inside panel_forCounter. Adding one to gb_properties moves it there,
        /// and the Clear removes the previous one, so the group box holds only the selected panel.
        /// The other panel's Visible flag stays false, which ValidateInputs relies on.
        /// </summary>
        private void ShowProperties(PlaneMeasureMethod mmtype)
        {
            this.panel_circularproperties.Visible = false;
            this.panel_gridproperties.Visible = false;
            gb_properties.Controls.Clear();
            if (mmtype == PlaneMeasureMethod.CircularPattern)
            {
                gb_properties.Controls.Add(panel_circularproperties);
                this.panel_circularproperties.Visible = true;
                this.panel_circularproperties.Dock = DockStyle.Fill;
            }
            else
            {
                gb_properties.Controls.Add(panel_gridproperties);
                this.panel_gridproperties.Visible = true;
                this.panel_gridproperties.Dock = DockStyle.Fill;
            }
        }

        #region Auto generated code

        /// <summary>
        /// Designer dispose pattern; releases the components container before the base class
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. Defaults: length and width "0", rows and points per row "2" with lower
        /// limit 2, circular points "5", diameter "10". Nominal boxes start empty with warning
        /// stars, and measured boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Plane));
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel_gridproperties = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_option = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_Length = new PCDStarTextBox();
            this.tb_Width = new PCDStarTextBox();
            this.tb_NumberofRows = new PCDStarTextBoxLimited();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_PointsperRow = new PCDStarTextBoxLimited();
            this.panel_circularproperties = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_circularoption = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_diameter = new PCDStarTextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_NofPoints = new PCDStarTextBox();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_VectorAngle2_Actual = new System.Windows.Forms.TextBox();
            this.tb_first_z_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle1_Actual = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_first_x = new PCDStarTextBox();
            this.tb_first_y_actual = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_first_x_actual = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle1 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle2 = new System.Windows.Forms.Label();
            this.tb_first_y = new PCDStarTextBox();
            this.tb_first_z = new PCDStarTextBox();
            this.tb_VectorAngle1 = new PCDStarTextBox();
            this.tb_VectorAngle2 = new PCDStarTextBox();
            this.gb_measuremethod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_gridpattern = new System.Windows.Forms.RadioButton();
            this.rb_circularpattern = new System.Windows.Forms.RadioButton();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel_forCounter.SuspendLayout();
            this.panel_gridproperties.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel_option.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel_circularproperties.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel_circularoption.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.gb_measuremethod.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.gb_measuremethod, 1, 9);
            this.tableLayoutPanel7.Controls.Add(this.gb_properties, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.motionParamControl1, 0, 13);
            this.tableLayoutPanel7.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel7.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // panel_forCounter
            // 
            this.panel_forCounter.Controls.Add(this.panel_gridproperties);
            this.panel_forCounter.Controls.Add(this.panel_circularproperties);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel7.SetRowSpan(this.panel_forCounter, 7);
            // 
            // panel_gridproperties
            // 
            this.panel_gridproperties.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.panel_gridproperties, "panel_gridproperties");
            this.panel_gridproperties.Name = "panel_gridproperties";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.panel_option, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_NumberofRows, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_PointsperRow, 1, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.SetColumnSpan(this.panel_option, 2);
            // 
            // panel_option
            // 
            this.panel_option.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.panel_option, "panel_option");
            this.panel_option.Name = "panel_option";
            this.tableLayoutPanel4.SetRowSpan(this.panel_option, 2);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_Length, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_Width, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // tb_Length
            // 
            resources.ApplyResources(this.tb_Length, "tb_Length");
            this.tb_Length.Name = "tb_Length";
            this.tb_Length.PCDText = "0";
            this.tb_Length.ReadOnly = false;
            this.tb_Length.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_Length.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Length.WarningStarVisibility = false;
            this.tb_Length.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Width
            // 
            resources.ApplyResources(this.tb_Width, "tb_Width");
            this.tb_Width.Name = "tb_Width";
            this.tb_Width.PCDText = "0";
            this.tb_Width.ReadOnly = false;
            this.tb_Width.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_Width.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Width.WarningStarVisibility = false;
            this.tb_Width.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_NumberofRows
            // 
            resources.ApplyResources(this.tb_NumberofRows, "tb_NumberofRows");
            this.tb_NumberofRows.LowerLimit = 2D;
            this.tb_NumberofRows.Name = "tb_NumberofRows";
            this.tb_NumberofRows.PCDText = "2";
            this.tb_NumberofRows.ReadOnly = false;
            this.tb_NumberofRows.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_NumberofRows.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofRows.WarningStarVisibility = false;
            this.tb_NumberofRows.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tb_PointsperRow
            // 
            resources.ApplyResources(this.tb_PointsperRow, "tb_PointsperRow");
            this.tb_PointsperRow.LowerLimit = 2D;
            this.tb_PointsperRow.Name = "tb_PointsperRow";
            this.tb_PointsperRow.PCDText = "2";
            this.tb_PointsperRow.ReadOnly = false;
            this.tb_PointsperRow.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_PointsperRow.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_PointsperRow.WarningStarVisibility = false;
            this.tb_PointsperRow.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // panel_circularproperties
            // 
            this.panel_circularproperties.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.panel_circularproperties, "panel_circularproperties");
            this.panel_circularproperties.Name = "panel_circularproperties";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.panel_circularoption, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // panel_circularoption
            // 
            this.panel_circularoption.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel_circularoption, "panel_circularoption");
            this.panel_circularoption.Name = "panel_circularoption";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_diameter, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label15.Name = "label15";
            // 
            // tb_diameter
            // 
            resources.ApplyResources(this.tb_diameter, "tb_diameter");
            this.tb_diameter.Name = "tb_diameter";
            this.tb_diameter.PCDText = "10";
            this.tb_diameter.ReadOnly = false;
            this.tb_diameter.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_diameter.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_diameter.WarningStarVisibility = false;
            this.tb_diameter.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_NofPoints, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // tb_NofPoints
            // 
            resources.ApplyResources(this.tb_NofPoints, "tb_NofPoints");
            this.tb_NofPoints.Name = "tb_NofPoints";
            this.tb_NofPoints.PCDText = "5";
            this.tb_NofPoints.ReadOnly = false;
            this.tb_NofPoints.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_NofPoints.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NofPoints.WarningStarVisibility = false;
            this.tb_NofPoints.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel7.SetRowSpan(this.gb_parameters, 9);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tb_VectorAngle2_Actual, 3, 5);
            this.tableLayoutPanel6.Controls.Add(this.tb_first_z_actual, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_VectorAngle1_Actual, 3, 4);
            this.tableLayoutPanel6.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_first_x, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_first_y_actual, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_first_x_actual, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.lbl_vectorAngle1, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.lbl_vectorAngle2, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.tb_first_y, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.tb_first_z, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_VectorAngle1, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.tb_VectorAngle2, 1, 5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tb_VectorAngle2_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle2_Actual, "tb_VectorAngle2_Actual");
            this.tb_VectorAngle2_Actual.Name = "tb_VectorAngle2_Actual";
            this.tb_VectorAngle2_Actual.ReadOnly = true;
            this.tb_VectorAngle2_Actual.TabStop = false;
            // 
            // tb_first_z_actual
            // 
            resources.ApplyResources(this.tb_first_z_actual, "tb_first_z_actual");
            this.tb_first_z_actual.Name = "tb_first_z_actual";
            this.tb_first_z_actual.ReadOnly = true;
            this.tb_first_z_actual.TabStop = false;
            // 
            // tb_VectorAngle1_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle1_Actual, "tb_VectorAngle1_Actual");
            this.tb_VectorAngle1_Actual.Name = "tb_VectorAngle1_Actual";
            this.tb_VectorAngle1_Actual.ReadOnly = true;
            this.tb_VectorAngle1_Actual.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tb_first_x
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_first_x, 2);
            resources.ApplyResources(this.tb_first_x, "tb_first_x");
            this.tb_first_x.Name = "tb_first_x";
            this.tb_first_x.PCDText = "";
            this.tb_first_x.ReadOnly = false;
            this.tb_first_x.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_first_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_first_x.WarningStarVisibility = true;
            this.tb_first_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_first_y_actual
            // 
            resources.ApplyResources(this.tb_first_y_actual, "tb_first_y_actual");
            this.tb_first_y_actual.Name = "tb_first_y_actual";
            this.tb_first_y_actual.ReadOnly = true;
            this.tb_first_y_actual.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_first_x_actual
            // 
            resources.ApplyResources(this.tb_first_x_actual, "tb_first_x_actual");
            this.tb_first_x_actual.Name = "tb_first_x_actual";
            this.tb_first_x_actual.ReadOnly = true;
            this.tb_first_x_actual.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // lbl_vectorAngle1
            // 
            resources.ApplyResources(this.lbl_vectorAngle1, "lbl_vectorAngle1");
            this.lbl_vectorAngle1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_vectorAngle1.Name = "lbl_vectorAngle1";
            // 
            // lbl_vectorAngle2
            // 
            resources.ApplyResources(this.lbl_vectorAngle2, "lbl_vectorAngle2");
            this.lbl_vectorAngle2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_vectorAngle2.Name = "lbl_vectorAngle2";
            // 
            // tb_first_y
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_first_y, 2);
            resources.ApplyResources(this.tb_first_y, "tb_first_y");
            this.tb_first_y.Name = "tb_first_y";
            this.tb_first_y.PCDText = "";
            this.tb_first_y.ReadOnly = false;
            this.tb_first_y.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_first_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_first_y.WarningStarVisibility = true;
            this.tb_first_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_first_z
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_first_z, 2);
            resources.ApplyResources(this.tb_first_z, "tb_first_z");
            this.tb_first_z.Name = "tb_first_z";
            this.tb_first_z.PCDText = "";
            this.tb_first_z.ReadOnly = false;
            this.tb_first_z.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_first_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_first_z.WarningStarVisibility = true;
            this.tb_first_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle1
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_VectorAngle1, 2);
            resources.ApplyResources(this.tb_VectorAngle1, "tb_VectorAngle1");
            this.tb_VectorAngle1.Name = "tb_VectorAngle1";
            this.tb_VectorAngle1.PCDText = "";
            this.tb_VectorAngle1.ReadOnly = false;
            this.tb_VectorAngle1.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_VectorAngle1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle1.WarningStarVisibility = true;
            this.tb_VectorAngle1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle2
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_VectorAngle2, 2);
            resources.ApplyResources(this.tb_VectorAngle2, "tb_VectorAngle2");
            this.tb_VectorAngle2.Name = "tb_VectorAngle2";
            this.tb_VectorAngle2.PCDText = "";
            this.tb_VectorAngle2.ReadOnly = false;
            this.tb_VectorAngle2.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            this.tb_VectorAngle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle2.WarningStarVisibility = true;
            this.tb_VectorAngle2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_measuremethod
            // 
            this.gb_measuremethod.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.gb_measuremethod, "gb_measuremethod");
            this.gb_measuremethod.Name = "gb_measuremethod";
            this.tableLayoutPanel7.SetRowSpan(this.gb_measuremethod, 3);
            this.gb_measuremethod.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.rb_gridpattern, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.rb_circularpattern, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // rb_gridpattern
            // 
            resources.ApplyResources(this.rb_gridpattern, "rb_gridpattern");
            this.rb_gridpattern.Name = "rb_gridpattern";
            this.rb_gridpattern.TabStop = true;
            this.rb_gridpattern.UseVisualStyleBackColor = true;
            this.rb_gridpattern.CheckedChanged += new System.EventHandler(this.MeasurePattern_CheckedChanged);
            // 
            // rb_circularpattern
            // 
            resources.ApplyResources(this.rb_circularpattern, "rb_circularpattern");
            this.rb_circularpattern.Name = "rb_circularpattern";
            this.rb_circularpattern.TabStop = true;
            this.rb_circularpattern.UseVisualStyleBackColor = true;
            this.rb_circularpattern.CheckedChanged += new System.EventHandler(this.MeasurePattern_CheckedChanged);
            // 
            // gb_properties
            // 
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel7.SetRowSpan(this.gb_properties, 6);
            this.tabSchemeProvider1.SetTabScheme(this.gb_properties, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            this.gb_properties.TabStop = false;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel7.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0D;
            this.tabSchemeProvider1.SetTabScheme(this.motionParamControl1, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel7.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Off;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Normal;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel7.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // Plane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel7);
            this.Name = "Plane";
            this.Load += new System.EventHandler(this.Plane_Load);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel_forCounter.ResumeLayout(false);
            this.panel_gridproperties.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel_option.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panel_circularproperties.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.panel_circularoption.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.gb_measuremethod.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gives the base class the option control created in InitializeComponent.
        /// </summary>
        public override MeasureOptionControl get_OptionObj()
        {
            return this.measureOptionControl1;
        }

        /// <summary>
        /// Gives the base class the motion-parameter control created in InitializeComponent.
        /// </summary>
        public override NCLiteUI.Forms.CustomControl.MotionParamControl get_MotionParamObj()
        {
            return this.motionParamControl1;
        }

        /// <summary>
        /// Gives the base class the comment control created in InitializeComponent.
        /// </summary>
        public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
        {
            return this.commentControl1;
        }
        #endregion

        /// <summary>
        /// Parameterless notification type used by measureMethodChanged when the plane pattern
        /// changes.
        /// </summary>
        public delegate void MeasurePatternChanged();
    }
}
