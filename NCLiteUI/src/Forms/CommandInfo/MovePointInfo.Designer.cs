namespace NCLiteUI.Forms.CommandInfo
{
    partial class MovePointInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovePointInfo));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_point_locnom = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_point_locnom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label28, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label27, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_point_locnom
            // 
            resources.ApplyResources(this.lbl_point_locnom, "lbl_point_locnom");
            this.lbl_point_locnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_point_locnom.Name = "lbl_point_locnom";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label27.Name = "label27";
            // 
            // MovePointInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox5);
            resources.ApplyResources(this, "$this");
            this.Name = "MovePointInfo";
            this.Load += new System.EventHandler(this.MovePointInfo_Load);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lbl_point_locnom;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
