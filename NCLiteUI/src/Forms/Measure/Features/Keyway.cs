/*
 * Provides an embedded child form for editing one keyway measurement: a nominal angle, a start
 * position X/Y/Z, a width and a search checkbox, plus a read-only measured angle. The public
 * properties convert between the text boxes and doubles through globalManager, with lengths passed
 * through ConvertType.Y2InchX1000 and angles through FormatAngleValue. Every edit in a
 * PCDStarTextBox or in the motion-parameter control is routed to ValidateInputs, which stores the
 * readiness flag and can post a message to the UI. ShowOption switches between blank, visible
 * start/width fields and hidden fields filled with zeros.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using NCLiteUI.Forms.CustomControl;

using Utilities;
using HelperLib;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    public class Keyway : Feature
    {
        private const int noEqualInNumberPos = 2;

        /// <summary>
        /// The setter formats through FormatAngleValue with true, while the getter parses the raw
        /// PCDText with no unit conversion, unlike the length properties.
        /// </summary>
        public double Angle_Nominal
        {
            set { textControl(tb_Angle, globalManager.FormatAngleValue(value, true)); }
            get { return Global.ConvertToDouble(tb_Angle.PCDText); }
        }

        /// <summary>
        /// Write-only; it fills the read-only measured box, formatted with false where the nominal
        /// uses true.
        /// </summary>
        public double Angle_Actual
        {
            set { textControl(tb_Angle_Actual, globalManager.FormatAngleValue(value, false)); }
        }

        /// <summary>
        /// The setter reads indexes 0, 1 and 2, so an array shorter than three throws. The getter
        /// builds a new array on each call, converting each box back through Y2InchX1000.
        /// </summary>
        public double[] StartMeasurePosition
        {
            set 
            {
                textControl(tb_StartX, globalManager.FormatValue(value[0], true, ConvertType.Y2InchX1000));
                textControl(tb_StartY, globalManager.FormatValue(value[1], true, ConvertType.Y2InchX1000));
                textControl(tb_StartZ, globalManager.FormatValue(value[2], true, ConvertType.Y2InchX1000));
            }
            get
            {
                double[] pValue = new double[3];
                pValue[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_StartX.PCDText), ConvertType.Y2InchX1000);
                pValue[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_StartY.PCDText), ConvertType.Y2InchX1000);
                pValue[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_StartZ.PCDText), ConvertType.Y2InchX1000);
                return pValue;
            }
        }

        public bool UseSearch
        {
            set { chk_UseSearch.Checked = value; }
            get { return chk_UseSearch.Checked; }
        }

        /// <summary>
        /// Uses the same Y2InchX1000 conversion as the start position, in both directions.
        /// </summary>
        public double FeatureWidth
        {
            set { textControl(tb_Width, globalManager.FormatValue(value, true, ConvertType.Y2InchX1000)); }
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Width.PCDText), ConvertType.Y2InchX1000); }
        }

        /// <summary>
        /// InitializeComponent must run first, because AddCounter and ChangeForMode use designer
        /// controls. SetTopLevel(false) lets the form be hosted inside another window.
        /// </summary>
        public Keyway()
        {
            InitializeComponent();

            this.SetTopLevel(false);

            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);
            
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label14.Text = GlobalResource.StringRes.PCD_START_POSITION_X + ":";
            label2.Text = GlobalResource.StringRes.PCD_START_POSITION_Y + ":";
            label4.Text = GlobalResource.StringRes.PCD_START_POSITION_Z + ":";
            lbl_width.Text = GlobalResource.StringRes.PCD_WIDTH + ":";
            chk_UseSearch.Text = GlobalResource.StringRes.PCD_ALWAYS_SEARCH;
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label3.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            label8.Text = GlobalResource.StringRes.PCD_ANGLE + ":";
        }

        /// <summary>
        /// The base style is replaced rather than combined, so base style bits are dropped. Size,
        /// location and parent all come from Global, so every instance opens in the same sub-form
        /// slot under Global.FeatureHandle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x40000000 | 0x04000000;

                cp.Height = Global.get_SubFormHeight();
                cp.Width = Global.get_SubFormWidth();
                cp.X = Global.get_SubFormLocation().X;
                cp.Y = Global.get_SubFormLocation().Y;
                cp.Parent = Global.FeatureHandle;

                return cp;
            }
        }

        public override Image getIconImage() { return Global.LogoImageList.Images["KEYWAY"]; }

        /// <summary>
        /// The designer starts chk_UseSearch checked; this handler unchecks it and hides the width
        /// row, so width only appears after ShowOption(true). IsAngle makes the motion-parameter
        /// fields angle-based, matching the retitled range and prehit labels.
        /// </summary>
        private void Keyway_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();

            motionParamControl1.UpdateSearchAngleTitle(GlobalResource.StringRes.PCD_ANGLE_RANGE + ":");
            motionParamControl1.UpdatePrehitTitle(GlobalResource.StringRes.PCD_PREHIT_ANGLE + ":");

            motionParamControl1.IsAngle = true;
            // The callback is added here rather than in the constructor, so motion-parameter edits
            // trigger validation only after the form has loaded.
            motionParamControl1.TextChangedCallback += motionParamControl1_TextChangedCallback;
            get_OptionObj().HideAndDisableUseHitClearancePlane();
            chk_UseSearch.Checked = false;
            ShowWidth(false);
            tb_Angle.Focus();
        }

        /// <summary>
        /// Any motion-parameter edit revalidates the whole form and shows the message.
        /// </summary>
        void motionParamControl1_TextChangedCallback(object sender, EventArgs e)
        {
            ValidateInputs(true);
        }

        public override void LogScreen()
        {
            Utilities.LogFileOutput.MenuLogOut.Write("Nominal Position:");
            Utilities.LogFileOutput.MenuLogOut.Write("Angle:" + tb_Angle.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Start Position X:" + tb_StartX.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Start Position Y:" + tb_StartY.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Start Position Z:" + tb_StartZ.PCDText);

            base.LogScreen();
        }

        /// <summary>
        /// The nominal angle is excused only while MeasureFeature is true and learning is not
        /// complete. For example, with MeasureFeature true, m_bLearnCompleted false and tb_Angle
        /// empty, the result still depends only on the start boxes, the prehit angle and the width.
        /// tb_Width is checked even while it is hidden.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bReturnValue = ValidateCommons();

            if (bReturnValue)
            {
                if (!(((MeasureFeature && !m_bLearnCompleted) || tb_Angle.ValueOkay) &&
                    (tb_StartX.ValueOkay && tb_StartY.ValueOkay && tb_StartZ.ValueOkay) &&
                    motionParamControl1.ValidatePrehitAngle() && 
                    (tb_Width.ValueOkay)
                    ))
                {
                    bReturnValue = false;
                }
            }

            // The flag is written on both success and failure, so it always reflects the latest
            // check.
            m_bIsInputFieldsReady = bReturnValue;
            if (bMsgRequired) FireMsgtoUI(bReturnValue, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bReturnValue;
        }

        /// <summary>
        /// Reuses the full validation silently, so no message is shown.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Clears only the measured angle; the nominals are kept.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_Angle_Actual);
        }

        /// <summary>
        /// The start position and width are left as they are. SetWarningStars runs after clearing
        /// so the emptied angle box shows its star again.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_Angle_Actual);
            ClearText(tb_Angle);
            SetWarningStars();
        }

        /// <summary>
        /// Shared by all five PCDStarTextBox controls. Validation runs only while NeedUpdateUI is
        /// true.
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
        /// ReadOnly and TabStop are flipped together so locked boxes are also skipped by Tab.
        /// AutoCheck false blocks clicks on the checkbox, but the UseSearch setter can still change
        /// it.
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
        /// Only tb_Angle is registered, so mode-dependent star checks cover the nominal angle
        /// alone.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_Angle);
        }

        /// <summary>
        /// The flag only drives the start/width fields here; no option panel visibility is set in
        /// this override.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            ClearStartPositionForLearnUsingValues(bVisible);
        }

        /// <summary>
        /// When the fields are shown they are emptied so the user must enter values. When hidden,
        /// they are set to "0.0" so StartMeasurePosition and FeatureWidth return converted zeros
        /// instead of parsing empty text.
        /// </summary>
        private void ClearStartPositionForLearnUsingValues(bool bVisible)
        {
            if (bVisible == true)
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

        /// <summary>
        /// The label and the box are toggled together so the width row never shows half-visible.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyway));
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
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.Controls.Add(this.tableLayoutPanel3);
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
            this.tb_Angle.TextEntryMode = KeyBoard.EntryMode.NumberOnly;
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
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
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
            this.tb_Width.TextEntryMode = KeyBoard.EntryMode.NumberOnly;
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
            this.tb_StartX.TextEntryMode = KeyBoard.EntryMode.NumberOnly;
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
            this.tb_StartY.TextEntryMode = KeyBoard.EntryMode.NumberOnly;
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
            this.tb_StartZ.TextEntryMode = KeyBoard.EntryMode.NumberOnly;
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
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.SpellOnly;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.FullMeasurement;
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
            this.motionParamControl1.PrehitDistance = 0;
            this.tableLayoutPanel4.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0;
            // 
            // Keyway
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Keyway";
            this.Load += new System.EventHandler(this.Keyway_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.TextBox tb_Angle_Actual;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel_forCounter;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private NCLiteUI.Forms.CustomControl.MeasureOptionControl measureOptionControl1;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_Angle;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_StartY;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_StartZ;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_StartX;
        private System.Windows.Forms.Label lbl_width;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_Width;
        protected System.Windows.Forms.CheckBox chk_UseSearch;

        /// <summary>
        /// These three accessors return the designer-created controls to the base Feature class,
        /// which works with them through these overrides.
        /// </summary>
        public override NCLiteUI.Forms.CustomControl.MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        public override NCLiteUI.Forms.CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }
    }
}
