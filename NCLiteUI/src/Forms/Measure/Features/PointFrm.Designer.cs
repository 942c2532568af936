namespace NCLiteUI.Forms.Measure.Features
{
    partial class PointFrm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel_forCounter;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_nominal;
        private System.Windows.Forms.Label lbl_measured;
        private System.Windows.Forms.RadioButton rb_vector;
        private System.Windows.Forms.RadioButton rb_angles;
        private System.Windows.Forms.Label lbl_x;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_x;
        private System.Windows.Forms.TextBox tb_x_actual;
        private System.Windows.Forms.Label lbl_y;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_y;
        private System.Windows.Forms.TextBox tb_y_actual;
        private System.Windows.Forms.Label lbl_z;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_z;
        private System.Windows.Forms.TextBox tb_z_actual;
        private System.Windows.Forms.Label lbl_i;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_i;
        private System.Windows.Forms.Label lbl_j;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_j;
        private System.Windows.Forms.Label lbl_k;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_k;
        private System.Windows.Forms.Label lbl_angle1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_angle1;
        private System.Windows.Forms.Label lbl_angle2;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_angle2;
        private NCLiteUI.Forms.CustomControl.MeasureOptionControl measureOptionControl1;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;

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
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_nominal = new System.Windows.Forms.Label();
            this.lbl_measured = new System.Windows.Forms.Label();
            this.rb_vector = new System.Windows.Forms.RadioButton();
            this.rb_angles = new System.Windows.Forms.RadioButton();
            this.lbl_x = new System.Windows.Forms.Label();
            this.tb_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_x_actual = new System.Windows.Forms.TextBox();
            this.lbl_y = new System.Windows.Forms.Label();
            this.tb_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_y_actual = new System.Windows.Forms.TextBox();
            this.lbl_z = new System.Windows.Forms.Label();
            this.tb_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_z_actual = new System.Windows.Forms.TextBox();
            this.lbl_i = new System.Windows.Forms.Label();
            this.tb_i = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_j = new System.Windows.Forms.Label();
            this.tb_j = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_k = new System.Windows.Forms.Label();
            this.tb_k = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_angle1 = new System.Windows.Forms.Label();
            this.tb_angle1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_angle2 = new System.Windows.Forms.Label();
            this.tb_angle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel4.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.measureOptionControl1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.motionParamControl1, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.commentControl1, 0, 2);
            this.tableLayoutPanel4.SetColumnSpan(this.commentControl1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            // 
            // panel_forCounter
            // 
            this.panel_forCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_forCounter.Name = "panel_forCounter";
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel1);
            this.gb_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_parameters.Name = "gb_parameters";
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_nominal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_measured, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_x, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_x, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_x_actual, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_y, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_y, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_y_actual, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_z, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_z, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_z_actual, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_i, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_i, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_j, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_j, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_k, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tb_k, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_angle1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.tb_angle1, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_angle2, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.tb_angle2, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.rb_vector, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.rb_angles, 2, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            // 
            // lbl_nominal
            // 
            this.lbl_nominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_nominal.Name = "lbl_nominal";
            this.lbl_nominal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_measured
            // 
            this.lbl_measured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_measured.Name = "lbl_measured";
            this.lbl_measured.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb_vector
            // 
            this.rb_vector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_vector.Name = "rb_vector";
            this.rb_vector.CheckedChanged += new System.EventHandler(this.rb_vector_CheckedChanged);
            // 
            // rb_angles
            // 
            this.rb_angles.Checked = true;
            this.rb_angles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_angles.Name = "rb_angles";
            // 
            // lbl_x
            // 
            this.lbl_x.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_x.Name = "lbl_x";
            this.lbl_x.Text = "X:";
            this.lbl_x.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_x
            // 
            this.tb_x.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_x.Name = "tb_x";
            this.tb_x.PCDText = "";
            this.tb_x.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_x.WarningStarVisibility = true;
            this.tb_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_x_actual
            // 
            this.tb_x_actual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_x_actual.Name = "tb_x_actual";
            this.tb_x_actual.ReadOnly = true;
            this.tb_x_actual.TabStop = false;
            // 
            // lbl_y
            // 
            this.lbl_y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_y.Name = "lbl_y";
            this.lbl_y.Text = "Y:";
            this.lbl_y.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_y
            // 
            this.tb_y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_y.Name = "tb_y";
            this.tb_y.PCDText = "";
            this.tb_y.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_y.WarningStarVisibility = true;
            this.tb_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_y_actual
            // 
            this.tb_y_actual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_y_actual.Name = "tb_y_actual";
            this.tb_y_actual.ReadOnly = true;
            this.tb_y_actual.TabStop = false;
            // 
            // lbl_z
            // 
            this.lbl_z.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_z.Name = "lbl_z";
            this.lbl_z.Text = "Z:";
            this.lbl_z.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_z
            // 
            this.tb_z.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_z.Name = "tb_z";
            this.tb_z.PCDText = "";
            this.tb_z.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_z.WarningStarVisibility = true;
            this.tb_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_z_actual
            // 
            this.tb_z_actual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_z_actual.Name = "tb_z_actual";
            this.tb_z_actual.ReadOnly = true;
            this.tb_z_actual.TabStop = false;
            // 
            // lbl_i
            // 
            this.lbl_i.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_i.Name = "lbl_i";
            this.lbl_i.Text = "I:";
            this.lbl_i.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_i
            // 
            this.tb_i.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_i.Name = "tb_i";
            this.tb_i.PCDText = "";
            this.tb_i.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_i.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_i.WarningStarVisibility = true;
            this.tb_i.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // lbl_j
            // 
            this.lbl_j.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_j.Name = "lbl_j";
            this.lbl_j.Text = "J:";
            this.lbl_j.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_j
            // 
            this.tb_j.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_j.Name = "tb_j";
            this.tb_j.PCDText = "";
            this.tb_j.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_j.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_j.WarningStarVisibility = true;
            this.tb_j.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // lbl_k
            // 
            this.lbl_k.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_k.Name = "lbl_k";
            this.lbl_k.Text = "K:";
            this.lbl_k.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_k
            // 
            this.tb_k.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_k.Name = "tb_k";
            this.tb_k.PCDText = "";
            this.tb_k.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_k.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_k.WarningStarVisibility = true;
            this.tb_k.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // lbl_angle1
            // 
            this.lbl_angle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_angle1.Name = "lbl_angle1";
            this.lbl_angle1.Text = "";
            this.lbl_angle1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_angle1
            // 
            this.tb_angle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_angle1.Name = "tb_angle1";
            this.tb_angle1.PCDText = "";
            this.tb_angle1.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_angle1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_angle1.WarningStarVisibility = true;
            this.tb_angle1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // lbl_angle2
            // 
            this.lbl_angle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_angle2.Name = "lbl_angle2";
            this.lbl_angle2.Text = "";
            this.lbl_angle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_angle2
            // 
            this.tb_angle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_angle2.Name = "tb_angle2";
            this.tb_angle2.PCDText = "";
            this.tb_angle2.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_angle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_angle2.WarningStarVisibility = true;
            this.tb_angle2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measureOptionControl1.Name = "measureOptionControl1";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.motionParamControl1.Name = "motionParamControl1";
            // 
            // commentControl1
            // 
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = GlobalResource.StringRes.PCD_COMMENT;
            this.commentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentControl1.Name = "commentControl1";
            // 
            // PointFrm
            // 
            this.Controls.Add(this.tableLayoutPanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PointFrm";
            this.Load += new System.EventHandler(this.PointFrm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
