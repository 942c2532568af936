namespace NCLiteUI.Forms.WorkOffset
{
    partial class SetOneAxisToMidPoint
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_shape;
        private System.Windows.Forms.RadioButton rb_step;
        private System.Windows.Forms.RadioButton rb_web;
        private System.Windows.Forms.RadioButton rb_pocket;	
        private System.Windows.Forms.Panel panel_forCounter;
        public NCLiteUI.Forms.CustomControl.WkoListControl wkoListControl1;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.GroupBox gb_AxisSettings;
        private System.Windows.Forms.RadioButton rb_z;	
        private System.Windows.Forms.RadioButton rb_y;
        private System.Windows.Forms.RadioButton rb_x;
        private System.Windows.Forms.Panel panely;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox tb_center_y;
        private System.Windows.Forms.Label label12;	
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelx;	
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;	
        private System.Windows.Forms.Label label8;	
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;	
        private System.Windows.Forms.TextBox tb_center_x;
        private System.Windows.Forms.Panel panelz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_center_z;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsety;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsetx;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_offsetz;
        public NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetOneAxisToMidPoint));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_AxisSettings = new System.Windows.Forms.GroupBox();
            this.rb_z = new System.Windows.Forms.RadioButton();
            this.rb_y = new System.Windows.Forms.RadioButton();
            this.rb_x = new System.Windows.Forms.RadioButton();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.motionParamControl = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.gb_shape = new System.Windows.Forms.GroupBox();
            this.rb_step = new System.Windows.Forms.RadioButton();
            this.rb_web = new System.Windows.Forms.RadioButton();
            this.rb_pocket = new System.Windows.Forms.RadioButton();
            this.panely = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_center_y = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_offsety = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_AxisSettings.SuspendLayout();
            this.gb_shape.SuspendLayout();
            this.panely.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panelx.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panelz.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_graphicHelp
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
            this.tableLayoutPanel1.Controls.Add(this.gb_AxisSettings, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.wkoListControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_parameters, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.gb_shape, 8, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gb_AxisSettings
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_AxisSettings, 2);
            this.gb_AxisSettings.Controls.Add(this.rb_z);
            this.gb_AxisSettings.Controls.Add(this.rb_y);
            this.gb_AxisSettings.Controls.Add(this.rb_x);
            resources.ApplyResources(this.gb_AxisSettings, "gb_AxisSettings");
            this.gb_AxisSettings.Name = "gb_AxisSettings";
            this.tableLayoutPanel1.SetRowSpan(this.gb_AxisSettings, 4);
            this.gb_AxisSettings.TabStop = false;
            // 
            // rb_z
            // 
            resources.ApplyResources(this.rb_z, "rb_z");
            this.rb_z.Name = "rb_z";
            this.rb_z.TabStop = true;
            this.rb_z.UseVisualStyleBackColor = true;
            this.rb_z.CheckedChanged += new System.EventHandler(this.rb_Axis_CheckedChanged);
            // 
            // rb_y
            // 
            resources.ApplyResources(this.rb_y, "rb_y");
            this.rb_y.Name = "rb_y";
            this.rb_y.TabStop = true;
            this.rb_y.UseVisualStyleBackColor = true;
            this.rb_y.CheckedChanged += new System.EventHandler(this.rb_Axis_CheckedChanged);
            // 
            // rb_x
            // 
            resources.ApplyResources(this.rb_x, "rb_x");
            this.rb_x.Name = "rb_x";
            this.rb_x.TabStop = true;
            this.rb_x.UseVisualStyleBackColor = true;
            this.rb_x.CheckedChanged += new System.EventHandler(this.rb_Axis_CheckedChanged);
            // 
            // panel_forCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_forCounter, 3);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_forCounter, 4);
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
            // gb_parameters
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_parameters, 4);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel1.SetRowSpan(this.gb_parameters, 3);
            this.gb_parameters.TabStop = false;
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
            // gb_shape
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_shape, 2);
            this.gb_shape.Controls.Add(this.rb_step);
            this.gb_shape.Controls.Add(this.rb_web);
            this.gb_shape.Controls.Add(this.rb_pocket);
            resources.ApplyResources(this.gb_shape, "gb_shape");
            this.gb_shape.Name = "gb_shape";
            this.tableLayoutPanel1.SetRowSpan(this.gb_shape, 4);
            this.gb_shape.TabStop = false;
            // 
            // rb_step
            // 
            resources.ApplyResources(this.rb_step, "rb_step");
            this.rb_step.Name = "rb_step";
            this.rb_step.TabStop = true;
            this.rb_step.UseVisualStyleBackColor = true;
            this.rb_step.CheckedChanged += new System.EventHandler(this.rb_Shape_CheckedChanged);
            // 
            // rb_web
            // 
            resources.ApplyResources(this.rb_web, "rb_web");
            this.rb_web.Name = "rb_web";
            this.rb_web.TabStop = true;
            this.rb_web.UseVisualStyleBackColor = true;
            this.rb_web.CheckedChanged += new System.EventHandler(this.rb_Shape_CheckedChanged);
            // 
            // rb_pocket
            // 
            resources.ApplyResources(this.rb_pocket, "rb_pocket");
            this.rb_pocket.Name = "rb_pocket";
            this.rb_pocket.TabStop = true;
            this.rb_pocket.UseVisualStyleBackColor = true;
            this.rb_pocket.CheckedChanged += new System.EventHandler(this.rb_Shape_CheckedChanged);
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
            this.tb_offsety.TextEntryMode = KeyBoard.EntryMode.Mapping;
            this.tb_offsety.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsety.WarningStarVisibility = true;
            this.tb_offsety.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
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
            // 
            // tb_offsetx
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsetx, 2);
            resources.ApplyResources(this.tb_offsetx, "tb_offsetx");
            this.tb_offsetx.Name = "tb_offsetx";
            this.tb_offsetx.PCDText = "";
            this.tb_offsetx.ReadOnly = false;
            this.tb_offsetx.TextEntryMode = KeyBoard.EntryMode.Mapping;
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
            this.tb_offsetz.TextEntryMode = KeyBoard.EntryMode.Mapping;
            this.tb_offsetz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetz.WarningStarVisibility = true;
            this.tb_offsetz.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // SetOneAxisToMidPoint
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelz);
            this.Controls.Add(this.panelx);
            this.Controls.Add(this.panely);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SetOneAxisToMidPoint";
            this.Load += new System.EventHandler(this.SetOneAxisToMidPoint_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            this.Controls.SetChildIndex(this.panely, 0);
            this.Controls.SetChildIndex(this.panelx, 0);
            this.Controls.SetChildIndex(this.panelz, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_AxisSettings.ResumeLayout(false);
            this.gb_AxisSettings.PerformLayout();
            this.gb_shape.ResumeLayout(false);
            this.gb_shape.PerformLayout();
            this.panely.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panelx.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panelz.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion        
    }
}
