/*
 * Drives a circle-boss feature page that runs as a child window inside the feature area. It holds
 * nominal center and diameter boxes, read-only measured-result boxes, a point count, start and end
 * angle boxes, and shared option, motion, comment and Z-axis controls. The public properties turn
 * box text into numbers with Global converters and pass values through globalManager formatting
 * both ways. Each PCDStarTextBox edit and each Z-axis control change calls ValidateInputs when
 * NeedUpdateUI is set. ValidateInputs combines ValidateCommons with this page's own field checks
 * and stores the outcome in m_bIsInputFieldsReady.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using GlobalResource;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public partial class Circle_Boss : Feature
    {
        #region Public Property
        public double Diameter_Nominal
        {
            // The parsed text is passed back through FormatValue, so a read returns the value as
            // globalManager formats it, not the raw parse. Nominal setters pass true to
            // FormatValue and measured setters pass false.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter_Nominal.PCDText)); }
            set
            {
                textControl(tb_Diameter_Nominal, globalManager.FormatValue(value, true));
            }
        }
        public double Diameter_Actual
        {
            // Reads Text rather than PCDText because the measured box is a plain read-only
            // TextBox.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter_Measured.Text)); }
            set
            {
                textControl(tb_Diameter_Measured, globalManager.FormatValue(value, false));
            }
        }
        public double[] Center
        {
            // Builds a new three-element array on each read, ordered X, Y, Z. The setter reads
            // indexes 0 to 2, so a shorter array throws.
            get { double[] t = new double[3]; 
                t[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText));
                t[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText));
                t[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText)); 
                return t; }
            set 
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true));
            }
        }
        /// <summary>
        /// Write-only: measured centers are only pushed into the read-only boxes, never read back.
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
        public int NumberOfPoints
        {
            // No FormatValue step here. The designer gives this box a positive-integer type and a
            // lower limit of 3.
            get { return Global.ConvertToInt(tb_NumberofPoints.PCDText); }
            set { textControl(tb_NumberofPoints, value.ToString()); }
        }
        public double[] Sweeps
        {
            // Unlike Center, the getter returns the raw parsed angles, while the setter formats
            // them with FormatAngleValue. Index 0 is the start angle and index 1 is the end angle.
            get
            {
                double[] t = new double[2];
                t[0] = Global.ConvertToDouble(tb_StartAngle.PCDText);
                t[1] = Global.ConvertToDouble(tb_EndAngle.PCDText);
                return t;
            }
            set
            {
                textControl(tb_StartAngle, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_EndAngle, globalManager.FormatAngleValue(value[1], true));
            }
        }
        #endregion

        #region Initialize
        public Circle_Boss()
        {
            InitializeComponent();   /* It has to be located before InitialResourceString();*/

            this.SetTopLevel(false);
            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);
            InitialResourceString();

            // The Z-axis control is hidden, but ValidateInputs still requires its IsInputOkay, and
            // LogScreen takes Z from it.
            axisMeasCtrl.Visible = false;
        }
        #endregion

        protected override void InitialResourceString()
        {
            gb_properties.Text = StringRes.Form_Caption_Properties;
            label14.Text = StringRes.PCD_NUM_OF_POINTS;
            label2.Text = StringRes.PCD_START_ANGLE + ":";
            label4.Text = StringRes.PCD_END_ANGLE + ":";
            label5.Text = StringRes.PCD_MEASUREMENT_HEIGHT + ":";
            gb_parameters.Text = StringRes.Form_Caption_Parameters;
            label1.Text = StringRes.PCD_TIP_NOMINAL + ":";
            label3.Text = StringRes.Form_Caption_Measured + ":";
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Makes the window a clipped child of the feature handle, sized and placed from
                // Global, which matches SetTopLevel(false) in the constructor.
                cp.Style = (int)(KeyBoard.Flags.WindowStyles.WS_CHILD | KeyBoard.Flags.WindowStyles.WS_CLIPSIBLINGS);
                cp.Height = Global.get_SubFormHeight();
                cp.Width = Global.get_SubFormWidth();
                cp.X = Global.get_SubFormLocation().X;
                cp.Y = Global.get_SubFormLocation().Y;
                cp.Parent = Global.get_FeatureHandle();
                return cp;
            }
        }

        public override Image getIconImage()
        {
            // The icon is looked up by key in the shared logo image list.
            return Global.get_LogoImageList().Images["CIRCLE_BOSS"];
        }

        #region load/close
        private void Circle_Boss_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();     

            // Routes Z-axis control edits into the same revalidation path that text box edits use.
            axisMeasCtrl.TextChangeUpdateUI = ReportingAxisTextChange; /* for button ctrl */
            motionParamControl1.EnableSearchDistance(false);            /* Search Distance Control Enablement */

            // Puts the cursor on the first nominal field once loading is done.
            tb_center_x.Focus();
        }
        #endregion

        #region event handling for ZAxisMeasControl to report its own object outward
        private void ReportingAxisTextChange() {
            if (NeedUpdateUI) ValidateInputs(true);
        }

        public ZAxisMeasControl AxisMeasControl {
            get { return axisMeasCtrl; }
        }
        #endregion

        #region log function
        public override void LogScreen()
        {
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal Position:");
            Utilities.LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            // Z is logged from the Z-axis control's nominal report rather than from tb_center_z.
            Utilities.LogFileOutput.MenuLogOut.Write("Z:" + axisMeasCtrl.getZReportNominal());
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal D:" + tb_Diameter_Nominal.PCDText);

            Utilities.LogFileOutput.MenuLogOut.Write("Points Number:" + tb_NumberofPoints.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Start Angle:" + tb_StartAngle.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("End Angle:" + tb_EndAngle.PCDText);

            base.LogScreen();
        }
        #endregion

        #region validation   
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bInputValid = ValidateCommons();
            if (bInputValid)//here begins PCD specific
            {
                // && binds tighter than ||, so each of the first three clauses reads
                // (MeasureFeature and not yet learned) or the box is okay. Example: with
                // MeasureFeature true, m_bLearnCompleted false and X empty, the X clause still
                // passes; once learning completes, an empty X fails. Point count, both angles and
                // the Z-axis control must always be okay. tb_center_z and tb_MeasureHeight are not
                // checked here.
                if (!((MeasureFeature && !m_bLearnCompleted ||  tb_center_x.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_center_y.ValueOkay) && 
                    (MeasureFeature && !m_bLearnCompleted || tb_Diameter_Nominal.ValueOkay) && 
                    tb_NumberofPoints.ValueOkay && tb_StartAngle.ValueOkay && axisMeasCtrl.IsInputOkay && tb_EndAngle.ValueOkay)) {
                    bInputValid = false;
                }
            }
            
            // The result is stored whether or not a message is wanted. When bMsgRequired is set,
            // FireMsgtoUI also gets the result along with the message text.
            m_bIsInputFieldsReady = bInputValid;
            if (bMsgRequired) FireMsgtoUI(bInputValid, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return bInputValid;
        }

        public override bool CheckNominalAvailable()
        {
            // Runs a silent validation, so nominal availability follows the same rules without
            // raising a message.
            return ValidateInputs(false);
        }
        #endregion

        #region Clear Fill-in boxes
        public override void ClearResults()
        {
            // Clears only the four measured-result boxes and leaves every input untouched.
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);            
            ClearText(tb_Diameter_Measured);

        }
        public override void ClearAllInput()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);            
            ClearText(tb_Diameter_Measured);

            // Also clears the nominal boxes, but the point count, angles and height keep their
            // values. Warning stars are refreshed afterwards so they reflect the now-empty fields.
            ClearText(tb_center_x);
            ClearText(tb_center_y);
            ClearText(tb_center_z);
            ClearText(tb_Diameter_Nominal);
            
            SetWarningStars();
        }
        #endregion

        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Revalidation with a message happens only when NeedUpdateUI is set; otherwise the
            // edit is ignored here.
            if (NeedUpdateUI) {
                ValidateInputs(true);
            }
        }

        #region Enable/Disable Controls
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            EnableProperties(bEnabled);
            EnableParameters(bEnabled);
            // The axis control gets a null check before use, unlike the other controls.
            if (axisMeasCtrl != null) axisMeasCtrl.EnableControls(bEnabled);
        }

        private void EnableProperties(bool bEnabled)
        {
            // ReadOnly and TabStop are toggled together so that locked boxes also leave the tab
            // order. The height box is included here even though validation ignores it.
            tb_NumberofPoints.ReadOnly = !bEnabled;
            tb_StartAngle.ReadOnly = !bEnabled;
            tb_EndAngle.ReadOnly = !bEnabled;
            tb_MeasureHeight.ReadOnly = !bEnabled;

            tb_NumberofPoints.TabStop = bEnabled;
            tb_StartAngle.TabStop = bEnabled;
            tb_EndAngle.TabStop = bEnabled;
            tb_MeasureHeight.TabStop = bEnabled;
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
        #endregion


        public override ZAxisMeasControl get_3AxesReportingObj() {
            return axisMeasCtrl;
        }

        protected override void GenerateListOfPCDStarTextboxes()
        {
            // Only the four nominal boxes go into boxesCheckedForMode; the point count and angle
            // boxes are not added.
            boxesCheckedForMode.Add(tb_center_x);
            boxesCheckedForMode.Add(tb_center_y);
            boxesCheckedForMode.Add(tb_center_z);
            boxesCheckedForMode.Add(tb_Diameter_Nominal);
        }

        public override MeasureOptionControl get_OptionObj() {
            return measureOptionControl1;
        }

        public override MotionParamControl get_MotionParamObj() {
            return motionParamControl1;
        }

        public override CommentControl get_CommentObj() {
            return commentControl1;
        }

    }
}
