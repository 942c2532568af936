namespace NCLiteUI.Forms.CommandInfo
{
    partial class DimensionParallelismInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionParallelismInfo));
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_anglefeat2 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.lbl_anglefeat1 = new System.Windows.Forms.Label();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label115 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.lbl_anglenom = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_pnom = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox38.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox38, "groupBox38");
            this.groupBox38.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_anglefeat2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label108, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_anglefeat1, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_anglefeat2
            // 
            resources.ApplyResources(this.lbl_anglefeat2, "lbl_anglefeat2");
            this.lbl_anglefeat2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_anglefeat2.Name = "lbl_anglefeat2";
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label108.Name = "label108";
            // 
            // lbl_anglefeat1
            // 
            resources.ApplyResources(this.lbl_anglefeat1, "lbl_anglefeat1");
            this.lbl_anglefeat1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_anglefeat1.Name = "lbl_anglefeat1";
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox36, "groupBox36");
            this.groupBox36.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label115, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label121, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_anglenom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pnom, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label115
            // 
            resources.ApplyResources(this.label115, "label115");
            this.label115.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label115.Name = "label115";
            // 
            // label121
            // 
            resources.ApplyResources(this.label121, "label121");
            this.label121.Name = "label121";
            // 
            // lbl_anglenom
            // 
            resources.ApplyResources(this.lbl_anglenom, "lbl_anglenom");
            this.lbl_anglenom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_anglenom.Name = "lbl_anglenom";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbl_pnom
            // 
            resources.ApplyResources(this.lbl_pnom, "lbl_pnom");
            this.lbl_pnom.Name = "lbl_pnom";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox36, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox38, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // DimensionParallelismInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "DimensionParallelismInfo";
            this.Load += new System.EventHandler(this.DimensionParallelismInfo_Load);
            this.groupBox38.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox38;
        private System.Windows.Forms.Label lbl_anglefeat2;
        private System.Windows.Forms.Label lbl_anglefeat1;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox groupBox36;
        private System.Windows.Forms.Label lbl_anglenom;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_pnom;
    }
}
