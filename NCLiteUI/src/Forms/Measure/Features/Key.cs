/*
 * A Windows Forms feature page for a key: it takes a nominal angle, a start position X/Y/Z, a
 * width and a search flag, and shows the measured angle. The constructor builds the controls,
 * embeds the form as a child window and applies localized captions. Every editable box and the
 * motion parameter control call ValidateInputs on change, which stores readiness in
 * m_bIsInputFieldsReady. ShowOption switches between blank start and width fields with width
 * shown, and "0.0" defaults with width hidden. Numeric properties pass their values through
 * globalManager formatting in Editing mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using GlobalResource;
using Utilities;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public class Key : Feature
    {
        private const int noEqualInNumberPos = 2;

        private IContainer components = null;

        private GroupBox gb_parameters;
        private TextBox tb_Angle_Actual;
        private Label label8;
        private GroupBox gb_properties;
        private Label label14;
        private Label label4;
        private Label label2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label3;
        private Panel panel_forCounter;
        private CommentControl commentControl1;
        private MeasureOptionControl measureOptionControl1;
        private MotionParamControl motionParamControl1;
        private PCDStarTextBox tb_Angle;
        private PCDStarTextBox tb_StartY;
        private PCDStarTextBox tb_StartZ;
        private PCDStarTextBox tb_StartX;
        private Label lbl_width;
        private PCDStarTextBox tb_Width;
        protected CheckBox chk_UseSearch;

        /// <summary>
        /// Parses the box text with Global.ConvertToDouble on get; on set, formats with
        /// FormatAngleValue(value, true) and writes the text through textControl.
        /// </summary>
        public double Angle_Nominal
        {
            get { return Global.ConvertToDouble(tb_Angle.PCDText); }
            set { textControl(tb_Angle, globalManager.FormatAngleValue(value, true)); }
        }

        /// <summary>
        /// Write-only, because the measured box is read-only and only code fills it; it formats
        /// with false where Angle_Nominal passes true.
        /// </summary>
        public double Angle_Actual
        {
            set { textControl(tb_Angle_Actual, globalManager.FormatAngleValue(value, false)); }
        }

        /// <summary>
        /// Each get returns a new array ordered X, Y, Z, so editing it does not change the boxes.
        /// The setter reads indexes 0 to 2, so an array shorter than three throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double[] StartMeasurePosition
        {
            get
            {
                double[] val = new double[3];

                val[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_StartX.PCDText),
                    Utilities.ConvertType.Editing);
                val[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_StartY.PCDText),
                    Utilities.ConvertType.Editing);
                val[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_StartZ.PCDText),
                    Utilities.ConvertType.Editing);

                return val;
            }
            set
            {
                textControl(tb_StartX,
                    globalManager.FormatValue(value[0], true, Utilities.ConvertType.Editing));
                textControl(tb_StartY,
                    globalManager.FormatValue(value[1], true, Utilities.ConvertType.Editing));
                textControl(tb_StartZ,
                    globalManager.FormatValue(value[2], true, Utilities.ConvertType.Editing));
            }
        }

        /// <summary>
        /// InitializeComponent checks this box, but Key_Load sets it back to false, so a freshly
        /// loaded page reports false.
        /// </summary>
        public bool UseSearch
        {
            get { return chk_UseSearch.Checked; }
            set { chk_UseSearch.Checked = value; }
        }

        public double FeatureWidth
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Width.PCDText),
                    Utilities.ConvertType.Editing);
            }
            set { textControl(tb_Width, globalManager.FormatValue(value, true, Utilities.ConvertType.Editing)); }
        }

        /// <summary>
        /// InitializeComponent must run first, because the later calls touch controls it creates.
        /// SetTopLevel(false) lets the form live inside another window, as CreateParams expects.
        /// </summary>
        public Key()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);
            InitialResourceString();
        }

        /// <summary>
        /// Replaces the captions loaded from resources with StringRes strings; field labels get a
        /// trailing colon.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_properties.Text = StringRes.Form_Caption_Properties;
            label14.Text = StringRes.PCD_START_POSITION_X + ":";
            label2.Text = StringRes.PCD_START_POSITION_Y + ":";
            label4.Text = StringRes.PCD_START_POSITION_Z + ":";

            lbl_width.Text = StringRes.PCD_WIDTH + ":";

            chk_UseSearch.Text = StringRes.PCD_ALWAYS_SEARCH;
            gb_parameters.Text = StringRes.Form_Caption_Parameters;
            label1.Text = StringRes.PCD_TIP_NOMINAL + ":";
            label3.Text = StringRes.Form_Caption_Measured + ":";

            label8.Text = StringRes.PCD_ANGLE + ":";
        }

        /// <summary>
        /// Sets the window style to a fixed value instead of adding to the base style. Size,
        /// position and parent handle come from Global, so the page is created inside the feature
        /// window at the shared sub-form rectangle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                Params.Style = unchecked((int)0x44000000L);
                Params.Height = Global.SubFormHeight;
                Params.Width = Global.SubFormWidth;
                Params.X = Global.SubFormLocation.X;
                Params.Y = Global.SubFormLocation.Y;
                Params.Parent = Global.FeatureHandle;
                return Params;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["KEY"];
        }

        /// <summary>
        /// Switches the motion control to angle-based prehit and hides its distance, so
        /// ValidateInputs checks ValidatePrehitAngle. The callback subscription makes edits in that
        /// control revalidate the page.
        /// </summary>
        private void Key_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();
            motionParamControl1.ShowDistance(false);
            motionParamControl1.UpdatePrehitTitle(StringRes.PCD_PREHIT_ANGLE + ":");
            motionParamControl1.IsAngle = true;
            motionParamControl1.TextChangedCallback += motionParamControl1_TextChangedCallback;

            //Hide clearance checkbox as Key sample does not have clearance plane
            get_OptionObj().HideAndDisableUseHitClearancePlane();

            // The page starts with search off and width hidden, the same state as
            // ShowOption(false) but without writing "0.0" into the boxes.
            chk_UseSearch.Checked = false;
            ShowWidth(false);

            tb_Angle.Focus();
        }

        private void motionParamControl1_TextChangedCallback(object sender, EventArgs e)
        {
            ValidateInputs(true);
        }

        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("Angle:" + tb_Angle.PCDText);
            LogFileOutput.MenuLogOut.Write("Start Position X:" + tb_StartX.PCDText);
            LogFileOutput.MenuLogOut.Write("Start Position Y:" + tb_StartY.PCDText);
            LogFileOutput.MenuLogOut.Write("Start Position Z:" + tb_StartZ.PCDText);

            base.LogScreen();
        }

        /// <summary>
        /// ValidateCommons runs first; the field checks run only if it passes. The angle may be
        /// empty while MeasureFeature is true and learning is not done. Example: MeasureFeature
        /// true, m_bLearnCompleted false, angle blank gives true for the first clause, so only the
        /// other boxes decide. Start X/Y/Z and width are checked even while width is hidden.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool validation = ValidateCommons();
            if (validation)
            {
                if (!((MeasureFeature && m_bLearnCompleted == false) || tb_Angle.ValueOkay) ||
                    !tb_StartX.ValueOkay ||
                    !tb_StartY.ValueOkay ||
                    !tb_StartZ.ValueOkay ||
                    !motionParamControl1.ValidatePrehitAngle() ||
                    !tb_Width.ValueOkay
                )
                    validation = false;
            }

            // Stored whether or not a message is shown, so the silent call from
            // CheckNominalAvailable still updates readiness.
            m_bIsInputFieldsReady = validation;

            if (bMsgRequired)
                FireMsgtoUI(validation, StringRes.MSG_INPUT_VALUE_REQUIRED);

            return validation;
        }

        /// <summary>
        /// Reuses ValidateInputs without a UI message.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void ClearResults()
        {
            ClearText(tb_Angle_Actual);
        }

        /// <summary>
        /// Clears only the two angle boxes; start position and width keep their text.
        /// SetWarningStars then refreshes the markers.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_Angle_Actual);
            ClearText(tb_Angle);
            SetWarningStars();
        }

        /// <summary>
        /// Shared handler for the angle, start and width boxes; it revalidates only while
        /// NeedUpdateUI is true.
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
            EnabledCommonControls(bEnabled);

            EnableParameters(bEnabled);

            EnableProperties(bEnabled);
        }

        /// <summary>
        /// ReadOnly and TabStop change together, so Tab skips locked boxes. Setting AutoCheck to
        /// false stops clicks from toggling the checkbox but still shows its state.
        /// </summary>
        private void EnableProperties(bool bEnabled)
        {
            tb_StartX.ReadOnly = !bEnabled;
            tb_StartY.ReadOnly = !bEnabled;
            tb_StartZ.ReadOnly = !bEnabled;
            tb_Width.ReadOnly = !bEnabled;

            tb_StartX.TabStop = bEnabled;
            tb_StartY.TabStop = bEnabled;
            tb_StartZ.TabStop = bEnabled;
            tb_Width.TabStop = bEnabled;


            chk_UseSearch.AutoCheck = bEnabled;
        }

        private void EnableParameters(bool bEnabled)
        {
            tb_Angle.ReadOnly = !bEnabled;

            tb_Angle.TabStop = bEnabled;
        }

        /// <summary>
        /// Only the angle box goes into boxesCheckedForMode; the start and width boxes do not.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_Angle);
        }

        public override void ShowOption(bool bVisible)
        {
            ClearStartPositionForLearnUsingValues(bVisible);
        }

        /// <summary>
        /// The "0.0" defaults give the hidden fields a value, since ValidateInputs checks them
        /// whether or not they are visible.
        /// </summary>
        private void ClearStartPositionForLearnUsingValues(bool bVisible)
        {
            if (bVisible)
            {
                ClearText(tb_StartX);
                ClearText(tb_StartY);
                ClearText(tb_StartZ);
                ClearText(tb_Width);
            }
            else
            {
                tb_StartX.PCDText = "0.0";
                tb_StartY.PCDText = "0.0";
                tb_StartZ.PCDText = "0.0";
                tb_Width.PCDText = "0.0";
            }

            ShowWidth(bVisible);
        }

        private void ShowWidth(bool bVisible)
        {
            lbl_width.Visible = bVisible;
            tb_Width.Visible = bVisible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, sizes and text come from the resource file through ApplyResources. Each
        /// PCDStarTextBox is wired to PCDTextChanged; the angle and start boxes accept decimals and
        /// width accepts positive values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (Key));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Angle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Angle_Actual = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chk_UseSearch = new System.Windows.Forms.CheckBox();
            this.tb_Width = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_width = new System.Windows.Forms.Label();
            this.tb_StartX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_StartY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_StartZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel4.SetRowSpan(this.gb_parameters, 8);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_Angle, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_Angle_Actual, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_Angle
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_Angle, 2);
            resources.ApplyResources(this.tb_Angle, "tb_Angle");
            this.tb_Angle.Name = "tb_Angle";
            this.tb_Angle.PCDText = "";
            this.tb_Angle.ReadOnly = false;
            this.tb_Angle.TextEntryMode = KeyBoard.EntryMode.Pad;
            this.tb_Angle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Angle.WarningStarVisibility = true;
            this.tb_Angle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Angle_Actual
            // 
            resources.ApplyResources(this.tb_Angle_Actual, "tb_Angle_Actual");
            this.tb_Angle_Actual.Name = "tb_Angle_Actual";
            this.tb_Angle_Actual.ReadOnly = true;
            this.tb_Angle_Actual.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel4.SetRowSpan(this.gb_properties, 6);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chk_UseSearch, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tb_Width, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_width, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tb_StartX, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_StartY, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_StartZ, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // chk_UseSearch
            // 
            resources.ApplyResources(this.chk_UseSearch, "chk_UseSearch");
            this.chk_UseSearch.Checked = true;
            this.chk_UseSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_UseSearch.Name = "chk_UseSearch";
            this.chk_UseSearch.UseVisualStyleBackColor = true;
            // 
            // tb_Width
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_Width, 2);
            resources.ApplyResources(this.tb_Width, "tb_Width");
            this.tb_Width.Name = "tb_Width";
            this.tb_Width.PCDText = "";
            this.tb_Width.ReadOnly = false;
            this.tb_Width.TextEntryMode = KeyBoard.EntryMode.Pad;
            this.tb_Width.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Width.WarningStarVisibility = true;
            this.tb_Width.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // lbl_width
            // 
            resources.ApplyResources(this.lbl_width, "lbl_width");
            this.lbl_width.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_width.Name = "lbl_width";
            // 
            // tb_StartX
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_StartX, 2);
            resources.ApplyResources(this.tb_StartX, "tb_StartX");
            this.tb_StartX.Name = "tb_StartX";
            this.tb_StartX.PCDText = "";
            this.tb_StartX.ReadOnly = false;
            this.tb_StartX.TextEntryMode = KeyBoard.EntryMode.Pad;
            this.tb_StartX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_StartX.WarningStarVisibility = true;
            this.tb_StartX.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // tb_StartY
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_StartY, 2);
            resources.ApplyResources(this.tb_StartY, "tb_StartY");
            this.tb_StartY.Name = "tb_StartY";
            this.tb_StartY.PCDText = "";
            this.tb_StartY.ReadOnly = false;
            this.tb_StartY.TextEntryMode = KeyBoard.EntryMode.Pad;
            this.tb_StartY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_StartY.WarningStarVisibility = true;
            this.tb_StartY.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_StartZ
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_StartZ, 2);
            resources.ApplyResources(this.tb_StartZ, "tb_StartZ");
            this.tb_StartZ.Name = "tb_StartZ";
            this.tb_StartZ.PCDText = "";
            this.tb_StartZ.ReadOnly = false;
            this.tb_StartZ.TextEntryMode = KeyBoard.EntryMode.Pad;
            this.tb_StartZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_StartZ.WarningStarVisibility = true;
            this.tb_StartZ.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gb_properties, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel4.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel4.Controls.Add(this.motionParamControl1, 0, 13);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel4.SetRowSpan(this.panel_forCounter, 7);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel4.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.None;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Free;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel4.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel4.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // Key
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Key";
            this.Load += new System.EventHandler(this.Key_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These accessors hand the child controls to the base class; Key_Load uses get_OptionObj
        /// to hide the clearance-plane option.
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
