/*
 * Hosts the data-entry page for an outside-cone feature as a child window inside another window.
 * Nominal centre, half angle and two vector angles are typed into star text boxes, and measured
 * values go into read-only boxes beside them. A second group holds the sampling settings: points
 * per level, number of levels, start and end angle, and optional top and bottom heights. The typed
 * properties turn numbers into text and back through globalManager and Global. Every
 * designer-wired text change reaches PCDTextChanged, which reruns ValidateInputs; that stores the
 * result in m_bIsInputFieldsReady and can report it through FireMsgtoUI.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utilities;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
	/// <summary>
	/// A feature sub-form built by InitializeComponent and embedded as a child window through
	/// SetTopLevel(false) and the CreateParams override.
	/// </summary>
	public class Cone_Outside : Feature
	{
        private System.Windows.Forms.GroupBox gb_parameters;
        private Label label2;
        private Label label1;
        private TextBox tb_HalfAngle_Actual;
        private Label lbl_Nom;
        private TextBox tb_VectorAngle2_Actual;
        private TextBox tb_centery_actual;
        private TextBox tb_VectorAngle1_Actual;
        private TextBox tb_centerx_actual;
        private System.Windows.Forms.Label lbl_vectorAngle1;
        private System.Windows.Forms.Label lbl_vectorAngle2;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel_option;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_btm;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel_forCounter;
        private NCLiteUI.Forms.CustomControl.MeasureOptionControl measureOptionControl1;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private ZAxisMeasControl axisMeasCtrl;
        private TextBox tb_centerz_actual;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private PCDStarTextBox tb_center_x;
        private PCDStarTextBox tb_center_y;
        private PCDStarTextBox tb_center_z;
        private PCDStarTextBox tb_TopLevel_Height;
        private PCDStarTextBox tb_BottomLevel_Height;
        private PCDStarTextBoxLimited tb_NumberofPoints;
        private PCDStarTextBoxLimited tb_num_level;
        private PCDStarTextBox tb_StartAngle;
        private PCDStarTextBox tb_EndAngle;
        private PCDStarTextBox tb_HalfAngle;
        private PCDStarTextBox tb_VectorAngle1;
        private PCDStarTextBox tb_VectorAngle2;
        /// <summary>
        /// The getter parses the x, y and z boxes and passes each through
        /// globalManager.FormatValue, returning a new array on every read. The setter needs an
        /// array of at least three elements, mapped as 0 to x, 1 to y and 2 to z.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] temp = new double[3];
                temp[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText));
                temp[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText));
                temp[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText));
                return temp;
            }

            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true));
            }
        }

        /// <summary>
        /// Write-only: measured centre values are displayed but never read back. The setter calls
        /// FormatValue with false, while the nominal Center setter passes true.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false));
                textControl(tb_centery_actual, globalManager.FormatValue(value[1], false));
                textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false));
            }
        }

        /// <summary>
        /// Unlike Center, the getter returns the parsed values without passing them through
        /// FormatValue. The setter needs at least two elements, one for each vector-angle box.
        /// </summary>
        public double[] NominalVectorAngles
        {
            get
            {
                double[] temp = new double[2];
                temp[0] = Global.ConvertToDouble(tb_VectorAngle1.PCDText);
                temp[1] = Global.ConvertToDouble(tb_VectorAngle2.PCDText);
                return temp;
            }
            set
            {
                textControl(tb_VectorAngle1, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2, globalManager.FormatAngleValue(value[1], true));
            }
        }

        /// <summary>
        /// Write-only display of the measured vector angles; the value needs at least two elements.
        /// </summary>
        public double[] ActualVectorAngles
        {
            set
            {
                textControl(tb_VectorAngle1_Actual, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2_Actual, globalManager.FormatAngleValue(value[1], true));
            }
        }

        public double Angle_Nominal
        {
            get { return Global.ConvertToDouble(tb_HalfAngle.PCDText); }
            set { textControl(tb_HalfAngle, globalManager.FormatAngleValue(value, true)); }
        }

        public double Angle_Actual
        {
            set { textControl(tb_HalfAngle_Actual, globalManager.FormatAngleValue(value, false)); }
        }

        public double TopLevel_Height
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_TopLevel_Height.PCDText)); }
            set { textControl(tb_TopLevel_Height, globalManager.FormatValue(value, true)); }
        }

        public double BottomLevel_Height
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_BottomLevel_Height.PCDText)); }
            set { textControl(tb_BottomLevel_Height, globalManager.FormatValue(value, true)); }
        }

        /// <summary>
        /// For an int, "F0" writes just the digits, so 5 becomes "5".
        /// </summary>
        public int NumberLevels
        {
            get { return Global.ConvertToInt(tb_num_level.PCDText); }
            set { textControl(tb_num_level, value.ToString("F0")); }
        }

        /// <summary>
        /// Reads and writes the same tb_NumberofPoints box as NumberOfPoints, so setting either
        /// property changes the other.
        /// </summary>
        public int PointsPerLevel
        {
            get { return Global.ConvertToInt(tb_NumberofPoints.PCDText); }
            set { textControl(tb_NumberofPoints, value.ToString()); }
        }

        public double StartAngle
        {
            get { return Global.ConvertToDouble(tb_StartAngle.PCDText); }
            set { textControl(tb_StartAngle, globalManager.FormatAngleValue(value, true)); }
        }

        public double EndAngle
        {
            get { return Global.ConvertToDouble(tb_EndAngle.PCDText); }
            set { textControl(tb_EndAngle, globalManager.FormatAngleValue(value, true)); }
        }

        public int NumberOfPoints
        {
            get { return Global.ConvertToInt(tb_NumberofPoints.PCDText); }
            set { this.textControl(tb_NumberofPoints, value.ToString("F0")); }
        }




		// Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because every later call touches the controls it
		/// creates. InitialResourceString then replaces the designer captions with localized text.
		/// </summary>
		public Cone_Outside()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Keeps the form from being a top-level window so it can sit inside the parent handle
			// that CreateParams supplies.
			this.SetTopLevel(false);

            // Hands the row-spanning panel_forCounter to the base class, which fills it.
            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);

            InitialResourceString();

            // The axis measurement control is hidden here, and Cone_Outside_Load hides and
            // disables it again once the form loads.
            axisMeasCtrl.Visible = false;
		}


        /// <summary>
        /// Each caption gets a trailing colon. InitVectorAngleNames can later replace the two
        /// vector-angle captions set here.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            this.label14.Text = GlobalResource.StringRes.PCD_POINTS_PER_LEVEL + ":";
            this.label5.Text = GlobalResource.StringRes.PCD_NUMBER_OF_LEVELS + ":";
            this.label13.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            this.label12.Text = GlobalResource.StringRes.PCD_END_ANGLE + ":";
            this.label3.Text = GlobalResource.StringRes.PCD_TOP_HEIGHT + ":";
            this.lbl_btm.Text = GlobalResource.StringRes.PCD_BOTTOM_HEIGHT + ":";

            this.gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            this.label2.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            this.lbl_Nom.Text = GlobalResource.StringRes.PCD_HALF_ANGLE + ":";
            this.lbl_vectorAngle1.Text = GlobalResource.StringRes.PCD_ANGLE_TO_Z + ":";
            this.lbl_vectorAngle2.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
        }


        /// <summary>
        /// Builds window parameters that embed the form in the feature window, taking size and
        /// position from Global.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Param = base.CreateParams;
                // The base style is replaced, not combined, so only WS_CHILD and WS_CLIPSIBLINGS
                // remain set.
                Param.Style = WS_CHILD | WS_CLIPSIBLINGS; ;
                Param.Height = Global.get_SubFormHeight();
                Param.Width = Global.get_SubFormWidth();
                Param.X = Global.get_SubFormLocation().X;
                Param.Y = Global.get_SubFormLocation().Y;
                Param.Parent = Global.get_FeatureHandle();

                return Param;
            }

        }

        public override Image getIconImage()
        {
            return Global.get_LogoImageList().Images["CONE_OUTSIDE"];
        }

        /// <summary>
        /// Runs the base InitialFeatureLoad first, then turns off search distance and puts the
        /// cursor in the X centre box.
        /// </summary>
        private void Cone_Outside_Load(object sender, System.EventArgs e)
        {
            InitialFeatureLoad();
            axisMeasCtrl.Enabled = false;
            axisMeasCtrl.Hide();
            motionParamControl1.EnableSearchDistance(false);
            tb_center_x.Focus();
        }

        private void ReportingAxisTextChange()
        {
            if (this.NeedUpdateUI) this.ValidateInputs(true);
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

        /// <summary>
        /// Expects at least two names; index 0 goes to the first vector-angle label and index 1 to
        /// the second.
        /// </summary>
        public void InitVectorAngleNames(string[] names)
        {
            lbl_vectorAngle1.Text = names[0];
            lbl_vectorAngle2.Text = names[1];
        }

        /// <summary>
        /// Validates without a message, but still updates m_bIsInputFieldsReady as a side effect.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Logs the raw box text, not the parsed numbers. Heights are logged only when
        /// MeasureFeature is false, which is a different test from the panel_option visibility that
        /// ValidateInputs uses.
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Half Angle:" + tb_HalfAngle.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 1:" + tb_VectorAngle1.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 2:" + tb_VectorAngle2.PCDText);
            LogFileOutput.MenuLogOut.Write("Points per Level:" + tb_NumberofPoints.PCDText);
            LogFileOutput.MenuLogOut.Write("Level number:" + tb_num_level.PCDText);
            LogFileOutput.MenuLogOut.Write("Start Angle:" + tb_StartAngle.PCDText);
            LogFileOutput.MenuLogOut.Write("End Angle:" + tb_EndAngle.PCDText);
            if (!this.MeasureFeature)
            {
                LogFileOutput.MenuLogOut.Write("Top Level Height:" + tb_TopLevel_Height.PCDText);
                LogFileOutput.MenuLogOut.Write("Bottom Level Height:" + tb_BottomLevel_Height.PCDText);
            }
            base.LogScreen();
        }



        /// <summary>
        /// Runs the common checks first, then the cone-specific ones. The result is stored in
        /// m_bIsInputFieldsReady and optionally reported to the UI.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool ValidateInputs = ValidateCommons();

            if (ValidateInputs)
            {
                // Since && binds before ||, each guarded term reads "(MeasureFeature &&
                // !m_bLearnCompleted) || box.ValueOkay". So while measuring before learning is
                // completed, the centre, vector-angle and half-angle boxes are not checked.
                // Example: MeasureFeature true, m_bLearnCompleted false, empty X box gives !(true
                // || false), which is false, so the check passes. Points, levels and start and end
                // angles are always checked. The two heights are checked only while panel_option
                // is visible.
                if (!(MeasureFeature && !m_bLearnCompleted || tb_center_x.ValueOkay) ||
                    !(MeasureFeature && !m_bLearnCompleted || tb_center_y.ValueOkay) ||
                    !(MeasureFeature && !m_bLearnCompleted || tb_center_z.ValueOkay) ||
                    !tb_NumberofPoints.ValueOkay ||
                    !(MeasureFeature && !m_bLearnCompleted || tb_VectorAngle1.ValueOkay) ||
                    !(MeasureFeature && !m_bLearnCompleted || tb_VectorAngle2.ValueOkay) ||
                    !(tb_num_level.ValueOkay && tb_StartAngle.ValueOkay && tb_EndAngle.ValueOkay) ||
                    !(!panel_option.Visible || tb_BottomLevel_Height.ValueOkay) ||
                    !(!panel_option.Visible || tb_TopLevel_Height.ValueOkay) ||
                     (!MeasureFeature || m_bLearnCompleted) && !tb_HalfAngle.ValueOkay)
                {
                    ValidateInputs = false;
                }
            }

            m_bIsInputFieldsReady = ValidateInputs;
            // FireMsgtoUI receives both outcomes, together with the input-required message text.
            if (bMsgRequired) FireMsgtoUI(ValidateInputs, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            return ValidateInputs;
        }

        /// <summary>
        /// Clears only the measured-value boxes; all nominal entries and sampling settings stay.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_HalfAngle_Actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);
        }

        /// <summary>
        /// Clears measured and nominal geometry, but not points, levels, angles or heights, which
        /// keep their values. SetWarningStars runs afterwards so the emptied boxes show their
        /// warnings.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_HalfAngle_Actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);
            ClearText(tb_center_x);
            ClearText(tb_center_y);
            ClearText(tb_center_z);
            ClearText(tb_HalfAngle);
            ClearText(tb_VectorAngle1);
            ClearText(tb_VectorAngle2);
            SetWarningStars();

        }


        /// <summary>
        /// The designer wires every star text box in the form to this handler. It revalidates only
        /// when the base class's NeedUpdateUI is set.
        /// </summary>
        private void PCDTextChanged(object sender, System.EventArgs e)
        {
            if (this.NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Showing or hiding panel_option also decides whether ValidateInputs checks the top and
        /// bottom heights. When the panel is shown, the properties group's tab order is rebuilt
        /// across first, so the height boxes are included.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            panel_option.Visible = bVisible;

            if (bVisible)
            {
                SMcMaster.TabOrderManager tsm = new SMcMaster.TabOrderManager(gb_properties);
                tsm.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            }
        }

        /// <summary>
        /// Turns the common controls, the parameter group and the property group on or off
        /// together.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            EnableParameters(bEnabled);
            EnableProperties(bEnabled);
        }

        /// <summary>
        /// ReadOnly is the opposite of TabStop, so locked boxes are also skipped by the Tab key.
        /// </summary>
        private void EnableProperties(bool bEnabled)
        {
            tb_NumberofPoints.ReadOnly = !bEnabled;
            tb_num_level.ReadOnly = !bEnabled;
            tb_StartAngle.ReadOnly = !bEnabled;
            tb_EndAngle.ReadOnly = !bEnabled;
            tb_TopLevel_Height.ReadOnly = !bEnabled;
            tb_BottomLevel_Height.ReadOnly = !bEnabled;

            tb_NumberofPoints.TabStop = bEnabled;
            tb_num_level.TabStop = bEnabled;
            tb_StartAngle.TabStop = bEnabled;
            tb_EndAngle.TabStop = bEnabled;
            tb_TopLevel_Height.TabStop = bEnabled;
            tb_BottomLevel_Height.TabStop = bEnabled;
        }

        /// <summary>
        /// Same ReadOnly and TabStop pairing as EnableProperties, applied to the six nominal
        /// geometry boxes.
        /// </summary>
        private void EnableParameters(bool bEnabled)
        {
            tb_center_x.ReadOnly = !bEnabled;
            tb_center_y.ReadOnly = !bEnabled;
            tb_center_z.ReadOnly = !bEnabled;
            tb_HalfAngle.ReadOnly = !bEnabled;
            tb_VectorAngle1.ReadOnly = !bEnabled;
            tb_VectorAngle2.ReadOnly = !bEnabled;

            tb_center_x.TabStop = bEnabled;
            tb_center_y.TabStop = bEnabled;
            tb_center_z.TabStop = bEnabled;
            tb_HalfAngle.TabStop = bEnabled;
            tb_VectorAngle1.TabStop = bEnabled;
            tb_VectorAngle2.TabStop = bEnabled;
        }

        public override ZAxisMeasControl get_3AxesReportingObj()
        {
            return this.axisMeasCtrl;
        }

        /// <summary>
        /// Only the six nominal geometry boxes are registered for mode checks; the
        /// sampling-property boxes are not. These are the same boxes that ValidateInputs skips
        /// while measuring before learning is completed.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_center_x);
            boxesCheckedForMode.Add(tb_center_y);
            boxesCheckedForMode.Add(tb_center_z);
            boxesCheckedForMode.Add(tb_HalfAngle);
            boxesCheckedForMode.Add(tb_VectorAngle1);
            boxesCheckedForMode.Add(tb_VectorAngle2);
        }



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created non-control parts; the controls themselves are
			// released by base.Dispose.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cone_Outside));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle2_Actual = new System.Windows.Forms.TextBox();
            this.tb_HalfAngle_Actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle1_Actual = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle1 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle2 = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_HalfAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_option = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_btm = new System.Windows.Forms.Label();
            this.tb_TopLevel_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_BottomLevel_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_NumberofPoints = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_num_level = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_StartAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_EndAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_option.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 9);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_VectorAngle2_Actual, 3, 6);
            this.tableLayoutPanel4.Controls.Add(this.tb_HalfAngle_Actual, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_VectorAngle1_Actual, 3, 5);
            this.tableLayoutPanel4.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lbl_vectorAngle1, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.lbl_vectorAngle2, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_y, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_z, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_HalfAngle, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_VectorAngle1, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.tb_VectorAngle2, 1, 6);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // tb_center_x
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_x, 2);
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_VectorAngle2_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle2_Actual, "tb_VectorAngle2_Actual");
            this.tb_VectorAngle2_Actual.Name = "tb_VectorAngle2_Actual";
            this.tb_VectorAngle2_Actual.ReadOnly = true;
            this.tb_VectorAngle2_Actual.TabStop = false;
            // 
            // tb_HalfAngle_Actual
            // 
            resources.ApplyResources(this.tb_HalfAngle_Actual, "tb_HalfAngle_Actual");
            this.tb_HalfAngle_Actual.Name = "tb_HalfAngle_Actual";
            this.tb_HalfAngle_Actual.ReadOnly = true;
            this.tb_HalfAngle_Actual.TabStop = false;
            // 
            // tb_VectorAngle1_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle1_Actual, "tb_VectorAngle1_Actual");
            this.tb_VectorAngle1_Actual.Name = "tb_VectorAngle1_Actual";
            this.tb_VectorAngle1_Actual.ReadOnly = true;
            this.tb_VectorAngle1_Actual.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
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
            // tb_center_y
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_y, 2);
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_z, 2);
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_HalfAngle
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_HalfAngle, 2);
            resources.ApplyResources(this.tb_HalfAngle, "tb_HalfAngle");
            this.tb_HalfAngle.Name = "tb_HalfAngle";
            this.tb_HalfAngle.PCDText = "";
            this.tb_HalfAngle.ReadOnly = false;
            this.tb_HalfAngle.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_HalfAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_HalfAngle.WarningStarVisibility = true;
            this.tb_HalfAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle1
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_VectorAngle1, 2);
            resources.ApplyResources(this.tb_VectorAngle1, "tb_VectorAngle1");
            this.tb_VectorAngle1.Name = "tb_VectorAngle1";
            this.tb_VectorAngle1.PCDText = "";
            this.tb_VectorAngle1.ReadOnly = false;
            this.tb_VectorAngle1.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_VectorAngle1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle1.WarningStarVisibility = true;
            this.tb_VectorAngle1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle2
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_VectorAngle2, 2);
            resources.ApplyResources(this.tb_VectorAngle2, "tb_VectorAngle2");
            this.tb_VectorAngle2.Name = "tb_VectorAngle2";
            this.tb_VectorAngle2.PCDText = "";
            this.tb_VectorAngle2.ReadOnly = false;
            this.tb_VectorAngle2.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_VectorAngle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle2.WarningStarVisibility = true;
            this.tb_VectorAngle2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 7);
            this.tabSchemeProvider1.SetTabScheme(this.gb_properties, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel_option, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_NumberofPoints, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_num_level, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_StartAngle, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_EndAngle, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbl_btm, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_TopLevel_Height, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_BottomLevel_Height, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // lbl_btm
            // 
            resources.ApplyResources(this.lbl_btm, "lbl_btm");
            this.lbl_btm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_btm.Name = "lbl_btm";
            // 
            // tb_TopLevel_Height
            // 
            resources.ApplyResources(this.tb_TopLevel_Height, "tb_TopLevel_Height");
            this.tb_TopLevel_Height.Name = "tb_TopLevel_Height";
            this.tb_TopLevel_Height.PCDText = "";
            this.tb_TopLevel_Height.ReadOnly = false;
            this.tb_TopLevel_Height.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_TopLevel_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_TopLevel_Height.WarningStarVisibility = true;
            this.tb_TopLevel_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_BottomLevel_Height
            // 
            resources.ApplyResources(this.tb_BottomLevel_Height, "tb_BottomLevel_Height");
            this.tb_BottomLevel_Height.Name = "tb_BottomLevel_Height";
            this.tb_BottomLevel_Height.PCDText = "";
            this.tb_BottomLevel_Height.ReadOnly = false;
            this.tb_BottomLevel_Height.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_BottomLevel_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_BottomLevel_Height.WarningStarVisibility = true;
            this.tb_BottomLevel_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // tb_NumberofPoints
            // 
            resources.ApplyResources(this.tb_NumberofPoints, "tb_NumberofPoints");
            this.tb_NumberofPoints.LowerLimit = 3;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "4";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_NumberofPoints.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPoints.WarningStarVisibility = false;
            this.tb_NumberofPoints.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_num_level
            // 
            resources.ApplyResources(this.tb_num_level, "tb_num_level");
            this.tb_num_level.LowerLimit = 2;
            this.tb_num_level.Name = "tb_num_level";
            this.tb_num_level.PCDText = "2";
            this.tb_num_level.ReadOnly = false;
            this.tb_num_level.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_num_level.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_num_level.WarningStarVisibility = false;
            this.tb_num_level.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_StartAngle
            // 
            resources.ApplyResources(this.tb_StartAngle, "tb_StartAngle");
            this.tb_StartAngle.Name = "tb_StartAngle";
            this.tb_StartAngle.PCDText = "0";
            this.tb_StartAngle.ReadOnly = false;
            this.tb_StartAngle.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_StartAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_StartAngle.WarningStarVisibility = false;
            this.tb_StartAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_EndAngle
            // 
            resources.ApplyResources(this.tb_EndAngle, "tb_EndAngle");
            this.tb_EndAngle.Name = "tb_EndAngle";
            this.tb_EndAngle.PCDText = "360";
            this.tb_EndAngle.ReadOnly = false;
            this.tb_EndAngle.TextEntryMode = KeyBoard.EntryMode.Keyboard;
            this.tb_EndAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_EndAngle.WarningStarVisibility = false;
            this.tb_EndAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 17);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 14);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 17);
            this.tableLayoutPanel5.Controls.Add(this.axisMeasCtrl, 1, 9);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 7);
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Normal;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 3);
            this.measureOptionControl1.UseLCP = false;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 3);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Method;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel5.SetRowSpan(this.axisMeasCtrl, 10);
            // 
            // Cone_Outside
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Cone_Outside";
            this.Load += new System.EventHandler(this.Cone_Outside_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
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

        /// <summary>
        /// Gives the base class the option control created in InitializeComponent.
        /// </summary>
        public override MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        /// <summary>
        /// This control's search distance is switched off when the form loads.
        /// </summary>
        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }
        /// <summary>
        /// Gives the base class the comment control, which is laid out beside the option control.
        /// </summary>
        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }
	}
}
