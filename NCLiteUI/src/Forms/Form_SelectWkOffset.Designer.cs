namespace NCLiteUI.Forms {
    partial class Form_SelectWkOffset {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SelectWkOffset));
            this.labelWY = new System.Windows.Forms.Label();
            this.labelWX = new System.Windows.Forms.Label();
            this.lbl_WZ = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_wkoffsetc = new System.Windows.Forms.TextBox();
            this.lbl_c = new System.Windows.Forms.Label();
            this.tb_wkoffseta = new System.Windows.Forms.TextBox();
            this.lbl_b = new System.Windows.Forms.Label();
            this.tb_wkoffsetu = new System.Windows.Forms.TextBox();
            this.tb_wkoffsetx = new System.Windows.Forms.TextBox();
            this.lbl_w = new System.Windows.Forms.Label();
            this.tb_wkoffsetw = new System.Windows.Forms.TextBox();
            this.tb_wkoffsetz = new System.Windows.Forms.TextBox();
            this.lbl_a = new System.Windows.Forms.Label();
            this.lbl_v = new System.Windows.Forms.Label();
            this.tb_wkoffsety = new System.Windows.Forms.TextBox();
            this.tb_wkoffsetv = new System.Windows.Forms.TextBox();
            this.lbl_u = new System.Windows.Forms.Label();
            this.tb_wkoffsetb = new System.Windows.Forms.TextBox();
            this.cb_workoffset = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_warningWKselect = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelWY
            // 
            resources.ApplyResources(this.labelWY, "labelWY");
            this.labelWY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelWY.Name = "labelWY";
            // 
            // labelWX
            // 
            resources.ApplyResources(this.labelWX, "labelWX");
            this.labelWX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelWX.Name = "labelWX";
            // 
            // lbl_WZ
            // 
            resources.ApplyResources(this.lbl_WZ, "lbl_WZ");
            this.lbl_WZ.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_WZ.Name = "lbl_WZ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox1, 11);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetc, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_c, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffseta, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_b, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetu, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetx, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_w, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetw, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetz, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelWX, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_a, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_v, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsety, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetv, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbl_u, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelWY, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_WZ, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_wkoffsetb, 3, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tb_wkoffsetc
            // 
            resources.ApplyResources(this.tb_wkoffsetc, "tb_wkoffsetc");
            this.tb_wkoffsetc.Name = "tb_wkoffsetc";
            this.tb_wkoffsetc.ReadOnly = true;
            this.tb_wkoffsetc.TabStop = false;
            // 
            // lbl_c
            // 
            resources.ApplyResources(this.lbl_c, "lbl_c");
            this.lbl_c.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_c.Name = "lbl_c";
            // 
            // tb_wkoffseta
            // 
            resources.ApplyResources(this.tb_wkoffseta, "tb_wkoffseta");
            this.tb_wkoffseta.Name = "tb_wkoffseta";
            this.tb_wkoffseta.ReadOnly = true;
            this.tb_wkoffseta.TabStop = false;
            // 
            // lbl_b
            // 
            resources.ApplyResources(this.lbl_b, "lbl_b");
            this.lbl_b.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_b.Name = "lbl_b";
            // 
            // tb_wkoffsetu
            // 
            resources.ApplyResources(this.tb_wkoffsetu, "tb_wkoffsetu");
            this.tb_wkoffsetu.Name = "tb_wkoffsetu";
            this.tb_wkoffsetu.ReadOnly = true;
            this.tb_wkoffsetu.TabStop = false;
            // 
            // tb_wkoffsetx
            // 
            resources.ApplyResources(this.tb_wkoffsetx, "tb_wkoffsetx");
            this.tb_wkoffsetx.Name = "tb_wkoffsetx";
            this.tb_wkoffsetx.ReadOnly = true;
            this.tb_wkoffsetx.TabStop = false;
            // 
            // lbl_w
            // 
            resources.ApplyResources(this.lbl_w, "lbl_w");
            this.lbl_w.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_w.Name = "lbl_w";
            // 
            // tb_wkoffsetw
            // 
            resources.ApplyResources(this.tb_wkoffsetw, "tb_wkoffsetw");
            this.tb_wkoffsetw.Name = "tb_wkoffsetw";
            this.tb_wkoffsetw.ReadOnly = true;
            this.tb_wkoffsetw.TabStop = false;
            // 
            // tb_wkoffsetz
            // 
            resources.ApplyResources(this.tb_wkoffsetz, "tb_wkoffsetz");
            this.tb_wkoffsetz.Name = "tb_wkoffsetz";
            this.tb_wkoffsetz.ReadOnly = true;
            this.tb_wkoffsetz.TabStop = false;
            // 
            // lbl_a
            // 
            resources.ApplyResources(this.lbl_a, "lbl_a");
            this.lbl_a.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_a.Name = "lbl_a";
            // 
            // lbl_v
            // 
            resources.ApplyResources(this.lbl_v, "lbl_v");
            this.lbl_v.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_v.Name = "lbl_v";
            // 
            // tb_wkoffsety
            // 
            resources.ApplyResources(this.tb_wkoffsety, "tb_wkoffsety");
            this.tb_wkoffsety.Name = "tb_wkoffsety";
            this.tb_wkoffsety.ReadOnly = true;
            this.tb_wkoffsety.TabStop = false;
            // 
            // tb_wkoffsetv
            // 
            resources.ApplyResources(this.tb_wkoffsetv, "tb_wkoffsetv");
            this.tb_wkoffsetv.Name = "tb_wkoffsetv";
            this.tb_wkoffsetv.ReadOnly = true;
            this.tb_wkoffsetv.TabStop = false;
            // 
            // lbl_u
            // 
            resources.ApplyResources(this.lbl_u, "lbl_u");
            this.lbl_u.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_u.Name = "lbl_u";
            // 
            // tb_wkoffsetb
            // 
            resources.ApplyResources(this.tb_wkoffsetb, "tb_wkoffsetb");
            this.tb_wkoffsetb.Name = "tb_wkoffsetb";
            this.tb_wkoffsetb.ReadOnly = true;
            this.tb_wkoffsetb.TabStop = false;
            // 
            // cb_workoffset
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.cb_workoffset, 2);
            resources.ApplyResources(this.cb_workoffset, "cb_workoffset");
            this.cb_workoffset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_workoffset.FormattingEnabled = true;
            this.cb_workoffset.Name = "cb_workoffset";
            this.cb_workoffset.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_workoffset_DrawItem);
            this.cb_workoffset.SelectedIndexChanged += new System.EventHandler(this.cb_workoffset_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lbl_warningWKselect
            // 
            resources.ApplyResources(this.lbl_warningWKselect, "lbl_warningWKselect");
            this.lbl_warningWKselect.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningWKselect.Name = "lbl_warningWKselect";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel5.SetRowSpan(this.panel1, 13);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lbl_warningWKselect, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cb_workoffset, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.panel1, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 7);
            // 
            // Form_SelectWkOffset
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_SelectWkOffset";
            this.tabSchemeProvider1.SetTabScheme(this, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.Load += new System.EventHandler(this.Select_Work_Offset_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelWY;
        private System.Windows.Forms.Label labelWX;
        private System.Windows.Forms.Label lbl_WZ;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox cb_workoffset;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_wkoffseta;
        private System.Windows.Forms.TextBox tb_wkoffsetc;
        private System.Windows.Forms.TextBox tb_wkoffsetb;
        private System.Windows.Forms.TextBox tb_wkoffsetu;
        private System.Windows.Forms.TextBox tb_wkoffsetz;
        private System.Windows.Forms.TextBox tb_wkoffsetw;
        private System.Windows.Forms.TextBox tb_wkoffsety;
        private System.Windows.Forms.TextBox tb_wkoffsetv;
        private System.Windows.Forms.TextBox tb_wkoffsetx;
        private System.Windows.Forms.Label lbl_c;
        private System.Windows.Forms.Label lbl_a;
        private System.Windows.Forms.Label lbl_b;
        private System.Windows.Forms.Label lbl_w;
        private System.Windows.Forms.Label lbl_u;
        private System.Windows.Forms.Label lbl_v;
        private System.Windows.Forms.Label lbl_warningWKselect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel_forCounter;
    }
}
