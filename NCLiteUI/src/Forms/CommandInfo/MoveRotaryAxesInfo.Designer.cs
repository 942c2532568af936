namespace NCLiteUI.Forms.CommandInfo
{
    partial class MoveRotaryAxesInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveRotaryAxesInfo));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_titleA = new System.Windows.Forms.Label();
            this.lbl_titleB = new System.Windows.Forms.Label();
            this.lbl_titleC = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_rotA = new System.Windows.Forms.Label();
            this.lbl_rotB = new System.Windows.Forms.Label();
            this.lbl_rotC = new System.Windows.Forms.Label();
            this.lbl_safeX = new System.Windows.Forms.Label();
            this.lbl_safeY = new System.Windows.Forms.Label();
            this.lbl_safeZ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_primaryDirection = new System.Windows.Forms.Label();
            this.lbl_WName = new System.Windows.Forms.Label();
            this.lbl_WValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_titleA, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_titleB, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_titleC, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbl_rotA, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_rotB, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_rotC, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_safeX, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_safeY, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_safeZ, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lbl_primaryDirection, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.lbl_WName, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_WValue, 1, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lbl_titleA
            // 
            resources.ApplyResources(this.lbl_titleA, "lbl_titleA");
            this.lbl_titleA.Name = "lbl_titleA";
            // 
            // lbl_titleB
            // 
            resources.ApplyResources(this.lbl_titleB, "lbl_titleB");
            this.lbl_titleB.Name = "lbl_titleB";
            // 
            // lbl_titleC
            // 
            resources.ApplyResources(this.lbl_titleC, "lbl_titleC");
            this.lbl_titleC.Name = "lbl_titleC";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // lbl_rotA
            // 
            resources.ApplyResources(this.lbl_rotA, "lbl_rotA");
            this.lbl_rotA.Name = "lbl_rotA";
            // 
            // lbl_rotB
            // 
            resources.ApplyResources(this.lbl_rotB, "lbl_rotB");
            this.lbl_rotB.Name = "lbl_rotB";
            // 
            // lbl_rotC
            // 
            resources.ApplyResources(this.lbl_rotC, "lbl_rotC");
            this.lbl_rotC.Name = "lbl_rotC";
            // 
            // lbl_safeX
            // 
            resources.ApplyResources(this.lbl_safeX, "lbl_safeX");
            this.lbl_safeX.Name = "lbl_safeX";
            // 
            // lbl_safeY
            // 
            resources.ApplyResources(this.lbl_safeY, "lbl_safeY");
            this.lbl_safeY.Name = "lbl_safeY";
            // 
            // lbl_safeZ
            // 
            resources.ApplyResources(this.lbl_safeZ, "lbl_safeZ");
            this.lbl_safeZ.Name = "lbl_safeZ";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbl_primaryDirection
            // 
            resources.ApplyResources(this.lbl_primaryDirection, "lbl_primaryDirection");
            this.lbl_primaryDirection.Name = "lbl_primaryDirection";
            // 
            // lbl_WName
            // 
            resources.ApplyResources(this.lbl_WName, "lbl_WName");
            this.lbl_WName.Name = "lbl_WName";
            // 
            // lbl_WValue
            // 
            resources.ApplyResources(this.lbl_WValue, "lbl_WValue");
            this.lbl_WValue.Name = "lbl_WValue";
            // 
            // MoveRotaryAxesInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "MoveRotaryAxesInfo";
            this.Load += new System.EventHandler(this.RotTableInfo_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_titleA;
        private System.Windows.Forms.Label lbl_titleB;
        private System.Windows.Forms.Label lbl_titleC;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_rotA;
        private System.Windows.Forms.Label lbl_rotB;
        private System.Windows.Forms.Label lbl_rotC;
        private System.Windows.Forms.Label lbl_safeX;
        private System.Windows.Forms.Label lbl_safeY;
        private System.Windows.Forms.Label lbl_safeZ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_primaryDirection;
        private System.Windows.Forms.Label lbl_WName;
        private System.Windows.Forms.Label lbl_WValue;
    }
}
