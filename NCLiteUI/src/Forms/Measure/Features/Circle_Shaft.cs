/*
 * Hosts a circle-on-shaft feature as a child window inside a feature panel. The public properties
 * convert between doubles and the text of the nominal and measured boxes through globalManager.
 * Every text-change handler, and the axis control's callback, re-runs ValidateInputs.
 * ValidateInputs records whether the form is ready in m_bIsInputFieldsReady. The Yes/No rotation
 * buttons map to a ShaftMeasureType and notify listeners through the shaftRotationChanged
 * delegate.
 */
using System;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using Utility.NC.Metrology;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public partial class Circle_Shaft : Feature
    {
        /// <summary>
        /// Reads the editable PCDText of the nominal box, whereas Diameter_Actual reads the plain
        /// Text of the read-only measured box. Setters pass true for nominal fields and false for
        /// measured fields throughout this class.
        /// </summary>
        public double Diameter_Nominal
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter_Nominal.PCDText), ConvertType.ToInch); }
            set { textControl(tb_Diameter_Nominal, globalManager.FormatValue(value, true, ConvertType.ToInch)); }
        }

        public double Diameter_Actual
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter_Measured.Text), ConvertType.ToInch); }
            set { textControl(tb_Diameter_Measured, globalManager.FormatValue(value, false, ConvertType.ToInch)); }
        }

        /// <summary>
        /// The getter builds a fresh three-element array on each call, so changing it does not
        /// touch the boxes. The setter indexes 0 to 2, so the array it is given must hold at least
        /// three values.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] array = new double[3];
                array[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText), ConvertType.ToInch);
                array[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText), ConvertType.ToInch);
                array[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText), ConvertType.ToInch);
                return array;
            }
            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true, ConvertType.ToInch));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true, ConvertType.ToInch));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true, ConvertType.ToInch));
            }
        }

        /// <summary>
        /// Write-only: measured centre values go into read-only boxes that the user cannot edit.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false, ConvertType.ToInch));
                textControl(tb_centery_actual, globalManager.FormatValue(value[1], false, ConvertType.ToInch));
                textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false, ConvertType.ToInch));
            }
        }

        /// <summary>
        /// The designer gives this box a LowerLimit of 3 and an integer type, so validation rejects
        /// fewer than three points.
        /// </summary>
        public int NumberOfPoints
        {
            get { return Global.ConvertToInt(tb_NumberofPoints.PCDText); }
            set { textControl(tb_NumberofPoints, value.ToString()); }
        }

        /// <summary>
        /// Angles are parsed without the ConvertType call used for lengths; the setter formats them
        /// with FormatAngleValue instead.
        /// </summary>
        public double StartAngle
        {
            get { return Global.ConvertToDouble(tb_StartAngle.PCDText); }
            set { textControl(tb_StartAngle, globalManager.FormatAngleValue(value, true)); }
        }

        public double IncludedAngle
        {
            get { return Global.ConvertToDouble(tb_IncludedAngle.PCDText); }
            set { textControl(tb_IncludedAngle, globalManager.FormatAngleValue(value, true)); }
        }

        /// <summary>
        /// rb_no checked maps to AntiClockWise; any other state, including both buttons unchecked,
        /// maps to Clockwise. The setter treats every value other than Clockwise as AntiClockWise.
        /// The two buttons share tableLayoutPanel2, so checking one unchecks the other, and
        /// ShaftRotationChange can fire for each button that flips.
        /// </summary>
        public ShaftMeasureType RotationMethod
        {
            get
            {
                ShaftMeasureType shaftMeasureType = ShaftMeasureType.Clockwise;
                if (rb_no.Checked) shaftMeasureType = ShaftMeasureType.AntiClockWise; else shaftMeasureType = ShaftMeasureType.Clockwise;
                return shaftMeasureType;
            }
            set
            {
                if (value == ShaftMeasureType.Clockwise)
                {
                    rb_yes.Checked = true;
                }
                else
                {
                    rb_no.Checked = true;
                }
            }
        }

        /// <summary>
        /// Stays null until a caller assigns it; ShaftRotationChange skips the call while it is
        /// null.
        /// </summary>
        public ShaftRotationChanged shaftRotationChanged = null;
       
        public delegate void ShaftRotationChanged();

        /// <summary>
        /// InitializeComponent must run first, because AddCounter and ChangeForMode work on
        /// controls it creates.
        /// </summary>
        public Circle_Shaft()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);

            InitialResourceString();
            // Hidden, but ValidateInputs still requires axisMeasCtrl.IsInputOkay.
            axisMeasCtrl.Visible = false;
        }

        /// <summary>
        /// Overwrites the captions loaded from resources with text from GlobalResource.StringRes.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label14.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;//Number of Points:
            label2.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";//"Start Angle:";
            label4.Text = GlobalResource.StringRes.PCD_MEASURED_ANGLE+":";//Measured Angle";
            label5.Text = GlobalResource.StringRes.PCD_SHAFT_ROTATION + ":";
            rb_yes.Text = GlobalResource.StringRes.PCD_YES;
            rb_no.Text = GlobalResource.StringRes.PCD_NO;
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":"; //Tip Nominal
            label3.Text = GlobalResource.StringRes.Form_Caption_Measured+ ":"; //Measured
        }
    
        /// <summary>
        /// Size, position and parent window all come from Global, so the window is created as a
        /// child placed inside the feature area rather than as a top-level form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000; //WindowStyle.CHILD
                cp.Height = Global.get_SubFormHeight();
                cp.Width = Global.get_SubFormWidth();
                cp.X = Global.get_SubFormLocation().X;
                cp.Y = Global.get_SubFormLocation().Y;
                cp.Parent = Global.get_FeatureHandle();
                return cp;
            }
        }

        /// <summary>
        /// Looks the icon up by its key; the ImageList returns null if no image has that key.
        /// </summary>
        public override System.Drawing.Image getIconImage() { return Global.get_LogoImageList().Images["CIRCLE_SHAFT"]; }

        /// <summary>
        /// The axis callback is assigned only after InitialFeatureLoad, so changes made during the
        /// initial load do not trigger validation through it.
        /// </summary>
        private void Circle_Shaft_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();
            axisMeasCtrl.TextChangeUpdateUI = this.ReportingAxisTextChange;
            motionParamControl1.EnableSearchDistance(false);
            tb_center_x.Focus();
        }

        /// <summary>
        /// NeedUpdateUI lets programmatic updates change text without re-validating and showing a
        /// message each time.
        /// </summary>
        private void ReportingAxisTextChange()
        {
            if(NeedUpdateUI) ValidateInputs(true); 
        }
        public ZAxisMeasControl AxisMeasControl{
            get{return this.axisMeasCtrl;}
        }
        /// <summary>
        /// Z is logged from the axis control's report nominal, not from tb_center_z. The included
        /// angle is logged under the caption "End Angle".
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + axisMeasCtrl.getZReportNominal());
            LogFileOutput.MenuLogOut.Write("Nominal D:" + tb_Diameter_Nominal.PCDText);
            LogFileOutput.MenuLogOut.Write("Points Number:" + tb_NumberofPoints.PCDText);
            LogFileOutput.MenuLogOut.Write("Start Angle:" + tb_StartAngle.PCDText);
            LogFileOutput.MenuLogOut.Write("End Angle:" + tb_IncludedAngle.PCDText);
            base.LogScreen();
        }

        /// <summary>
        /// Before learning completes in measure mode (MeasureFeature true and m_bLearnCompleted
        /// false), centre X, centre Y and nominal diameter are not required. For example, an empty
        /// tb_center_x still passes if the points, angles and axis inputs are valid. Centre Z is
        /// never checked directly here; axisMeasCtrl.IsInputOkay is checked instead.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bOkay = ValidateCommons();
            if (bOkay)
            {
                if (((MeasureFeature && !m_bLearnCompleted) || tb_center_x.ValueOkay) &&
                   ((MeasureFeature && !m_bLearnCompleted) || tb_center_y.ValueOkay) &&
                   ((MeasureFeature && !m_bLearnCompleted) || tb_Diameter_Nominal.ValueOkay)&&
                   tb_NumberofPoints.ValueOkay && tb_StartAngle.ValueOkay && 
                   axisMeasCtrl.IsInputOkay &&
                   tb_IncludedAngle.ValueOkay) 
                {
                    bOkay = true;
                }
                else
                {
                    bOkay = false;
                } 
            }
            // Stored even when ValidateCommons fails, so a failed common check leaves the form
            // marked not ready.
            m_bIsInputFieldsReady = bOkay;
            if (bMsgRequired)FireMsgtoUI(bOkay, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            return bOkay;
        }

        /// <summary>
        /// Runs the same validation without showing a message.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Clears only the measured outputs, so the nominal inputs are kept for the next run.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_Diameter_Measured);
        }

        /// <summary>
        /// Resets the start angle to 0 and the included angle to 360 for Yes or 180 for No. The
        /// number of points is left unchanged. SetWarningStars runs after the nominal boxes are
        /// cleared, so the stars reflect the now-empty fields.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_Diameter_Measured);

            ClearText(tb_center_x);
            ClearText(tb_center_y);
            ClearText(tb_center_z);
            ClearText(tb_Diameter_Nominal);
            SetWarningStars();

            StartAngle = 0;
            IncludedAngle = rb_yes.Checked ? 360 : 180;
        }
        /// <summary>
        /// Shared handler for the centre, diameter and start-angle boxes.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }
        public override void EnableControls(bool bEnabled)
        {
            this.EnabledCommonControls(bEnabled);
            this.EnableProperties(bEnabled);
            this.EnableParameters(bEnabled);
            if (this.axisMeasCtrl != null)this.axisMeasCtrl.EnableControls(bEnabled);
        }
        /// <summary>
        /// AutoCheck is turned off instead of Enabled, so the rotation buttons stay readable but
        /// ignore clicks while locked.
        /// </summary>
        private void EnableProperties(bool bEnabled)
        {
            tb_NumberofPoints.ReadOnly = !bEnabled;
            tb_StartAngle.ReadOnly = !bEnabled;
            tb_IncludedAngle.ReadOnly = !bEnabled;

            tb_NumberofPoints.TabStop = bEnabled;
            tb_StartAngle.TabStop = bEnabled;
            tb_IncludedAngle.TabStop = bEnabled;
            rb_yes.AutoCheck = bEnabled;
            rb_no.AutoCheck = bEnabled;
        }
        private void EnableParameters(bool bEnabled)
        {
            tb_center_x.ReadOnly = !bEnabled;
            tb_center_y.ReadOnly = !bEnabled;
            tb_center_z.ReadOnly = !bEnabled;
            tb_Diameter_Nominal.ReadOnly = !bEnabled;

            tb_center_x.TabStop = bEnabled;
            tb_center_y.TabStop = bEnabled;
            tb_center_z.TabStop = bEnabled;
            tb_Diameter_Nominal.TabStop = bEnabled;
        }

        /// <summary>
        /// Exposes the same control as the AxisMeasControl property.
        /// </summary>
        public override ZAxisMeasControl get_3AxesReportingObj()
        {
            return this.axisMeasCtrl;
        }

        /// <summary>
        /// Only the nominal parameter boxes are listed here; the point-count and angle boxes are
        /// left out.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_center_x);
            boxesCheckedForMode.Add(tb_center_y);
            boxesCheckedForMode.Add(tb_center_z);
            boxesCheckedForMode.Add(tb_Diameter_Nominal);
        }
        private void ShaftRotationChange(object sender, EventArgs e)
        {
            if (shaftRotationChanged != null) shaftRotationChanged();
        }
        /// <summary>
        /// When bVisible is true the start angle is cleared; when it is false the start angle is
        /// set to "0".
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            ClearStartAngleForLearnUsingValues(bVisible);
        }

        private void ClearStartAngleForLearnUsingValues(bool bVisible)
        {
            if (bVisible)
            {
                ClearText(tb_StartAngle);
            }
            else
            {
                tb_StartAngle.PCDText = "0";
            }
        }

        /// <summary>
        /// Handler for the point-count box; it validates under the same NeedUpdateUI guard as the
        /// other text boxes.
        /// </summary>
        private void PCDText_TextChanged(object sender, EventArgs e)
        {
            int num = Global.ConvertToInt((sender as TextBox).Text);
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }
        private void EnableRotationOptions(bool bEnable)
        {
            rb_yes.Enabled = bEnable;
            rb_no.Enabled = bEnable;
        }

        /// <summary>
        /// Handler for the included-angle box; it validates under the same NeedUpdateUI guard.
        /// </summary>
        private void IncludedAngle_TextChanged(object sender, EventArgs e)
        {
            double num = Global.ConvertToDouble((sender as TextBox).Text);
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Hands the designer-created option, motion and comment controls to callers that only know
        /// the Feature type.
        /// </summary>
        public override MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }

    }
}
