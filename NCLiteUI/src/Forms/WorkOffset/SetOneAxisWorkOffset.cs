/*
 * Provides a child-window form for setting a work offset along one machine axis. It shows the
 * measured position of that axis in a read-only box next to an editable target offset, and
 * ShowAxisPanel picks the X, Y or Z row from the measurement face. A text change in any of the six
 * boxes reruns ValidateInputs while NeedUpdateUI is set. That check combines the base check, the
 * offset box of each visible axis panel and the selected work offset name, stores the outcome in
 * m_bIsInputFieldsReady and sends a status message. Position and OffsetValue convert between the
 * boxes and three-element arrays in X, Y, Z order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using GlobalResource;
using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.WorkOffset
{
    public class SetOneAxisWorkOffset : Form_SetWorkOffsetBase
    {
        #region Windows Form Designer generated code

        private TextBox tb_center_x;
        private Label label8;
        private TextBox tb_center_z;
        private TextBox tb_center_y;
        private Label label6;
        private Label label10;
        private Panel panelx;
        private Panel panelz;
        private Panel panely;
        private Label label3;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label9;
        private Label label14;
        private Label label13;
        private Label label16;
        private Label label15;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel_forCounter;
        public WkoListControl wkoListControl1;
        private MotionParamControl motionParamControl1;
        private Panel panel1;
        private Panel panel2;
        private PCDStarTextBox tb_offsetx;
        private PCDStarTextBox tb_offsetz;
        private PCDStarTextBox tb_offsety;
        private GroupBox gb_parameters;
        /// <summary>
        /// Disposed in Dispose only when disposing is true and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, while the base cleanup
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three identical axis panels, each a table with an axis label, "measured" and
        /// "target" headers, a read-only measured box that takes no tab stop, and a decimal offset
        /// box spanning two columns. The panels are first added to the form itself, and
        /// ShowAxisPanel later moves one of them into gb_parameters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetOneAxisWorkOffset));
            this.panelx = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_center_x = new System.Windows.Forms.TextBox();
            this.tb_offsetx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.panelz = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_center_z = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_offsetz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.panely = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_center_y = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_offsety = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.panelx.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panelz.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panely.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            // panelx
            // 
            this.panelx.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.panelx, "panelx");
            this.panelx.Name = "panelx";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label14, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label13, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_x, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsetx, 3, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.ReadOnly = true;
            this.tb_center_x.TabStop = false;
            this.tb_center_x.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_offsetx
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsetx, 2);
            resources.ApplyResources(this.tb_offsetx, "tb_offsetx");
            this.tb_offsetx.Name = "tb_offsetx";
            this.tb_offsetx.PCDText = "";
            this.tb_offsetx.ReadOnly = false;
            this.tb_offsetx.TextEntryMode = KeyBoard.EntryMode.Tap;
            this.tb_offsetx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetx.WarningStarVisibility = true;
            this.tb_offsetx.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // panelz
            // 
            this.panelz.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.panelz, "panelz");
            this.panelz.Name = "panelz";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_center_z, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.label16, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.label15, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_offsetz, 3, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.ReadOnly = true;
            this.tb_center_z.TabStop = false;
            this.tb_center_z.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tb_offsetz
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_offsetz, 2);
            resources.ApplyResources(this.tb_offsetz, "tb_offsetz");
            this.tb_offsetz.Name = "tb_offsetz";
            this.tb_offsetz.PCDText = "";
            this.tb_offsetz.ReadOnly = false;
            this.tb_offsetz.TextEntryMode = KeyBoard.EntryMode.Tap;
            this.tb_offsetz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetz.WarningStarVisibility = true;
            this.tb_offsetz.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // panely
            // 
            this.panely.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.panely, "panely");
            this.panely.Name = "panely";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tb_center_y, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label9, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_offsety, 3, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.ReadOnly = true;
            this.tb_center_y.TabStop = false;
            this.tb_center_y.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tb_offsety
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_offsety, 2);
            resources.ApplyResources(this.tb_offsety, "tb_offsety");
            this.tb_offsety.Name = "tb_offsety";
            this.tb_offsety.PCDText = "";
            this.tb_offsety.ReadOnly = false;
            this.tb_offsety.TextEntryMode = KeyBoard.EntryMode.Tap;
            this.tb_offsety.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsety.WarningStarVisibility = true;
            this.tb_offsety.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gb_parameters, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gb_parameters
            // 
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.gb_parameters.TabStop = false;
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
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0;
            this.motionParamControl1.SearchDistance = 0;
            // 
            // SetOneAxisWorkOffset
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelx);
            this.Controls.Add(this.panely);
            this.Controls.Add(this.panelz);
            this.Name = "SetOneAxisWorkOffset";
            this.Load += new System.EventHandler(this.SetTwoAxesWorkOffset_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.panelz, 0);
            this.Controls.SetChildIndex(this.panely, 0);
            this.Controls.SetChildIndex(this.panelx, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.panelx.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panelz.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panely.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        

        /// <summary>
        /// InitializeComponent must run first so that the labels exist before InitialResourceString
        /// sets their captions. SetTopLevel(false) lets the form be hosted as a child window rather
        /// than as a separate top-level window.
        /// </summary>
        public SetOneAxisWorkOffset()
        {
            this.InitializeComponent();
            this.SetTopLevel(false);
            this.InitialResourceString();
            AddCounter(panel_forCounter);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Places the window at the origin, sizes it to the global frame size, and parents
                // it to Global.MainHandle, so the form fills the main frame area.
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;

                return cp;
            }
        }

        /// <summary>
        /// Each axis row has its own pair of header labels, so the same Measured and Target strings
        /// are assigned three times, once for each of X, Y and Z.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_parameters.Text = StringRes.Form_Caption_Parameters;

            this.label8.Text = StringRes.Form_Caption_X;
            this.label12.Text = StringRes.Form_Caption_Y;
            this.label10.Text = StringRes.Form_Caption_Z;

            this.label14.Text = StringRes.Form_Caption_Measured;
            this.label13.Text = StringRes.Form_Caption_Target;

            this.label7.Text = StringRes.Form_Caption_Measured;
            this.label9.Text = StringRes.Form_Caption_Target;

            this.label16.Text = StringRes.Form_Caption_Measured;
            this.label15.Text = StringRes.Form_Caption_Target;
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return this.motionParamControl1;
        }

        public override void ClearAllInput()
        {
            this.tb_center_x.Text = String.Empty;
            this.tb_center_y.Text = String.Empty;
            this.tb_center_z.Text = String.Empty;

            // The offsets are reset through the OffsetValue setter, so each zero is formatted by
            // globalManager.FormatValue rather than the boxes being left blank like the measured
            // ones.
            OffsetValue = new double[] { 0, 0, 0 };
        }

        public override bool CheckNominalAvailable()
        {
            // Runs the full validation without messages, so it still updates m_bIsInputFieldsReady
            // as a side effect.
            return this.ValidateInputs(false);
        }

        /// <summary>
        /// The measured boxes stay read-only, as the designer makes them.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            this.tb_center_x.ReadOnly = true;
            this.tb_center_y.ReadOnly = true;
            this.tb_center_z.ReadOnly = true;

            this.tb_offsetx.ReadOnly = !bEnabled;
            this.tb_offsety.ReadOnly = !bEnabled;
            this.tb_offsetz.ReadOnly = !bEnabled;

            // Passes the same enable state to the motion parameter and work offset list controls
            // so the whole page locks and unlocks together.
            this.motionParamControl1.EnableControls(bEnabled);
            this.wkoListControl1.EnableControls(bEnabled);
        }

        public override void LogScreen()
        {
            // Control.Visible is false when a parent panel is hidden, so normally only the axis
            // chosen by ShowAxisPanel is written to the menu log.
            if (this.tb_center_x.Visible) LogFileOutput.MenuLogOut.Write("X:" + this.tb_center_x.Text + " offset:" + this.tb_offsetx.PCDText);
            if (this.tb_center_y.Visible) LogFileOutput.MenuLogOut.Write("Y:" + this.tb_center_y.Text + " offset:" + this.tb_offsety.PCDText);
            if (this.tb_center_z.Visible) LogFileOutput.MenuLogOut.Write("Z:" + this.tb_center_z.Text + " offset:" + this.tb_offsetz.PCDText);

            base.LogScreen();
        }

        /// <summary>
        /// The offset checks run only when the base check passes, and hidden axis panels are
        /// skipped. For example, after the Z face is chosen, only tb_offsetz.ValueOkay can fail
        /// this stage.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            Boolean bResult = base.ValidateInputs(bMsgRequired);

            if (bResult)
            {
                if (panelx.Visible && tb_offsetx.ValueOkay == false)
                {
                    bResult = false;
                }

                if (panely.Visible && tb_offsety.ValueOkay == false)
                {
                    bResult = false;
                }

                if (panelz.Visible && tb_offsetz.ValueOkay == false)
                {
                    bResult = false;
                }
            }

            // A missing work offset name fails validation even if every value is valid. Its
            // specific message is sent, and bMsgRequired is then cleared so that the generic
            // "value required" message below does not replace it.
            if (string.IsNullOrEmpty(wkoListControl1.workOffsetName))
            {
                bResult = false;
                m_bIsInputFieldsReady = bResult;

                if (bMsgRequired)
                {
                    FireMsgtoUI(bResult, StringRes.MSG_SELECT_WORKOFFSET);
                    bMsgRequired = false;
                }
            }

            // On success the current guide message is shown again; on any failure that has not
            // already been reported, the input-required message is shown.
            m_bIsInputFieldsReady = bResult;
            if (bResult)
            {
                if (bMsgRequired)
                    FireMsgtoUI(bResult, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired)
                    FireMsgtoUI(bResult, StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            return bResult;
        }

        /// <summary>
        /// Clears the group box, shows only the panel for the face's axis, gives tab stops only to
        /// that axis's boxes, and docks the panel into gb_parameters. Opposite faces share an axis,
        /// so PositiveXOutwardFace and NegativeXInwardFace both select X. A face not listed leaves
        /// panelTemp null, so the group box stays empty and panel visibility is left as it was.
        /// </summary>
        public void ShowAxisPanel(MeasurementFace face)
        {
            gb_parameters.Controls.Clear();

            Panel panelTemp = null;

            switch (face)
            {
                case MeasurementFace.PositiveXOutwardFace:
                case MeasurementFace.NegativeXInwardFace:
                    panely.Hide();
                    this.tb_center_y.TabStop = false;
                    this.tb_offsety.TabStop = false;
                    panelz.Hide();
                    this.tb_center_z.TabStop = false;
                    this.tb_offsetz.TabStop = false;
                    panelx.Show();
                    this.tb_center_x.TabStop = true;
                    this.tb_offsetx.TabStop = true;
                    panelTemp = panelx;
                    break;
                case MeasurementFace.NegativeYOutwardFace:
                case MeasurementFace.PositiveYInwardFace:
                    panelx.Hide();
                    this.tb_center_x.TabStop = false;
                    this.tb_offsetx.TabStop = false;
                    panelz.Hide();
                    this.tb_center_z.TabStop = false;
                    this.tb_offsetz.TabStop = false;
                    panely.Show();
                    this.tb_center_y.TabStop = true;
                    this.tb_offsety.TabStop = true;
                    panelTemp = panely;
                    break;
                case MeasurementFace.PositiveZOutwardFace:
                case MeasurementFace.NegativeZInwardFace:
                    panelx.Hide();
                    this.tb_center_x.TabStop = false;
                    this.tb_offsetx.TabStop = false;
                    panely.Hide();
                    this.tb_center_y.TabStop = false;
                    this.tb_offsety.TabStop = false;
                    panelz.Show();
                    this.tb_center_z.TabStop = true;
                    this.tb_offsetz.TabStop = true;
                    panelTemp = panelz;
                    break;
            }

            if (panelTemp != null)
            {
                gb_parameters.Controls.Add(panelTemp);
                panelTemp.Dock = DockStyle.Fill;
            }
        }

        private void SetTwoAxesWorkOffset_Load(object sender, EventArgs e)
        {
            // On load the Z axis is the default row, the form image and prehit distance are
            // hidden, and focus starts in the work offset list.
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_TITLE_ONE_AXIS_WORKOFFSET);

            UpdateMachineStatusInfo("");
            ShowAxisPanel(MeasurementFace.PositiveZOutwardFace);
            this.pb_Image.Hide();
            this.motionParamControl1.ShowPrehitDistance(false);

            this.wkoListControl1.WKOFocus();
        }

        public double[] Position
        {
            get
            {
                // All three axes are read whichever panel is visible, using index 0 for X, 1 for Y
                // and 2 for Z. Each box text is converted to a double and then passed through
                // FormatValue.
                double[] posArray = new double[3];

                posArray[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.Text), ConvertType.Degree_RepeatabilityStar_Ignore);
                posArray[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.Text), ConvertType.Degree_RepeatabilityStar_Ignore);
                posArray[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.Text), ConvertType.Degree_RepeatabilityStar_Ignore);

                return posArray;
            }
            set
            {
                // The value must be an array of at least three elements; a shorter array throws
                // IndexOutOfRangeException at the first missing index.
                this.textControl(this.tb_center_x, globalManager.FormatValue(value[0], false, ConvertType.Degree_RepeatabilityStar_Ignore));
                this.textControl(this.tb_center_y, globalManager.FormatValue(value[1], false, ConvertType.Degree_RepeatabilityStar_Ignore));
                this.textControl(this.tb_center_z, globalManager.FormatValue(value[2], false, ConvertType.Degree_RepeatabilityStar_Ignore));
            }
        }

        public double[] OffsetValue
        {
            get
            {
                double[] posArray = new double[3];

                // Offsets are read from PCDText, the custom control's value property, rather than
                // from Text as the measured boxes are.
                posArray[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetx.PCDText), ConvertType.Degree_RepeatabilityStar_Ignore);
                posArray[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsety.PCDText), ConvertType.Degree_RepeatabilityStar_Ignore);
                posArray[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetz.PCDText), ConvertType.Degree_RepeatabilityStar_Ignore);

                return posArray;
            }
            set
            {
                this.textControl(this.tb_offsetx, globalManager.FormatValue(value[0], false, ConvertType.Degree_RepeatabilityStar_Ignore));
                this.textControl(this.tb_offsety, globalManager.FormatValue(value[1], false, ConvertType.Degree_RepeatabilityStar_Ignore));
                this.textControl(this.tb_offsetz, globalManager.FormatValue(value[2], false, ConvertType.Degree_RepeatabilityStar_Ignore));
            }
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Validation with messages runs only while NeedUpdateUI is true; otherwise a text
            // change leaves m_bIsInputFieldsReady unchanged.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Returns the main layout table that holds the parameter group, the work offset list, the
        /// counter panel and the motion parameter control.
        /// </summary>
        public override Control GetSubForm()
        {
            return this.tableLayoutPanel1;
        }

        public override WkoListControl GetWKOListControl()
        {
            return this.wkoListControl1;
        }
    }
}
