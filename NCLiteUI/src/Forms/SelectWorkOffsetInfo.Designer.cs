namespace NCLiteUI.Forms
{
    partial class SelectWorkOffsetInfo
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectWorkOffsetInfo));
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axisz = new System.Windows.Forms.Label();
            this.lbl_axisy = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lbl_axisx = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_target_wko = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_axisC = new System.Windows.Forms.Label();
            this.lbl_axisB = new System.Windows.Forms.Label();
            this.lbl_axisA = new System.Windows.Forms.Label();
            this.groupBox22.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox22, "groupBox22");
            this.groupBox22.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisz, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisy, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label58, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_target_wko, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label82, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_A, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_B, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_C, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisC, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisB, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisA, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_axisz
            // 
            resources.ApplyResources(this.lbl_axisz, "lbl_axisz");
            this.lbl_axisz.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisz.Name = "lbl_axisz";
            // 
            // lbl_axisy
            // 
            resources.ApplyResources(this.lbl_axisy, "lbl_axisy");
            this.lbl_axisy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisy.Name = "lbl_axisy";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label58.Name = "label58";
            // 
            // lbl_axisx
            // 
            resources.ApplyResources(this.lbl_axisx, "lbl_axisx");
            this.lbl_axisx.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisx.Name = "lbl_axisx";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // lbl_target_wko
            // 
            resources.ApplyResources(this.lbl_target_wko, "lbl_target_wko");
            this.lbl_target_wko.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_target_wko.Name = "lbl_target_wko";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label82.Name = "label82";
            // 
            // lbl_A
            // 
            resources.ApplyResources(this.lbl_A, "lbl_A");
            this.lbl_A.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_A.Name = "lbl_A";
            // 
            // lbl_B
            // 
            resources.ApplyResources(this.lbl_B, "lbl_B");
            this.lbl_B.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_B.Name = "lbl_B";
            // 
            // lbl_C
            // 
            resources.ApplyResources(this.lbl_C, "lbl_C");
            this.lbl_C.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_C.Name = "lbl_C";
            // 
            // lbl_axisC
            // 
            resources.ApplyResources(this.lbl_axisC, "lbl_axisC");
            this.lbl_axisC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisC.Name = "lbl_axisC";
            // 
            // lbl_axisB
            // 
            resources.ApplyResources(this.lbl_axisB, "lbl_axisB");
            this.lbl_axisB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisB.Name = "lbl_axisB";
            // 
            // lbl_axisA
            // 
            resources.ApplyResources(this.lbl_axisA, "lbl_axisA");
            this.lbl_axisA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisA.Name = "lbl_axisA";
            // 
            // SelectWorkOffsetInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox22);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectWorkOffsetInfo";
            this.Load += new System.EventHandler(this.SelectWorkOffsetInfo_Load);
            this.groupBox22.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Label lbl_axisy;
        private System.Windows.Forms.Label lbl_target_wko;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_axisz;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_axisx;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_axisC;
        private System.Windows.Forms.Label lbl_axisB;
        private System.Windows.Forms.Label lbl_axisA;
        private System.Windows.Forms.Label lbl_B;
    }
}
