namespace NCLiteUI.Forms.WorkOffset
{
    partial class SetRotationFromPlane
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRotationFromPlane));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_measuremethod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_gridpattern = new System.Windows.Forms.RadioButton();
            this.rb_circularpattern = new System.Windows.Forms.RadioButton();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_gridPattenOption = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_numPointsPerRow = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_nameOfroworpoints = new System.Windows.Forms.Label();
            this.tb_numRows = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_measurement = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Angle2 = new System.Windows.Forms.TextBox();
            this.lbl_Angle2 = new System.Windows.Forms.Label();
            this.lbl_Angle1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_Angle1 = new System.Windows.Forms.TextBox();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.motionParamControl = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_measuremethod.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tlp_gridPattenOption.SuspendLayout();
            this.gb_measurement.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gb_measuremethod, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.gb_properties, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.gb_measurement, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.wkoListControl1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl, 6, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gb_measuremethod
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_measuremethod, 4);
            this.gb_measuremethod.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.gb_measuremethod, "gb_measuremethod");
            this.gb_measuremethod.Name = "gb_measuremethod";
            this.tableLayoutPanel1.SetRowSpan(this.gb_measuremethod, 2);
            this.gb_measuremethod.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.rb_gridpattern, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.rb_circularpattern, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // rb_gridpattern
            // 
            resources.ApplyResources(this.rb_gridpattern, "rb_gridpattern");
            this.rb_gridpattern.Name = "rb_gridpattern";
            this.rb_gridpattern.TabStop = true;
            this.rb_gridpattern.UseVisualStyleBackColor = true;
            this.rb_gridpattern.CheckedChanged += new System.EventHandler(this.rb_gridpattern_CheckedChanged);
            // 
            // rb_circularpattern
            // 
            resources.ApplyResources(this.rb_circularpattern, "rb_circularpattern");
            this.rb_circularpattern.Name = "rb_circularpattern";
            this.rb_circularpattern.TabStop = true;
            this.rb_circularpattern.UseVisualStyleBackColor = true;
            this.rb_circularpattern.CheckedChanged += new System.EventHandler(this.rb_gridpattern_CheckedChanged);
            // 
            // gb_properties
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_properties, 4);
            this.gb_properties.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel1.SetRowSpan(this.gb_properties, 2);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tlp_gridPattenOption, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbl_nameOfroworpoints, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_numRows, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tlp_gridPattenOption
            // 
            resources.ApplyResources(this.tlp_gridPattenOption, "tlp_gridPattenOption");
            this.tableLayoutPanel7.SetColumnSpan(this.tlp_gridPattenOption, 2);
            this.tlp_gridPattenOption.Controls.Add(this.label1, 0, 0);
            this.tlp_gridPattenOption.Controls.Add(this.tb_numPointsPerRow, 1, 0);
            this.tlp_gridPattenOption.Name = "tlp_gridPattenOption";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // tb_numPointsPerRow
            // 
            resources.ApplyResources(this.tb_numPointsPerRow, "tb_numPointsPerRow");
            this.tb_numPointsPerRow.Name = "tb_numPointsPerRow";
            this.tb_numPointsPerRow.PCDText = "";
            this.tb_numPointsPerRow.ReadOnly = false;
            this.tb_numPointsPerRow.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_numPointsPerRow.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_numPointsPerRow.WarningStarVisibility = true;
            this.tb_numPointsPerRow.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // lbl_nameOfroworpoints
            // 
            resources.ApplyResources(this.lbl_nameOfroworpoints, "lbl_nameOfroworpoints");
            this.lbl_nameOfroworpoints.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_nameOfroworpoints.Name = "lbl_nameOfroworpoints";
            // 
            // tb_numRows
            // 
            resources.ApplyResources(this.tb_numRows, "tb_numRows");
            this.tb_numRows.Name = "tb_numRows";
            this.tb_numRows.PCDText = "";
            this.tb_numRows.ReadOnly = false;
            this.tb_numRows.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_numRows.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_numRows.WarningStarVisibility = true;
            this.tb_numRows.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // gb_measurement
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_measurement, 4);
            this.gb_measurement.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_measurement, "gb_measurement");
            this.gb_measurement.Name = "gb_measurement";
            this.tableLayoutPanel1.SetRowSpan(this.gb_measurement, 3);
            this.gb_measurement.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle2, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Angle2, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Angle1, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle1, 2, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tb_Angle2
            // 
            resources.ApplyResources(this.tb_Angle2, "tb_Angle2");
            this.tb_Angle2.Name = "tb_Angle2";
            this.tb_Angle2.TabStop = false;
            // 
            // lbl_Angle2
            // 
            resources.ApplyResources(this.lbl_Angle2, "lbl_Angle2");
            this.lbl_Angle2.Name = "lbl_Angle2";
            // 
            // lbl_Angle1
            // 
            resources.ApplyResources(this.lbl_Angle1, "lbl_Angle1");
            this.lbl_Angle1.Name = "lbl_Angle1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_Angle1
            // 
            resources.ApplyResources(this.tb_Angle1, "tb_Angle1");
            this.tb_Angle1.Name = "tb_Angle1";
            this.tb_Angle1.TabStop = false;
            // 
            // wkoListControl1
            // 
            this.wkoListControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.wkoListControl1, 3);
            resources.ApplyResources(this.wkoListControl1, "wkoListControl1");
            this.wkoListControl1.Name = "wkoListControl1";
            this.tableLayoutPanel1.SetRowSpan(this.wkoListControl1, 10);
            this.wkoListControl1.workOffsetName = "";
            // 
            // panel_forCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_forCounter, 3);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_forCounter, 3);
            // 
            // motionParamControl
            // 
            this.motionParamControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.motionParamControl, 4);
            resources.ApplyResources(this.motionParamControl, "motionParamControl");
            this.motionParamControl.IsAngle = false;
            this.motionParamControl.Name = "motionParamControl";
            this.motionParamControl.PrehitDistance = 0D;
            this.tableLayoutPanel1.SetRowSpan(this.motionParamControl, 2);
            this.motionParamControl.SearchDistance = 0D;
            // 
            // SetRotationFromPlane
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SetRotationFromPlane";
            this.Load += new System.EventHandler(this.SetRotationFromPlane_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_measuremethod.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tlp_gridPattenOption.ResumeLayout(false);
            this.tlp_gridPattenOption.PerformLayout();
            this.gb_measurement.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_forCounter;
        public NCLiteUI.Forms.CustomControl.WkoListControl wkoListControl1;
        private System.Windows.Forms.GroupBox gb_measurement;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lbl_Angle2;
        private System.Windows.Forms.Label lbl_Angle1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_Angle1;
        protected System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        protected System.Windows.Forms.Label lbl_nameOfroworpoints;
        private System.Windows.Forms.GroupBox gb_measuremethod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.RadioButton rb_gridpattern;
        private System.Windows.Forms.RadioButton rb_circularpattern;
        public NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlp_gridPattenOption;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_numPointsPerRow;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_numRows;
        private System.Windows.Forms.TextBox tb_Angle2;
    }
}
