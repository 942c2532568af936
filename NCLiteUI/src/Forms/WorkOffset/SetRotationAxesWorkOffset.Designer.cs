namespace NCLiteUI.Forms.WorkOffset
{
    partial class SetRotationAxesWorkOffset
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRotationAxesWorkOffset));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_Angle = new System.Windows.Forms.TextBox();
            this.tb_offsetAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_measurement = new System.Windows.Forms.GroupBox();
            this.gb_rotTable = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_warningAxisID = new System.Windows.Forms.Label();
            this.cb_axis = new System.Windows.Forms.ComboBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_numPt = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_measurement.SuspendLayout();
            this.gb_rotTable.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.tableLayoutPanel4.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsetAngle, 3, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            this.tb_offsetAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_offsetAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetAngle.WarningStarVisibility = true;
            this.tb_offsetAngle.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // gb_measurement
            // 
            this.gb_measurement.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_measurement, "gb_measurement");
            this.gb_measurement.Name = "gb_measurement";
            this.gb_measurement.TabStop = false;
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
            this.tableLayoutPanel6.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lbl_warningAxisID, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.cb_axis, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // lbl_warningAxisID
            // 
            resources.ApplyResources(this.lbl_warningAxisID, "lbl_warningAxisID");
            this.lbl_warningAxisID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningAxisID.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningAxisID.Name = "lbl_warningAxisID";
            // 
            // cb_axis
            // 
            resources.ApplyResources(this.cb_axis, "cb_axis");
            this.cb_axis.FormattingEnabled = true;
            this.cb_axis.Name = "cb_axis";
            this.cb_axis.SelectedIndexChanged += new System.EventHandler(this.cb_axis_SelectedIndexChanged);
            this.cb_axis.TextChanged += new System.EventHandler(this.cb_axis_TextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_numPt, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // tb_numPt
            // 
            resources.ApplyResources(this.tb_numPt, "tb_numPt");
            this.tb_numPt.LowerLimit = 2D;
            this.tb_numPt.Name = "tb_numPt";
            this.tb_numPt.PCDText = "";
            this.tb_numPt.ReadOnly = false;
            this.tb_numPt.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_numPt.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_numPt.WarningStarVisibility = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gb_rotTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_measurement, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gb_properties, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 3);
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
            // SetRotationAxesWorkOffset
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "SetRotationAxesWorkOffset";
            this.Load += new System.EventHandler(this.SetRotationAxesWorkOffset_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gb_measurement.ResumeLayout(false);
            this.gb_rotTable.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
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
        private System.Windows.Forms.GroupBox gb_rotTable;
        protected System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        protected System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_forCounter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        public NCLiteUI.Forms.CustomControl.WkoListControl wkoListControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lbl_warningAxisID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_axis;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsetAngle;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_numPt;
    }
}
