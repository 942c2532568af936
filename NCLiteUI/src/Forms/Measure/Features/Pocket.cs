/*
 * Provides the pocket feature page, a Windows Forms form that is created as a child window inside
 * a host handle supplied by Global. Nominal center, vector angle, width and side lengths are read
 * from and written to PCDStarTextBox fields, and every numeric value passes through globalManager
 * formatting in both directions. Measured results go into separate read-only text boxes. Each text
 * change in an input box, and each text change in the z-axis control, re-runs ValidateInputs,
 * which stores the outcome in m_bIsInputFieldsReady and reports it to the UI. The option, motion
 * and comment controls are handed back to the base Feature class through the getter overrides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utilities;
using Utilities.LogFileOutput;
using GlobalResource;

using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.Measure.Features
{
	public class Pocket : Feature
	{
		#region Defines for Controls
		private IContainer components = null;
		private GroupBox gb_parameters;
		private TextBox tb_Width_Actual;
		private TextBox tb_centery_actual;
		private TextBox tb_VectorAngle_Actual;
		private TextBox tb_centerx_actual;
		private Label label7;
		private Label label4;
		private Label label8;
		private Label label6;
		private GroupBox gb_properties;
		private Label label2;
		private TextBox tb_PointsToMeasure;
		private Label lbl_warningPoints;
		private Label label14;
		private Label label3;
		private TextBox textBox1;
		private Label label5;
		private Label label11;
		private Label label9;
		private Label lbl_sndL;
		private TableLayoutPanel tableLayoutPanel_properties;
		private TableLayoutPanel tableLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel5;
		private Panel panel_forCounter;
		private CommentControl commentControl1;
		private MeasureOptionControl measureOptionControl1;
		private MotionParamControl motionParamControl1;
		private ZAxisMeasControl axisMeasCtrl;
		private TextBox tb_centerz_actual;
		private Label label1;
        private Label label10;
        private PCDStarTextBox tb_center_x;
        private PCDStarTextBox tb_center_y;
        private PCDStarTextBox tb_center_z;
        private PCDStarTextBox tb_VectorAngle;
        private PCDStarTextBox tb_Width;
        private PCDStarTextBox tb_MeasureHeight;
        private PCDStarTextBox tb_Length;
        private PCDStarTextBox tb_length2;

        /// <summary>
        /// The getter parses the box's PCDText with Global.ConvertToDouble and passes the number
        /// through FormatValue as a length. The setter formats with the flag set to true, so a
        /// value makes the round trip through the same length formatting both ways.
        /// </summary>
        public double Length
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Length.PCDText), ConvertType.Length);
            }
            set
            {
                textControl(tb_Length, globalManager.FormatValue(value, true, ConvertType.Length));
            }
        }

        public double Length2
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_length2.PCDText), ConvertType.Length);
            }
            set
            {
                textControl(tb_length2, globalManager.FormatValue(value, true, ConvertType.Length));
            }
        }

        public double Width_Nominal
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Width.PCDText), ConvertType.Length);
            }
            set
            {
                textControl(tb_Width, globalManager.FormatValue(value, true, ConvertType.Length));
            }
        }

        /// <summary>
        /// This property is write-only and only fills a read-only result box. Measured values are
        /// formatted with the flag set to false, while the nominal setters pass true.
        /// </summary>
        public double Width_Actual
        {
            set
            {
                textControl(tb_Width_Actual, globalManager.FormatValue(value, false, ConvertType.Length));
            }
        }

        /// <summary>
        /// Unlike the length properties, the getter returns the parsed number without passing it
        /// through FormatValue. The setter formats it with FormatAngleValue instead.
        /// </summary>
        public double Angle_Nominal
        {
            get
            {
                return Global.ConvertToDouble(tb_VectorAngle.PCDText);
            }
            set
            {
                textControl(tb_VectorAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        public double Angle_Actual
        {
            set
            {
                textControl(tb_VectorAngle_Actual, globalManager.FormatAngleValue(value, false));
            }
        }

        /// <summary>
        /// The getter builds a new three-element array on each call, in X, Y, Z order. The setter
        /// reads value[0] through value[2], so a shorter array throws IndexOutOfRangeException and
        /// a null array throws NullReferenceException.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] vOut = new double[3];
                vOut[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText), ConvertType.Length);
                vOut[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText), ConvertType.Length);
                vOut[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText), ConvertType.Length);
                return vOut;
            }
            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true, ConvertType.Length));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true, ConvertType.Length));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true, ConvertType.Length));
            }
        }

        /// <summary>
        /// The indexing matches Center. The actual boxes use the false formatting flag.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false, ConvertType.Length));
                textControl(tb_centery_actual, globalManager.FormatValue(value[1], false, ConvertType.Length));
                textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false, ConvertType.Length));
            }
        }

		/// <summary>
		/// tb_PointsToMeasure is a plain TextBox, so this property uses Text rather than PCDText
		/// and writes the integer unformatted.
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
		public Pocket()
		{
			// This call must come first, because every later step uses controls that it creates.
			InitializeComponent();

			// The form is not a top-level window, so it can be hosted inside the feature area that
			// CreateParams points at.
			this.SetTopLevel(false);
			AddCounter(panel_forCounter);
			ChangeForMode(editingMode);
			InitialResourceString();

			axisMeasCtrl.Visible = false;
		}

		#region Form methods
		protected override void InitialResourceString()
		{
			//From Form Initialize component
			gb_properties.Text = StringRes.Form_Caption_Properties;
			label10.Text = StringRes.PCD_MEASUREMENT_HEIGHT + ":";
            label14.Text = StringRes.PCD_FIRST_SIDE_LENGTH + ":";
			label3.Text = StringRes.PCD_SECOND_SIDE_LENGTH;

			gb_parameters.Text = StringRes.Form_Caption_Parameters;
			label11.Text = StringRes.PCD_TIP_NOMINAL + ":";
			label5.Text = StringRes.Form_Caption_Measured + ":";
			label7.Text = StringRes.PCD_ANGLE_TO_X + ":";
			label4.Text = StringRes.PCD_WIDTH + ":";
		}

		/// <summary>
		/// The window's size and position come from the shared Global sub-form settings. Its parent
		/// is Global.FeatureHandle, so the native window is created directly inside that host.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style = 0x44000000;
				cp.Height = Global.SubFormHeight;
				cp.Width = Global.SubFormWidth;
				cp.X = Global.SubFormLocation.X;
				cp.Y = Global.SubFormLocation.Y;
				cp.Parent = Global.FeatureHandle;
				return cp;
			}
		}

		public override Image getIconImage()
		{
			return Global.LogoImageList.Images["POCKET"];
		}
		#endregion

		#region Form events
		private void Pocket_Load(object sender, EventArgs e)
		{
			// The z-axis callback is attached only after the base load has run. From then on, its
			// text edits revalidate the form the same way the PCD boxes do.
			InitialFeatureLoad();

			axisMeasCtrl.TextChangeUpdateUI = ReportingAxisTextChange;

			tb_center_x.Focus();
		}

		/// <summary>
		/// Validation runs only while NeedUpdateUI is set, which suppresses it during programmatic
		/// updates the base class controls.
		/// </summary>
		private void ReportingAxisTextChange()
		{
			if (NeedUpdateUI)
				ValidateInputs(true);
		}
        #endregion

		public ZAxisMeasControl AxisMeasControl
		{
			get
			{
				return axisMeasCtrl;
			}
		}

		/// <summary>
		/// Performs the same checks as typing does, but with bMsgRequired false, so no message is
		/// sent to the UI.
		/// </summary>
		public override bool CheckNominalAvailable()
		{
			return ValidateInputs( false );					// don't show message
		}

		#region Log screen inputs
		/// <summary>
		/// The nominal position, angle and width are always written to the log. The two side
		/// lengths are written only when MeasureFeature is false.
		/// </summary>
		public override void LogScreen()
		{
			//Properties
			MenuLogOut.Write("Nominal Position:");
			MenuLogOut.Write("X:" + tb_center_x.PCDText);
            MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            MenuLogOut.Write("Z:" + tb_center_z.PCDText);
			MenuLogOut.Write("Vector Angle:" + tb_VectorAngle.PCDText);
            MenuLogOut.Write("Width:" + tb_Width.PCDText);

			//Parameters
			if ( !MeasureFeature )
			{
				MenuLogOut.Write("First side Length:" + tb_Length.PCDText);
                MenuLogOut.Write("Second side Length:" + tb_length2.PCDText);
			}

			//Comment, Option, Motion
			base.LogScreen();
		}

		#endregion

  		#region Feature validation checks
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, each nominal box is exempt while
        /// MeasureFeature is true and learning has not completed. For example, with MeasureFeature
        /// true, m_bLearnCompleted false and tb_center_x empty, the first clause is still true. The
        /// side lengths are required only under LearnUsingValues. tb_MeasureHeight is never checked
        /// here.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
		{
			bool bRtn = ValidateCommons();			// Run basic validation checks

            if (bRtn)
            {
                if ((MeasureFeature && !m_bLearnCompleted || tb_center_x.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_center_y.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_center_z.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_Width.ValueOkay) &&
                    (MeasureFeature && !m_bLearnCompleted || tb_VectorAngle.ValueOkay) &&
                    (ParameterGetMethod != eParameterGetMethod.LearnUsingValues || (tb_Length.ValueOkay && tb_length2.ValueOkay)) &&
                    axisMeasCtrl.IsInputOkay
                    )
                {
                    //made it - everything is valid.
                }
                else
                {
                    bRtn = false;
                }
            }

			// The result is cached for the base class before the optional message is fired, so the
			// flag is set even when bMsgRequired is false.
			m_bIsInputFieldsReady = bRtn;
			if ( bMsgRequired )
				FireMsgtoUI(bRtn, StringRes.MSG_INPUT_VALUE_REQUIRED);

			return bRtn;
		}
		#endregion

		#region Feature Actions
		/// <summary>
		/// Clears only the five measured boxes and leaves the nominal inputs untouched.
		/// </summary>
		public override void ClearResults()
		{
			ClearText(tb_centerx_actual);
			ClearText(tb_centery_actual);
			ClearText(tb_centerz_actual);
			ClearText(tb_VectorAngle_Actual);
			ClearText(tb_Width_Actual);
		}

		/// <summary>
		/// Also empties the five nominal boxes, but not the side lengths or the measure height.
		/// SetWarningStars is called last, so that the markers on the input boxes are refreshed
		/// after they have been emptied.
		/// </summary>
		public override void ClearAllInput()
		{
			ClearText(tb_centerx_actual);
			ClearText(tb_centery_actual);
			ClearText(tb_centerz_actual);
			ClearText(tb_VectorAngle_Actual);
			ClearText(tb_Width_Actual);

			ClearText(tb_center_x);
			ClearText(tb_center_y);
			ClearText(tb_center_z);
			ClearText(tb_VectorAngle);
			ClearText(tb_Width);
			SetWarningStars();
		}
		#endregion

		#region Event Handling
        /// <summary>
        /// InitializeComponent wires this handler to the TextChangedEvent of all eight
        /// PCDStarTextBox fields.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }
		#endregion

		#region Show Option: when form loaded, this function should be called.
		public override void ShowOption(bool bVisible)
		{
			ShowPropertiesForLearnUsingValues(bVisible);
		}
		private void ShowPropertiesForLearnUsingValues(bool bVisible)
		{
			int nColCount = tableLayoutPanel_properties.ColumnCount;
			int nRowCount = tableLayoutPanel_properties.RowCount;
			// The loop starts at row 1, so the measure-height row at row 0 stays visible and only
			// the two side-length rows are toggled.
			for (int nR = 1; nR < nRowCount; nR++)
			{
				for (int nC = 0; nC < nColCount; nC++)
				{
					Control ctrl = tableLayoutPanel_properties.GetControlFromPosition(nC, nR);
					// Empty cells return null and are skipped.
					if (ctrl != null)
						ctrl.Visible = bVisible;
				}
			}
		}
		#endregion

		#region Enable or disable controls
		/// <summary>
		/// The z-axis control is enabled or disabled on its own because it is not covered by the
		/// property and parameter helpers.
		/// </summary>
		public override void EnableControls(bool bEnabled)
		{
			EnabledCommonControls(bEnabled);

			EnableProperties(bEnabled);
			EnableParameters(bEnabled);

			if ( axisMeasCtrl != null )
				axisMeasCtrl.EnableControls( bEnabled );
		}

		private void EnableProperties(bool bEnabled)
		{
			// ReadOnly and TabStop are flipped together, so locked boxes also drop out of the tab
			// order.
			tb_MeasureHeight.ReadOnly = !bEnabled;
			tb_Length.ReadOnly = !bEnabled;
			tb_length2.ReadOnly = !bEnabled;

			tb_MeasureHeight.TabStop = bEnabled;
			tb_Length.TabStop = bEnabled;
			tb_length2.TabStop = bEnabled;
		}
		private void EnableParameters(bool bEnabled)
		{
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
		#endregion

		#region 3mand
		public override ZAxisMeasControl get_3AxesReportingObj()
		{
			return axisMeasCtrl;
		}

		/// <summary>
		/// Only the five parameter boxes are registered. The measure-height and side-length boxes
		/// are left out of boxesCheckedForMode.
		/// </summary>
		protected override void GenerateListOfPCDStarTextboxes()
		{
			boxesCheckedForMode.Add(tb_center_x);
			boxesCheckedForMode.Add(tb_center_y);
			boxesCheckedForMode.Add(tb_center_z);
			boxesCheckedForMode.Add(tb_VectorAngle);
			boxesCheckedForMode.Add(tb_Width);
		}
		#endregion

		#region designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Pocket));
            this.gb_parameters = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new global::System.Windows.Forms.TableLayoutPanel();
            this.label1 = new global::System.Windows.Forms.Label();
            this.tb_centerz_actual = new global::System.Windows.Forms.TextBox();
            this.tb_Width_Actual = new global::System.Windows.Forms.TextBox();
            this.tb_center_x = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle_Actual = new global::System.Windows.Forms.TextBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.label11 = new global::System.Windows.Forms.Label();
            this.label8 = new global::System.Windows.Forms.Label();
            this.tb_centery_actual = new global::System.Windows.Forms.TextBox();
            this.label6 = new global::System.Windows.Forms.Label();
            this.tb_centerx_actual = new global::System.Windows.Forms.TextBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.label4 = new global::System.Windows.Forms.Label();
            this.tb_center_y = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Width = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_properties = new global::System.Windows.Forms.TableLayoutPanel();
            this.label10 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.label14 = new global::System.Windows.Forms.Label();
            this.tb_MeasureHeight = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Length = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_length2 = new global::NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.tb_PointsToMeasure = new global::System.Windows.Forms.TextBox();
            this.lbl_warningPoints = new global::System.Windows.Forms.Label();
            this.textBox1 = new global::System.Windows.Forms.TextBox();
            this.label9 = new global::System.Windows.Forms.Label();
            this.lbl_sndL = new global::System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new global::System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new global::System.Windows.Forms.Panel();
            this.commentControl1 = new global::NCLiteUI.Forms.CustomControl.CommentControl();
            this.measureOptionControl1 = new global::NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new global::NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.axisMeasCtrl = new global::NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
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
            this.gb_parameters.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 9);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_Width_Actual, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_VectorAngle_Actual, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label11, 2, 0);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_Width_Actual
            // 
            resources.ApplyResources(this.tb_Width_Actual, "tb_Width_Actual");
            this.tb_Width_Actual.Name = "tb_Width_Actual";
            this.tb_Width_Actual.ReadOnly = true;
            this.tb_Width_Actual.TabStop = false;
            // 
            // tb_center_x
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_x, 2);
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_center_x.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle_Actual, "tb_VectorAngle_Actual");
            this.tb_VectorAngle_Actual.Name = "tb_VectorAngle_Actual";
            this.tb_VectorAngle_Actual.ReadOnly = true;
            this.tb_VectorAngle_Actual.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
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
            this.label6.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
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
            this.label7.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // tb_center_y
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_y, 2);
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_center_y.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_z, 2);
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_center_z.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_VectorAngle, 2);
            resources.ApplyResources(this.tb_VectorAngle, "tb_VectorAngle");
            this.tb_VectorAngle.Name = "tb_VectorAngle";
            this.tb_VectorAngle.PCDText = "";
            this.tb_VectorAngle.ReadOnly = false;
            this.tb_VectorAngle.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_VectorAngle.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle.WarningStarVisibility = true;
            this.tb_VectorAngle.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Width
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_Width, 2);
            resources.ApplyResources(this.tb_Width, "tb_Width");
            this.tb_Width.Name = "tb_Width";
            this.tb_Width.PCDText = "";
            this.tb_Width.ReadOnly = false;
            this.tb_Width.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_Width.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Width.WarningStarVisibility = true;
            this.tb_Width.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel_properties);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 5);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel_properties
            // 
            resources.ApplyResources(this.tableLayoutPanel_properties, "tableLayoutPanel_properties");
            this.tableLayoutPanel_properties.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel_properties.Controls.Add(this.label14, 0, 1);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // tb_MeasureHeight
            // 
            resources.ApplyResources(this.tb_MeasureHeight, "tb_MeasureHeight");
            this.tb_MeasureHeight.Name = "tb_MeasureHeight";
            this.tb_MeasureHeight.PCDText = "";
            this.tb_MeasureHeight.ReadOnly = false;
            this.tb_MeasureHeight.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_MeasureHeight.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_MeasureHeight.WarningStarVisibility = true;
            this.tb_MeasureHeight.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Length
            // 
            resources.ApplyResources(this.tb_Length, "tb_Length");
            this.tb_Length.Name = "tb_Length";
            this.tb_Length.PCDText = "";
            this.tb_Length.ReadOnly = false;
            this.tb_Length.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_Length.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Length.WarningStarVisibility = true;
            this.tb_Length.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // tb_length2
            // 
            resources.ApplyResources(this.tb_length2, "tb_length2");
            this.tb_length2.Name = "tb_length2";
            this.tb_length2.PCDText = "";
            this.tb_length2.ReadOnly = false;
            this.tb_length2.TextEntryMode = global::KeyBoard.EntryMode.Normal;
            this.tb_length2.ValueType = global::NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_length2.WarningStarVisibility = true;
            this.tb_length2.TextChangedEvent += new global::System.EventHandler(this.PCDTextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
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
            this.lbl_warningPoints.ForeColor = global::System.Drawing.Color.Red;
            this.lbl_warningPoints.Name = "lbl_warningPoints";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = global::System.Drawing.Color.Red;
            this.label9.Name = "label9";
            // 
            // lbl_sndL
            // 
            resources.ApplyResources(this.lbl_sndL, "lbl_sndL");
            this.lbl_sndL.ForeColor = global::System.Drawing.Color.Red;
            this.lbl_sndL.Name = "lbl_sndL";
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
            this.tableLayoutPanel5.Controls.Add(this.axisMeasCtrl, 1, 9);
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
            this.commentControl1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = global::KeyBoard.EntryMode.Alphabetic;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = global::Utilities.MeasurementMode.MeasureOutside;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 4);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel5.SetRowSpan(this.axisMeasCtrl, 7);
            // 
            // Pocket
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_PointsToMeasure);
            this.Controls.Add(this.lbl_warningPoints);
            this.Name = "Pocket";
            this.Load += new global::System.EventHandler(this.Pocket_Load);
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

		#region Buttons
		// Option
		public override MeasureOptionControl get_OptionObj()
		{
			// The base Feature class reaches the option, motion and comment controls through these
			// three getters.
			return measureOptionControl1;
		}
		// Motion
		public override MotionParamControl get_MotionParamObj()
		{
			return motionParamControl1;
		}
		// Comment
		public override CommentControl get_CommentObj()
		{
			return commentControl1;
		}
		#endregion
	}
}
