/*
 * Implements the embedded child panel for an inside-cone feature. Each typed property reads or
 * writes the text of one PCDStarTextBox. Length values are parsed and rounded through
 * globalManager.FormatValue, and angles are formatted with FormatAngleValue only when written.
 * Each editable box raises PCDTextChanged, which reruns ValidateInputs with a message when
 * NeedUpdateUI is true, and the result is stored in m_bIsInputFieldsReady. The constructor builds
 * the controls before calling any base helpers, and CreateParams makes the window a child of
 * Global.FeatureHandle. Accessor methods hand the option, motion, comment and axis controls to
 * callers.
 */
using System;
using System.Windows.Forms;
using Utilities;
using NCLiteUI.Forms.CustomControl;
using System.Drawing;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
	/// <summary>
	/// Cone_Inside【孔内部锥体】
	/// </summary>
	public class Cone_Inside : Feature
	{
        /// <summary>
        /// The *_Actual TextBoxes are read-only outputs: they are filled only by the Center_Actual,
        /// Angle_Actual and ActualVectorAngles setters, and emptied by ClearResults and
        /// ClearAllInput.
        /// </summary>
        private TextBox tb_HalfAngle_Actual;
        private Label lbl_Nom;
        private TextBox tb_centery_actual;
        private TextBox tb_centerx_actual;
        private Label label6;
        private Label label8;
        private Label lbl_btm;
        private Label label3;
        private Label label5;
        private Label label14;
        private GroupBox gb_parameters;
        private GroupBox gb_properties;
        private TextBox tb_VectorAngle2_Actual;
        private TextBox tb_VectorAngle1_Actual;
        private Label lbl_vectorAngle1;
        private Label lbl_vectorAngle2;
        private Label label12;
        private Label label13;
        private Panel panel_option;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private CustomControl.MeasureOptionControl measureOptionControl1;
		private CustomControl.CommentControl commentControl1;
		private CustomControl.MotionParamControl motionParamControl1;
		private CustomControl.PCDStarTextBox tb_center_x;
		private CustomControl.PCDStarTextBox tb_center_y;
		private CustomControl.PCDStarTextBox tb_center_z;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel_forCounter;
        private CustomControl.PCDStarTextBox tb_HalfAngle;
        private CustomControl.ZAxisMeasControl axisMeasCtrl;
        private CustomControl.PCDStarTextBox tb_VectorAngle1;
        private CustomControl.PCDStarTextBox tb_VectorAngle2;
        private CustomControl.PCDStarTextBox tb_TopLevel_Height;
        private CustomControl.PCDStarTextBox tb_BottomLevel_Height;
        /// <summary>
        /// Nominal centre as [x, y, z], built into a new array on every read, so changing the
        /// returned array never changes the form.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] center = new double[3];
                // In the designer the parsing is skipped and the array stays all zeros.
                if (!DesignMode)
                {
                    // Each text is parsed with Global.ConvertToDouble and then rounded by
                    // FormatValue, so a read can differ from the digits typed.
                    center[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText));
                    center[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText));
                    center[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText));
                }
                return center;
            }
            set
            {
                // The setter reads value[0] to value[2], so an array shorter than three elements
                // throws IndexOutOfRangeException before all boxes are written.
                textControl(tb_center_x, globalManager.FormatValue(value[0], false));
                textControl(tb_center_y, globalManager.FormatValue(value[1], false));
                textControl(tb_center_z, globalManager.FormatValue(value[2], false));
            }
        }
        private System.Windows.Forms.TextBox tb_centerz_actual;
        private Label label4;
        /// <summary>
        /// Write-only: measured centre values can be shown here but not read back from the form.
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
        /// Unlike Center, the getter returns the parsed half angle without passing it through
        /// FormatValue.
        /// </summary>
        public double Angle_Nominal
        {
            get
            {
                if (!DesignMode)
                    return Global.ConvertToDouble(tb_HalfAngle.PCDText);
                return 0;
            }
            set
            {
                textControl(tb_HalfAngle, globalManager.FormatAngleValue(value, false));
            }
        }
        /// <summary>
        /// Write-only display of the measured half angle, formatted like the nominal one.
        /// </summary>
        public double Angle_Actual
        {
            set
            {
                textControl(tb_HalfAngle_Actual, globalManager.FormatAngleValue(value, false));
            }
        }
        /// <summary>
        /// Element 0 maps to tb_VectorAngle1 and element 1 to tb_VectorAngle2; the getter returns
        /// {0, 0} in the designer.
        /// </summary>
        public double[] NominalVectorAngles
        {
            get
            {
                double[] nominalVector = new double[2];
                if (!DesignMode)
                {
                    nominalVector[0] = Global.ConvertToDouble(tb_VectorAngle1.PCDText);
                    nominalVector[1] = Global.ConvertToDouble(tb_VectorAngle2.PCDText);
                }
                return nominalVector;
            }
            set
            {
                // The setter needs at least two elements and writes both boxes with
                // FormatAngleValue.
                textControl(tb_VectorAngle1, globalManager.FormatAngleValue(value[0], false));
                textControl(tb_VectorAngle2, globalManager.FormatAngleValue(value[1], false));
            }
        }
        /// <summary>
        /// Write-only measured counterpart of NominalVectorAngles, with the same element order.
        /// </summary>
        public double[] ActualVectorAngles
        {
            set
            {
                textControl(tb_VectorAngle1_Actual, globalManager.FormatAngleValue(value[0], false));
                textControl(tb_VectorAngle2_Actual, globalManager.FormatAngleValue(value[1], false));
            }
        }
        /// <summary>
        /// Read from panel_option, and the value is returned even while that panel is hidden; only
        /// validation depends on its visibility.
        /// </summary>
        public double TopLevel_Height
        {
            get
            {
                if (!DesignMode)
                    return globalManager.FormatValue(Global.ConvertToDouble(tb_TopLevel_Height.PCDText));
                return 0;
            }
            set
            {
                textControl(tb_TopLevel_Height, globalManager.FormatValue(value, false));
            }
        }
        /// <summary>
        /// Same parsing and rounding path as TopLevel_Height, applied to the bottom-level box.
        /// </summary>
        public double BottomLevel_Height
        {
            get
            {
                if (!DesignMode)
                    return globalManager.FormatValue(Global.ConvertToDouble(tb_BottomLevel_Height.PCDText));
                return 0;
            }
            set
            {
                textControl(tb_BottomLevel_Height, globalManager.FormatValue(value, false));
            }
        }
        private CustomControl.PCDStarTextBoxLimited tb_NumberofPoints;
		private CustomControl.PCDStarTextBoxLimited tb_num_level;
        /// <summary>
        /// Parsed with Global.ConvertToInt; the box starts at "2" with LowerLimit 2 and accepts
        /// positive integers.
        /// </summary>
        public int NumberLevels
        {
            get
            {
                if (!DesignMode)
                    return Global.ConvertToInt(tb_num_level.PCDText);
                return 0;
            }
            set
            {
                textControl(tb_num_level, value.ToString());
            }
        }
        /// <summary>
        /// PointsPerLevel and NumberOfPoints read and write the same tb_NumberofPoints box, so
        /// setting one changes the other; the box starts at "4" with LowerLimit 3.
        /// </summary>
        public int PointsPerLevel
        {
            get
            {
                if (!DesignMode)
                    return Global.ConvertToInt(tb_NumberofPoints.PCDText);
                return 0;
            }
            set
            {
                textControl(tb_NumberofPoints, value.ToString());
            }
        }
        private CustomControl.PCDStarTextBox tb_StartAngle;
        private CustomControl.PCDStarTextBox tb_EndAngle;
        /// <summary>
        /// Start and end angles start at "0" and "360"; they are parsed without rounding and
        /// formatted as angles when set.
        /// </summary>
        public double StartAngle
        {
            get
            {
                if (!DesignMode)
                    return Global.ConvertToDouble(tb_StartAngle.PCDText);
                return 0;
            }
            set
            {
                textControl(tb_StartAngle, globalManager.FormatAngleValue(value, false));
            }
        }
        public double EndAngle
        {
            get
            {
                if (!DesignMode)
                    return Global.ConvertToDouble(tb_EndAngle.PCDText);
                return 0;
            }
            set
            {
                textControl(tb_EndAngle, globalManager.FormatAngleValue(value, false));
            }
        }
        public int NumberOfPoints
        {
            get
            {
                if (!DesignMode)
                    return Global.ConvertToInt(tb_NumberofPoints.PCDText);
                return 0;
            }
            set
            {
                textControl(tb_NumberofPoints, value.ToString());
            }
        }

        /// <summary>
        /// Designer component container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because every later call touches controls it creates.
        /// </summary>
        public Cone_Inside()
        {
            InitializeComponent();
            // SetTopLevel(false) lets the form be hosted inside another window instead of
            // appearing as a separate top-level form.
            SetTopLevel(false);
            // The base class places its counter inside panel_forCounter, which takes seven rows of
            // the outer layout.
            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);
            // The localized strings overwrite the designer text, so any label change made only in
            // the designer is lost here.
            InitialResourceString();
            // The axis measurement control is hidden here and hidden again, and disabled, in the
            // Load handler.
            axisMeasCtrl.Visible = false;
        }

        protected override void InitialResourceString()
        {
            // Each label gets its resource string plus a colon. label4, label6 and label8 are not
            // set here and keep their designer resource text.
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label14.Text = GlobalResource.StringRes.PCD_POINTS_PER_LEVEL + ":";
            label5.Text = GlobalResource.StringRes.PCD_NUMBER_OF_LEVELS + ":";
            label13.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            label12.Text = GlobalResource.StringRes.PCD_END_ANGLE + ":";
            label3.Text = GlobalResource.StringRes.PCD_TOP_HEIGHT + ":";
            lbl_btm.Text = GlobalResource.StringRes.PCD_BOTTOM_HEIGHT + ":";
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label2.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            lbl_Nom.Text = GlobalResource.StringRes.PCD_HALF_ANGLE + ":";
            // These two labels can later be overwritten by InitVectorAngleNames.
            lbl_vectorAngle1.Text = GlobalResource.StringRes.PCD_ANGLE_TO_Z + ":";
            lbl_vectorAngle2.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Style is assigned, not OR-ed with the base style, so only WS_CHILD and
                // WS_CLIPSIBLINGS remain and the base caption and border bits are dropped.
                cp.Style = 0x40000000 |       //WS_CHILD
                 0x04000000;                   //WS_CLIPSIBLINGS
                // Size and position come from shared Global values, so every sub-form using them
                // gets the same bounds inside its host.
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;

                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                // Setting Parent makes Windows create this window directly inside the handle
                // stored in Global.FeatureHandle.
                cp.Parent = Global.FeatureHandle;

                return cp;
            }
        }

        private void Cone_Inside_Load(object sender, EventArgs e)
        {
            // InitialFeatureLoad runs before the axis control is disabled and hidden, so base
            // loading cannot leave it visible; focus then goes to the nominal X box.
            InitialFeatureLoad();
            axisMeasCtrl.Enabled = false;
            axisMeasCtrl.Hide();
            tb_center_x.Focus();
        }

        private void ReportingAxisTextChange()//目前是没有使用
        {
            // Same guard and validation call as PCDTextChanged, with the message shown.
            if (NeedUpdateUI)
                ValidateInputs(true);
        }

        public CustomControl.ZAxisMeasControl AxisMeasControl
        {
            get
            {
                return axisMeasCtrl;
            }
        }

        /// <summary>
        /// Update feature UI using argument names
        /// </summary>
        /// <param name="names">new names</param>
        public void InitVectorAngleNames(string[] names)
        {
            // Only the label captions change; names must hold at least two entries, and the boxes
            // keep their values.
            lbl_vectorAngle1.Text = names[0];
            lbl_vectorAngle2.Text = names[1];
        }

        /// <summary>
        /// 靠的是:LogoImageList的tag标记的文本。
        /// </summary>
        /// <returns></returns>
        public override Image getIconImage()
        {
            // ImageList looks the image up by the "CONE_INSIDE" key and returns null when no image
            // has that key.
            return (Global.LogoImageList.Images["CONE_INSIDE"]);
        }

        /// <summary>
        /// 检测标称参数是否输入
        /// </summary>
        /// <returns></returns>
        public override bool CheckNominalAvailable()
        {
            // Validates without a message box, but still updates m_bIsInputFieldsReady as a side
            // effect.
            return ValidateInputs(false);
        }
        /// <summary>
        /// 日志文件记录：测量参数。
        /// </summary>
        public override void LogScreen()
        {
            // Raw PCDText strings are logged as typed, not the rounded values the properties
            // return.
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal Position:");
            Utilities.LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal Half Angle:" + tb_HalfAngle.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 1:" + tb_VectorAngle1.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 2:" + tb_VectorAngle2.PCDText);

            Utilities.LogFileOutput.MenuLogOut.Write("Points per Level:" + tb_NumberofPoints.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Level number:" + tb_num_level.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Start Angle:" + tb_StartAngle.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("End Angle:" + tb_EndAngle.PCDText);
            // Heights are logged only when MeasureFeature is false; base.LogScreen runs last, so
            // the common fields follow the cone fields in the log.
            if (!MeasureFeature)
            {
                Utilities.LogFileOutput.MenuLogOut.Write("Top Level Height:" + tb_TopLevel_Height.PCDText);
                Utilities.LogFileOutput.MenuLogOut.Write("Bottom Level Height:" + tb_BottomLevel_Height.PCDText);
            }
            base.LogScreen();
        }

        /// <summary>
        /// 检查输入的所有数据域是否正确
        /// </summary>
        /// <param name="bMsgRequired">是否需要弹出对话框，进行错误提示。true则弹框提示；false则不弹框提示。</param>
        /// <returns>输入是否有效。</returns>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            // ValidateCommons runs first; if it fails, the per-box checks are skipped and result
            // stays false.
            bool result = ValidateCommons();
            if (result)
            {
                // Because && binds tighter than ||, each guarded term checks a nominal box only
                // when MeasureFeature is false or learning is complete. Example: MeasureFeature
                // true, m_bLearnCompleted false, empty tb_center_x and valid counts and angles
                // leave result true. Point count, level count and start/end angles are always
                // checked, and heights only while panel_option is visible.
                if ((!MeasureFeature || m_bLearnCompleted) && !tb_center_x.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_center_y.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_center_z.ValueOkay
                    || (!tb_NumberofPoints.ValueOkay)
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_VectorAngle1.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_VectorAngle2.ValueOkay
                    || (!tb_num_level.ValueOkay || !tb_StartAngle.ValueOkay || !tb_EndAngle.ValueOkay)
                    || (panel_option.Visible && !tb_BottomLevel_Height.ValueOkay)
                    || (panel_option.Visible && !tb_TopLevel_Height.ValueOkay)
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_HalfAngle.ValueOkay
                    )
                {
                    result = false;
                }
            }
            // Stored for both outcomes, so a later failure clears an earlier ready state.
            m_bIsInputFieldsReady = result;
            if (bMsgRequired)
                FireMsgtoUI(result, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            return result;
        }

        /// <summary>
        /// 清楚测量结果
        /// </summary>
        public override void ClearResults()
        {
            // Only the measured-value boxes are cleared; nominal and property inputs keep their
            // text.
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_HalfAngle_Actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);
        }

        /// <summary>
        /// 清除WinFom中的文本
        /// </summary>
        public override void ClearAllInput()
        {
            // Measured and nominal boxes are cleared, but point count, levels, angles and heights
            // keep their values; SetWarningStars runs after the boxes are emptied.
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
		/// Handler for the TextChangedEvent of every editable box, including the property boxes.
		/// Validation runs only while NeedUpdateUI is true and shows a message.
		/// </summary>
		private void PCDTextChanged(object sender, EventArgs e)
		{
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// 设置option的Panel可视化，并且进行TabOrder设置
        /// </summary>
        /// <param name="bVisible"></param>
        public override void ShowOption(bool bVisible)
        {
            // Because ValidateInputs checks heights only while this panel is visible, hiding it
            // also drops the height boxes from validation.
            panel_option.Visible = bVisible;
            if (bVisible)
            {
                // Tab order across gb_properties is recomputed only when the panel is shown;
                // hiding it leaves the order unchanged.
                SMcMaster.TabOrderManager tom = new SMcMaster.TabOrderManager(gb_properties);
                tom.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            }

        }
        /// <summary>
        /// 设置Enable
        /// </summary>
        /// <param name="bEnabled"></param>
        public override void EnableControls(bool bEnabled)
        {
            // Common controls, nominal parameters and properties are switched in that order with
            // the same flag.
            EnabledCommonControls(bEnabled);
            EnableParameters(bEnabled);
            EnableProperties(bEnabled);
        }

        private void EnableProperties(bool bEnabled)
        {
            // ReadOnly and TabStop are set together so locked boxes are also skipped when tabbing.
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

        private void EnableParameters(bool bEnabled)
        {
            // Same ReadOnly/TabStop pairing for the six nominal boxes; the measured boxes stay
            // read-only from the designer settings.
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
        /// <summary>
        /// 获取参与单轴测量的控件
        /// </summary>
        /// <returns></returns>
        public override CustomControl.ZAxisMeasControl get_3AxesReportingObj()
        {
            // Returns the same control instance as the AxisMeasControl property.
            return axisMeasCtrl;
        }

        protected override void GenerateListOfPCDStarTextboxes()
        {
            // Only the six nominal boxes are registered for mode checks; point, level, angle and
            // height boxes are left out.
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
            // components is released only when disposing is true; base.Dispose runs in both cases.
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cone_Inside));
            this.tb_HalfAngle_Actual = new System.Windows.Forms.TextBox();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_VectorAngle2_Actual = new System.Windows.Forms.TextBox();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle1_Actual = new System.Windows.Forms.TextBox();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_btm = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle1 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_HalfAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel_option = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_TopLevel_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_BottomLevel_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_NumberofPoints = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_num_level = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_StartAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_EndAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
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
            // tb_HalfAngle_Actual
            // 
            resources.ApplyResources(this.tb_HalfAngle_Actual, "tb_HalfAngle_Actual");
            this.tb_HalfAngle_Actual.Name = "tb_HalfAngle_Actual";
            this.tb_HalfAngle_Actual.ReadOnly = true;
            this.tb_HalfAngle_Actual.TabStop = false;
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_VectorAngle2_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle2_Actual, "tb_VectorAngle2_Actual");
            this.tb_VectorAngle2_Actual.Name = "tb_VectorAngle2_Actual";
            this.tb_VectorAngle2_Actual.ReadOnly = true;
            this.tb_VectorAngle2_Actual.TabStop = false;
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // tb_VectorAngle1_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle1_Actual, "tb_VectorAngle1_Actual");
            this.tb_VectorAngle1_Actual.Name = "tb_VectorAngle1_Actual";
            this.tb_VectorAngle1_Actual.ReadOnly = true;
            this.tb_VectorAngle1_Actual.TabStop = false;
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // lbl_btm
            // 
            resources.ApplyResources(this.lbl_btm, "lbl_btm");
            this.lbl_btm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_btm.Name = "lbl_btm";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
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
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lbl_vectorAngle1, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.lbl_vectorAngle2, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.label1, 2, 0);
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
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // tb_center_y
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_y, 2);
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_HalfAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_VectorAngle1.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_VectorAngle2.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel_option, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_NumberofPoints, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_num_level, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_StartAngle, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_EndAngle, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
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
            // tb_TopLevel_Height
            // 
            resources.ApplyResources(this.tb_TopLevel_Height, "tb_TopLevel_Height");
            this.tb_TopLevel_Height.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tb_TopLevel_Height.Name = "tb_TopLevel_Height";
            this.tb_TopLevel_Height.PCDText = "";
            this.tb_TopLevel_Height.ReadOnly = false;
            this.tb_TopLevel_Height.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_BottomLevel_Height.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_BottomLevel_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_BottomLevel_Height.WarningStarVisibility = true;
            this.tb_BottomLevel_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // tb_NumberofPoints
            // 
            resources.ApplyResources(this.tb_NumberofPoints, "tb_NumberofPoints");
            this.tb_NumberofPoints.LowerLimit = 3D;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "4";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_NumberofPoints.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPoints.WarningStarVisibility = false;
            this.tb_NumberofPoints.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_num_level
            // 
            resources.ApplyResources(this.tb_num_level, "tb_num_level");
            this.tb_num_level.LowerLimit = 2D;
            this.tb_num_level.Name = "tb_num_level";
            this.tb_num_level.PCDText = "2";
            this.tb_num_level.ReadOnly = false;
            this.tb_num_level.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_StartAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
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
            this.tb_EndAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_EndAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_EndAngle.WarningStarVisibility = false;
            this.tb_EndAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 17);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 17);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 14);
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
            this.measureOptionControl1.LCPHeight = 0;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.aiTouchMode;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 3);
            this.measureOptionControl1.UseLCP = false;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 3);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 3);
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
            // Cone_Inside
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Cone_Inside";
            this.Load += new System.EventHandler(this.Cone_Inside_Load);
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
        /// 获取["测量选项"选项卡]的操作区域
        /// </summary>
        /// <returns></returns>
        public override CustomControl.MeasureOptionControl get_OptionObj()
        {
            // Returns the designer-created option control, placed at row 17, column 0 of the outer
            // layout.
            return measureOptionControl1;
        }
        /// <summary>
        /// 获取["运动参数"选项卡]的操作区域
        /// </summary>
        /// <returns></returns>
        public override CustomControl.MotionParamControl get_MotionParamObj()
        {
            // Returns the designer-created motion parameter control at row 14 of the outer layout.
            return motionParamControl1;
        }
        /// <summary>
        /// 获取["留言"选项卡]的操作区域
        /// </summary>
        /// <returns></returns>
        public override CustomControl.CommentControl get_CommentObj()
        {
            // Returns the designer-created comment control at row 17, column 1 of the outer
            // layout.
            return commentControl1;
        }

    }
}
