namespace NCLiteUI.Forms.Measure.Features
{
    partial class Circle_Shaft
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Circle_Shaft));
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_Diameter_Measured = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Diameter_Nominal = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_NumberofPoints = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_StartAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_IncludedAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.rb_yes = new System.Windows.Forms.RadioButton();
            this.rb_no = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel4.SetRowSpan(this.gb_parameters, 8);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_Diameter_Measured, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_y, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_center_z, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_Diameter_Nominal, 1, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_Diameter_Measured
            // 
            resources.ApplyResources(this.tb_Diameter_Measured, "tb_Diameter_Measured");
            this.tb_Diameter_Measured.Name = "tb_Diameter_Measured";
            this.tb_Diameter_Measured.ReadOnly = true;
            this.tb_Diameter_Measured.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_center_x
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_x, 2);
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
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
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_center_y
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_y, 2);
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_center_z, 2);
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Diameter_Nominal
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_Diameter_Nominal, 2);
            resources.ApplyResources(this.tb_Diameter_Nominal, "tb_Diameter_Nominal");
            this.tb_Diameter_Nominal.Name = "tb_Diameter_Nominal";
            this.tb_Diameter_Nominal.PCDText = "";
            this.tb_Diameter_Nominal.ReadOnly = false;
            this.tb_Diameter_Nominal.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Diameter_Nominal.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Diameter_Nominal.WarningStarVisibility = true;
            this.tb_Diameter_Nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel4.SetRowSpan(this.gb_properties, 5);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_NumberofPoints, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_StartAngle, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_IncludedAngle, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.rb_yes, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.rb_no, 2, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tb_NumberofPoints
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_NumberofPoints, 2);
            resources.ApplyResources(this.tb_NumberofPoints, "tb_NumberofPoints");
            this.tb_NumberofPoints.LowerLimit = 3D;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_NumberofPoints.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPoints.WarningStarVisibility = true;
            this.tb_NumberofPoints.TextChangedEvent += new System.EventHandler(this.PCDText_TextChanged);
            // 
            // tb_StartAngle
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_StartAngle, 2);
            resources.ApplyResources(this.tb_StartAngle, "tb_StartAngle");
            this.tb_StartAngle.Name = "tb_StartAngle";
            this.tb_StartAngle.PCDText = "";
            this.tb_StartAngle.ReadOnly = false;
            this.tb_StartAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_StartAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_StartAngle.WarningStarVisibility = true;
            this.tb_StartAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_IncludedAngle
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_IncludedAngle, 2);
            resources.ApplyResources(this.tb_IncludedAngle, "tb_IncludedAngle");
            this.tb_IncludedAngle.Name = "tb_IncludedAngle";
            this.tb_IncludedAngle.PCDText = "";
            this.tb_IncludedAngle.ReadOnly = false;
            this.tb_IncludedAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_IncludedAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_IncludedAngle.WarningStarVisibility = true;
            this.tb_IncludedAngle.TextChangedEvent += new System.EventHandler(this.IncludedAngle_TextChanged);
            // 
            // rb_yes
            // 
            resources.ApplyResources(this.rb_yes, "rb_yes");
            this.rb_yes.Checked = true;
            this.rb_yes.Name = "rb_yes";
            this.rb_yes.TabStop = true;
            this.rb_yes.UseVisualStyleBackColor = true;
            this.rb_yes.CheckedChanged += new System.EventHandler(this.ShaftRotationChange);
            // 
            // rb_no
            // 
            resources.ApplyResources(this.rb_no, "rb_no");
            this.rb_no.Name = "rb_no";
            this.rb_no.UseVisualStyleBackColor = true;
            this.rb_no.CheckedChanged += new System.EventHandler(this.ShaftRotationChange);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gb_properties, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel4.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel4.Controls.Add(this.motionParamControl1, 0, 13);
            this.tableLayoutPanel4.Controls.Add(this.axisMeasCtrl, 1, 8);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel4.SetRowSpan(this.panel_forCounter, 8);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel4.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Alphanumeric;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Manual;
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
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel4.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel4.SetRowSpan(this.axisMeasCtrl, 8);
            // 
            // Circle_Shaft
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Circle_Shaft";
            this.Load += new System.EventHandler(this.Circle_Shaft_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.TextBox tb_Diameter_Measured;
        private System.Windows.Forms.TextBox tb_centery_actual;
        private System.Windows.Forms.TextBox tb_centerx_actual;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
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
        private NCLiteUI.Forms.CustomControl.ZAxisMeasControl axisMeasCtrl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_centerz_actual;
        private System.Windows.Forms.Label label7;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_x;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_y;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_z;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_Diameter_Nominal;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_NumberofPoints;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_StartAngle;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_IncludedAngle;
        private System.Windows.Forms.RadioButton rb_yes;
        private System.Windows.Forms.RadioButton rb_no;
    }
}
