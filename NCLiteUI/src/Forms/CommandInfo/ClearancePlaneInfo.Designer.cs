using NCLiteCore.Commands.Move;
using NCLiteCore.Commands;

namespace NCLiteUI.Forms.CommandInfo
{
    partial class ClearancePlaneInfo
    {
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lbl_clr_wf;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label lbl_clr_height;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 윈도우 폼 디자이너에서 생성된 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearancePlaneInfo));
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_clr_wf = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label81 = new System.Windows.Forms.Label();
            this.lbl_clr_height = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox19.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_clr_wf, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label53, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_clr_wf
            // 
            resources.ApplyResources(this.lbl_clr_wf, "lbl_clr_wf");
            this.lbl_clr_wf.Name = "lbl_clr_wf";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label60);
            this.groupBox20.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox20, "groupBox20");
            this.groupBox20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.TabStop = false;
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label81, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_clr_height, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // lbl_clr_height
            // 
            resources.ApplyResources(this.lbl_clr_height, "lbl_clr_height");
            this.lbl_clr_height.Name = "lbl_clr_height";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox19, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox20, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ClearancePlaneInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "ClearancePlaneInfo";
            this.Load += new System.EventHandler(this.ClearancePlaneInfo_Load);
            this.groupBox19.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
