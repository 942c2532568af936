namespace LicenseModelLib.UserControls
{
    partial class RequestInfoControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestInfoControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rtb_requestText = new System.Windows.Forms.RichTextBox();
            this.btn_saveAs = new System.Windows.Forms.Button();
            this.btn_CopyToClipboard = new System.Windows.Forms.Button();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rtb_requestText, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_saveAs, 7, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn_CopyToClipboard, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rtb_requestText
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.rtb_requestText, 8);
            resources.ApplyResources(this.rtb_requestText, "rtb_requestText");
            this.rtb_requestText.Name = "rtb_requestText";
            this.rtb_requestText.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.rtb_requestText, 4);
            // 
            // btn_saveAs
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_saveAs, 2);
            resources.ApplyResources(this.btn_saveAs, "btn_saveAs");
            this.btn_saveAs.Name = "btn_saveAs";
            this.btn_saveAs.UseVisualStyleBackColor = true;
            this.btn_saveAs.Click += new System.EventHandler(this.btn_saveAs_Click);
            // 
            // btn_CopyToClipboard
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_CopyToClipboard, 3);
            resources.ApplyResources(this.btn_CopyToClipboard, "btn_CopyToClipboard");
            this.btn_CopyToClipboard.Name = "btn_CopyToClipboard";
            this.btn_CopyToClipboard.UseVisualStyleBackColor = true;
            this.btn_CopyToClipboard.Click += new System.EventHandler(this.btn_CopyToClipboard_Click);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.AddExtension = false;
            this.saveFileDlg.FileName = "NCGageLicense.request";
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            this.saveFileDlg.InitialDirectory = ".\\";
            // 
            // RequestInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(150, 182, 199);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RequestInfoControl";
            this.Load += new System.EventHandler(this.RequestInfoControl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RichTextBox rtb_requestText;
        private System.Windows.Forms.Button btn_saveAs;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Button btn_CopyToClipboard;
    }
}
