/*
 * Provides a child form for setting a three-axis work offset. It shows measured center X/Y/Z in
 * read-only boxes beside editable target offsets, an optional local clearance plane height, motion
 * parameters and a work offset list. Through CreateParams the form opens as a child window of
 * Global.MainHandle at the origin and at frame size. Edits to any input box or the clearance-plane
 * check box run ValidateInputs, which extends the base check, stores the result in
 * m_bIsInputFieldsReady and posts either the current guide message or an error to the UI.
 * Position, OffsetValue and LCPHeight turn box text into doubles and back through
 * globalManager.FormatValue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SMcMaster;
using Utilities;
using Utilities.LogFileOutput;

namespace NCLiteUI.Forms.WorkOffset
{
    /// <summary>
    /// Only the designer-built controls and the overrides below are defined here; validation
    /// messages, logging, tab order and the counter all come from Form_SetWorkOffsetBase.
    /// </summary>
    public class SetThreeAxesIDWorkOffset : Form_SetWorkOffsetBase
    {
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.TextBox tb_center_x;
        private System.Windows.Forms.TextBox tb_center_z;
        private System.Windows.Forms.TextBox tb_center_y;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.GroupBox gb_localCLP;
        protected System.Windows.Forms.CheckBox chk_UseLCP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Parameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_forCounter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public NCLiteUI.Forms.CustomControl.WkoListControl wkoListControl1;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsetx;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsety;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsetz;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_LCPHeight;
        /// <summary>
        /// Owns designer components so that Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SetThreeAxesIDWorkOffset()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The form is made non-top-level so it can live inside the main window as a child
            // instead of as a separate window.
            this.SetTopLevel(false);
            InitialResourceString();
            // panel_forCounter is only an empty placeholder in the designer layout, and the base
            // class's AddCounter fills it.
            AddCounter(panel_forCounter);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Plain assignment replaces the whole base style value with these two bits instead
                // of adding to it.
                param.Style = 0x40000000 | 0x04000000;
                param.Height = Global.FrameHeight;
                param.Width = Global.FrameWidth;
                param.X = 0;
                param.Y = 0;
                // The window is created straight under the main handle, so its X and Y are
                // relative to that window, and it takes the shared frame size.
                param.Parent = Global.MainHandle;
                return param;
            }
        }
        protected override void InitialResourceString()
        {
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label8.Text = GlobalResource.StringRes.Form_Caption_X;
            label7.Text = GlobalResource.StringRes.Form_Caption_Y;
            label10.Text = GlobalResource.StringRes.Form_Caption_Z;
            label9.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label12.Text = GlobalResource.StringRes.Form_Caption_Target;

            gb_localCLP.Text = GlobalResource.StringRes.Form_Caption_Local_Clearance_Plane;
            chk_UseLCP.Text = GlobalResource.StringRes.Form_Caption_Hit_Clearance_Plane;

        }
        public override CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override void ClearAllInput()
        {
            // Only the measured boxes are cleared; the clearance height and the check box keep
            // their values.
            tb_center_x.Text = string.Empty;
            tb_center_y.Text = string.Empty;
            tb_center_z.Text = string.Empty;
            // A new double[3] holds zeros, so the OffsetValue setter writes formatted zeros into
            // all three offset boxes.
            OffsetValue = new double[3];
        }

        public override bool CheckNominalAvailable()
        {
            // Runs the full validation without posting any message, so the check can be polled
            // without changing what the UI shows.
            return ValidateInputs(false);
        }

        public override void EnableControls(bool bEnabled)
        {
            // Measured center boxes stay read-only whatever bEnabled is, since the code only ever
            // fills them through Position.
            tb_center_x.ReadOnly = true;
            tb_center_y.ReadOnly = true;
            tb_center_z.ReadOnly = true;
            tb_offsetx.ReadOnly = !bEnabled;
            tb_offsety.ReadOnly = !bEnabled;
            tb_offsetz.ReadOnly = !bEnabled;
            // With AutoCheck false, clicks no longer toggle the box but it still shows its state,
            // and the UseLCP setter can still change it.
            chk_UseLCP.AutoCheck = bEnabled;

            motionParamControl1.EnableControls(bEnabled);
            wkoListControl1.EnableControls(bEnabled);

        }

        public override void LogScreen()
        {
            // An axis is logged only if its box is visible, so axes hidden by ShowValidAxes are
            // left out of the log.
            if (tb_center_x.Visible)
                MenuLogOut.Write("X:" + tb_center_x.Text + " offset:" + tb_offsetx.PCDText);
            if (tb_center_y.Visible)
                MenuLogOut.Write("Y:" + tb_center_y.Text + " offset:" + tb_offsety.PCDText);
            if (tb_center_z.Visible)
                MenuLogOut.Write("Z:" + tb_center_z.Text + " offset:" + tb_offsetz.PCDText);

            base.LogScreen();
        }



        public override bool ValidateInputs(bool bMsgRequired)
        {
            // If the base check fails, none of the checks below run and the false result is kept.
            bool bok = base.ValidateInputs(bMsgRequired);

            if (bok)
            {
                if (!tb_offsetx.ValueOkay) 
                {
                    bok = false;
                }
                if (!tb_offsety.ValueOkay)
                {
                    bok = false;
                }
                if (!tb_offsetz.ValueOkay)
                {
                    bok = false;
                }
                // The clearance height is checked only while the check box is ticked; an invalid
                // height is ignored otherwise.
                if (UseLCP)
                {
                    if (!tb_LCPHeight.ValueOkay)
                    {
                        bok = false;
                    }
                }
                // After learning is complete, a work offset must be chosen in the list. For
                // example, with m_bLearnCompleted true, an empty name and bMsgRequired true,
                // MSG_SELECT_WORKOFFSET is posted and false is returned.
                if (m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName) )
                {
                    bok = false;
                    m_bIsInputFieldsReady = bok;
                    if (bMsgRequired)
                    {
                        FireMsgtoUI(bok, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                        // Clearing the flag stops the generic MSG_INPUT_VALUE_REQUIRED below from
                        // replacing the more specific message just posted.
                        bMsgRequired = false;
                    }
                }
            
            }

            // Readiness is stored on every path, whether or not a message is shown.
            m_bIsInputFieldsReady = bok;
            if (bok)
            {
                // When every input is valid, the current guide message goes back to the UI so an
                // earlier error message is replaced.
                if (bMsgRequired) FireMsgtoUI(bok, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(bok, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            return bok;
        }

        private void SetThreeAxesIDWorkOffset_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, GlobalResource.StringRes.MSG_SET_THREE_AXES_ID);
            UpdateMachineStatusInfo("");
            pb_Image.Hide();
            // CheckedChanged does not fire for the state the check box already has at load, so the
            // height box's editability and tab stop are matched to it here.
            if (chk_UseLCP.Checked)
            {
                tb_LCPHeight.ReadOnly = false;
                tb_LCPHeight.TabStop = true;
            }
            else
            {
                tb_LCPHeight.ReadOnly = true;
                tb_LCPHeight.TabStop = false;
            }
            // Tab order is built only after the height box's TabStop is set, so that the box is
            // included or left out correctly.
            InitTabOrderManager(TabOrderManager.TabScheme.DownFirst);

            wkoListControl1.WKOFocus();

        }

        public override TableLayoutPanel get_LocationParamPanelObj()
        {
            return tableLayoutPanel_Parameters;
        }
        public double[] Position
        {
            get
            {
                double[] pos = new double[3];
                // The measured values are read back from the display text, so they carry whatever
                // rounding FormatValue applied when they were written.
                pos[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.Text),ConvertType.ePosition);
                pos[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.Text), ConvertType.ePosition);
                pos[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.Text), ConvertType.ePosition);
                return pos;
            }
            set
            {
                // Each axis is written through textControl with FormatValue; the value array must
                // hold at least three elements.
                textControl(tb_center_x, globalManager.FormatValue(value[0], false, ConvertType.ePosition));
                textControl(tb_center_y, globalManager.FormatValue(value[1], false, ConvertType.ePosition));
                textControl(tb_center_z, globalManager.FormatValue(value[2], false, ConvertType.ePosition));
            }
        }
        public double[] OffsetValue
        {
            get
            {
                double[] pos = new double[3];
                pos[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetx.PCDText),ConvertType.ePosition);
                pos[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsety.PCDText), ConvertType.ePosition);
                pos[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetz.PCDText), ConvertType.ePosition);
                return pos;
            }
            set
            {
                textControl(tb_offsetx, globalManager.FormatValue(value[0], false, ConvertType.ePosition));
                textControl(tb_offsety, globalManager.FormatValue(value[1], false, ConvertType.ePosition));
                textControl(tb_offsetz, globalManager.FormatValue(value[2], false, ConvertType.ePosition));
            }
        }
        public bool UseLCP
        {
            get
            {
                return chk_UseLCP.Checked;
            }
            set
            {   
                // Changing Checked raises chk_UseLCP_CheckedChanged, which also updates the height
                // box and validates; if the value is the same, only enableControl runs.
                chk_UseLCP.Checked=value;
                enableControl(tb_LCPHeight, value);
            }
        }
        public double LCPHeight
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_LCPHeight.PCDText), ConvertType.ePosition);
            }
            set
            {
                // Unlike the axis setters, this call passes true as FormatValue's flag.
                textControl(tb_LCPHeight, globalManager.FormatValue(value, true, ConvertType.ePosition));
            }
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Validation from the X/Y/Z and offset boxes runs only while NeedUpdateUI is true.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }


        /// <summary>
        /// Changes to the height box are not gated by NeedUpdateUI: listeners are told and
        /// validation always runs.
        /// </summary>
        private void TextBoxs_LCPTextChanged(object sender, EventArgs e)
        {
            if (eLCPCheckedChanged != null) 
                eLCPCheckedChanged();

            ValidateInputs(true);
        }
        private void chk_UseLCP_CheckedChanged(object sender, EventArgs e)
        {
            // Listeners are told before the height box is unlocked and before validation runs.
            if (eLCPCheckedChanged != null) 
                eLCPCheckedChanged();

            if ((sender as CheckBox).Checked)
            {
                tb_LCPHeight.ReadOnly = false;
                tb_LCPHeight.TabStop = true;
            }
            else
            {
                tb_LCPHeight.ReadOnly = true;
                tb_LCPHeight.TabStop = false;
            }

            ValidateInputs(true);
        }
        /// <summary>
        /// Reports only whether the height box holds a valid value, whatever the check box state.
        /// </summary>
        public bool ClearancePlaneHeightOK
        {
            get
            {
                return tb_LCPHeight.ValueOkay;
            }
        }
        public override void ShowValidAxes(MeasurementFace probeDirection)
        {
            ShowValidAxes(tableLayoutPanel_Parameters, probeDirection);
        }

        public override Control GetSubForm()
        {
            // tableLayoutPanel2 is the root layout holding the counter, work offset list and
            // parameter panels, so returning it hands over the whole body of the form.
            return tableLayoutPanel2;
        }
        public override NCLiteUI.Forms.CustomControl.WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and never from a
            // finalizer call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetThreeAxesIDWorkOffset));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Parameters = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_center_x = new System.Windows.Forms.TextBox();
            this.tb_center_z = new System.Windows.Forms.TextBox();
            this.tb_center_y = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_offsetx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsety = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsetz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_localCLP = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.chk_UseLCP = new System.Windows.Forms.CheckBox();
            this.tb_LCPHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel_Parameters.SuspendLayout();
            this.gb_localCLP.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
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
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel_Parameters);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel_Parameters
            // 
            resources.ApplyResources(this.tableLayoutPanel_Parameters, "tableLayoutPanel_Parameters");
            this.tableLayoutPanel_Parameters.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_center_x, 2, 1);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_center_z, 2, 3);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_center_y, 2, 2);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_offsetx, 3, 1);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_offsety, 3, 2);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_offsetz, 3, 3);
            this.tableLayoutPanel_Parameters.Name = "tableLayoutPanel_Parameters";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.ReadOnly = true;
            this.tb_center_x.TabStop = false;
            this.tb_center_x.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.ReadOnly = true;
            this.tb_center_z.TabStop = false;
            this.tb_center_z.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.ReadOnly = true;
            this.tb_center_y.TabStop = false;
            this.tb_center_y.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tb_offsetx
            // 
            this.tableLayoutPanel_Parameters.SetColumnSpan(this.tb_offsetx, 2);
            resources.ApplyResources(this.tb_offsetx, "tb_offsetx");
            this.tb_offsetx.Name = "tb_offsetx";
            this.tb_offsetx.PCDText = "0";
            this.tb_offsetx.ReadOnly = false;
            this.tb_offsetx.TextEntryMode = KeyBoard.EntryMode.eMachine;
            this.tb_offsetx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetx.WarningStarVisibility = false;
            this.tb_offsetx.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_offsety
            // 
            this.tableLayoutPanel_Parameters.SetColumnSpan(this.tb_offsety, 2);
            resources.ApplyResources(this.tb_offsety, "tb_offsety");
            this.tb_offsety.Name = "tb_offsety";
            this.tb_offsety.PCDText = "0";
            this.tb_offsety.ReadOnly = false;
            this.tb_offsety.TextEntryMode = KeyBoard.EntryMode.eMachine;
            this.tb_offsety.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsety.WarningStarVisibility = false;
            this.tb_offsety.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_offsetz
            // 
            this.tableLayoutPanel_Parameters.SetColumnSpan(this.tb_offsetz, 2);
            resources.ApplyResources(this.tb_offsetz, "tb_offsetz");
            this.tb_offsetz.Name = "tb_offsetz";
            this.tb_offsetz.PCDText = "0";
            this.tb_offsetz.ReadOnly = false;
            this.tb_offsetz.TextEntryMode = KeyBoard.EntryMode.eMachine;
            this.tb_offsetz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetz.WarningStarVisibility = false;
            this.tb_offsetz.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // gb_localCLP
            // 
            this.gb_localCLP.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_localCLP, "gb_localCLP");
            this.gb_localCLP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_localCLP.Name = "gb_localCLP";
            this.gb_localCLP.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.chk_UseLCP, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_LCPHeight, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // chk_UseLCP
            // 
            resources.ApplyResources(this.chk_UseLCP, "chk_UseLCP");
            this.chk_UseLCP.Name = "chk_UseLCP";
            this.chk_UseLCP.UseVisualStyleBackColor = true;
            this.chk_UseLCP.CheckedChanged += new System.EventHandler(this.chk_UseLCP_CheckedChanged);
            // 
            // tb_LCPHeight
            // 
            resources.ApplyResources(this.tb_LCPHeight, "tb_LCPHeight");
            this.tb_LCPHeight.Name = "tb_LCPHeight";
            this.tb_LCPHeight.PCDText = "0";
            this.tb_LCPHeight.ReadOnly = false;
            this.tb_LCPHeight.TextEntryMode = KeyBoard.EntryMode.eMachine;
            this.tb_LCPHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_LCPHeight.WarningStarVisibility = false;
            this.tb_LCPHeight.TextChangedEvent += new System.EventHandler(this.TextBoxs_LCPTextChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gb_parameters, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_localCLP, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0;
            this.motionParamControl1.SearchDistance = 0;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 2);
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.tableLayoutPanel2.SetRowSpan(this.panel2, 2);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.wkoListControl1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.tableLayoutPanel2.SetRowSpan(this.panel3, 3);
            // 
            // wkoListControl1
            // 
            this.wkoListControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.wkoListControl1, "wkoListControl1");
            this.wkoListControl1.Name = "wkoListControl1";
            this.wkoListControl1.workOffsetName = "";
            // 
            // SetThreeAxesIDWorkOffset
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "SetThreeAxesIDWorkOffset";
            this.Load += new System.EventHandler(this.SetThreeAxesIDWorkOffset_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel_Parameters.ResumeLayout(false);
            this.tableLayoutPanel_Parameters.PerformLayout();
            this.gb_localCLP.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
