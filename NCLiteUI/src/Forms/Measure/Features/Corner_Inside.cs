/*
 * Provides an embedded child form for an inside-corner feature. The user enters a nominal centre
 * XYZ, a start angle, a corner angle, four side offsets and a direction checkbox, and measured
 * values are shown in read-only boxes beside them. The typed properties turn box text into doubles
 * through globalManager formatting, and their setters write formatted text back through
 * textControl. Text changes in the input boxes and in the axis control are routed to
 * ValidateInputs, which records readiness in m_bIsInputFieldsReady. Overrides hand the option,
 * motion, comment and axis sub-controls to the Feature base.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using NCLiteCore;
using Utilities;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using SMcMaster;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public partial class Corner_Inside : Feature
    {
        public Corner_Inside()
        {
            // InitializeComponent must run first because every later call in the constructor
            // touches designer-created controls such as panel_forCounter.
            InitializeComponent();

            // A Form must stop being top-level before it can be hosted inside another window,
            // which the Parent set in CreateParams relies on.
            this.SetTopLevel(false);

            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);

            InitialResourceString();

            // The axis control starts hidden, yet ValidateInputs still requires its IsInputOkay
            // and EnableControls still toggles it.
            axisMeasCtrl.Visible = false; 
        }

        /// <summary>
        /// Overwrites the designer text with localized strings; field captions get a trailing colon
        /// appended.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label4.Text = GlobalResource.StringRes.PCD_MEASUREMENT_HEIGHT + ":";
            label14.Text = GlobalResource.StringRes.PCD_START_SIDE_OFFSETS + ":";
            label2.Text = GlobalResource.StringRes.PCD_END_SIDE_OFFSETS + ":";
            chk_clockwise.Text = GlobalResource.StringRes.PCD_FIRST_SIDE_TO_SECOND_STRING;

            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label3.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label1.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            label5.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            label7.Text = GlobalResource.StringRes.PCD_CORNER_ANGLE + ":";
        }

        /// <summary>
        /// Size, position and parent handle are read from Global each time the window is created,
        /// so the form opens inside the feature host at the shared sub-form geometry.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _param = base.CreateParams;
                _param.Style = 0x44000000;
                _param.Height = Global.get_SubFormHeight();
                _param.Width = Global.get_SubFormWidth();
                _param.X = Global.get_SubFormLocation().X;
                _param.Y = Global.get_SubFormLocation().Y;
                _param.Parent = Global.get_FeatureHandle();

                return _param;
            }
        }

        public override Image getIconImage()
        {
            return Global.get_LogoImageList().Images["CORNER_INSIDE"];
        }

        #region ApplicationForm
        /// <summary>
        /// The base load step runs first, then the axis control's callback is assigned (replacing
        /// any earlier one) and focus goes to the X box.
        /// </summary>
        private void Corner_Inside_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();

            axisMeasCtrl.TextChangeUpdateUI = new ZAxisMeasControl.TriggerUpdateUIEvent(ReportingAxisTextChange);

            tb_center_x.Focus();
       }

        /// <summary>
        /// Passes true so the input-required message is raised when NeedUpdateUI allows an update.
        /// </summary>
        private void ReportingAxisTextChange()
        {
            if (NeedUpdateUI) ValidateInputs(true);
        }

        public ZAxisMeasControl AxisMeasControl
        {
            get { return axisMeasCtrl; }
        }
        #endregion

        /// <summary>
        /// Validates without a message, but the call still updates m_bIsInputFieldsReady as a side
        /// effect.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        #region Edit
        /// <summary>
        /// The getter parses each box and normalizes it with FormatValue; the setter needs an array
        /// of at least three values (X, Y, Z) or indexing throws.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] cen = new double[3];
                cen[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText), ConvertType.Constant);
                cen[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText), ConvertType.Constant);
                cen[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText), ConvertType.Constant);
                return cen;
            }
            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true, ConvertType.Constant));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true, ConvertType.Constant));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true, ConvertType.Constant));
            }
        }

        /// <summary>
        /// Write-only; formats with the flag false, whereas the nominal setters pass true.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false, ConvertType.Constant));
                textControl(tb_centery_actual, globalManager.FormatValue(value[1], false, ConvertType.Constant));
                textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false, ConvertType.Constant));
            }
        }

        /// <summary>
        /// Unlike Center and the offsets, the getter returns the raw parsed value without
        /// FormatValue.
        /// </summary>
        public double Angle_Nominal
        {
            get
            {
                return Global.ConvertToDouble(tb_Angle_Nominal.PCDText);
            }
            set
            {
                textControl(tb_Angle_Nominal, globalManager.FormatAngleValue(value, true));
            }
        }

        public double Angle_Actual
        {
            set
            {
                textControl(tb_Angle_Measured, globalManager.FormatAngleValue(value, false));
            }
        }

        public double Angle_Start_Nominal
        {
            get
            {
                return Global.ConvertToDouble(tb_Angle_Start_Nominal.PCDText);
            }
            set
            {                
                textControl(tb_Angle_Start_Nominal, globalManager.FormatAngleValue(value, true));
            }
        }

        public double Angle_Start_Actual
        {
            set
            {
                textControl(tb_Angle_Start_Measured, globalManager.FormatAngleValue(value, false));
            }
        }

        /// <summary>
        /// Offset1 to Offset4 share one pattern: parse the box, then normalize with FormatValue as
        /// a constant.
        /// </summary>
        public double Offset1
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_offset1.PCDText), ConvertType.Constant);
            }
            set
            {
                textControl(tb_offset1, globalManager.FormatValue(value, true, ConvertType.Constant));
            }
        }

        public double Offset2
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_offset2.PCDText), ConvertType.Constant);
            }
            set
            {
                textControl(tb_offset2, globalManager.FormatValue(value, true, ConvertType.Constant));
            }
        }

        public double Offset3
        {
            get
            {                
                return globalManager.FormatValue(Global.ConvertToDouble(tb_offset3.PCDText), ConvertType.Constant);
            }
            set
            {
                textControl(tb_offset3, globalManager.FormatValue(value, true, ConvertType.Constant));
            }
        }

        public double Offset4
        {
            get
            {                
                return globalManager.FormatValue(Global.ConvertToDouble(tb_offset4.PCDText), ConvertType.Constant);
            }
            set
            {
                textControl(tb_offset4, globalManager.FormatValue(value, true, ConvertType.Constant));
            }
        }

        /// <summary>
        /// Reads and writes the same checkbox as Clockwise, so the two properties always agree.
        /// </summary>
        public bool IsClockWise
        {
            get
            {
                return chk_clockwise.Checked;
            }
            set
            {
                chk_clockwise.Checked = value;
            }
        }
        #endregion

        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Start Angle:" + tb_Angle_Start_Nominal.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Include Angle:" + tb_Angle_Nominal.PCDText);
            // Offsets and direction are logged only when the form is not in measure-feature mode;
            // the base entries follow in either case.
            if (!MeasureFeature)
            {
                LogFileOutput.MenuLogOut.Write("Offset 1:" + tb_offset1.PCDText);
                LogFileOutput.MenuLogOut.Write("Offset 2:" + tb_offset2.PCDText);
                LogFileOutput.MenuLogOut.Write("Offset 3:" + tb_offset3.PCDText);
                LogFileOutput.MenuLogOut.Write("Offset 4:" + tb_offset4.PCDText);
                LogFileOutput.MenuLogOut.Write("Is Clock Wise:" + chk_clockwise.Checked.ToString());
            }

            base.LogScreen();
        }

        #region Inner Functions
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool rst = ValidateCommons();

            // point checking S.T. valid value exists...
            if (rst)
            {
                // Because && binds tighter than ||, each nominal box is skipped while
                // MeasureFeature is set and learning is not complete. The offsets are required
                // only for MethodSTM, and the axis control must pass in every case. Example:
                // measure mode, learn pending, STM, all offsets valid, axis valid gives true even
                // with empty centre boxes. tb_MeasureHeight is not checked here.
                if (!((MeasureFeature && !m_bLearnCompleted || tb_center_x.ValueOkay) &&
                      (MeasureFeature && !m_bLearnCompleted || tb_center_y.ValueOkay) &&
                      (MeasureFeature && !m_bLearnCompleted || tb_center_z.ValueOkay) &&
                      (MeasureFeature && !m_bLearnCompleted || tb_Angle_Nominal.ValueOkay) &&
                      (MeasureFeature && !m_bLearnCompleted || tb_Angle_Start_Nominal.ValueOkay) &&
                      (ParameterGetMethod != eParameterGetMethod.MethodSTM ||
                      tb_offset1.ValueOkay && tb_offset3.ValueOkay && tb_offset2.ValueOkay && tb_offset4.ValueOkay)) ||
                      !axisMeasCtrl.IsInputOkay)
                            rst = false;
            }

            // Stores the result for the base class, whether or not a message is shown.
            m_bIsInputFieldsReady = rst;

            // FireMsgtoUI receives the result together with the message text.
            if (bMsgRequired)
                FireMsgtoUI(rst, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return rst;
        }

        /// <summary>
        /// Clears only the five measured boxes; nominal entries stay.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_Angle_Measured);
            ClearText(tb_Angle_Start_Measured);
        }

        /// <summary>
        /// Clears measured and nominal boxes, but leaves the offsets and measure height untouched.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_Angle_Measured);
            ClearText(tb_Angle_Start_Measured);

            ClearText(tb_center_x);
            ClearText(tb_center_y);
            ClearText(tb_center_z);
            ClearText(tb_Angle_Nominal);
            ClearText(tb_Angle_Start_Nominal);

            // Refreshes the warning markers now that the required boxes are empty.
            SetWarningStars();
        }


        /// <summary>
        /// Every PCDStarTextBox, offsets and measure height included, is wired to this handler in
        /// InitializeComponent.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }
        #endregion

        /// <summary>
        /// Tab order is rebuilt only when rows are shown, so newly visible controls join it across
        /// rows first.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            ShowPropertiesForLearnUsingValues(bVisible);

            if (bVisible)
            {
                TabOrderManager theTabOrderManager = new TabOrderManager(gb_properties);
                theTabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
            }
        }

        private void ShowPropertiesForLearnUsingValues(bool bVisible)
        {
            int nCols = tableLayoutPanel_properties.ColumnCount;
            int nRows = tableLayoutPanel_properties.RowCount;

            // Starts at row 1, so row 0 (measure-height label and box) stays visible; rows 1 to 3
            // hold the offset labels, the four offset boxes and the direction checkbox. A control
            // that spans several columns is returned for each cell and set more than once, and
            // empty cells return null and are skipped.
            for (int r = 1; r < nRows; r++)
                for (int c = 0; c < nCols; c++)
                {
                    Control ctrl = tableLayoutPanel_properties.GetControlFromPosition(c, r);
                    if(ctrl != null) ctrl.Visible = bVisible;
                }
        }

        public bool Clockwise
        {
            set
            {
                chk_clockwise.Checked = value;
            }
            get
            {
                return chk_clockwise.Checked;
            }
        }

        /// <summary>
        /// Common controls, properties, parameters and the axis control are switched together; the
        /// axis control is null-checked first.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);

            EnableProperties(bEnabled);

            EnableParameters(bEnabled);

            if (axisMeasCtrl != null)
                axisMeasCtrl.EnableControls(bEnabled);

        }

        #region inner functions
        private void EnableProperties(bool bEnabled)
        {
            tb_MeasureHeight.ReadOnly = !bEnabled;
            tb_offset1.ReadOnly = !bEnabled;
            tb_offset2.ReadOnly = !bEnabled;
            tb_offset3.ReadOnly = !bEnabled;
            tb_offset4.ReadOnly = !bEnabled;

            tb_MeasureHeight.TabStop = bEnabled;
            tb_offset1.TabStop = bEnabled;
            tb_offset2.TabStop = bEnabled;
            tb_offset3.TabStop = bEnabled;
            tb_offset4.TabStop = bEnabled;

            // AutoCheck false stops clicks from toggling the box while code can still set Checked.
            chk_clockwise.AutoCheck = bEnabled;
        }

        /// <summary>
        /// Locks the five nominal boxes and removes them from tab navigation when disabled.
        /// </summary>
        private void EnableParameters(bool bEnabled)
        {
            tb_center_x.ReadOnly = !bEnabled;
            tb_center_y.ReadOnly = !bEnabled;
            tb_center_z.ReadOnly = !bEnabled;
            tb_Angle_Start_Nominal.ReadOnly = !bEnabled;
            tb_Angle_Nominal.ReadOnly = !bEnabled;

            tb_center_x.TabStop = bEnabled;
            tb_center_y.TabStop = bEnabled;
            tb_center_z.TabStop = bEnabled;
            tb_Angle_Start_Nominal.TabStop = bEnabled;
            tb_Angle_Nominal.TabStop = bEnabled;
        }
        #endregion

        /// <summary>
        /// Returns the same control exposed by AxisMeasControl.
        /// </summary>
        public override CustomControl.ZAxisMeasControl get_3AxesReportingObj()
        {
            return axisMeasCtrl;
        }

        /// <summary>
        /// Only the nominal centre and angle boxes join the mode-checked list; offsets and measure
        /// height are left out.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_center_x);
            boxesCheckedForMode.Add(tb_center_y);
            boxesCheckedForMode.Add(tb_center_z);
            boxesCheckedForMode.Add(tb_Angle_Start_Nominal);
            boxesCheckedForMode.Add(tb_Angle_Nominal);
        }

        #region Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base form
            // disposes itself.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::NCLiteUI.Forms.Measure.Features.Corner_Inside));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_Angle_Measured = new System.Windows.Forms.TextBox();
            this.tb_Angle_Start_Measured = new System.Windows.Forms.TextBox();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Angle_Start_Nominal = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Angle_Nominal = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_properties = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.chk_clockwise = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_MeasureHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset3 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset4 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel_properties.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameters
            // 
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.Controls.Add(this.tableLayoutPanel2);
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 8);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_Nom, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.tb_Angle_Measured, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.tb_Angle_Start_Measured, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.tb_center_y, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_center_z, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tb_Angle_Start_Nominal, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.tb_Angle_Nominal, 1, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_Angle_Measured
            // 
            resources.ApplyResources(this.tb_Angle_Measured, "tb_Angle_Measured");
            this.tb_Angle_Measured.Name = "tb_Angle_Measured";
            this.tb_Angle_Measured.ReadOnly = true;
            this.tb_Angle_Measured.TabStop = false;
            // 
            // tb_Angle_Start_Measured
            // 
            resources.ApplyResources(this.tb_Angle_Start_Measured, "tb_Angle_Start_Measured");
            this.tb_Angle_Start_Measured.Name = "tb_Angle_Start_Measured";
            this.tb_Angle_Start_Measured.ReadOnly = true;
            this.tb_Angle_Start_Measured.TabStop = false;
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tableLayoutPanel2.SetColumnSpan(this.tb_center_x, 2);
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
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
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tableLayoutPanel2.SetColumnSpan(this.tb_center_y, 2);
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tableLayoutPanel2.SetColumnSpan(this.tb_center_z, 2);
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Angle_Start_Nominal
            // 
            resources.ApplyResources(this.tb_Angle_Start_Nominal, "tb_Angle_Start_Nominal");
            this.tb_Angle_Start_Nominal.Name = "tb_Angle_Start_Nominal";
            this.tableLayoutPanel2.SetColumnSpan(this.tb_Angle_Start_Nominal, 2);
            this.tb_Angle_Start_Nominal.PCDText = "";
            this.tb_Angle_Start_Nominal.ReadOnly = false;
            this.tb_Angle_Start_Nominal.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_Angle_Start_Nominal.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Angle_Start_Nominal.WarningStarVisibility = true;
            this.tb_Angle_Start_Nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Angle_Nominal
            // 
            resources.ApplyResources(this.tb_Angle_Nominal, "tb_Angle_Nominal");
            this.tb_Angle_Nominal.LowerLimit = 0;
            this.tb_Angle_Nominal.Name = "tb_Angle_Nominal";
            this.tableLayoutPanel2.SetColumnSpan(this.tb_Angle_Nominal, 2);
            this.tb_Angle_Nominal.PCDText = "";
            this.tb_Angle_Nominal.ReadOnly = false;
            this.tb_Angle_Nominal.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_Angle_Nominal.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Angle_Nominal.WarningStarVisibility = true;
            this.tb_Angle_Nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.Controls.Add(this.tableLayoutPanel_properties);
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 5);
            this.tabSchemeProvider1.SetTabScheme(this.gb_properties, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel_properties
            // 
            resources.ApplyResources(this.tableLayoutPanel_properties, "tableLayoutPanel_properties");
            this.tableLayoutPanel_properties.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.chk_clockwise, 0, 3);
            this.tableLayoutPanel_properties.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_MeasureHeight, 2, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset1, 1, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset2, 3, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset3, 1, 2);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset4, 3, 2);
            this.tableLayoutPanel_properties.Name = "tableLayoutPanel_properties";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.tableLayoutPanel_properties.SetColumnSpan(this.label4, 2);
            // 
            // chk_clockwise
            // 
            resources.ApplyResources(this.chk_clockwise, "chk_clockwise");
            this.tableLayoutPanel_properties.SetColumnSpan(this.chk_clockwise, 5);
            this.chk_clockwise.Name = "chk_clockwise";
            this.chk_clockwise.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // tb_MeasureHeight
            // 
            resources.ApplyResources(this.tb_MeasureHeight, "tb_MeasureHeight");
            this.tb_MeasureHeight.Name = "tb_MeasureHeight";
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_MeasureHeight, 3);
            this.tb_MeasureHeight.PCDText = "";
            this.tb_MeasureHeight.ReadOnly = false;
            this.tb_MeasureHeight.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_MeasureHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_MeasureHeight.WarningStarVisibility = true;
            this.tb_MeasureHeight.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset1
            // 
            resources.ApplyResources(this.tb_offset1, "tb_offset1");
            this.tb_offset1.Name = "tb_offset1";
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset1, 2);
            this.tb_offset1.PCDText = "";
            this.tb_offset1.ReadOnly = false;
            this.tb_offset1.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_offset1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset1.WarningStarVisibility = true;
            this.tb_offset1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset2
            // 
            resources.ApplyResources(this.tb_offset2, "tb_offset2");
            this.tb_offset2.Name = "tb_offset2";
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset2, 2);
            this.tb_offset2.PCDText = "";
            this.tb_offset2.ReadOnly = false;
            this.tb_offset2.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_offset2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset2.WarningStarVisibility = true;
            this.tb_offset2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset3
            // 
            resources.ApplyResources(this.tb_offset3, "tb_offset3");
            this.tb_offset3.Name = "tb_offset3";
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset3, 2);
            this.tb_offset3.PCDText = "";
            this.tb_offset3.ReadOnly = false;
            this.tb_offset3.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_offset3.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset3.WarningStarVisibility = true;
            this.tb_offset3.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset4
            // 
            resources.ApplyResources(this.tb_offset4, "tb_offset4");
            this.tb_offset4.Name = "tb_offset4";
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset4, 2);
            this.tb_offset4.PCDText = "";
            this.tb_offset4.ReadOnly = false;
            this.tb_offset4.TextEntryMode = KeyBoard.EntryMode.AlphaNum;
            this.tb_offset4.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset4.WarningStarVisibility = true;
            this.tb_offset4.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 13);
            this.tableLayoutPanel5.Controls.Add(this.axisMeasCtrl, 1, 8);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 8);
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Far;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.AlphaNumberOnly;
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
            // Corner_Inside
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Corner_Inside";
            this.Load += new System.EventHandler(this.Corner_Inside_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel_properties.ResumeLayout(false);
            this.tableLayoutPanel_properties.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox gb_parameters;
        private Label label5;
        private TextBox tb_Angle_Start_Measured;
        private TextBox tb_centery_actual;
        private TextBox tb_Angle_Measured;
        private TextBox tb_centerx_actual;
        private Label label7;
        private Label label10;
        private Label label12;
        private GroupBox gb_properties;
        private Label label2;
        private Label label14;
        private CheckBox chk_clockwise;
        private PCDStarTextBox tb_center_x;
        private PCDStarTextBox tb_MeasureHeight;
        private PCDStarTextBox tb_offset1;
        private PCDStarTextBox tb_offset2;
        private PCDStarTextBox tb_offset3;
        private PCDStarTextBox tb_offset4;
        private PCDStarTextBox tb_center_y;
        private PCDStarTextBox tb_center_z;
        private PCDStarTextBox tb_Angle_Start_Nominal;
        /// <summary>
        /// Declared as the limited box type; the designer sets its LowerLimit to 0.
        /// </summary>
        private PCDStarTextBoxLimited tb_Angle_Nominal;
        private Label label1;
        private Label label3;
        private MotionParamControl motionParamControl1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel_properties;
        private TableLayoutPanel tableLayoutPanel5;
        private MeasureOptionControl measureOptionControl1;
        private CommentControl commentControl1;
        private Panel panel_forCounter;
        /// <summary>
        /// Stays null unless designer code assigns a container; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gives the base class the measurement-option control, which the designer starts with
        /// MeasureFeature and UseLCP false.
        /// </summary>
        public override MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        /// <summary>
        /// Gives the base class the motion-parameter control, whose prehit and search distances
        /// start at 0.
        /// </summary>
        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        /// <summary>
        /// Gives the base class the comment control, which accepts alphanumeric entry only.
        /// </summary>
        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        private TextBox tb_centerz_actual;
        private Label label4;
        /// <summary>
        /// Occupies row 8, column 1 of the outer layout, spanning 8 rows, beside the properties
        /// group.
        /// </summary>
        private ZAxisMeasControl axisMeasCtrl;
        #endregion
        /// <summary>
        /// Placed at row 3, column 0 of the parameters grid, beside the Z entry box; its text comes
        /// only from resources.
        /// </summary>
        private Label lbl_Nom;
    }
}
