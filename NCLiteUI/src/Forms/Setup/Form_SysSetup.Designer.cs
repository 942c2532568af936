namespace NCLiteUI.Forms.Setup
{
    partial class Form_SysSetup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_screen;
        private System.Windows.Forms.CheckBox chk_minimize;
        private System.Windows.Forms.CheckBox chk_move;
        private System.Windows.Forms.CheckBox chk_resize;
        private System.Windows.Forms.CheckBox chk_exitWarning;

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
            this.gb_screen = new System.Windows.Forms.GroupBox();
            this.chk_minimize = new System.Windows.Forms.CheckBox();
            this.chk_move = new System.Windows.Forms.CheckBox();
            this.chk_resize = new System.Windows.Forms.CheckBox();
            this.chk_exitWarning = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // gb_screen
            // 
            this.gb_screen.Location = new System.Drawing.Point(200, 160);
            this.gb_screen.Size = new System.Drawing.Size(880, 320);
            this.gb_screen.Controls.Add(this.chk_minimize);
            this.gb_screen.Controls.Add(this.chk_move);
            this.gb_screen.Controls.Add(this.chk_resize);
            this.gb_screen.Controls.Add(this.chk_exitWarning);
            this.gb_screen.TabStop = false;
            this.gb_screen.ForeColor = System.Drawing.Color.White;
            this.gb_screen.Name = "gb_screen";
            // 
            // chk_minimize
            // 
            this.chk_minimize.Location = new System.Drawing.Point(40, 50);
            this.chk_minimize.Size = new System.Drawing.Size(800, 40);
            this.chk_minimize.Name = "chk_minimize";
            // 
            // chk_move
            // 
            this.chk_move.Location = new System.Drawing.Point(40, 110);
            this.chk_move.Size = new System.Drawing.Size(800, 40);
            this.chk_move.Name = "chk_move";
            // 
            // chk_resize
            // 
            this.chk_resize.Location = new System.Drawing.Point(40, 170);
            this.chk_resize.Size = new System.Drawing.Size(800, 40);
            this.chk_resize.Name = "chk_resize";
            // 
            // chk_exitWarning
            // 
            this.chk_exitWarning.Location = new System.Drawing.Point(40, 230);
            this.chk_exitWarning.Size = new System.Drawing.Size(800, 40);
            this.chk_exitWarning.Name = "chk_exitWarning";
            // 
            // Form_SysSetup
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 870);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SysSetup";
            this.Load += new System.EventHandler(this.Form_SysSetup_Load);
            this.Controls.Add(this.gb_screen);
            this.ResumeLayout(false);
        }
    }
}
