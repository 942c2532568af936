namespace NCLiteUI.Forms.Measure.Features {
    partial class Corner_Outside {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Corner_Outside));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tb_Length2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tb_Length1 = new System.Windows.Forms.TextBox();
            this.tb_Length3 = new System.Windows.Forms.TextBox();
            this.tb_ = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_properties = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.chk_clockwise = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_MeasureHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset3 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offset4 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_Angle_Measured = new System.Windows.Forms.TextBox();
            this.tb_Angle_Start_Measured = new System.Windows.Forms.TextBox();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Angle_Start_Nominal = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Angle_Nominal = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel_properties.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // tb_Length2
            // 
            resources.ApplyResources(this.tb_Length2, "tb_Length2");
            this.tb_Length2.Name = "tb_Length2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // tb_Length1
            // 
            resources.ApplyResources(this.tb_Length1, "tb_Length1");
            this.tb_Length1.Name = "tb_Length1";
            // 
            // tb_Length3
            // 
            resources.ApplyResources(this.tb_Length3, "tb_Length3");
            this.tb_Length3.Name = "tb_Length3";
            // 
            // tb_
            // 
            resources.ApplyResources(this.tb_, "tb_");
            this.tb_.Name = "tb_";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel_properties);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 5);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel_properties
            // 
            resources.ApplyResources(this.tableLayoutPanel_properties, "tableLayoutPanel_properties");
            this.tableLayoutPanel_properties.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.chk_clockwise, 0, 3);
            this.tableLayoutPanel_properties.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_MeasureHeight, 2, 0);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset1, 1, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset2, 3, 1);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset3, 1, 2);
            this.tableLayoutPanel_properties.Controls.Add(this.tb_offset4, 3, 2);
            this.tableLayoutPanel_properties.Name = "tableLayoutPanel_properties";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.tableLayoutPanel_properties.SetColumnSpan(this.label4, 2);
            this.label4.Name = "label4";
            // 
            // chk_clockwise
            // 
            resources.ApplyResources(this.chk_clockwise, "chk_clockwise");
            this.tableLayoutPanel_properties.SetColumnSpan(this.chk_clockwise, 5);
            this.chk_clockwise.Name = "chk_clockwise";
            this.chk_clockwise.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // tb_MeasureHeight
            // 
            resources.ApplyResources(this.tb_MeasureHeight, "tb_MeasureHeight");
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_MeasureHeight, 3);
            this.tb_MeasureHeight.Name = "tb_MeasureHeight";
            this.tb_MeasureHeight.PCDText = "";
            this.tb_MeasureHeight.ReadOnly = false;
            this.tb_MeasureHeight.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_MeasureHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_MeasureHeight.WarningStarVisibility = true;
            this.tb_MeasureHeight.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset1
            // 
            resources.ApplyResources(this.tb_offset1, "tb_offset1");
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset1, 2);
            this.tb_offset1.Name = "tb_offset1";
            this.tb_offset1.PCDText = "";
            this.tb_offset1.ReadOnly = false;
            this.tb_offset1.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_offset1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset1.WarningStarVisibility = true;
            this.tb_offset1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset2
            // 
            resources.ApplyResources(this.tb_offset2, "tb_offset2");
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset2, 2);
            this.tb_offset2.Name = "tb_offset2";
            this.tb_offset2.PCDText = "";
            this.tb_offset2.ReadOnly = false;
            this.tb_offset2.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_offset2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset2.WarningStarVisibility = true;
            this.tb_offset2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset3
            // 
            resources.ApplyResources(this.tb_offset3, "tb_offset3");
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset3, 2);
            this.tb_offset3.Name = "tb_offset3";
            this.tb_offset3.PCDText = "";
            this.tb_offset3.ReadOnly = false;
            this.tb_offset3.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_offset3.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset3.WarningStarVisibility = true;
            this.tb_offset3.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_offset4
            // 
            resources.ApplyResources(this.tb_offset4, "tb_offset4");
            this.tableLayoutPanel_properties.SetColumnSpan(this.tb_offset4, 2);
            this.tb_offset4.Name = "tb_offset4";
            this.tb_offset4.PCDText = "";
            this.tb_offset4.ReadOnly = false;
            this.tb_offset4.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_offset4.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offset4.WarningStarVisibility = true;
            this.tb_offset4.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 8);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lbl_Nom, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle_Measured, 3, 5);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle_Start_Measured, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_y, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_center_z, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle_Start_Nominal, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle_Nominal, 1, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_Angle_Measured
            // 
            resources.ApplyResources(this.tb_Angle_Measured, "tb_Angle_Measured");
            this.tb_Angle_Measured.Name = "tb_Angle_Measured";
            this.tb_Angle_Measured.ReadOnly = true;
            this.tb_Angle_Measured.TabStop = false;
            // 
            // tb_Angle_Start_Measured
            // 
            resources.ApplyResources(this.tb_Angle_Start_Measured, "tb_Angle_Start_Measured");
            this.tb_Angle_Start_Measured.Name = "tb_Angle_Start_Measured";
            this.tb_Angle_Start_Measured.ReadOnly = true;
            this.tb_Angle_Start_Measured.TabStop = false;
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_x, 2);
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_y, 2);
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tableLayoutPanel4.SetColumnSpan(this.tb_center_z, 2);
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Angle_Start_Nominal
            // 
            resources.ApplyResources(this.tb_Angle_Start_Nominal, "tb_Angle_Start_Nominal");
            this.tableLayoutPanel4.SetColumnSpan(this.tb_Angle_Start_Nominal, 2);
            this.tb_Angle_Start_Nominal.Name = "tb_Angle_Start_Nominal";
            this.tb_Angle_Start_Nominal.PCDText = "";
            this.tb_Angle_Start_Nominal.ReadOnly = false;
            this.tb_Angle_Start_Nominal.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_Angle_Start_Nominal.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Angle_Start_Nominal.WarningStarVisibility = true;
            this.tb_Angle_Start_Nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Angle_Nominal
            // 
            resources.ApplyResources(this.tb_Angle_Nominal, "tb_Angle_Nominal");
            this.tb_Angle_Nominal.LowerLimit = 0;
            this.tableLayoutPanel4.SetColumnSpan(this.tb_Angle_Nominal, 2);
            this.tb_Angle_Nominal.Name = "tb_Angle_Nominal";
            this.tb_Angle_Nominal.PCDText = "";
            this.tb_Angle_Nominal.ReadOnly = false;
            this.tb_Angle_Nominal.TextEntryMode = KeyBoard.EntryMode.ON_VALIDATING;
            this.tb_Angle_Nominal.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Angle_Nominal.WarningStarVisibility = true;
            this.tb_Angle_Nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 13);
            this.tableLayoutPanel5.Controls.Add(this.axisMeasCtrl, 1, 8);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 8);
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.PointMeasurement;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.ON_TEXTCHANGED;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel5.SetRowSpan(this.axisMeasCtrl, 8);
            // 
            // Corner_Outside
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Corner_Outside";
            this.Load += new System.EventHandler(this.Corner_Outside_Load);
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel_properties.ResumeLayout(false);
            this.tableLayoutPanel_properties.PerformLayout();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
