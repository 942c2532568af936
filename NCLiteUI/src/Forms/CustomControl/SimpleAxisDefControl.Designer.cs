namespace NCLiteUI.Forms.CustomControl
{
    partial class SimpleAxisDefControl
    {
        protected System.Windows.Forms.GroupBox gb_axis;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_axis;
        private System.Windows.Forms.ComboBox cb_axis;
        private System.Windows.Forms.ComboBox cb_type;
        private ThreeItemsPanel centerPanel;

        private void InitializeComponent()
        {
            this.gb_axis = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axis = new System.Windows.Forms.Label();
            this.cb_axis = new System.Windows.Forms.ComboBox();
            this.cb_type = new System.Windows.Forms.ComboBox();
            this.centerPanel = new NCLiteUI.Forms.CustomControl.ThreeItemsPanel();
            this.gb_axis.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_axis
            // 
            this.gb_axis.Controls.Add(this.tableLayoutPanel1);
            this.gb_axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_axis.ForeColor = System.Drawing.Color.White;
            this.gb_axis.Name = "gb_axis";
            this.gb_axis.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_axis, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_axis, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_type, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.centerPanel, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.centerPanel, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lbl_axis
            // 
            this.lbl_axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_axis.Name = "lbl_axis";
            this.lbl_axis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_axis
            // 
            this.cb_axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_axis.Name = "cb_axis";
            this.cb_axis.SelectedIndexChanged += new System.EventHandler(this.RaiseTextChanged);
            // 
            // cb_type
            // 
            this.cb_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.Name = "cb_type";
            this.cb_type.SelectedIndexChanged += new System.EventHandler(this.RaiseTextChanged);
            // 
            // centerPanel
            // 
            this.centerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerPanel.Name = "centerPanel";
            this.centerPanel.hTextChanged += new System.EventHandler(this.RaiseTextChanged);
            // 
            // SimpleAxisDefControl
            // 
            this.Controls.Add(this.gb_axis);
            this.Name = "SimpleAxisDefControl";
            this.Size = new System.Drawing.Size(300, 220);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_axis.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
