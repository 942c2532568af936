namespace NCLiteUI.Forms
{
    partial class Form_EditProgram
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EditProgram));
            this.pcdTreeView = new NCLiteUI.Forms.CustomControl.PCDTreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pcdCopiedBuffer = new NCLiteUI.Forms.CustomControl.PCDTreeView();
            this.gb_probeLocation = new System.Windows.Forms.GroupBox();
            this.gb_showcmd = new System.Windows.Forms.GroupBox();
            this.rtb_comment = new NCLiteUI.Forms.CustomControl.CommentControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // pcdTreeView
            // 
            this.pcdTreeView.BackColor = System.Drawing.Color.FromArgb(206, 222, 230);
            this.tableLayoutPanel1.SetColumnSpan(this.pcdTreeView, 7);
            resources.ApplyResources(this.pcdTreeView, "pcdTreeView");
            this.pcdTreeView.InsertingMode = false;
            this.pcdTreeView.LineColor = System.Drawing.Color.Gray;
            this.pcdTreeView.MultipleSelected = true;
            this.pcdTreeView.Name = "pcdTreeView";
            this.tableLayoutPanel1.SetRowSpan(this.pcdTreeView, 20);
            this.pcdTreeView.Scrollable = false;
            this.pcdTreeView.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("pcdTreeView.SelectedNodes")));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pcdTreeView, 13, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.gb_probeLocation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_showcmd, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.rtb_comment, 6, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 6);
            this.groupBox1.Controls.Add(this.pcdCopiedBuffer);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 8);
            this.groupBox1.TabStop = false;
            // 
            // pcdCopiedBuffer
            // 
            this.pcdCopiedBuffer.BackColor = System.Drawing.Color.FromArgb(206, 222, 230);
            resources.ApplyResources(this.pcdCopiedBuffer, "pcdCopiedBuffer");
            this.pcdCopiedBuffer.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.pcdCopiedBuffer.InsertingMode = false;
            this.pcdCopiedBuffer.LineColor = System.Drawing.Color.Gray;
            this.pcdCopiedBuffer.MultipleSelected = false;
            this.pcdCopiedBuffer.Name = "pcdCopiedBuffer";
            this.pcdCopiedBuffer.Scrollable = false;
            this.pcdCopiedBuffer.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("pcdCopiedBuffer.SelectedNodes")));
            this.pcdCopiedBuffer.TabStop = false;
            // 
            // gb_probeLocation
            // 
            this.gb_probeLocation.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.tableLayoutPanel1.SetColumnSpan(this.gb_probeLocation, 6);
            resources.ApplyResources(this.gb_probeLocation, "gb_probeLocation");
            this.gb_probeLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_probeLocation.ForeColor = System.Drawing.Color.Navy;
            this.gb_probeLocation.Name = "gb_probeLocation";
            this.tableLayoutPanel1.SetRowSpan(this.gb_probeLocation, 12);
            this.gb_probeLocation.TabStop = false;
            // 
            // gb_showcmd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_showcmd, 7);
            resources.ApplyResources(this.gb_showcmd, "gb_showcmd");
            this.gb_showcmd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_showcmd.Name = "gb_showcmd";
            this.tableLayoutPanel1.SetRowSpan(this.gb_showcmd, 17);
            this.gb_showcmd.TabStop = false;
            // 
            // rtb_comment
            // 
            this.rtb_comment.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.tableLayoutPanel1.SetColumnSpan(this.rtb_comment, 7);
            this.rtb_comment.CommentText = "";
            this.rtb_comment.CommentTitle = "";
            resources.ApplyResources(this.rtb_comment, "rtb_comment");
            this.rtb_comment.Name = "rtb_comment";
            this.tableLayoutPanel1.SetRowSpan(this.rtb_comment, 3);
            this.rtb_comment.TextEntryMode = KeyBoard.EntryMode.Normal;
            // 
            // Form_EditProgram
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_EditProgram";
            this.Load += new System.EventHandler(this.Form_EditProgram_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private NCLiteUI.Forms.CustomControl.PCDTreeView pcdTreeView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private NCLiteUI.Forms.CustomControl.PCDTreeView pcdCopiedBuffer;
        protected System.Windows.Forms.GroupBox gb_probeLocation;
        private System.Windows.Forms.GroupBox gb_showcmd;
        private NCLiteUI.Forms.CustomControl.CommentControl rtb_comment;
    }
}
