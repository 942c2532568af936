namespace NCLiteUI.Forms.Setup
{
    partial class Form_PWD
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_pwd;
        private System.Windows.Forms.CheckBox chk_protected;
        private System.Windows.Forms.Label lbl_pwd;
        private NCLiteUI.Forms.CustomControl.TextBoxWithKB tb_pwd;
        private System.Windows.Forms.Label lbl_verify;
        private NCLiteUI.Forms.CustomControl.TextBoxWithKB tb_verify;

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
            this.gb_pwd = new System.Windows.Forms.GroupBox();
            this.chk_protected = new System.Windows.Forms.CheckBox();
            this.lbl_pwd = new System.Windows.Forms.Label();
            this.tb_pwd = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.lbl_verify = new System.Windows.Forms.Label();
            this.tb_verify = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.SuspendLayout();
            // 
            // gb_pwd
            // 
            this.gb_pwd.Location = new System.Drawing.Point(200, 160);
            this.gb_pwd.Size = new System.Drawing.Size(880, 320);
            this.gb_pwd.Controls.Add(this.chk_protected);
            this.gb_pwd.Controls.Add(this.lbl_pwd);
            this.gb_pwd.Controls.Add(this.tb_pwd);
            this.gb_pwd.Controls.Add(this.lbl_verify);
            this.gb_pwd.Controls.Add(this.tb_verify);
            this.gb_pwd.TabStop = false;
            this.gb_pwd.ForeColor = System.Drawing.Color.White;
            this.gb_pwd.Name = "gb_pwd";
            // 
            // chk_protected
            // 
            this.chk_protected.Location = new System.Drawing.Point(40, 50);
            this.chk_protected.Size = new System.Drawing.Size(800, 40);
            this.chk_protected.CheckedChanged += new System.EventHandler(this.chk_protected_CheckedChanged);
            this.chk_protected.Name = "chk_protected";
            // 
            // lbl_pwd
            // 
            this.lbl_pwd.Location = new System.Drawing.Point(40, 120);
            this.lbl_pwd.Size = new System.Drawing.Size(300, 36);
            this.lbl_pwd.Name = "lbl_pwd";
            // 
            // tb_pwd
            // 
            this.tb_pwd.Location = new System.Drawing.Point(360, 120);
            this.tb_pwd.Size = new System.Drawing.Size(440, 36);
            this.tb_pwd.IsUsePwd = true;
            this.tb_pwd.TextChangedEvent += new System.EventHandler(this.tb_TextChanged);
            this.tb_pwd.Name = "tb_pwd";
            // 
            // lbl_verify
            // 
            this.lbl_verify.Location = new System.Drawing.Point(40, 190);
            this.lbl_verify.Size = new System.Drawing.Size(300, 36);
            this.lbl_verify.Name = "lbl_verify";
            // 
            // tb_verify
            // 
            this.tb_verify.Location = new System.Drawing.Point(360, 190);
            this.tb_verify.Size = new System.Drawing.Size(440, 36);
            this.tb_verify.IsUsePwd = true;
            this.tb_verify.TextChangedEvent += new System.EventHandler(this.tb_TextChanged);
            this.tb_verify.Name = "tb_verify";
            // 
            // Form_PWD
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 870);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_PWD";
            this.Load += new System.EventHandler(this.Form_PWD_Load);
            this.Controls.Add(this.gb_pwd);
            this.ResumeLayout(false);
        }
    }
}
