using System.Windows.Forms;
using Utilities;
using NCLiteCore.Commands.ConstructedFeature;

namespace NCLiteUI.Forms.CommandInfo
{
    partial class ConstructedCircleInfo
    {
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.ListBox lb_circlefeatures;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.Label lbl_diamnom;
        private System.Windows.Forms.Label lbl_centernom;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructedCircleInfo));
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label112 = new System.Windows.Forms.Label();
            this.lb_circlefeatures = new System.Windows.Forms.ListBox();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label126 = new System.Windows.Forms.Label();
            this.lbl_diamnom = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.lbl_centernom = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox33.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox33, "groupBox33");
            this.groupBox33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label112, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lb_circlefeatures, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label112
            // 
            resources.ApplyResources(this.label112, "label112");
            this.label112.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label112.Name = "label112";
            // 
            // lb_circlefeatures
            // 
            this.lb_circlefeatures.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.lb_circlefeatures.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lb_circlefeatures, "lb_circlefeatures");
            this.lb_circlefeatures.FormattingEnabled = true;
            this.lb_circlefeatures.Name = "lb_circlefeatures";
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox34, "groupBox34");
            this.groupBox34.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label126, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_diamnom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label125, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label123, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_centernom, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label126
            // 
            resources.ApplyResources(this.label126, "label126");
            this.label126.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label126.Name = "label126";
            // 
            // lbl_diamnom
            // 
            resources.ApplyResources(this.lbl_diamnom, "lbl_diamnom");
            this.lbl_diamnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_diamnom.Name = "lbl_diamnom";
            // 
            // label125
            // 
            resources.ApplyResources(this.label125, "label125");
            this.label125.Name = "label125";
            // 
            // label123
            // 
            resources.ApplyResources(this.label123, "label123");
            this.label123.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label123.Name = "label123";
            // 
            // lbl_centernom
            // 
            resources.ApplyResources(this.lbl_centernom, "lbl_centernom");
            this.lbl_centernom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_centernom.Name = "lbl_centernom";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox33, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox34, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ConstructedCircleInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "ConstructedCircleInfo";
            this.Load += new System.EventHandler(this.ConstructedCircleInfo_Load);
            this.groupBox33.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
