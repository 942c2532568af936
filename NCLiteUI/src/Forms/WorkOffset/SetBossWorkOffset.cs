/*
 * A child form for setting a work offset from a boss. It shows the measured centre for X, Y and Z
 * in read-only boxes and takes a target offset for each axis in star text boxes, next to a
 * work-offset list and a motion-parameter control. Position and OffsetValue turn box text into
 * double arrays and back through globalManager.FormatValue with InchToInch. Each edit to an offset
 * box runs ValidateInputs, which sets m_bIsInputFieldsReady and sends a guide or error message to
 * the UI. The form is built as a child window of the main frame, not as a top-level window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using HelperLib.Constant;
using Utilities;
using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.WorkOffset
{
    public class SetBossWorkOffset : Form_SetWorkOffsetBase
    {
        #region control define
        private System.Windows.Forms.GroupBox gb_parameters;
        protected System.Windows.Forms.Label label9;
  
        private System.Windows.Forms.TextBox tb_center_x;

        protected System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Parameters;

        private TextBox tb_center_z;
        private TextBox tb_center_y;
        private Label label8;
        private Label label6;
        private Label label10;
        private Label label3;
        private Label label1;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel_forCounter;
        private Panel panel1;
        private Panel panel2;
        public WkoListControl wkoListControl1;
        private MotionParamControl motionParamControl1;
        private PCDStarTextBox tb_offsetx;
        private PCDStarTextBox tb_offsety;
        private PCDStarTextBox tb_offsetz;
        #endregion
        #region Constructor
        public SetBossWorkOffset()
        {
            // InitializeComponent must run first, because InitialResourceString and AddCounter use
            // the controls it creates, such as the labels and panel_forCounter.
            InitializeComponent();

            this.SetTopLevel(false);

            InitialResourceString();

            AddCounter(panel_forCounter);
        }
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // The window is created at 0,0 with size Global.FrameWidth by Global.FrameHeight
                // and with Global.MainHandle as its parent, so it is drawn inside the main frame.
                CreateParams cp = base.CreateParams;

                // WS_CHILD | WS_CLIPSIBLINGS
                cp.Style = 0x44000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;

                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        #region Resource initial
        protected override void InitialResourceString()
        {
            // Replaces the designer text of the group box and of the X, Y, Z, measured and target
            // headers with strings from the resources.
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label8.Text = GlobalResource.StringRes.Form_Caption_X;
            label7.Text = GlobalResource.StringRes.Form_Caption_Y;
            label10.Text = GlobalResource.StringRes.Form_Caption_Z;
            label9.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label12.Text = GlobalResource.StringRes.Form_Caption_Target;
        }

        #endregion

       
        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }
        /// <summary>
        /// The centre boxes become empty. The offset boxes get the formatted value of 0 through the
        /// OffsetValue setter, so they show zero rather than blank, and the axis panel is reset to
        /// zeros as well.
        /// </summary>
        public override void ClearAllInput()
        {
            this.tb_center_x.Text = string.Empty;
            this.tb_center_y.Text = string.Empty;
            this.tb_center_z.Text = string.Empty;

            OffsetValue = new double[3] { 0, 0, 0 };
            ShowAxisPanel(new double[3] { 0, 0, 0 });
        }
        public override bool CheckNominalAvailable()
        {
            // Validates without messages, but m_bIsInputFieldsReady is still updated.
            return ValidateInputs(false);
        }
        /// <summary>
        /// The centre boxes stay read-only here, as the Load handler sets them.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            this.tb_center_x.ReadOnly = true;
            this.tb_center_y.ReadOnly = true;
            this.tb_center_z.ReadOnly = true;
            // Only the offset boxes follow bEnabled. The same flag is passed to the
            // motion-parameter control and the work-offset list.
            this.tb_offsetx.ReadOnly = !bEnabled;
            this.tb_offsety.ReadOnly = !bEnabled;
            this.tb_offsetz.ReadOnly = !bEnabled;
            this.motionParamControl1.EnableControls(bEnabled);
            wkoListControl1.EnableControls(bEnabled);
        }

        public override void LogScreen()
        {
            // Writes one log line for each visible axis, as "X:" plus the centre text plus "
            // offset:" plus the offset PCDText. The base logging runs after these lines.
            if(this.tb_center_x.Visible == true) LogFileOutput.MenuLogOut.Write("X:" + this.tb_center_x.Text + " offset:" + this.tb_offsetx.PCDText);
            if(this.tb_center_y.Visible == true) LogFileOutput.MenuLogOut.Write("Y:" + this.tb_center_y.Text + " offset:" + this.tb_offsety.PCDText);
            if(this.tb_center_z.Visible == true) LogFileOutput.MenuLogOut.Write("Z:" + this.tb_center_z.Text + " offset:" + this.tb_offsetz.PCDText);

            base.LogScreen();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // The offset boxes are checked only when base validation passes. For example, if the
            // base returns true and tb_offsety.ValueOkay is false, the result becomes false and
            // the message is MSG_INPUT_VALUE_REQUIRED.
            bool bIsAllDataFilled = base.ValidateInputs(bMsgRequired);
       
            if (bIsAllDataFilled == true)
            {
                if (tb_offsetx.ValueOkay == false)
                    bIsAllDataFilled = false;

                if (tb_offsety.ValueOkay == false)
                    bIsAllDataFilled = false;

                if (tb_offsetz.ValueOkay == false)
                    bIsAllDataFilled = false;
            }
            m_bIsInputFieldsReady = bIsAllDataFilled;

            // Once learning is complete, an empty work-offset name forces the result to false. The
            // select-work-offset message is sent, and bMsgRequired is cleared so the generic
            // required-value message below does not replace it.
            if (m_bLearnCompleted == true && String.IsNullOrEmpty(this.wkoListControl1.workOffsetName))
            {
                bIsAllDataFilled = false;
                m_bIsInputFieldsReady = bIsAllDataFilled;
                if (bMsgRequired == true)
                {
                    FireMsgtoUI(bIsAllDataFilled, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                    bMsgRequired = false;
                }
            }

            if (bIsAllDataFilled == true)
            {
                // On success, the current guide message is shown again.
                if (bMsgRequired == true)
                    FireMsgtoUI(bIsAllDataFilled, m_CurrentGuideMsg );
            }
            else
            {
                if (bMsgRequired == true)
                    FireMsgtoUI(bIsAllDataFilled, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
           

            return bIsAllDataFilled;
        }

        #endregion
        #region Event Handler
        private void SetBossWorkOffset_Load(object sender, System.EventArgs e)
        {
            // The tab order runs down first. The title, an empty status line and a zero axis panel
            // are set, and focus moves to the work-offset list.
            this.InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);

            this.SetFormImage(this, null);

            this.SetFormTitle(this, GlobalResource.StringRes.MSG_SET_TWO_AXES_BOSS);

            this.UpdateMachineStatusInfo(string.Empty);
            ShowAxisPanel(new double[3] { 0, 0, 0 });

            pb_Image.Hide();
            wkoListControl1.WKOFocus();

            // The centre boxes are made read-only and left out of the tab order here too, so they
            // stay display-only whatever the designer settings are.
            tb_center_x.ReadOnly = true;
            tb_center_y.ReadOnly = true;
            tb_center_z.ReadOnly = true;
            tb_center_x.TabStop = false;
            tb_center_y.TabStop = false;
            tb_center_z.TabStop = false;
        }





        public override TableLayoutPanel get_LocationParamPanelObj()
        {
            return tableLayoutPanel_Parameters;
        }


        /// <summary>
        /// The getter parses each centre box with Global.ConvertToDouble and formats it as
        /// InchToInch. The setter reads value[0] to value[2], so the array needs at least three
        /// elements.
        /// </summary>
        public double[] Position
        {
            get
            {
                double[] values = new double[3];
                values[0] = this.globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.Text), ConvertType.InchToInch);
                values[1] = this.globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.Text), ConvertType.InchToInch);
                values[2] = this.globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.Text), ConvertType.InchToInch);

                return values;
            }
            set
            {
                textControl(tb_center_x, this.globalManager.FormatValue(value[0], false, ConvertType.InchToInch));
                textControl(tb_center_y, this.globalManager.FormatValue(value[1], false, ConvertType.InchToInch));
                textControl(tb_center_z, this.globalManager.FormatValue(value[2], false, ConvertType.InchToInch));
            }
        }

        /// <summary>
        /// Works the same way as Position, but on the PCDText of the star boxes. ClearAllInput uses
        /// the setter to zero the offsets.
        /// </summary>
        public double[] OffsetValue
        {
            get
            {
                double[] values = new double[3];
                values[0] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_offsetx.PCDText), ConvertType.InchToInch);
                values[1] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_offsety.PCDText), ConvertType.InchToInch);
                values[2] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_offsetz.PCDText), ConvertType.InchToInch);

                return values;
            }
            set
            {
                textControl(tb_offsetx, this.globalManager.FormatValue(value[0], false, ConvertType.InchToInch));
                textControl(tb_offsety, this.globalManager.FormatValue(value[1], false, ConvertType.InchToInch));
                textControl(tb_offsetz, this.globalManager.FormatValue(value[2], false, ConvertType.InchToInch));
            }
        }

        /// <summary>
        /// Shared by all three offset boxes. It validates with messages only while NeedUpdateUI is
        /// true; otherwise an edit causes no revalidation.
        /// </summary>
        private void TextBoxs_TextChanged(object sender, System.EventArgs e)
        {
            if (this.NeedUpdateUI == true)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Returns the outer layout that holds the counter panel, the work-offset list, the
        /// parameter group and the motion control.
        /// </summary>
        public override Control GetSubForm()
        {
            return this.tableLayoutPanel1;
        }

        public override WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }
        #endregion
      
        #region Disposee of form
        /// <summary>
        /// The components container is disposed only on explicit disposal, before the base class
        /// releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// In the outer layout, column 0 is the counter panel and column 1 is the list panel
        /// spanning three rows. Column 2 holds the parameter group in row 0 and the motion control
        /// in row 1. The offset boxes use decimal Pad10Key entry with a warning star and span two
        /// columns of the parameter table.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetBossWorkOffset));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Parameters = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_center_z = new System.Windows.Forms.TextBox();
            this.tb_center_y = new System.Windows.Forms.TextBox();
            this.tb_center_x = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_offsetx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsety = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsetz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel_Parameters.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_center_z, 2, 3);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_center_y, 2, 2);
            this.tableLayoutPanel_Parameters.Controls.Add(this.tb_center_x, 2, 1);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel_Parameters.Controls.Add(this.label8, 0, 1);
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
            this.tb_offsetx.PCDText = "";
            this.tb_offsetx.ReadOnly = false;
            this.tb_offsetx.TextEntryMode = KeyBoard.EntryMode.Pad10Key;
            this.tb_offsetx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetx.WarningStarVisibility = true;
            this.tb_offsetx.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_offsety
            // 
            this.tableLayoutPanel_Parameters.SetColumnSpan(this.tb_offsety, 2);
            resources.ApplyResources(this.tb_offsety, "tb_offsety");
            this.tb_offsety.Name = "tb_offsety";
            this.tb_offsety.PCDText = "";
            this.tb_offsety.ReadOnly = false;
            this.tb_offsety.TextEntryMode = KeyBoard.EntryMode.Pad10Key;
            this.tb_offsety.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsety.WarningStarVisibility = true;
            this.tb_offsety.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_offsetz
            // 
            this.tableLayoutPanel_Parameters.SetColumnSpan(this.tb_offsetz, 2);
            resources.ApplyResources(this.tb_offsetz, "tb_offsetz");
            this.tb_offsetz.Name = "tb_offsetz";
            this.tb_offsetz.PCDText = "";
            this.tb_offsetz.ReadOnly = false;
            this.tb_offsetz.TextEntryMode = KeyBoard.EntryMode.Pad10Key;
            this.tb_offsetz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetz.WarningStarVisibility = true;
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gb_parameters, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.SetChildIndex(this.motionParamControl1, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.panel2, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.panel_forCounter, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.gb_parameters, 0);
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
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
            this.motionParamControl1.PrehitDistance = 0D;
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SetBossWorkOffset
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SetBossWorkOffset";
            this.Load += new System.EventHandler(this.SetBossWorkOffset_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel_Parameters.ResumeLayout(false);
            this.tableLayoutPanel_Parameters.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
