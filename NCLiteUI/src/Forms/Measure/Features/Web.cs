/*
 * A WinForms child form derived from Feature that collects the nominal center, vector angle, width
 * and two side lengths of a web feature, and shows the measured center, angle and width. The
 * properties convert between text box contents and doubles through Global.ConvertToDouble and
 * globalManager formatting. Nominal values go in with the true formatting flag and measured values
 * with false. Every PCDStarTextBox text change, and the axis control callback hooked in Web_Load,
 * runs ValidateInputs whenever NeedUpdateUI is set. ValidateInputs stores its result in
 * m_bIsInputFieldsReady and can report it through FireMsgtoUI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utilities;

using HelperLib;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
	/// <summary>
	/// The class is to handle user inputs for Web.
	/// </summary>
    public class Web : Feature
      {
		#region Private variables
		private System.Windows.Forms.GroupBox gb_parameters;
		private System.Windows.Forms.TextBox tb_Width_Actual;
		private System.Windows.Forms.TextBox tb_centery_actual;        
		private System.Windows.Forms.TextBox tb_VectorAngle_Actual;
		private System.Windows.Forms.TextBox tb_centerx_actual;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gb_properties;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tb_PointsToMeasure;
		private System.Windows.Forms.Label lbl_warningPoints;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label13;        
        private System.Windows.Forms.Label label15;
        private TableLayoutPanel tableLayoutPanel_properties;
        private TableLayoutPanel tableLayoutPanel3;
        private CustomControl.MotionParamControl motionParamControl1;
        private CustomControl.MeasureOptionControl measureOptionControl1;
        private CustomControl.CommentControl commentControl1;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel_forCounter;
        private CustomControl.ZAxisMeasControl axisMeasCtrl;
        private TextBox tb_centerz_actual;
        private Label label9;
        private Label label10;
        /// <summary>
        /// Nominal inputs are custom boxes read through PCDText and checked through ValueOkay,
        /// unlike the plain TextBox fields that show measured values.
        /// </summary>
        private CustomControl.PCDStarTextBox tb_center_x;
        private CustomControl.PCDStarTextBox tb_center_y;
        private CustomControl.PCDStarTextBox tb_center_z;
        private CustomControl.PCDStarTextBox tb_VectorAngle;
        private CustomControl.PCDStarTextBox tb_Width;
        private CustomControl.PCDStarTextBox tb_MeasureHeight;
        private CustomControl.PCDStarTextBox tb_Length;
        private CustomControl.PCDStarTextBox tb_length2;                        

		#endregion

		#region Property

        #region Nominal box
        public double Length
        {
            // Parses PCDText with Global.ConvertToDouble and passes the number through FormatValue
            // as an eLength value. The setter uses the overload with the bool flag, true for
            // nominal boxes; the Actual setters pass false.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Length.PCDText), ConvertType.eLength); }
            set
            {
                textControl(tb_Length, globalManager.FormatValue(value, true, ConvertType.eLength));
            }
        }

        public double Length2
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_length2.PCDText), ConvertType.eLength); }
            set
            {
                textControl(tb_length2, globalManager.FormatValue(value, true, ConvertType.eLength));
            }
        }

        public double Angle_Nominal
        {
            // Unlike the length properties, the nominal angle getter returns the parsed number
            // without passing it through FormatValue.
            get { return Global.ConvertToDouble(tb_VectorAngle.PCDText); }
            set
            {
                textControl(tb_VectorAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        /// <summary>
        /// Write-only, because measured values are only ever displayed, never read back from the
        /// form.
        /// </summary>
        public Double Angle_Actual
        {
            set { textControl(tb_VectorAngle_Actual, globalManager.FormatAngleValue(value, false)); }
        }

        /// <summary>
        /// Index 0 is X, 1 is Y and 2 is Z. The getter builds a new three-element array on each
        /// call. The setter reads indices 0 to 2, so an array shorter than three elements throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] temp = new double[3];
                temp[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText), ConvertType.eLength);
                temp[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText), ConvertType.eLength);
                temp[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText), ConvertType.eLength);
                return temp;
            }
            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true, ConvertType.eLength));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true, ConvertType.eLength));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true, ConvertType.eLength));
            }
        }

        public Double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false, ConvertType.eLength));
        textControl(tb_centery_actual, globalManager.FormatValue(value[1], false, ConvertType.eLength));
        textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false, ConvertType.eLength));
            }
        }

        public double Width_Nominal
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Width.PCDText), ConvertType.eLength); }
            set
            {
                textControl(tb_Width, globalManager.FormatValue(value, true, ConvertType.eLength));
            }
        }

        public Double Width_Actual
        {
            set { textControl(tb_Width_Actual, globalManager.FormatValue(value, false, ConvertType.eLength)); }
        }
		#endregion

        #region Options

		/// <summary>
		/// Uses the plain Text property because tb_PointsToMeasure is an ordinary TextBox rather
		/// than a PCDStarTextBox.
		/// </summary>
		public int NumberOfPoints
		{
			get
			{
				return Global.ConvertToInt(tb_PointsToMeasure.Text);
			}
			set
			{
				textControl(tb_PointsToMeasure, value.ToString());
			}
		}

		#endregion
		#endregion

		#region private variables
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose skips it while it stays
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Generic methods

		public Web()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// A Form must be non-top-level before it can live as a child window inside the parent
			// handle that CreateParams supplies.
			this.SetTopLevel(false);

			AddCounter(panel_forCounter);

			// editingMode comes from the base class and is applied once the controls exist.
			ChangeForMode(editingMode);

			InitialResourceString();
			// The axis control starts hidden, but ValidateInputs still requires its IsInputOkay
			// even while it is not visible.
			axisMeasCtrl.Visible = false;
		}

        protected override void InitialResourceString()
        {
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label10.Text = GlobalResource.StringRes.PCD_MEASUREMENT_HEIGHT + ":";
            label14.Text = GlobalResource.StringRes.PCD_FIRST_SIDE_LENGTH + ":";
            label3.Text = GlobalResource.StringRes.PCD_SECOND_SIDE_LENGTH;
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label15.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label13.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            label7.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
            label4.Text = GlobalResource.StringRes.PCD_WIDTH + ":";
        }

		/// <summary>
		/// Read each time the window handle is created. The style, the size and position from the
		/// Global sub-form settings, and the parent from Global.get_FeatureHandle make the window
		/// open directly inside that feature window.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_CHILD | WS_CLIPSIBLINGS
				cp.Style = 0x44000000;
				cp.Height = Global.get_SubFormHeight();
				cp.Width = Global.get_SubFormWidth();
				cp.X = Global.get_SubFormLocation().X;
				cp.Y = Global.get_SubFormLocation().Y;
				cp.Parent = Global.get_FeatureHandle();

				return cp;
			}
		}

		public override System.Drawing.Image getIconImage()
		{
			// The ImageList string indexer returns null when no image has the key "WEB".
			return Global.get_LogoImageList().Images["WEB"];
		}

		#endregion

		#region Private methods

		void Web_Load(object sender, System.EventArgs e)
		{
			// The axis callback is assigned only after InitialFeatureLoad has run, so axis text
			// changes made inside that call do not reach ReportingAxisTextChange through it.
			InitialFeatureLoad();

			axisMeasCtrl.TextChangeUpdateUI = new CustomControl.ZAxisMeasControl.TriggerUpdateUIEvent(ReportingAxisTextChange);
			// Search distance is switched off for this feature, while the other motion parameters
			// stay available.
			motionParamControl1.EnableSearchDistance(false);

			tb_center_x.Focus();
		}

		/// <summary>
		/// Upload status of inputs
		/// </summary>
		private void ReportingAxisTextChange()
		{
			// Changes are ignored while NeedUpdateUI is false; otherwise validation runs and shows
			// its message.
			if (NeedUpdateUI)
				ValidateInputs(true);
		}

		public CustomControl.ZAxisMeasControl AxisMeasControl
		{
			get { return axisMeasCtrl; }
		}

		public override bool CheckNominalAvailable()
		{
            // Validates silently, but still updates m_bIsInputFieldsReady as a side effect.
            return ValidateInputs(false);
		}

		/// <summary>
		/// log value for vision log when learn
		/// </summary>
		public override void LogScreen()
		{
			LogFileOutput.MenuLogOut.Write("Nominal Position:");
			LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
			LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
			LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.PCDText);
			LogFileOutput.MenuLogOut.Write("Vector Angle:" + tb_VectorAngle.PCDText);
			LogFileOutput.MenuLogOut.Write("Width:" + tb_Width.PCDText);
			// Side lengths are logged only when MeasureFeature is false.
			if (!MeasureFeature)
			{
				LogFileOutput.MenuLogOut.Write("First side Length:" + tb_Length.PCDText);
				LogFileOutput.MenuLogOut.Write("Second side Length:" + tb_length2.PCDText);
			}
			base.LogScreen();
		}

		/// <summary>
		/// Check Inputs and send result to main UI
		/// </summary>
		/// <returns>return whether the inputs have no error</returns>
		public override bool ValidateInputs(bool bMsgRequired)
		{
            // Common checks run first; the feature-specific test below is skipped if they already
            // failed.
            bool bHasNoError = ValidateCommons();
            if (bHasNoError)
            {
                // An error is set unless three things hold. First, either a measure feature is
                // still awaiting learn, or all five nominal boxes are valid. Second,
                // ParameterGetMethod is not UsingValue, or both length boxes are valid. Third, the
                // axis control input is okay. Example: MeasureFeature true, learn not completed,
                // UsingValue and an invalid tb_Length make the second test fail, so the result is
                // false. tb_MeasureHeight is never checked here.
                if (!(((MeasureFeature && (!m_bLearnCompleted)) ||
                     (tb_center_x.ValueOkay && tb_center_y.ValueOkay &&
                      tb_center_z.ValueOkay && tb_Width.ValueOkay &&
                      tb_VectorAngle.ValueOkay)) &&
                      (ParameterGetMethod != eParameterGetMethod.UsingValue ||
                      (tb_Length.ValueOkay && tb_length2.ValueOkay))) ||
                      (!axisMeasCtrl.IsInputOkay))
                {
                    bHasNoError = false;
                }
            }
			// Updated on every call, including silent ones from CheckNominalAvailable.
			this.m_bIsInputFieldsReady = bHasNoError;
			if (bMsgRequired)
				FireMsgtoUI(bHasNoError, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
			return bHasNoError;
		}

		/// <summary>
		///  clear measurement value
		/// </summary>
		public override void ClearResults()
		{
			// Only the measured read-only boxes are cleared; nominal inputs are kept.
			ClearText(tb_centerx_actual);
			ClearText(tb_centery_actual);
			ClearText(tb_centerz_actual);
			ClearText(tb_VectorAngle_Actual);
			ClearText(tb_Width_Actual);
		}

		/// <summary>
		/// clear all inputs
		/// </summary>
		public override void ClearAllInput()
		{
			ClearText(tb_centerx_actual);
			ClearText(tb_centery_actual);
			ClearText(tb_centerz_actual);
			ClearText(tb_VectorAngle_Actual);
			ClearText(tb_Width_Actual);
            // The five nominal parameter boxes are cleared, but tb_Length, tb_length2 and
            // tb_MeasureHeight keep their text.
            ClearText(tb_center_x);
            ClearText(tb_center_y);
            ClearText(tb_center_z);
            ClearText(tb_VectorAngle);
            ClearText(tb_Width);
            // Warning stars are refreshed after the boxes are emptied.
            SetWarningStars();
		}

        /// <summary>
        /// Shared handler that InitializeComponent attaches to the TextChangedEvent of every
        /// PCDStarTextBox, including the measurement height and length boxes.
        /// </summary>
        void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

		/// <summary>
		/// Show option in Recognition Tab
		/// </summary>
		/// <param name="bVisible"></param>
		public override void ShowOption(bool bVisible)
		{
			ShowPropertiesForLearnUsingValues(bVisible);            
		}

		/// <summary>
		/// show ParameterControl based on learn using method
		/// </summary>
		void ShowPropertiesForLearnUsingValues(bool bVisible)
		{
            // The loop starts at row 1, so row 0 (measurement height label and box) always stays
            // visible. Only the side length rows are toggled. Empty cells return null and are
            // skipped.
            int columnCount = tableLayoutPanel_properties.ColumnCount;
            int rowCount = tableLayoutPanel_properties.RowCount;
            for (int r = 1; r < rowCount; r++)
            {
                for (int c = 0; c < columnCount; c++)
                {
                    Control ctrl = tableLayoutPanel_properties.GetControlFromPosition(c, r);
                    if(ctrl != null)
                        ctrl.Visible = bVisible;
                }
            }
		}

		public override void EnableControls(bool bEnabled)
		{
			// Common controls are handled first, then the property and parameter boxes, then the
			// axis control.
			EnabledCommonControls(bEnabled);

			EnableProperties(bEnabled);

			EnableParameters(bEnabled);

			// Guarded because the axis control may be null, unlike the other designer-created
			// controls used here.
			if (axisMeasCtrl != null)
				axisMeasCtrl.EnableControls(bEnabled);
		}

		void EnableProperties(bool bEnabled)
		{
			// ReadOnly is the inverse of bEnabled, and TabStop follows bEnabled, so disabled boxes
			// are also skipped by keyboard navigation.
			tb_MeasureHeight.ReadOnly = !bEnabled;
			tb_Length.ReadOnly = !bEnabled;
			tb_length2.ReadOnly = !bEnabled;
			tb_MeasureHeight.TabStop = bEnabled;
			tb_Length.TabStop = bEnabled;
			tb_length2.TabStop = bEnabled;
		}

		void EnableParameters(bool bEnabled)
		{
			// The same ReadOnly and TabStop pairing is applied to the five nominal parameter
			// boxes.
			tb_center_x.ReadOnly = !bEnabled;
			tb_center_y.ReadOnly = !bEnabled;
			tb_center_z.ReadOnly = !bEnabled;
			tb_VectorAngle.ReadOnly = !bEnabled;
			tb_Width.ReadOnly = !bEnabled;
			tb_center_x.TabStop = bEnabled;
			tb_center_y.TabStop = bEnabled;
			tb_center_z.TabStop = bEnabled;
			tb_VectorAngle.TabStop = bEnabled;
			tb_Width.TabStop = bEnabled;
		}

        public override CustomControl.ZAxisMeasControl get_3AxesReportingObj()
		{
			return axisMeasCtrl;
		}

        /// <summary>
        /// Only the five nominal parameter boxes are registered for mode checks; the height and
        /// length boxes are left out.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_center_x);
            boxesCheckedForMode.Add(tb_center_y);
            boxesCheckedForMode.Add(tb_center_z);
            boxesCheckedForMode.Add(tb_VectorAngle);
            boxesCheckedForMode.Add(tb_Width);
        }

		protected override void Dispose(bool disposing)
		{
			// The base Dispose runs in every case, even when components is null.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Web));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Width_Actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle_Actual = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Width = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_properties = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_MeasureHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Length = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_length2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_PointsToMeasure = new System.Windows.Forms.TextBox();
            this.lbl_warningPoints = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel_properties.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 9);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_Width_Actual, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.tb_VectorAngle_Actual, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.label13, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label15, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_y, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_z, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_VectorAngle, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.tb_Width, 1, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_center_x
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_x, 2);
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // tb_Width_Actual
            // 
            resources.ApplyResources(this.tb_Width_Actual, "tb_Width_Actual");
            this.tb_Width_Actual.Name = "tb_Width_Actual";
            this.tb_Width_Actual.ReadOnly = true;
            this.tb_Width_Actual.TabStop = false;
            // 
            // tb_VectorAngle_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle_Actual, "tb_VectorAngle_Actual");
            this.tb_VectorAngle_Actual.Name = "tb_VectorAngle_Actual";
            this.tb_VectorAngle_Actual.ReadOnly = true;
            this.tb_VectorAngle_Actual.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label15.Name = "label15";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // tb_center_y
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_y, 2);
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // tb_center_z
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_z, 2);
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // tb_VectorAngle
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_VectorAngle, 2);
            resources.ApplyResources(this.tb_VectorAngle, "tb_VectorAngle");
            this.tb_VectorAngle.Name = "tb_VectorAngle";
            this.tb_VectorAngle.PCDText = "";
            this.tb_VectorAngle.ReadOnly = false;
            this.tb_VectorAngle.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_VectorAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle.WarningStarVisibility = true;
            this.tb_VectorAngle.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // tb_Width
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_Width, 2);
            resources.ApplyResources(this.tb_Width, "tb_Width");
            this.tb_Width.Name = "tb_Width";
            this.tb_Width.PCDText = "";
            this.tb_Width.ReadOnly = false;
            this.tb_Width.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_Width.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Width.WarningStarVisibility = true;
            this.tb_Width.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel_properties);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 5);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel_properties
            // 
            resources.ApplyResources(this.tableLayoutPanel_properties, "tableLayoutPanel_properties");
            this.tableLayoutPanel_properties.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_MeasureHeight, 1, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_Length, 1, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_length2, 1, 2);
            this.tableLayoutPanel_properties.Name = "tableLayoutPanel_properties";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tb_MeasureHeight
            // 
            resources.ApplyResources(this.tb_MeasureHeight, "tb_MeasureHeight");
            this.tb_MeasureHeight.Name = "tb_MeasureHeight";
            this.tb_MeasureHeight.PCDText = "";
            this.tb_MeasureHeight.ReadOnly = false;
            this.tb_MeasureHeight.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_MeasureHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_MeasureHeight.WarningStarVisibility = true;
            this.tb_MeasureHeight.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // tb_Length
            // 
            resources.ApplyResources(this.tb_Length, "tb_Length");
            this.tb_Length.Name = "tb_Length";
            this.tb_Length.PCDText = "";
            this.tb_Length.ReadOnly = false;
            this.tb_Length.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_Length.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Length.WarningStarVisibility = true;
            this.tb_Length.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // tb_length2
            // 
            resources.ApplyResources(this.tb_length2, "tb_length2");
            this.tb_length2.Name = "tb_length2";
            this.tb_length2.PCDText = "";
            this.tb_length2.ReadOnly = false;
            this.tb_length2.TextEntryMode = KeyBoard.EntryMode.FullEntryMode;
            this.tb_length2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_length2.WarningStarVisibility = true;
            this.tb_length2.TextChangedEvent += new System.EventHandler(PCDTextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // tb_PointsToMeasure
            // 
            resources.ApplyResources(this.tb_PointsToMeasure, "tb_PointsToMeasure");
            this.tb_PointsToMeasure.Name = "tb_PointsToMeasure";
            // 
            // lbl_warningPoints
            // 
            resources.ApplyResources(this.lbl_warningPoints, "lbl_warningPoints");
            this.lbl_warningPoints.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningPoints.Name = "lbl_warningPoints";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel5.Controls.Add(this.axisMeasCtrl, 1, 9);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 7);
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 4);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Touch;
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
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.HalfEntryUpperMode;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel5.SetRowSpan(this.axisMeasCtrl, 7);
            // 
            // Web
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.lbl_warningPoints);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_PointsToMeasure);
            this.Name = "Web";
            this.Load += new System.EventHandler(this.Web_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel_properties.ResumeLayout(false);
            this.tableLayoutPanel_properties.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// These accessors hand the designer-created option, motion and comment controls to the
        /// base class, which works with them without knowing this form's layout.
        /// </summary>
        public override CustomControl.MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        public override CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }

     }
}
