/*
 * A child form for a line feature, embedded inside the window whose handle is held in
 * Global.FeatureHandle. Its properties map the nominal start point, length, point count and vector
 * angle to input boxes, and write measured results into read-only boxes. Every input box's text
 * change, and the axis control's text-change callback, run ValidateInputs. ValidateInputs stores
 * its verdict in m_bIsInputFieldsReady. EnableControls switches the inputs between editable and
 * read-only as one group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using NCLiteUI.Forms.CustomControl;
using SMcMaster;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public class Line : Feature
    {
        #region Input & Output properties
        /// <summary>
        /// The getter builds a new three-element array on each call: each box's text is converted
        /// to double and passed through FormatValue. The setter reads indexes 0 to 2, so it needs
        /// an array of at least three elements.
        /// </summary>
        public double[] Nominal_Point
        {
            get
            {
                double[] value = new double[3];
                value[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_start_ptX.PCDText), ConvertType.Normal);
                value[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_start_ptY.PCDText), ConvertType.Normal);
                value[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_start_ptZ.PCDText), ConvertType.Normal);
                return value;
            }
            set
            {
                // The nominal setters pass true as FormatValue's second argument, while
                // Actual_Point passes false.
                textControl(this.tb_start_ptX, globalManager.FormatValue(value[0], true, ConvertType.Normal));
                textControl(this.tb_start_ptY, globalManager.FormatValue(value[1], true, ConvertType.Normal));
                textControl(this.tb_start_ptZ, globalManager.FormatValue(value[2], true, ConvertType.Normal));
            }
        }

        /// <summary>
        /// Round-trips through the same convert-then-FormatValue path as each Nominal_Point
        /// coordinate.
        /// </summary>
        public double Length
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Length.PCDText), ConvertType.Normal);
            }
            set
            {
                textControl(this.tb_Length, globalManager.FormatValue(value, true, ConvertType.Normal));
            }
        }

        /// <summary>
        /// Write-only; it fills the read-only result boxes, which ClearResults and ClearAllInput
        /// empty.
        /// </summary>
        public double[] Actual_Point
        {
            set
            {
                textControl(this.tb_centerx_actual, globalManager.FormatValue(value[0], false, ConvertType.Normal));
                textControl(this.tb_centery_actual, globalManager.FormatValue(value[1], false, ConvertType.Normal));
                textControl(this.tb_centerz_actual, globalManager.FormatValue(value[2], false, ConvertType.Normal));
            }
        }

        /// <summary>
        /// The box behind this is a PCDStarTextBoxLimited, set up in InitializeComponent as a
        /// positive integer with LowerLimit 2.
        /// </summary>
        public int NumberOfPoints
        {
            get
            {
                return Global.ConvertToInt(tb_PointsToMeasure.PCDText);
            }
            set
            {
                textControl(this.tb_PointsToMeasure, value.ToString());
            }
        }

        /// <summary>
        /// Unlike the coordinate getters, this getter returns the converted double without passing
        /// it through FormatValue; only the setter formats, via FormatAngleValue.
        /// </summary>
        public double Nominal_Vector_Angle
        {
            get
            {
                return Global.ConvertToDouble(tb_VectorAngle.PCDText);
            }
            set
            {
                textControl(this.tb_VectorAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        public double Actual_Vector_Angle
        {
            set
            {
                textControl(this.tb_VectorAngle_Actual, globalManager.FormatAngleValue(value, true));
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region Constructor & Initialization
        /// <summary>
        /// InitializeComponent must run first, because the following calls use the controls it
        /// creates. SetTopLevel(false) lets the form sit inside a parent window. The axis control
        /// is hidden from the start.
        /// </summary>
        public Line()
        {
            InitializeComponent();
            SetTopLevel(false);
            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);
            InitialResourceString();

            axisMeasCtrl.Visible = false;

        }
        /// <summary>
        /// Overwrites the designer label texts with localized strings; some of them get a trailing
        /// colon.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            this.label6.Text = GlobalResource.StringRes.PCD_MEASUREMENT_HEIGHT + ":";
            this.label2.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
            this.label14.Text = GlobalResource.StringRes.PCD_LENGTH + ":";
            this.chk_measrightside.Text = GlobalResource.StringRes.PCD_MEASURE_RIGHT_SIDE;
            this.gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.label3.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            this.label1.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            this.label5.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
        }

        /// <summary>
        /// Style is replaced with a fixed value rather than combined with the base style. Size,
        /// position and parent all come from Global, so every instance opens at the same place
        /// inside the feature window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {

                CreateParams rv = base.CreateParams;
                rv.Style = 0x44000000;
                rv.Height = Global.SubFormHeight;
                rv.Width = Global.SubFormWidth;
                rv.X = Global.SubFormLocation.X;
                rv.Y = Global.SubFormLocation.Y;
                rv.Parent = Global.FeatureHandle;
                
                return rv;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["LINE"];
        }

        /// <summary>
        /// Hooks the axis control's text-change callback after InitialFeatureLoad, so edits there
        /// get the same validation as this form's own boxes.
        /// </summary>
        private void Line_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();

            axisMeasCtrl.TextChangeUpdateUI = ReportingAxisTextChange;
            tb_start_ptX.Focus();
        }

        /// <summary>
        /// Guarded by NeedUpdateUI in the same way as PCDTextChanged.
        /// </summary>
        void ReportingAxisTextChange()
        {
            if (NeedUpdateUI)
                ValidateInputs(true);
        }

        /// <summary>
        /// Returns the same control as get_3AxesReportingObj.
        /// </summary>
        public ZAxisMeasControl AxisMeasControl
        {
            get
            {
                return axisMeasCtrl;
            }
        }
        #endregion

        #region Display
        /// <summary>
        /// Nominal position and angle are always logged. Point count, length and the right-side
        /// flag are logged only when MeasureFeature is false. The base class output follows.
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write(("Nominal Position:"));
            LogFileOutput.MenuLogOut.Write(("X:" + tb_start_ptX.PCDText));
            LogFileOutput.MenuLogOut.Write(("Y:" + tb_start_ptY.PCDText));
            LogFileOutput.MenuLogOut.Write(("Z:" + tb_start_ptZ.PCDText));
            LogFileOutput.MenuLogOut.Write(("Vector Angle:" + tb_VectorAngle.PCDText));

            if (!MeasureFeature)
            {
                LogFileOutput.MenuLogOut.Write(("Points Number:" + tb_PointsToMeasure.PCDText));
                LogFileOutput.MenuLogOut.Write(("Length:" + tb_Length.PCDText));
                LogFileOutput.MenuLogOut.Write(("Is Measure Right Side:" + chk_measrightside.Checked.ToString()));
            }
            base.LogScreen();
        }
        #endregion

        #region UIControl
        /// <summary>
        /// The per-box checks run only if ValidateCommons passes. Because &amp;&amp; binds tighter
        /// than ||, each nominal box is waived when MeasureFeature is true and m_bLearnCompleted is
        /// false. Example: with MeasureFeature true, learning not completed and X empty, the X term
        /// is still true, so only length, point count and the axis control decide. Length is
        /// checked only while panel_option is visible. A false IsInputOkay on the axis control
        /// fails validation regardless.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool rv = ValidateCommons();

            if (rv == true)
            {
                if (!((MeasureFeature && !m_bLearnCompleted || tb_start_ptX.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_start_ptY.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_start_ptZ.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_VectorAngle.ValueOkay) &&
                    (!panel_option.Visible || tb_Length.ValueOkay) &&
                    tb_PointsToMeasure.ValueOkay) || !axisMeasCtrl.IsInputOkay)
                {
                    rv = false;
                }
            }
            m_bIsInputFieldsReady = rv;

            // FireMsgtoUI is given the result as well as the message, so it is called on both
            // success and failure.
            if (bMsgRequired)
                FireMsgtoUI(rv, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return rv;

        }
        /// <summary>
        /// Silent validation; it still updates m_bIsInputFieldsReady.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }
        public override void ClearResults()
        {
            ClearText(this.tb_centerx_actual);
            ClearText(this.tb_centery_actual);
            ClearText(this.tb_centerz_actual);
            ClearText(this.tb_VectorAngle_Actual);
        }
        /// <summary>
        /// Clears results and the four nominal boxes but leaves length, point count and height
        /// untouched, then refreshes the warning stars.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(this.tb_centerx_actual);
            ClearText(this.tb_centery_actual);
            ClearText(this.tb_centerz_actual);
            ClearText(this.tb_VectorAngle_Actual);

            ClearText(this.tb_start_ptX);
            ClearText(this.tb_start_ptY);
            ClearText(this.tb_start_ptZ);
            ClearText(this.tb_VectorAngle);
            
            SetWarningStars();
        }

        /// <summary>
        /// Wired to TextChangedEvent on all seven PCDStar boxes in InitializeComponent.
        /// </summary>
        void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Visibility of panel_option also decides whether ValidateInputs checks Length. When the
        /// panel is shown, the tab order of gb_properties is rebuilt across-first.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            panel_option.Visible = bVisible;
            if (bVisible == true)
            {
                TabOrderManager manager = new TabOrderManager(gb_properties);
                manager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
            }
        }

        public bool MeasureToRight
        {
            get { return chk_measrightside.Checked; }
            set { chk_measrightside.Checked = value; }
        }

        /// <summary>
        /// The axis control is null-checked before its controls are switched.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            EnableProperties(bEnabled);
            EnableParameters(bEnabled);

            if (axisMeasCtrl != null) axisMeasCtrl.EnableControls(bEnabled);          
        }

        /// <summary>
        /// AutoCheck false stops clicks from toggling the checkbox while it stays visible.
        /// </summary>
        private void EnableProperties(bool bEnabled)
        {
            this.tb_MeasureHeight.ReadOnly = !bEnabled;
            this.tb_PointsToMeasure.ReadOnly = !bEnabled;
            this.tb_Length.ReadOnly = !bEnabled;
            this.tb_MeasureHeight.TabStop = bEnabled;
            this.tb_PointsToMeasure.TabStop = bEnabled;
            this.tb_Length.TabStop = bEnabled;
            this.chk_measrightside.AutoCheck = bEnabled;
        }

        /// <summary>
        /// The result boxes are not touched here; they stay read-only in every mode.
        /// </summary>
        private void EnableParameters(bool bEnabled)
        {
            this.tb_start_ptX.ReadOnly = !bEnabled;
            this.tb_start_ptY.ReadOnly = !bEnabled;
            this.tb_start_ptZ.ReadOnly = !bEnabled;
            this.tb_VectorAngle.ReadOnly = !bEnabled;
            this.tb_start_ptX.TabStop = bEnabled;
            this.tb_start_ptY.TabStop = bEnabled;
            this.tb_start_ptZ.TabStop = bEnabled;
            this.tb_VectorAngle.TabStop = bEnabled;
        }

        public override ZAxisMeasControl get_3AxesReportingObj()
        {
            return axisMeasCtrl;
        }

        /// <summary>
        /// Registers the same four nominal boxes whose checks ValidateInputs waives in measure mode
        /// before learning completes.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_start_ptX);
            boxesCheckedForMode.Add(tb_start_ptY);
            boxesCheckedForMode.Add(tb_start_ptZ);
            boxesCheckedForMode.Add(tb_VectorAngle);
        }


        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Winform Designer generated code

        /// <summary>
        /// Layout comes from the resource file. The nominal, length, height and point-count boxes
        /// subscribe PCDTextChanged here, and the point count gets its lower limit of 2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NCLiteUI.Forms.Measure.Features.Line));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_start_ptX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle_Actual = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_start_ptY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_start_ptZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_option = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.chk_measrightside = new System.Windows.Forms.CheckBox();
            this.tb_Length = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_MeasureHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_PointsToMeasure = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_option.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameters
            //
            this.gb_parameters.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 8);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_start_ptX, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_VectorAngle_Actual, 3, 4);
            this.tableLayoutPanel6.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.tb_start_ptY, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.tb_start_ptZ, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_VectorAngle, 1, 4);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tb_start_ptX
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_start_ptX, 2);
            resources.ApplyResources(this.tb_start_ptX, "tb_start_ptX");
            this.tb_start_ptX.Name = "tb_start_ptX";
            this.tb_start_ptX.PCDText = "";
            this.tb_start_ptX.ReadOnly = false;
            this.tb_start_ptX.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_start_ptX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_start_ptX.WarningStarVisibility = true;
            this.tb_start_ptX.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_VectorAngle_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle_Actual, "tb_VectorAngle_Actual");
            this.tb_VectorAngle_Actual.Name = "tb_VectorAngle_Actual";
            this.tb_VectorAngle_Actual.ReadOnly = true;
            this.tb_VectorAngle_Actual.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            // tb_start_ptY
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_start_ptY, 2);
            resources.ApplyResources(this.tb_start_ptY, "tb_start_ptY");
            this.tb_start_ptY.Name = "tb_start_ptY";
            this.tb_start_ptY.PCDText = "";
            this.tb_start_ptY.ReadOnly = false;
            this.tb_start_ptY.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_start_ptY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_start_ptY.WarningStarVisibility = true;
            this.tb_start_ptY.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_start_ptZ
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_start_ptZ, 2);
            resources.ApplyResources(this.tb_start_ptZ, "tb_start_ptZ");
            this.tb_start_ptZ.Name = "tb_start_ptZ";
            this.tb_start_ptZ.PCDText = "";
            this.tb_start_ptZ.ReadOnly = false;
            this.tb_start_ptZ.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_start_ptZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_start_ptZ.WarningStarVisibility = true;
            this.tb_start_ptZ.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_VectorAngle, 2);
            resources.ApplyResources(this.tb_VectorAngle, "tb_VectorAngle");
            this.tb_VectorAngle.Name = "tb_VectorAngle";
            this.tb_VectorAngle.PCDText = "";
            this.tb_VectorAngle.ReadOnly = false;
            this.tb_VectorAngle.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_VectorAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle.WarningStarVisibility = true;
            this.tb_VectorAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 5);
            this.tabSchemeProvider1.SetTabScheme(this.gb_properties, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel_option, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_MeasureHeight, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_PointsToMeasure, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel_option
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel_option, 2);
            this.panel_option.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel_option, "panel_option");
            this.panel_option.Name = "panel_option";
            this.tableLayoutPanel2.SetRowSpan(this.panel_option, 2);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chk_measrightside, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_Length, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // chk_measrightside
            // 
            resources.ApplyResources(this.chk_measrightside, "chk_measrightside");
            this.tableLayoutPanel3.SetColumnSpan(this.chk_measrightside, 2);
            this.chk_measrightside.Name = "chk_measrightside";
            this.chk_measrightside.UseVisualStyleBackColor = true;
            // 
            // tb_Length
            // 
            resources.ApplyResources(this.tb_Length, "tb_Length");
            this.tb_Length.Name = "tb_Length";
            this.tb_Length.PCDText = "";
            this.tb_Length.ReadOnly = false;

            this.tb_Length.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_Length.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Length.WarningStarVisibility = true;
            this.tb_Length.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_MeasureHeight
            // 
            resources.ApplyResources(this.tb_MeasureHeight, "tb_MeasureHeight");
            this.tb_MeasureHeight.Name = "tb_MeasureHeight";
            this.tb_MeasureHeight.PCDText = "";
            this.tb_MeasureHeight.ReadOnly = false;
            this.tb_MeasureHeight.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_MeasureHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_MeasureHeight.WarningStarVisibility = true;
            this.tb_MeasureHeight.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_PointsToMeasure
            // 
            resources.ApplyResources(this.tb_PointsToMeasure, "tb_PointsToMeasure");
            this.tb_PointsToMeasure.LowerLimit = 2;
            this.tb_PointsToMeasure.Name = "tb_PointsToMeasure";
            this.tb_PointsToMeasure.PCDText = "";
            this.tb_PointsToMeasure.ReadOnly = false;
            this.tb_PointsToMeasure.TextEntryMode = KeyBoard.EntryMode.KeyboardOnly;
            this.tb_PointsToMeasure.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_PointsToMeasure.WarningStarVisibility = true;
            this.tb_PointsToMeasure.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.axisMeasCtrl, 1, 8);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 7);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.HandwritingOnly;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.eLearn;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            //
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 4);
            this.motionParamControl1.SearchDistance = 0;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel5.SetRowSpan(this.axisMeasCtrl, 8);
            // 
            // Line
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Line";
            this.Load += new System.EventHandler(this.Line_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_option.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_VectorAngle_Actual;
        private System.Windows.Forms.TextBox tb_centery_actual;
        private System.Windows.Forms.TextBox tb_centerx_actual;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel_forCounter;
        private CommentControl commentControl1;
        private MeasureOptionControl measureOptionControl1;
        private MotionParamControl motionParamControl1;
        private ZAxisMeasControl axisMeasCtrl;
        private System.Windows.Forms.TextBox tb_centerz_actual;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Panel panel_option;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chk_measrightside;

        /// <summary>
        /// Nominal inputs, read and written through the properties and ValidateInputs.
        /// </summary>
        private PCDStarTextBox tb_start_ptX;
        private PCDStarTextBox tb_start_ptY;
        private PCDStarTextBox tb_start_ptZ;
        private PCDStarTextBox tb_VectorAngle;
        private PCDStarTextBox tb_Length;
        private PCDStarTextBox tb_MeasureHeight;
        /// <summary>
        /// Limited variant that carries LowerLimit, used for the point count.
        /// </summary>
        private PCDStarTextBoxLimited tb_PointsToMeasure;

        #region Override ICADObject
        /// <summary>
        /// These three overrides expose the embedded option, motion-parameter and comment controls.
        /// </summary>
        public override MeasureOptionControl get_OptionObj()
        {
            return this.measureOptionControl1;
        }
        public override MotionParamControl get_MotionParamObj()
        {
            return this.motionParamControl1;
        }
        public override CommentControl get_CommentObj()
        {
            return this.commentControl1;
        }
        #endregion


    }
}
