namespace NCLiteUI.Forms.WorkOffset
{
    partial class SetRotaryAxisWithKeyWay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRotaryAxisWithKeyWay));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_HelixRadius = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_ShiftDistance = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.chk_meaPitch = new System.Windows.Forms.CheckBox();
            this.lblHelixDirection = new System.Windows.Forms.Label();
            this.lblHelixRadius = new System.Windows.Forms.Label();
            this.lblShifDis = new System.Windows.Forms.Label();
            this.lblHelixAngle = new System.Windows.Forms.Label();
            this.tb_helixAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_Angle = new System.Windows.Forms.TextBox();
            this.tb_offsetAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.btnHelical = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_left = new System.Windows.Forms.RadioButton();
            this.rb_right = new System.Windows.Forms.RadioButton();
            this.gb_measurement = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.gb_rotTable = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_warningAxisID = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_axis = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gb_measurement.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_rotTable.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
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
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 4, 6);
            this.tableLayoutPanel4.Controls.Add(this.tb_HelixRadius, 3, 5);
            this.tableLayoutPanel4.Controls.Add(this.tb_ShiftDistance, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.chk_meaPitch, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblHelixDirection, 2, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblHelixRadius, 2, 5);
            this.tableLayoutPanel4.Controls.Add(this.lblShifDis, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblHelixAngle, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_helixAngle, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsetAngle, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnHelical, 2, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tb_HelixRadius
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_HelixRadius, 2);
            resources.ApplyResources(this.tb_HelixRadius, "tb_HelixRadius");
            this.tb_HelixRadius.Name = "tb_HelixRadius";
            this.tb_HelixRadius.PCDText = "";
            this.tb_HelixRadius.ReadOnly = true;
            this.tb_HelixRadius.TabStop = false;
            this.tb_HelixRadius.TextEntryMode = KeyBoard.EntryMode.Key_K;
            this.tb_HelixRadius.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_HelixRadius.WarningStarVisibility = false;
            // 
            // tb_ShiftDistance
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_ShiftDistance, 2);
            resources.ApplyResources(this.tb_ShiftDistance, "tb_ShiftDistance");
            this.tb_ShiftDistance.Name = "tb_ShiftDistance";
            this.tb_ShiftDistance.PCDText = "";
            this.tb_ShiftDistance.ReadOnly = false;
            this.tb_ShiftDistance.TabStop = false;
            this.tb_ShiftDistance.TextEntryMode = KeyBoard.EntryMode.Key_K;
            this.tb_ShiftDistance.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_ShiftDistance.WarningStarVisibility = false;
            this.tb_ShiftDistance.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // chk_meaPitch
            // 
            resources.ApplyResources(this.chk_meaPitch, "chk_meaPitch");
            this.tableLayoutPanel4.SetColumnSpan(this.chk_meaPitch, 2);
            this.chk_meaPitch.ForeColor = System.Drawing.Color.White;
            this.chk_meaPitch.Name = "chk_meaPitch";
            this.chk_meaPitch.UseVisualStyleBackColor = true;
            this.chk_meaPitch.CheckedChanged += new System.EventHandler(this.chk_showGear_CheckedChanged);
            // 
            // lblHelixDirection
            // 
            resources.ApplyResources(this.lblHelixDirection, "lblHelixDirection");
            this.lblHelixDirection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHelixDirection.ForeColor = System.Drawing.Color.White;
            this.lblHelixDirection.Name = "lblHelixDirection";
            // 
            // lblHelixRadius
            // 
            resources.ApplyResources(this.lblHelixRadius, "lblHelixRadius");
            this.lblHelixRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHelixRadius.ForeColor = System.Drawing.Color.White;
            this.lblHelixRadius.Name = "lblHelixRadius";
            // 
            // lblShifDis
            // 
            resources.ApplyResources(this.lblShifDis, "lblShifDis");
            this.lblShifDis.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblShifDis.ForeColor = System.Drawing.Color.White;
            this.lblShifDis.Name = "lblShifDis";
            // 
            // lblHelixAngle
            // 
            resources.ApplyResources(this.lblHelixAngle, "lblHelixAngle");
            this.lblHelixAngle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHelixAngle.ForeColor = System.Drawing.Color.White;
            this.lblHelixAngle.Name = "lblHelixAngle";
            // 
            // tb_helixAngle
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_helixAngle, 2);
            resources.ApplyResources(this.tb_helixAngle, "tb_helixAngle");
            this.tb_helixAngle.Name = "tb_helixAngle";
            this.tb_helixAngle.PCDText = "";
            this.tb_helixAngle.ReadOnly = false;
            this.tb_helixAngle.TextEntryMode = KeyBoard.EntryMode.Key_K;
            this.tb_helixAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_helixAngle.WarningStarVisibility = true;
            this.tb_helixAngle.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // tb_Angle
            // 
            resources.ApplyResources(this.tb_Angle, "tb_Angle");
            this.tb_Angle.Name = "tb_Angle";
            this.tb_Angle.ReadOnly = true;
            this.tb_Angle.TabStop = false;
            // 
            // tb_offsetAngle
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsetAngle, 2);
            resources.ApplyResources(this.tb_offsetAngle, "tb_offsetAngle");
            this.tb_offsetAngle.Name = "tb_offsetAngle";
            this.tb_offsetAngle.PCDText = "";
            this.tb_offsetAngle.ReadOnly = false;
            this.tb_offsetAngle.TextEntryMode = KeyBoard.EntryMode.Key_K;
            this.tb_offsetAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetAngle.WarningStarVisibility = true;
            this.tb_offsetAngle.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // btnHelical
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.btnHelical, 3);
            resources.ApplyResources(this.btnHelical, "btnHelical");
            this.btnHelical.Name = "btnHelical";
            this.btnHelical.UseVisualStyleBackColor = true;
            this.btnHelical.Click += new System.EventHandler(this.btnHelical_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.rb_left, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.rb_right, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel4.SetRowSpan(this.tableLayoutPanel3, 2);
            // 
            // rb_left
            // 
            resources.ApplyResources(this.rb_left, "rb_left");
            this.rb_left.ForeColor = System.Drawing.Color.White;
            this.rb_left.Name = "rb_left";
            this.rb_left.TabStop = true;
            this.rb_left.UseVisualStyleBackColor = true;
            this.rb_left.CheckedChanged += new System.EventHandler(this.rb_left_Right_CheckedChanged);
            // 
            // rb_right
            // 
            resources.ApplyResources(this.rb_right, "rb_right");
            this.rb_right.ForeColor = System.Drawing.Color.White;
            this.rb_right.Name = "rb_right";
            this.rb_right.TabStop = true;
            this.rb_right.UseVisualStyleBackColor = true;
            this.rb_right.CheckedChanged += new System.EventHandler(this.rb_left_Right_CheckedChanged);
            // 
            // gb_measurement
            // 
            this.gb_measurement.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_measurement, "gb_measurement");
            this.gb_measurement.Name = "gb_measurement";
            this.gb_measurement.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gb_rotTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_measurement, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // gb_rotTable
            // 
            this.gb_rotTable.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_rotTable, "gb_rotTable");
            this.gb_rotTable.Name = "gb_rotTable";
            this.gb_rotTable.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lbl_warningAxisID, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cb_axis, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lbl_warningAxisID
            // 
            resources.ApplyResources(this.lbl_warningAxisID, "lbl_warningAxisID");
            this.lbl_warningAxisID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningAxisID.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningAxisID.Name = "lbl_warningAxisID";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // cb_axis
            // 
            resources.ApplyResources(this.cb_axis, "cb_axis");
            this.cb_axis.FormattingEnabled = true;
            this.cb_axis.Name = "cb_axis";
            this.cb_axis.SelectedIndexChanged += new System.EventHandler(this.cb_axis_SelectedIndexChanged);
            this.cb_axis.TextChanged += new System.EventHandler(this.cb_axis_TextChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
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
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.tableLayoutPanel2.SetRowSpan(this.panel3, 2);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.wkoListControl1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.tableLayoutPanel2.SetRowSpan(this.panel4, 3);
            // 
            // wkoListControl1
            // 
            this.wkoListControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.wkoListControl1, "wkoListControl1");
            this.wkoListControl1.Name = "wkoListControl1";
            this.wkoListControl1.workOffsetName = "";
            // 
            // SetRotaryAxisWithKeyWay
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "SetRotaryAxisWithKeyWay";
            this.Load += new System.EventHandler(this.SetRotaryAxisWithMidpoint_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gb_measurement.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_rotTable.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox tb_Angle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gb_measurement;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_forCounter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        public CustomControl.WkoListControl wkoListControl1;
        private CustomControl.PCDStarTextBox tb_offsetAngle;
        private System.Windows.Forms.GroupBox gb_rotTable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lbl_warningAxisID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_axis;
        private CustomControl.MotionParamControl motionParamControl1;
        private CustomControl.PCDStarTextBox tb_helixAngle;
        private System.Windows.Forms.Button btnHelical;
        private System.Windows.Forms.Label lblHelixAngle;
        private System.Windows.Forms.Label lblShifDis;
        private System.Windows.Forms.Label lblHelixRadius;
        private System.Windows.Forms.Label lblHelixDirection;
        private System.Windows.Forms.RadioButton rb_left;
        private System.Windows.Forms.RadioButton rb_right;
        protected System.Windows.Forms.CheckBox chk_meaPitch;
        private CustomControl.PCDStarTextBox tb_ShiftDistance;
        private CustomControl.PCDStarTextBox tb_HelixRadius;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
