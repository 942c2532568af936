namespace NCLiteUI.Forms.CustomControl
{
    partial class FeatureGroupListControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_x;
        private System.Windows.Forms.ComboBox cb_x;
        private System.Windows.Forms.Label lbl_y;
        private System.Windows.Forms.ComboBox cb_y;
        private System.Windows.Forms.Label lbl_z;
        private System.Windows.Forms.ComboBox cb_z;
        private System.Windows.Forms.Label lbl_4;
        private System.Windows.Forms.ComboBox cb_4;
        private System.Windows.Forms.Label lbl_5;
        private System.Windows.Forms.ComboBox cb_5;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_x = new System.Windows.Forms.Label();
            this.cb_x = new System.Windows.Forms.ComboBox();
            this.lbl_y = new System.Windows.Forms.Label();
            this.cb_y = new System.Windows.Forms.ComboBox();
            this.lbl_z = new System.Windows.Forms.Label();
            this.cb_z = new System.Windows.Forms.ComboBox();
            this.lbl_4 = new System.Windows.Forms.Label();
            this.cb_4 = new System.Windows.Forms.ComboBox();
            this.lbl_5 = new System.Windows.Forms.Label();
            this.cb_5 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_x, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_x, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_y, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cb_y, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_z, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_z, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cb_5, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.lbl_x.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_x.Name = "lbl_x";
            this.lbl_x.Text = "X";
            this.lbl_x.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_x.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_x.Name = "cb_x";
            this.cb_x.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.lbl_y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_y.Name = "lbl_y";
            this.lbl_y.Text = "Y";
            this.lbl_y.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_y.Name = "cb_y";
            this.cb_y.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.lbl_z.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_z.Name = "lbl_z";
            this.lbl_z.Text = "Z";
            this.lbl_z.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_z.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_z.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_z.Name = "cb_z";
            this.cb_z.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.lbl_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_4.Name = "lbl_4";
            this.lbl_4.Text = "";
            this.lbl_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_4.Name = "cb_4";
            this.cb_4.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.lbl_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_5.Name = "lbl_5";
            this.lbl_5.Text = "";
            this.lbl_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_5.Name = "cb_5";
            this.cb_5.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FeatureGroupListControl";
            this.Size = new System.Drawing.Size(360, 190);
            this.Load += new System.EventHandler(this.FeatureGroupListControl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
