/*
 * Backs an embedded sub-form for a corner measurement: editable boxes hold a nominal center, start
 * angle, included angle, four side offsets and a measurement height, a checkbox holds the
 * direction, and read-only boxes show measured results. Public properties move numbers between
 * callers and these boxes through globalManager formatting, converting lengths with
 * MM_TO_BASEUNIT. Each edit to an editable box, or to the axis control once Load has hooked it,
 * calls ValidateInputs(true), which stores readiness in m_bIsInputFieldsReady and fires a message.
 * EnableControls and ShowOption switch the boxes between editable and read-only and show or hide
 * the offset rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utilities;
using Utility.NC.Metrology;

using NCLiteCore;
using NCLiteUI.Forms.CustomControl;

using GlobalResource;
using Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public partial class Corner_Outside : Feature
    {
        private CheckBox checkBox1;
        private TextBox tb_Length2;
        private TextBox textBox1;
        private TextBox tb_Length1;
        private TextBox tb_Length3;
        private TextBox tb_;
        private TextBox textBox2;
        private GroupBox gb_properties;
        private CheckBox chk_clockwise;
        private Label label2;
        private Label label14;
        private GroupBox gb_parameters;
        private Label label1;
        private Label label3;
        private TextBox tb_Angle_Start_Measured;
        private Label label5;
        private TextBox tb_centery_actual;
        private TextBox tb_Angle_Measured;
        private TextBox tb_centerx_actual;
        private Label label7;
        private Label label10;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel_properties;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel_forCounter;
        private MeasureOptionControl measureOptionControl1;
        private MotionParamControl motionParamControl1;
        private CommentControl commentControl1;
        private ZAxisMeasControl axisMeasCtrl;
        private Label label4;
        private TextBox tb_centerz_actual;
        private Label lbl_Nom;
        
        /// <summary>
        /// Each of these ten boxes has its TextChangedEvent wired to PCDTextChanged in
        /// InitializeComponent, so editing any of them triggers revalidation.
        /// </summary>
        private PCDStarTextBox tb_MeasureHeight;
        private PCDStarTextBox tb_offset1;
        private PCDStarTextBox tb_offset2;
        private PCDStarTextBox tb_offset3;
        private PCDStarTextBox tb_offset4;
        private PCDStarTextBox tb_center_x;
        private PCDStarTextBox tb_center_y;
        private PCDStarTextBox tb_center_z;
        private PCDStarTextBox tb_Angle_Start_Nominal;
        /// <summary>
        /// This is the limited variant, given LowerLimit 0 in InitializeComponent; the start angle
        /// box has no such limit.
        /// </summary>
        private PCDStarTextBoxLimited tb_Angle_Nominal;



        #region Fields & Properties - Important Values and Flags

        //To provide MeasureResult Object with values and results
        public double[] Center
        {
            // Builds a new three-element array in CORD_Index order on each call, parsing each
            // box's PCDText and passing it through FormatValue with MM_TO_BASEUNIT, so changing
            // the returned array does not change the boxes.
            get
            {
                double[] values = new double[3];

                values[(int)(CORD_Index.INDEX_X)] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_center_x.PCDText), ConvertType.MM_TO_BASEUNIT);
                values[(int)(CORD_Index.INDEX_Y)] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_center_y.PCDText), ConvertType.MM_TO_BASEUNIT);
                values[(int)(CORD_Index.INDEX_Z)] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_center_z.PCDText), ConvertType.MM_TO_BASEUNIT);

                return values;
            }
            set
            {
                // The incoming array must be long enough for the X, Y and Z indices of CORD_Index
                // or indexing throws; the true flag is passed here, while Center_Actual passes
                // false for its read-only boxes.
                this.textControl(this.tb_center_x, globalManager.FormatValue(value[(int)(CORD_Index.INDEX_X)], true, ConvertType.MM_TO_BASEUNIT));
                this.textControl(this.tb_center_y, globalManager.FormatValue(value[(int)(CORD_Index.INDEX_Y)], true, ConvertType.MM_TO_BASEUNIT));
                this.textControl(this.tb_center_z, globalManager.FormatValue(value[(int)(CORD_Index.INDEX_Z)], true, ConvertType.MM_TO_BASEUNIT));
            }
        }

        //For Updating Measured Result value from Metrology, No need to obtain values from it / One-way
        public double[] Center_Actual
        {
            set
            {
                // Write-only: measured values go into the read-only actual boxes and nothing reads
                // them back.
                this.textControl(this.tb_centerx_actual, globalManager.FormatValue(value[(int)(CORD_Index.INDEX_X)], false, ConvertType.MM_TO_BASEUNIT));
                this.textControl(this.tb_centery_actual, globalManager.FormatValue(value[(int)(CORD_Index.INDEX_Y)], false, ConvertType.MM_TO_BASEUNIT));
                this.textControl(this.tb_centerz_actual, globalManager.FormatValue(value[(int)(CORD_Index.INDEX_Z)], false, ConvertType.MM_TO_BASEUNIT));
            }
        }

        public double Angle_Nominal //For interface with Metrology UI and obtaining values
        {
            get
            {
                // Parses the text as it stands with no unit conversion, unlike the length
                // properties; FormatAngleValue is applied only when a value is written.
                return Global.ConvertToDouble(this.tb_Angle_Nominal.PCDText);
            }
            set
            {
                this.textControl(this.tb_Angle_Nominal, globalManager.FormatAngleValue(value, true));
            }
        }
        public double Angle_Actual //For Updating Measured
        {
            set { this.textControl(this.tb_Angle_Measured, globalManager.FormatAngleValue(value, false)); }
        }
        public double Angle_Start_Nominal //For interface with Metrology UI and obtaining values
        {
            get
            {
                return Global.ConvertToDouble(this.tb_Angle_Start_Nominal.PCDText);
            }
            set
            {
                this.textControl(this.tb_Angle_Start_Nominal, globalManager.FormatAngleValue(value, true));
            }
        }
        public double Angle_Start_Actual //For Updating Measured
        {
            set
            {
                this.textControl(this.tb_Angle_Start_Measured, globalManager.FormatAngleValue(value, false));
            }
        }


        /// <summary>
        /// StartLen1 and StartLen2 map to tb_offset1 and tb_offset2 on the start-side row, EndLen1
        /// and EndLen2 to tb_offset3 and tb_offset4 on the end-side row; all four convert the same
        /// way as Center.
        /// </summary>
        public double StartLen1
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(this.tb_offset1.PCDText), ConvertType.MM_TO_BASEUNIT); }
            set { this.textControl(this.tb_offset1, globalManager.FormatValue(value, true, ConvertType.MM_TO_BASEUNIT)); }
        }
        public double StartLen2
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(this.tb_offset2.PCDText), ConvertType.MM_TO_BASEUNIT); }
            set { this.textControl(this.tb_offset2, globalManager.FormatValue(value, true, ConvertType.MM_TO_BASEUNIT)); }
        }
        public double EndLen1
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(this.tb_offset3.PCDText), ConvertType.MM_TO_BASEUNIT); }
            set { this.textControl(this.tb_offset3, globalManager.FormatValue(value, true, ConvertType.MM_TO_BASEUNIT)); }
        }
        public double EndLen2
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(this.tb_offset4.PCDText), ConvertType.MM_TO_BASEUNIT); }
            set { this.textControl(this.tb_offset4, globalManager.FormatValue(value, true, ConvertType.MM_TO_BASEUNIT)); }
        }


        /// <summary>
        /// Reads and writes the same checkbox as Clockwise further down, so a change through either
        /// name is seen by the other.
        /// </summary>
        public bool IsClockWise
        {
            get { return chk_clockwise.Checked; }
            set { chk_clockwise.Checked = value; }
        }

        #endregion

        public Corner_Outside()
        {
            // InitializeComponent must run first because every following call uses the controls it
            // creates.
            InitializeComponent();
            // Keeps the form from being top-level so it can sit as a child window under the parent
            // handle supplied in CreateParams.
            this.SetTopLevel(false);

            // The counter goes into the designer's panel_forCounter, which spans eight rows of the
            // outer layout.
            this.AddCounter(panel_forCounter);
            this.ChangeForMode(editingMode);
            InitialResourceString();

            // The axis control is still laid out by the designer and is still checked by
            // ValidateInputs and toggled by EnableControls even though it is hidden here.
            this.axisMeasCtrl.Visible = false;
        }
        protected override void InitialResourceString()
        {
            // Designer resource texts are overwritten with StringRes strings, and most labels get
            // their trailing colon appended here.
            this.gb_properties.Text = StringRes.Form_Caption_Properties;
            this.label4.Text = StringRes.PCD_MEASUREMENT_HEIGHT + ":";
            this.label14.Text = StringRes.PCD_START_SIDE_OFFSETS + ":";
            this.label2.Text = StringRes.PCD_END_SIDE_OFFSETS + ":";
            this.chk_clockwise.Text = StringRes.PCD_FIRST_SIDE_TO_SECOND_STRING;

            this.gb_parameters.Text = StringRes.Form_Caption_Parameters;
            this.label3.Text = StringRes.PCD_TIP_NOMINAL + ":";
            this.label1.Text = StringRes.Form_Caption_Measured + ":";
            this.label5.Text = StringRes.PCD_START_ANGLE + ":";
            this.label7.Text = StringRes.PCD_CORNER_ANGLE + ":";
        }

        #region CreateParams
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The style is assigned rather than combined, so style bits set by
                // base.CreateParams are discarded.
                createParams.Style = 1073741824 | 67108864;
                // Size, position and parent all come from Global, so placement does not depend on
                // the designer's own size and location.
                createParams.Height = Global.get_SubFormHeight();
                createParams.Width = Global.get_SubFormWidth();
                createParams.X = Global.get_SubFormLocation().X;
                createParams.Y = Global.get_SubFormLocation().Y;
                createParams.Parent = Global.get_FeatureHandle();

                return createParams;
            }
        }
        #endregion

        public override Image getIconImage()
        {
            return Global.get_LogoImageList().Images["CORNER_OUTSIDE"];
        }

        #region Events

        private void Corner_Outside_Load(object sender, EventArgs e)
        {
            // Base loading runs before the axis callback is hooked, so axis text changes raised
            // during InitialFeatureLoad do not reach ReportingAxisTextChange.
            InitialFeatureLoad();

            // Plain assignment replaces any delegate already held, so this form becomes the
            // control's only listener.
            this.axisMeasCtrl.TextChangeUpdateUI = new ZAxisMeasControl.TriggerUpdateUIEvent(ReportingAxisTextChange);

            tb_center_x.Focus();
        }
        void ReportingAxisTextChange()
        {
            // Same guard as PCDTextChanged; while NeedUpdateUI is false an axis edit leaves
            // m_bIsInputFieldsReady unchanged.
            if (this.NeedUpdateUI)
                this.ValidateInputs(true);
        }

        //To Provide ZAxis Object to Metrology form
        public ZAxisMeasControl AxisMeasControl { get { return this.axisMeasCtrl; } }

        #endregion

        #region Functions

        //To Ensure that all the required fields for leanring are filled in at the start of measurement.
        public override bool CheckNominalAvailable()
        {
            // Passes false so no message is fired, but ValidateInputs still updates
            // m_bIsInputFieldsReady as a side effect.
            return this.ValidateInputs(false);
        }

        public override void LogScreen()
        {
            MenuLogOut.Write("Nominal Position:");
            MenuLogOut.Write("X:" + this.tb_center_x.PCDText);
            MenuLogOut.Write("Y:" + this.tb_center_y.PCDText);
            MenuLogOut.Write("Z:" + this.tb_center_z.PCDText);

            MenuLogOut.Write("Nominal Start Angle:" + this.tb_Angle_Start_Nominal.PCDText);
            MenuLogOut.Write("Nominal Include Angle:" + this.tb_Angle_Nominal.PCDText);

            //If only in learning mode
            if (this.MeasureFeature == false)
            {
                // Offsets and direction are logged only when MeasureFeature is false, while the
                // nominal position and angles are logged in both cases.
                MenuLogOut.Write("Offset 1:" + this.tb_offset1.PCDText);
                MenuLogOut.Write("Offset 2:" + this.tb_offset2.PCDText);
                MenuLogOut.Write("Offset 3:" + this.tb_offset3.PCDText);
                MenuLogOut.Write("Offset 4:" + this.tb_offset4.PCDText);

                MenuLogOut.Write("Is Clock Wise:" + chk_clockwise.Checked.ToString());

            }

            // Base logging is written after the feature-specific lines.
            base.LogScreen();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // Common checks run first; the feature-specific checks below are evaluated only when
            // these pass.
            bool isInputValid = ValidateCommons();

            if (isInputValid)
            {
                // Each nominal term is true outright when MeasureFeature is true and
                // m_bLearnCompleted is false, otherwise that box needs ValueOkay. Example:
                // MeasureFeature false requires all five nominal boxes; MeasureFeature true with
                // learning not completed skips them all. All four offsets must be ValueOkay only
                // when ParameterGetMethod is GET_FROM_LEARN, and the axis control must report
                // IsInputOkay in every case.
                if (!(
                    ((this.MeasureFeature == true && this.m_bLearnCompleted == false) || this.tb_center_x.ValueOkay) &&
                    ((this.MeasureFeature == true && this.m_bLearnCompleted == false) || this.tb_center_y.ValueOkay) &&
                    ((this.MeasureFeature == true && this.m_bLearnCompleted == false) || this.tb_center_z.ValueOkay) &&
                    ((this.MeasureFeature == true && this.m_bLearnCompleted == false) || this.tb_Angle_Nominal.ValueOkay) &&
                    ((this.MeasureFeature == true && this.m_bLearnCompleted == false) || this.tb_Angle_Start_Nominal.ValueOkay) &&
                    !(this.ParameterGetMethod == eParameterGetMethod.GET_FROM_LEARN && !(tb_offset1.ValueOkay && tb_offset3.ValueOkay && tb_offset2.ValueOkay && tb_offset4.ValueOkay))
                    )
                    || !this.axisMeasCtrl.IsInputOkay)
                {
                    isInputValid = false;
                }
            }

            // Stored before any message, so callers passing false still change readiness.
            this.m_bIsInputFieldsReady = isInputValid;

            // FireMsgtoUI receives the result along with the text, so it is called on success as
            // well as failure when a message is requested.
            if (bMsgRequired == true)
                FireMsgtoUI(isInputValid, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return isInputValid;
        }


        #region Clear Function
        public override void ClearResults()
        {
            // Only the read-only measured boxes are cleared; nominal input stays.
            this.ClearText(tb_centerx_actual);
            this.ClearText(tb_centery_actual);
            this.ClearText(tb_centerz_actual);

            this.ClearText(tb_Angle_Measured);
            this.ClearText(tb_Angle_Start_Measured);
        }

        public override void ClearAllInput()
        {
            //To Clear Results
            this.ClearText(tb_centerx_actual);
            // Besides the measured boxes, only the five nominal boxes are cleared; measurement
            // height, the four offsets and the direction checkbox keep their values.
            this.ClearText(tb_centery_actual);
            this.ClearText(tb_centerz_actual);
            this.ClearText(tb_Angle_Measured);
            this.ClearText(tb_Angle_Start_Measured);

            //To Clear Editables
            this.ClearText(tb_center_x);
            this.ClearText(tb_center_y);
            this.ClearText(tb_center_z);
            this.ClearText(tb_Angle_Nominal);
            this.ClearText(tb_Angle_Start_Nominal);

            // Called last, after every box has been emptied.
            this.SetWarningStars();
        }
        #endregion

        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Validation with a message runs on each change only while NeedUpdateUI is true.
            if (this.NeedUpdateUI)
            {
                //One Way
                this.ValidateInputs(true);
            }//if (this.NeedUpdateUI)
        }

        public override void ShowOption(bool bVisible)
        {
            // Visibility is applied in both directions, but tab order is rebuilt only when
            // showing, across first, over the properties group.
            ShowPropertiesForLearnUsingValues(bVisible);

            //Set Tab Orders
            if (bVisible == true)
            {
                SMcMaster.TabOrderManager t = new SMcMaster.TabOrderManager(gb_properties);
                t.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            }
        }

        private void ShowPropertiesForLearnUsingValues(bool bVisible)
        {
            // Row 0 is skipped, so the measurement height label and box always stay visible; rows
            // 1 to 3 hold the offsets and the direction checkbox and are shown or hidden together.
            int nCol = this.tableLayoutPanel_properties.ColumnCount;
            int nRow = this.tableLayoutPanel_properties.RowCount;
            for (int r = 1; r < nRow; r++)
                for (int c = 0; c < nCol; c++)
                {
                    Control temp = this.tableLayoutPanel_properties.GetControlFromPosition(c, r);
                    // GetControlFromPosition gives null for an empty cell, which is skipped.
                    if (temp != null) temp.Visible = bVisible;
                }
        }

        public bool Clockwise
        {
            get { return this.chk_clockwise.Checked; }
            set { this.chk_clockwise.Checked = value; }
        }

        public override void EnableControls(bool bEnabled)
        {
            // Common controls, then properties, then parameters, then the axis control are
            // switched with the same flag.
            this.EnabledCommonControls(bEnabled);
            this.EnableProperties(bEnabled);
            this.EnableParameters(bEnabled);

            if (this.axisMeasCtrl != null) this.axisMeasCtrl.EnableControls(bEnabled);

        }
        private void EnableProperties(bool bEnabled)
        {            
            // ReadOnly is the inverse of bEnabled and TabStop follows bEnabled, so locked boxes
            // keep their text but are skipped by the Tab key.
            this.tb_MeasureHeight.ReadOnly = !bEnabled;
            this.tb_offset1.ReadOnly = !bEnabled;
            this.tb_offset2.ReadOnly = !bEnabled;
            this.tb_offset3.ReadOnly = !bEnabled;
            this.tb_offset4.ReadOnly = !bEnabled;

            this.tb_MeasureHeight.TabStop = bEnabled;
            this.tb_offset1.TabStop = bEnabled;
            this.tb_offset2.TabStop = bEnabled;
            this.tb_offset3.TabStop = bEnabled;
            this.tb_offset4.TabStop = bEnabled;

            // With AutoCheck false, clicks no longer toggle the checkbox while it stays enabled;
            // setting Checked from code, as IsClockWise and Clockwise do, still works.
            this.chk_clockwise.AutoCheck = bEnabled;
        }
        private void EnableParameters(bool bEnabled)
        {
            // Same pattern for the five nominal boxes.
            this.tb_center_x.ReadOnly = !bEnabled;
            this.tb_center_y.ReadOnly = !bEnabled;
            this.tb_center_z.ReadOnly = !bEnabled;
            this.tb_Angle_Start_Nominal.ReadOnly = !bEnabled;
            this.tb_Angle_Nominal.ReadOnly = !bEnabled;

            this.tb_center_x.TabStop = bEnabled;
            this.tb_center_y.TabStop = bEnabled;
            this.tb_center_z.TabStop = bEnabled;
            this.tb_Angle_Start_Nominal.TabStop = bEnabled;
            this.tb_Angle_Nominal.TabStop = bEnabled;
        }
        #endregion

        /// <summary>
        /// These overrides hand out the designer's child controls to callers of the Feature
        /// methods.
        /// </summary>
        public override ZAxisMeasControl get_3AxesReportingObj() { return this.axisMeasCtrl; }
        public override MeasureOptionControl get_OptionObj() { return this.measureOptionControl1; }
        public override MotionParamControl get_MotionParamObj() { return this.motionParamControl1; }
        public override CommentControl get_CommentObj() { return this.commentControl1; }
        protected override void GenerateListOfPCDStarTextboxes()
        {
            // Only the five nominal boxes are registered; the offsets and measurement height are
            // left out of boxesCheckedForMode.
            boxesCheckedForMode.Add(this.tb_center_x);
            boxesCheckedForMode.Add(this.tb_center_y);
            boxesCheckedForMode.Add(this.tb_center_z);
            boxesCheckedForMode.Add(this.tb_Angle_Start_Nominal);
            boxesCheckedForMode.Add(this.tb_Angle_Nominal);
        }
    }
}
