namespace LicenseModelLib.UserControls
{
    partial class ImportLicenseControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLicenseControl));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_licFullPath = new System.Windows.Forms.TextBox();
            this.btn_importLic = new System.Windows.Forms.Button();
            this.rb_importLic = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtb_LicText = new System.Windows.Forms.RichTextBox();
            this.rb_pasteLic = new System.Windows.Forms.RadioButton();
            this.btn_pasteTxt = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.licCtrl = new LicenseInfoControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.rb_importLic, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel3.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tb_licFullPath, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn_importLic, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tb_licFullPath
            // 
            resources.ApplyResources(this.tb_licFullPath, "tb_licFullPath");
            this.tb_licFullPath.Name = "tb_licFullPath";
            // 
            // btn_importLic
            // 
            resources.ApplyResources(this.btn_importLic, "btn_importLic");
            this.btn_importLic.Name = "btn_importLic";
            this.btn_importLic.UseVisualStyleBackColor = true;
            this.btn_importLic.Click += new System.EventHandler(this.btn_importLic_Click);
            // 
            // rb_importLic
            // 
            resources.ApplyResources(this.rb_importLic, "rb_importLic");
            this.rb_importLic.Checked = true;
            this.rb_importLic.Name = "rb_importLic";
            this.rb_importLic.TabStop = true;
            this.rb_importLic.UseVisualStyleBackColor = true;
            this.rb_importLic.CheckedChanged += new System.EventHandler(this.rb_importLic_CheckedChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.rb_pasteLic, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_pasteTxt, 1, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtb_LicText);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel4.SetRowSpan(this.groupBox2, 2);
            this.groupBox2.TabStop = false;
            // 
            // rtb_LicText
            // 
            resources.ApplyResources(this.rtb_LicText, "rtb_LicText");
            this.rtb_LicText.Name = "rtb_LicText";
            // 
            // rb_pasteLic
            // 
            resources.ApplyResources(this.rb_pasteLic, "rb_pasteLic");
            this.rb_pasteLic.Name = "rb_pasteLic";
            this.rb_pasteLic.TabStop = true;
            this.rb_pasteLic.UseVisualStyleBackColor = true;
            this.rb_pasteLic.CheckedChanged += new System.EventHandler(this.rb_pasteLic_CheckedChanged);
            // 
            // btn_pasteTxt
            // 
            resources.ApplyResources(this.btn_pasteTxt, "btn_pasteTxt");
            this.btn_pasteTxt.Name = "btn_pasteTxt";
            this.btn_pasteTxt.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.licCtrl, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // licCtrl
            // 
            this.licCtrl.BackColor = System.Drawing.Color.FromArgb(150, 182, 199);
            resources.ApplyResources(this.licCtrl, "licCtrl");
            this.licCtrl.Name = "licCtrl";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ImportLicenseControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(150, 182, 199);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ImportLicenseControl";
            this.Load += new System.EventHandler(this.ImportLicenseControl_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tb_licFullPath;
        private System.Windows.Forms.Button btn_importLic;
        private System.Windows.Forms.RadioButton rb_importLic;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtb_LicText;
        private System.Windows.Forms.RadioButton rb_pasteLic;
        private System.Windows.Forms.Button btn_pasteTxt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LicenseInfoControl licCtrl;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    }
}
