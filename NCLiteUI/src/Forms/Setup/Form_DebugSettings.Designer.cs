namespace NCLiteUI.Forms.Setup
{
    partial class Form_DebugSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_debug;
        private System.Windows.Forms.CheckedListBox clb_levels;
        private System.Windows.Forms.CheckBox chk_append;
        private System.Windows.Forms.Label lbl_file;
        private System.Windows.Forms.TextBox tb_file;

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
            this.gb_debug = new System.Windows.Forms.GroupBox();
            this.clb_levels = new System.Windows.Forms.CheckedListBox();
            this.chk_append = new System.Windows.Forms.CheckBox();
            this.lbl_file = new System.Windows.Forms.Label();
            this.tb_file = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // gb_debug
            // 
            this.gb_debug.Location = new System.Drawing.Point(200, 140);
            this.gb_debug.Size = new System.Drawing.Size(880, 420);
            this.gb_debug.Controls.Add(this.clb_levels);
            this.gb_debug.Controls.Add(this.chk_append);
            this.gb_debug.Controls.Add(this.lbl_file);
            this.gb_debug.Controls.Add(this.tb_file);
            this.gb_debug.TabStop = false;
            this.gb_debug.ForeColor = System.Drawing.Color.White;
            this.gb_debug.Name = "gb_debug";
            // 
            // clb_levels
            // 
            this.clb_levels.Location = new System.Drawing.Point(40, 40);
            this.clb_levels.Size = new System.Drawing.Size(800, 200);
            this.clb_levels.CheckOnClick = true;
            this.clb_levels.Name = "clb_levels";
            // 
            // chk_append
            // 
            this.chk_append.Location = new System.Drawing.Point(40, 260);
            this.chk_append.Size = new System.Drawing.Size(800, 40);
            this.chk_append.Name = "chk_append";
            // 
            // lbl_file
            // 
            this.lbl_file.Location = new System.Drawing.Point(40, 320);
            this.lbl_file.Size = new System.Drawing.Size(200, 36);
            this.lbl_file.Name = "lbl_file";
            // 
            // tb_file
            // 
            this.tb_file.Location = new System.Drawing.Point(250, 320);
            this.tb_file.Size = new System.Drawing.Size(590, 36);
            this.tb_file.ReadOnly = true;
            this.tb_file.TabStop = false;
            this.tb_file.Name = "tb_file";
            // 
            // Form_DebugSettings
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 870);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_DebugSettings";
            this.Load += new System.EventHandler(this.Form_DebugSettings_Load);
            this.Controls.Add(this.gb_debug);
            this.ResumeLayout(false);
        }
    }
}
