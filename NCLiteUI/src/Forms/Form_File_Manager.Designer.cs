namespace NCLiteUI.Forms
{
    partial class Form_File_Manager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_File_Manager));
            this.lv_FileList = new System.Windows.Forms.ListView();
            this.tb_FileName = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.rtb_comment = new NCLiteUI.Forms.CustomControl.CommentNoBorderControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(245, 120, 0);
            // 
            // lv_FileList
            // 
            this.lv_FileList.AllowColumnReorder = true;
            resources.ApplyResources(this.lv_FileList, "lv_FileList");
            this.lv_FileList.BackColor = System.Drawing.Color.FromArgb(206, 222, 230);
            this.lv_FileList.FullRowSelect = true;
            this.lv_FileList.HideSelection = false;
            this.lv_FileList.MultiSelect = false;
            this.lv_FileList.Name = "lv_FileList";
            this.lv_FileList.Tag = "";
            this.lv_FileList.UseCompatibleStateImageBehavior = false;
            this.lv_FileList.View = System.Windows.Forms.View.Details;
            this.lv_FileList.SelectedIndexChanged += new System.EventHandler(this.lv_FileList_SelectedIndexChanged);
            // 
            // tb_FileName
            // 
            this.tb_FileName.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_FileName, "tb_FileName");
            this.tb_FileName.IsUsePwd = false;
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.PCDText = "";
            this.tb_FileName.TextEntryMode = KeyBoard.EntryMode.Normal;
            this.tb_FileName.Wrap = true;
            this.tb_FileName.TextChanged += new System.EventHandler(this.tb_FileName_TextChanged);
            // 
            // rtb_comment
            // 
            this.rtb_comment.CommentText = "";
            resources.ApplyResources(this.rtb_comment, "rtb_comment");
            this.rtb_comment.Name = "rtb_comment";
            this.rtb_comment.TextEntryMode = KeyBoard.EntryMode.Normal;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_FileName, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.rtb_comment, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // Form_File_Manager
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lv_FileList);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Form_File_Manager";
            this.Load += new System.EventHandler(this.Form_File_Manager_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel4, 0);
            this.Controls.SetChildIndex(this.lv_FileList, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lv_FileList;
        private NCLiteUI.Forms.CustomControl.TextBoxWithKB tb_FileName;
        private NCLiteUI.Forms.CustomControl.CommentNoBorderControl rtb_comment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    }
}
