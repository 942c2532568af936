using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.Measure.Features
{
    partial class Circle_Boss
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Circle_Boss));
            this.gb_parameters = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label7 = new Label();
            this.tb_centerz_actual = new TextBox();
            this.tb_Diameter_Measured = new TextBox();
            this.label3 = new Label();
            this.tb_center_x = new PCDStarTextBox();
            this.tb_centery_actual = new TextBox();
            this.tb_centerx_actual = new TextBox();
            this.label8 = new Label();
            this.label1 = new Label();
            this.label6 = new Label();
            this.lbl_Nom = new Label();
            this.tb_center_y = new PCDStarTextBox();
            this.tb_center_z = new PCDStarTextBox();
            this.tb_Diameter_Nominal = new PCDStarTextBox();
            this.gb_properties = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label14 = new Label();
            this.tb_NumberofPoints = new PCDStarTextBoxLimited();
            this.tb_StartAngle = new PCDStarTextBox();
            this.tb_EndAngle = new PCDStarTextBox();
            this.tb_MeasureHeight = new PCDStarTextBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.panel_forCounter = new Panel();
            this.commentControl1 = new CommentControl();
            this.measureOptionControl1 = new MeasureOptionControl();
            this.motionParamControl1 = new MotionParamControl();
            this.axisMeasCtrl = new ZAxisMeasControl();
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
            this.gb_parameters.FlatStyle = FlatStyle.System;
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
            this.label7.FlatStyle = FlatStyle.System;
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
            this.tb_center_x.ValueType = eTextType.eDecimal;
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
            this.label8.FlatStyle = FlatStyle.System;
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
            this.label6.FlatStyle = FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = FlatStyle.System;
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
            this.tb_center_y.ValueType = eTextType.eDecimal;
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
            this.tb_center_z.ValueType = eTextType.eDecimal;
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
            this.tb_Diameter_Nominal.ValueType = eTextType.ePositive;
            this.tb_Diameter_Nominal.WarningStarVisibility = true;
            this.tb_Diameter_Nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = FlatStyle.System;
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
            this.tableLayoutPanel2.Controls.Add(this.tb_EndAngle, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_MeasureHeight, 1, 3);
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
            resources.ApplyResources(this.tb_NumberofPoints, "tb_NumberofPoints");
            this.tb_NumberofPoints.LowerLimit = 3D;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_NumberofPoints.ValueType = eTextType.ePositiveInteger;
            this.tb_NumberofPoints.WarningStarVisibility = true;
            this.tb_NumberofPoints.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_StartAngle
            // 
            resources.ApplyResources(this.tb_StartAngle, "tb_StartAngle");
            this.tb_StartAngle.Name = "tb_StartAngle";
            this.tb_StartAngle.PCDText = "";
            this.tb_StartAngle.ReadOnly = false;
            this.tb_StartAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_StartAngle.ValueType = eTextType.eDecimal;
            this.tb_StartAngle.WarningStarVisibility = true;
            this.tb_StartAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_EndAngle
            // 
            resources.ApplyResources(this.tb_EndAngle, "tb_EndAngle");
            this.tb_EndAngle.Name = "tb_EndAngle";
            this.tb_EndAngle.PCDText = "";
            this.tb_EndAngle.ReadOnly = false;
            this.tb_EndAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_EndAngle.ValueType = eTextType.eDecimal;
            this.tb_EndAngle.WarningStarVisibility = true;
            this.tb_EndAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_MeasureHeight
            // 
            resources.ApplyResources(this.tb_MeasureHeight, "tb_MeasureHeight");
            this.tb_MeasureHeight.Name = "tb_MeasureHeight";
            this.tb_MeasureHeight.PCDText = "";
            this.tb_MeasureHeight.ReadOnly = false;
            this.tb_MeasureHeight.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_MeasureHeight.ValueType = eTextType.eDecimal;
            this.tb_MeasureHeight.WarningStarVisibility = true;
            this.tb_MeasureHeight.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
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
            this.commentControl1.BackColor = Color.FromArgb(11, 11, 11);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel4.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.AlphaNumeric;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = Color.FromArgb(11, 11, 11);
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
            this.motionParamControl1.BackColor = Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel4.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel4.SetRowSpan(this.axisMeasCtrl, 8);
            // 
            // Circle_Boss
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Circle_Boss";
            this.Load += new System.EventHandler(this.Circle_Boss_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private GroupBox gb_parameters;
        private Label lbl_Nom;
        private TextBox tb_Diameter_Measured;
        private TextBox tb_centery_actual;
        private TextBox tb_centerx_actual;
        private Label label8;
        private Label label6;
        private GroupBox gb_properties;
        private Label label14;
        private Label label4;
        private Label label2;
        private Label label1;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel_forCounter;
        private CommentControl commentControl1;
        private MeasureOptionControl measureOptionControl1;
        private MotionParamControl motionParamControl1;
        private ZAxisMeasControl axisMeasCtrl;
        private Label label5;
        private TextBox tb_centerz_actual;
        private Label label7;
        private PCDStarTextBox tb_center_x;
        private PCDStarTextBox tb_center_y;
        private PCDStarTextBox tb_center_z;
        private PCDStarTextBox tb_Diameter_Nominal;
        private PCDStarTextBoxLimited tb_NumberofPoints;
        private PCDStarTextBox tb_StartAngle;
        private PCDStarTextBox tb_EndAngle;
        protected PCDStarTextBox tb_MeasureHeight;
    }
}
