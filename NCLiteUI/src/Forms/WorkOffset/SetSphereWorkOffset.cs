/*
 * Collects the setup for a sphere work offset: measured centre X/Y/Z shown read-only, editable
 * X/Y/Z offsets, and the probing properties (point count, lower and upper level angles), beside a
 * work-offset list and a motion-parameter control. The constructor hooks every editable box's
 * change event to ValidateInputs(true), so each edit re-checks the form and sends either the
 * current guide message or an input-required message to the UI. The window is built as a child of
 * the main frame, not as a top-level form. Callers move values in and out through Position,
 * OffsetValue, NumberOfPoints and Levels, which convert between box text and numbers with
 * globalManager formatting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using Customization;
using GlobalResource;
using HelperLib;
using Utilities;
using LogFileOutput = Utilities.LogFileOutput;


namespace NCLiteUI.Forms.WorkOffset
{
    /// <summary>
    /// Sphere variant of the work-offset form; validation, messaging, logging and the counter come
    /// partly from base members such as base.ValidateInputs, FireMsgtoUI and AddCounter.
    /// </summary>
    public class SetSphereWorkOffset : Form_SetWorkOffsetBase
    {
        protected Label lbl_prehit_distance;

        public SetSphereWorkOffset()
        {
            InitializeComponent();
            // The centre boxes get no handler, so filling them through Position never triggers
            // validation.
            this.tb_offsetx.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_offsety.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_offsetz.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_NumberofPoints2.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_LowerAngle2.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_UpperAngle2.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // Matches the WS_CHILD style in CreateParams so the form can live inside the main
            // frame.
            this.SetTopLevel(false);
            // Must follow InitializeComponent, because it writes into labels created there.
            InitialResourceString();
            AddCounter(panel_forCounter);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Style is assigned, not OR-ed, so every style the base produced, such as caption
                // or border, is dropped.
                cp.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS

                // Fills the whole main frame from its top-left corner, with Global.MainHandle as
                // the parent window.
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;

                
                return cp;
            }
        }
        protected override void InitialResourceString()
        {
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label8.Text = GlobalResource.StringRes.Form_Caption_X;
            label7.Text = GlobalResource.StringRes.Form_Caption_Y;
            label10.Text = GlobalResource.StringRes.Form_Caption_Z;
            label24.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label25.Text = GlobalResource.StringRes.Form_Caption_Target;
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label27.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
            label23.Text = GlobalResource.StringRes.Form_Caption_Lower_Level_Angle;
            label22.Text = GlobalResource.StringRes.Form_Caption_Upper_Level_Angle;
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        /// <summary>
        /// Only centres and offsets are reset; offsets become 0 through the OffsetValue setter,
        /// while point count and angles keep their values.
        /// </summary>
        public override void ClearAllInput()
        {
          
            tb_center_x.Text = string.Empty;
            tb_center_y.Text = string.Empty;
            tb_center_z.Text = string.Empty;
            OffsetValue = new double[3];

        }

        /// <summary>
        /// Runs the full check without showing messages, but still updates m_bIsInputFieldsReady as
        /// a side effect.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void EnableControls(bool bEnabled)
        {
            // Centre boxes stay read-only, as the designer starts them.
            tb_NumberofPoints2.ReadOnly = !bEnabled;                        
            tb_LowerAngle2.ReadOnly = !bEnabled;             
            tb_UpperAngle2.ReadOnly = !bEnabled;             
            tb_center_x.ReadOnly = true;                
            tb_center_y.ReadOnly = true;                
            tb_center_z.ReadOnly = true;                
            tb_offsetx.ReadOnly = !bEnabled;                 
            tb_offsety.ReadOnly = !bEnabled;                 
            tb_offsetz.ReadOnly = !bEnabled;
            // Child controls follow the same enabled state as the editable boxes.
            motionParamControl1.EnableControls(bEnabled);
            wkoListControl1.EnableControls(bEnabled);
        }

        /// <summary>
        /// 日志的输出
        /// </summary>
        public override void LogScreen()
        {
            // Centre lines are logged only for visible boxes; the point and angle lines are always
            // written, before the base entries.
            if (this.tb_center_x.Visible)
                Utilities.LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.Text + " offset:" + tb_offsetx.PCDText);
            if (tb_center_y.Visible)
                Utilities.LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.Text + " offset:" + tb_offsety.PCDText);
            if (tb_center_z.Visible)
                Utilities.LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.Text + " offset:" + tb_offsetz.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Points Number:" + tb_NumberofPoints2.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Lower Angle:" + tb_LowerAngle2.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Upper Angle:" + tb_UpperAngle2.PCDText);
            base.LogScreen();
        }       

        /// <summary>
        /// Offsets and the work-offset name are checked only after the base check passes; at most
        /// one message is shown per call.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool rtn = base.ValidateInputs(bMsgRequired);
            if (rtn)
            {
                if (!this.tb_offsetx.ValueOkay)
                {
                    rtn = false;
                }
                if (!this.tb_offsety.ValueOkay)
                {
                    rtn = false;
                }
                if (!this.tb_offsetz.ValueOkay)
                {
                    rtn = false;
                }
                // A completed learn with no work offset chosen fails validation. Example: base
                // passes, offsets valid, m_bLearnCompleted true, workOffsetName "" gives false,
                // MSG_SELECT_WORKOFFSET is shown, and bMsgRequired is cleared so the
                // input-required message below does not replace it.
                if (m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName))
                {
                    rtn = false;
                    m_bIsInputFieldsReady = rtn;
                    if (bMsgRequired)
                    {
                        this.FireMsgtoUI(rtn, StringRes.MSG_SELECT_WORKOFFSET);
                        bMsgRequired = false;
                    }
                }
            }

            // Stored on every path, so the ready flag always reflects the latest check.
            m_bIsInputFieldsReady = rtn;
            if (rtn)
            {
                if (bMsgRequired) FireMsgtoUI(rtn, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(rtn, StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            return rtn;

        }        

        private void SetSphereWorkOffset_Load(object sender, EventArgs e)
        {
            // DownFirst sets the tab sequence used for keyboard navigation.
            InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_TITLE_SET_WKO_SPHERE);
            UpdateMachineStatusInfo("");
            this.pb_Image.Hide();  
            wkoListControl1.WKOFocus();
            // The upper angle starts locked on load whatever the designer set; a later
            // EnableControls(true) or a disk calibration type unlocks it again.
            tb_UpperAngle2.ReadOnly = true;
        }        

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Validation runs only while NeedUpdateUI is set; other text changes pass unchecked.
            if (this.NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }        

        #region public properties

        /// <summary>
        /// Centre values are read from the plain Text of the read-only boxes and rounded with
        /// FormatValue; the setter expects at least three elements in X, Y, Z order.
        /// </summary>
        public double[] Position
        {
            get
            {
                double[] position = new double[3];
                position[0] =globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.Text));
                position[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.Text));
                position[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.Text));
                return position;
            }
            set
            {
                this.textControl(tb_center_x, globalManager.FormatValue(value[0], false));
                this.textControl(tb_center_y, globalManager.FormatValue(value[1], false));
                this.textControl(tb_center_z, globalManager.FormatValue(value[2], false));
            }
        }

        /// <summary>
        /// Parsed from the box's PCDText; the designer starts the box at 5 and limits it to
        /// positive integers.
        /// </summary>
        public int NumberOfPoints
        {
            get
            {
                return Global.ConvertToInt(tb_NumberofPoints2.PCDText);
            }
            set
            {
                this.textControl( tb_NumberofPoints2, value.ToString());
            }
        }

        /// <summary>
        /// Index 0 is the lower angle and index 1 the upper; unlike Position the getter does no
        /// rounding, while the setter formats as angles.
        /// </summary>
        public double[] Levels
        {
            get
            {
                double[] levels = new double[2];
                levels[0] = Global.ConvertToDouble(this.tb_LowerAngle2.PCDText);
                levels[1] = Global.ConvertToDouble(this.tb_UpperAngle2.PCDText);
                return levels;
            }
            set
            {
                textControl(this.tb_LowerAngle2, globalManager.FormatAngleValue(value[0], true));
                textControl(this.tb_UpperAngle2, globalManager.FormatAngleValue(value[1], true));
            }
        }

        /// <summary>
        /// A measurement ball fixes the levels at 0 and 90, locks both boxes and drops them from
        /// the tab order; a disk only makes them editable again, and any other type changes
        /// nothing.
        /// </summary>
        public void SetLevelsStatusByProbeCalType(CalType type)
        {
            if (type == CalType.kCTMeasurementBall)
            {
                Levels = new double[2] { 0, 90 };
                this.tb_LowerAngle2.ReadOnly = this.tb_UpperAngle2.ReadOnly = true;
                this.tb_LowerAngle2.TabStop = this.tb_UpperAngle2.TabStop = false;
            }
            else if (type == CalType.kCTMeasurementDisk)
            {
                this.tb_LowerAngle2.ReadOnly = this.tb_UpperAngle2.ReadOnly = false;
            }
        }

        /// <summary>
        /// Reads PCDText from the star boxes, unlike Position, and rounds each axis; ClearAllInput
        /// writes zeros through this setter.
        /// </summary>
        public double[] OffsetValue
        {
            get
            {
                double[] position = new double[3];
                position[0] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_offsetx.PCDText));
                position[1] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_offsety.PCDText));
                position[2] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_offsetz.PCDText));
                return position;
            }
            set
            {
                this.textControl(tb_offsetx, globalManager.FormatValue(value[0], false));
                this.textControl(tb_offsety, globalManager.FormatValue(value[1], false));
                this.textControl(tb_offsetz, globalManager.FormatValue(value[2], false));
            }
        }
      
        #endregion

        /// <summary>
        /// tableLayoutPanel1 holds the counter panel, the work-offset list and the parameter
        /// panels, so it is the whole content area.
        /// </summary>
        public override Control GetSubForm()
        {
            return tableLayoutPanel1;
        }

        /// <summary>
        /// Exposes the list whose workOffsetName ValidateInputs checks once learning is complete.
        /// </summary>
        public override WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components first, then lets the base release its own controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetSphereWorkOffset));
            this.lbl_prehit_distance = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_center_z = new System.Windows.Forms.TextBox();
            this.tb_center_y = new System.Windows.Forms.TextBox();
            this.tb_center_x = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_offsetx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsety = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsetz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_warningNum = new System.Windows.Forms.Label();
            this.lbl_warningUA = new System.Windows.Forms.Label();
            this.lbl_warningLA = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_NumberofPoints2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_LowerAngle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_UpperAngle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pb_grapicHelp, "pb_grapicHelp");
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(184)))));
            // 
            // lbl_prehit_distance
            // 
            this.lbl_prehit_distance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lbl_prehit_distance, "lbl_prehit_distance");
            this.lbl_prehit_distance.Name = "lbl_prehit_distance";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label24, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_z, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_y, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_x, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label25, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsetx, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsety, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsetz, 3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.ReadOnly = true;
            this.tb_center_z.TabStop = false;
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.ReadOnly = true;
            this.tb_center_y.TabStop = false;
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.ReadOnly = true;
            this.tb_center_x.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // tb_offsetx
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsetx, 2);
            resources.ApplyResources(this.tb_offsetx, "tb_offsetx");
            this.tb_offsetx.Name = "tb_offsetx";
            this.tb_offsetx.PCDText = "0";
            this.tb_offsetx.ReadOnly = false;
            this.tb_offsetx.TextEntryMode = KeyBoard.EntryMode.NormalEdit;
            this.tb_offsetx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetx.WarningStarVisibility = false;
            // 
            // tb_offsety
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsety, 2);
            resources.ApplyResources(this.tb_offsety, "tb_offsety");
            this.tb_offsety.Name = "tb_offsety";
            this.tb_offsety.PCDText = "0";
            this.tb_offsety.ReadOnly = false;
            this.tb_offsety.TextEntryMode = KeyBoard.EntryMode.NormalEdit;
            this.tb_offsety.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsety.WarningStarVisibility = false;
            // 
            // tb_offsetz
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsetz, 2);
            resources.ApplyResources(this.tb_offsetz, "tb_offsetz");
            this.tb_offsetz.Name = "tb_offsetz";
            this.tb_offsetz.PCDText = "0";
            this.tb_offsetz.ReadOnly = false;
            this.tb_offsetz.TextEntryMode = KeyBoard.EntryMode.NormalEdit;
            this.tb_offsetz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetz.WarningStarVisibility = false;
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.Name = "gb_parameters";
            this.gb_parameters.TabStop = false;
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
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel8);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.label18, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.textBox2, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.textBox3, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.label19, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.textBox4, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.label20, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label16.Name = "label16";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label17.Name = "label17";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.TabStop = false;
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Name = "label19";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label21.Name = "label21";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.lbl_warningNum, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbl_warningUA, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.lbl_warningLA, 1, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // lbl_warningNum
            // 
            resources.ApplyResources(this.lbl_warningNum, "lbl_warningNum");
            this.lbl_warningNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningNum.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningNum.Name = "lbl_warningNum";
            // 
            // lbl_warningUA
            // 
            resources.ApplyResources(this.lbl_warningUA, "lbl_warningUA");
            this.lbl_warningUA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningUA.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningUA.Name = "lbl_warningUA";
            // 
            // lbl_warningLA
            // 
            resources.ApplyResources(this.lbl_warningLA, "lbl_warningLA");
            this.lbl_warningLA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningLA.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningLA.Name = "lbl_warningLA";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label15.Name = "label15";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label23.Name = "label23";
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label22, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.label23, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_NumberofPoints2, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_LowerAngle2, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.tb_UpperAngle2, 1, 2);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label27.Name = "label27";
            // 
            // tb_NumberofPoints2
            // 
            resources.ApplyResources(this.tb_NumberofPoints2, "tb_NumberofPoints2");
            this.tb_NumberofPoints2.Name = "tb_NumberofPoints2";
            this.tb_NumberofPoints2.PCDText = "5";
            this.tb_NumberofPoints2.ReadOnly = false;
            this.tb_NumberofPoints2.TextEntryMode = KeyBoard.EntryMode.NormalEdit;
            this.tb_NumberofPoints2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPoints2.WarningStarVisibility = false;
            // 
            // tb_LowerAngle2
            // 
            resources.ApplyResources(this.tb_LowerAngle2, "tb_LowerAngle2");
            this.tb_LowerAngle2.Name = "tb_LowerAngle2";
            this.tb_LowerAngle2.PCDText = "0";
            this.tb_LowerAngle2.ReadOnly = false;
            this.tb_LowerAngle2.TextEntryMode = KeyBoard.EntryMode.NormalEdit;
            this.tb_LowerAngle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_LowerAngle2.WarningStarVisibility = false;
            // 
            // tb_UpperAngle2
            // 
            resources.ApplyResources(this.tb_UpperAngle2, "tb_UpperAngle2");
            this.tb_UpperAngle2.Name = "tb_UpperAngle2";
            this.tb_UpperAngle2.PCDText = "90";
            this.tb_UpperAngle2.ReadOnly = false;
            this.tb_UpperAngle2.TextEntryMode = KeyBoard.EntryMode.NormalEdit;
            this.tb_UpperAngle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_UpperAngle2.WarningStarVisibility = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.wkoListControl1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 3);
            // 
            // wkoListControl1
            // 
            this.wkoListControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.wkoListControl1, "wkoListControl1");
            this.wkoListControl1.Name = "wkoListControl1";
            this.wkoListControl1.workOffsetName = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 2);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.gb_parameters, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gb_properties, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.motionParamControl1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SetSphereWorkOffset";
            this.Load += new System.EventHandler(this.SetSphereWorkOffset_Load);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.lbl_Title), 0);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.pb_grapicHelp), 0);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.pb_Image), 0);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.tableLayoutPanel1), 0);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.lbl_status_info), 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gb_parameters.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        MotionParamControl motionParamControl1;
        private TableLayoutPanel tableLayoutPanel4;
        protected Label label24;
        private TextBox tb_center_z;
        private TextBox tb_center_y;
        private TextBox tb_center_x;
        private Label label7;
        private Label label10;
        private Label label8;
        protected Label label25;
        /// <summary>
        /// PCDStarTextBox provides PCDText, ValueOkay and TextChangedEvent, which the validation
        /// and value properties rely on; these fields use default private access.
        /// </summary>
        PCDStarTextBox tb_offsetx;
        PCDStarTextBox tb_offsety;
        PCDStarTextBox tb_offsetz;
        private GroupBox gb_parameters;
        private Label label13;
        private Label label14;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label16;
        private Label label18;
        private Label label17;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label19;
        private TextBox textBox4;
        private Label label20;
        private Label label21;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lbl_warningNum;
        private Label lbl_warningUA;
        private Label lbl_warningLA;
        private Label label15;
        private Label label22;
        private Label label23;
        private GroupBox gb_properties;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label27;
        PCDStarTextBox tb_NumberofPoints2;
        PCDStarTextBox tb_LowerAngle2;
        PCDStarTextBox tb_UpperAngle2;

        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Public, so other code can reach the list directly as well as through GetWKOListControl.
        /// </summary>
        public CustomControl.WkoListControl wkoListControl1;
        private Panel panel_forCounter;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// InitializeComponent never assigns it, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;
    }
}
