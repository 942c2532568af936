namespace NCLiteUI.Forms.CommandInfo
{
    partial class UpdateWorkOffsetInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_axisx_feature;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.GroupBox gb_Rotate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_axisz_offset;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_axisz_feature;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_axisz;
        private System.Windows.Forms.GroupBox gb_Minor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_axisy_offset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_axisy_feature;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_axisy;
        private System.Windows.Forms.GroupBox gb_Major;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_axisx_offset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lbl_axisx;
        private System.Windows.Forms.Label lbl_target_wko;
        private System.Windows.Forms.Label lbl_workoffset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox gb_AxisA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lbl_axisa_feature;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl_axisa_offset;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbl_axisa;
        private System.Windows.Forms.GroupBox gb_AxisB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lbl_axisb_feature;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_axisb_offset;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_axisb;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateWorkOffsetInfo));
            this.lbl_axisx_feature = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.gb_AxisA = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axisa_feature = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_axisa_offset = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_axisa = new System.Windows.Forms.Label();
            this.gb_AxisB = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axisb_feature = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_axisb_offset = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_axisb = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_workoffset = new System.Windows.Forms.Label();
            this.lbl_target_wko = new System.Windows.Forms.Label();
            this.gb_Rotate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axisz_feature = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_axisz_offset = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_axisz = new System.Windows.Forms.Label();
            this.gb_Major = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_axisx_offset = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lbl_axisx = new System.Windows.Forms.Label();
            this.gb_Minor = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axisy_feature = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_axisy_offset = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_axisy = new System.Windows.Forms.Label();
            this.groupBox22.SuspendLayout();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.gb_AxisA.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.gb_AxisB.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gb_Rotate.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_Major.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_Minor.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_axisx_feature
            // 
            resources.ApplyResources(this.lbl_axisx_feature, "lbl_axisx_feature");
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_axisx_feature, 3);
            this.lbl_axisx_feature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisx_feature.Name = "lbl_axisx_feature";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.tableLayoutPanel_Main);
            resources.ApplyResources(this.groupBox22, "groupBox22");
            this.groupBox22.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.TabStop = false;
            // 
            // tableLayoutPanel_Main
            // 
            resources.ApplyResources(this.tableLayoutPanel_Main, "tableLayoutPanel_Main");
            this.tableLayoutPanel_Main.Controls.Add(this.gb_AxisA, 0, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.gb_AxisB, 0, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.gb_Rotate, 0, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.gb_Major, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.gb_Minor, 0, 2);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            // 
            // gb_AxisA
            // 
            this.gb_AxisA.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.gb_AxisA, "gb_AxisA");
            this.gb_AxisA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_AxisA.Name = "gb_AxisA";
            this.gb_AxisA.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.lbl_axisa_feature, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbl_axisa_offset, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label18, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lbl_axisa, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // lbl_axisa_feature
            // 
            resources.ApplyResources(this.lbl_axisa_feature, "lbl_axisa_feature");
            this.tableLayoutPanel7.SetColumnSpan(this.lbl_axisa_feature, 3);
            this.lbl_axisa_feature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisa_feature.Name = "lbl_axisa_feature";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label16.Name = "label16";
            // 
            // lbl_axisa_offset
            // 
            resources.ApplyResources(this.lbl_axisa_offset, "lbl_axisa_offset");
            this.lbl_axisa_offset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisa_offset.Name = "lbl_axisa_offset";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label19.Name = "label19";
            // 
            // lbl_axisa
            // 
            resources.ApplyResources(this.lbl_axisa, "lbl_axisa");
            this.lbl_axisa.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisa.Name = "lbl_axisa";
            // 
            // gb_AxisB
            // 
            this.gb_AxisB.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_AxisB, "gb_AxisB");
            this.gb_AxisB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_AxisB.Name = "gb_AxisB";
            this.gb_AxisB.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lbl_axisb_feature, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lbl_axisb_offset, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lbl_axisb, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lbl_axisb_feature
            // 
            resources.ApplyResources(this.lbl_axisb_feature, "lbl_axisb_feature");
            this.tableLayoutPanel6.SetColumnSpan(this.lbl_axisb_feature, 3);
            this.lbl_axisb_feature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisb_feature.Name = "lbl_axisb_feature";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // lbl_axisb_offset
            // 
            resources.ApplyResources(this.lbl_axisb_offset, "lbl_axisb_offset");
            this.lbl_axisb_offset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisb_offset.Name = "lbl_axisb_offset";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // lbl_axisb
            // 
            resources.ApplyResources(this.lbl_axisb, "lbl_axisb");
            this.lbl_axisb.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisb.Name = "lbl_axisb";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lbl_workoffset, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbl_target_wko, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lbl_workoffset
            // 
            resources.ApplyResources(this.lbl_workoffset, "lbl_workoffset");
            this.lbl_workoffset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_workoffset.Name = "lbl_workoffset";
            // 
            // lbl_target_wko
            // 
            resources.ApplyResources(this.lbl_target_wko, "lbl_target_wko");
            this.lbl_target_wko.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_target_wko.Name = "lbl_target_wko";
            // 
            // gb_Rotate
            // 
            this.gb_Rotate.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_Rotate, "gb_Rotate");
            this.gb_Rotate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_Rotate.Name = "gb_Rotate";
            this.gb_Rotate.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_axisz_feature, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_axisz_offset, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_axisz, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_axisz_feature
            // 
            resources.ApplyResources(this.lbl_axisz_feature, "lbl_axisz_feature");
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_axisz_feature, 3);
            this.lbl_axisz_feature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisz_feature.Name = "lbl_axisz_feature";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // lbl_axisz_offset
            // 
            resources.ApplyResources(this.lbl_axisz_offset, "lbl_axisz_offset");
            this.lbl_axisz_offset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisz_offset.Name = "lbl_axisz_offset";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // lbl_axisz
            // 
            resources.ApplyResources(this.lbl_axisz, "lbl_axisz");
            this.lbl_axisz.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisz.Name = "lbl_axisz";
            // 
            // gb_Major
            // 
            this.gb_Major.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.gb_Major, "gb_Major");
            this.gb_Major.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_Major.Name = "gb_Major";
            this.gb_Major.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisx_feature, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisx_offset, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label58, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_axisx, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // lbl_axisx_offset
            // 
            resources.ApplyResources(this.lbl_axisx_offset, "lbl_axisx_offset");
            this.lbl_axisx_offset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisx_offset.Name = "lbl_axisx_offset";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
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
            // gb_Minor
            // 
            this.gb_Minor.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_Minor, "gb_Minor");
            this.gb_Minor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_Minor.Name = "gb_Minor";
            this.gb_Minor.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lbl_axisy_feature, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbl_axisy_offset, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbl_axisy, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lbl_axisy_feature
            // 
            resources.ApplyResources(this.lbl_axisy_feature, "lbl_axisy_feature");
            this.tableLayoutPanel3.SetColumnSpan(this.lbl_axisy_feature, 3);
            this.lbl_axisy_feature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisy_feature.Name = "lbl_axisy_feature";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // lbl_axisy_offset
            // 
            resources.ApplyResources(this.lbl_axisy_offset, "lbl_axisy_offset");
            this.lbl_axisy_offset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisy_offset.Name = "lbl_axisy_offset";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // lbl_axisy
            // 
            resources.ApplyResources(this.lbl_axisy, "lbl_axisy");
            this.lbl_axisy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_axisy.Name = "lbl_axisy";
            // 
            // UpdateWorkOffsetInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox22);
            resources.ApplyResources(this, "$this");
            this.Name = "UpdateWorkOffsetInfo";
            this.Load += new System.EventHandler(this.UpdateWorkOffset_Load);
            this.groupBox22.ResumeLayout(false);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.gb_AxisA.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.gb_AxisB.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.gb_Rotate.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_Major.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gb_Minor.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
