namespace NCLiteUI.Forms.Construction
{
    partial class Form_UpdateToolLength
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_UpdateToolLength));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lorvelioToolOffset = new NCLiteUI.Forms.CustomControl.LorvelioToolUpdate();
            this.fanucToolOffset = new NCLiteUI.Forms.CustomControl.FanucToolUpdate();
            this.lb_features = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_ynominal = new System.Windows.Forms.TextBox();
            this.tb_znominal = new System.Windows.Forms.TextBox();
            this.tb_zMeasured = new System.Windows.Forms.TextBox();
            this.tb_yMeasured = new System.Windows.Forms.TextBox();
            this.lbl_target3 = new System.Windows.Forms.Label();
            this.lbl_target2 = new System.Windows.Forms.Label();
            this.tb_xnominal = new System.Windows.Forms.TextBox();
            this.lbl_target1 = new System.Windows.Forms.Label();
            this.tb_xMeasured = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.panelToolOffset = new System.Windows.Forms.Panel();
            this.toolInformation1 = new NCLiteUI.Forms.CustomControl.PelvavelToolUpdate();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panelToolOffset.SuspendLayout();
            this.SuspendLayout();
            // groupBox2
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.lorvelioToolOffset);
            this.groupBox2.Controls.Add(this.fanucToolOffset);
            this.groupBox2.Controls.Add(this.lb_features);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox2, 15);
            this.groupBox2.TabStop = false;
            // lorvelioToolOffset
            this.lorvelioToolOffset.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.lorvelioToolOffset, "lorvelioToolOffset");
            this.lorvelioToolOffset.Name = "lorvelioToolOffset";
            // fanucToolOffset
            this.fanucToolOffset.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.fanucToolOffset, "fanucToolOffset");
            this.fanucToolOffset.Name = "fanucToolOffset";
            // lb_features
            resources.ApplyResources(this.lb_features, "lb_features");
            this.lb_features.FormattingEnabled = true;
            this.lb_features.Name = "lb_features";
            this.lb_features.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_features.ItemHeight = 30;
            this.lb_features.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Lb_features_DrawItem);
            this.lb_features.SelectedIndexChanged += new System.EventHandler(this.lb_features_SelectedIndexChanged);
            // tableLayoutPanel5
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 0, 15);
            this.tableLayoutPanel5.Controls.Add(this.panelToolOffset, 5, 6);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // gb_parameters
            this.tableLayoutPanel5.SetColumnSpan(this.gb_parameters, 5);
            this.gb_parameters.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 6);
            this.gb_parameters.TabStop = false;
            // tableLayoutPanel6
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tb_ynominal, 4, 2);
            this.tableLayoutPanel6.Controls.Add(this.tb_znominal, 4, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_zMeasured, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_yMeasured, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.lbl_target3, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.lbl_target2, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.tb_xnominal, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this.lbl_target1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_xMeasured, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.label16, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.label15, 4, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // tb_ynominal
            resources.ApplyResources(this.tb_ynominal, "tb_ynominal");
            this.tb_ynominal.Name = "tb_ynominal";
            this.tb_ynominal.ReadOnly = true;
            // tb_znominal
            resources.ApplyResources(this.tb_znominal, "tb_znominal");
            this.tb_znominal.Name = "tb_znominal";
            this.tb_znominal.ReadOnly = true;
            // tb_zMeasured
            resources.ApplyResources(this.tb_zMeasured, "tb_zMeasured");
            this.tb_zMeasured.Name = "tb_zMeasured";
            this.tb_zMeasured.ReadOnly = true;
            // tb_yMeasured
            resources.ApplyResources(this.tb_yMeasured, "tb_yMeasured");
            this.tb_yMeasured.Name = "tb_yMeasured";
            this.tb_yMeasured.ReadOnly = true;
            // lbl_target3
            resources.ApplyResources(this.lbl_target3, "lbl_target3");
            this.lbl_target3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_target3.Name = "lbl_target3";
            // lbl_target2
            resources.ApplyResources(this.lbl_target2, "lbl_target2");
            this.lbl_target2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_target2.Name = "lbl_target2";
            // tb_xnominal
            resources.ApplyResources(this.tb_xnominal, "tb_xnominal");
            this.tb_xnominal.Name = "tb_xnominal";
            this.tb_xnominal.ReadOnly = true;
            // lbl_target1
            resources.ApplyResources(this.lbl_target1, "lbl_target1");
            this.lbl_target1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_target1.Name = "lbl_target1";
            // tb_xMeasured
            resources.ApplyResources(this.tb_xMeasured, "tb_xMeasured");
            this.tb_xMeasured.Name = "tb_xMeasured";
            this.tb_xMeasured.ReadOnly = true;
            // label16
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // label15
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // commentControl1
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.tableLayoutPanel5.SetColumnSpan(this.commentControl1, 5);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 5);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Normal;
            // panelToolOffset
            this.tableLayoutPanel5.SetColumnSpan(this.panelToolOffset, 5);
            this.panelToolOffset.Controls.Add(this.toolInformation1);
            resources.ApplyResources(this.panelToolOffset, "panelToolOffset");
            this.panelToolOffset.Name = "panelToolOffset";
            this.tableLayoutPanel5.SetRowSpan(this.panelToolOffset, 14);
            // toolInformation1
            resources.ApplyResources(this.toolInformation1, "toolInformation1");
            this.toolInformation1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.toolInformation1.IsPlusDiff = false;
            this.toolInformation1.Name = "toolInformation1";
            // Form_UpdateToolLength
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_UpdateToolLength";
            this.Load += new System.EventHandler(this.Form_UpdateToolLength_Load);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panelToolOffset.ResumeLayout(false);
            this.panelToolOffset.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lb_features;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private NCLiteUI.Forms.CustomControl.PelvavelToolUpdate toolInformation1;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TextBox tb_ynominal;
        private System.Windows.Forms.TextBox tb_znominal;
        private System.Windows.Forms.TextBox tb_zMeasured;
        private System.Windows.Forms.TextBox tb_yMeasured;
        private System.Windows.Forms.Label lbl_target3;
        private System.Windows.Forms.Label lbl_target2;
        private System.Windows.Forms.TextBox tb_xnominal;
        private System.Windows.Forms.Label lbl_target1;
        private System.Windows.Forms.TextBox tb_xMeasured;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panelToolOffset;
        private NCLiteUI.Forms.CustomControl.LorvelioToolUpdate lorvelioToolOffset;
        private NCLiteUI.Forms.CustomControl.FanucToolUpdate fanucToolOffset;
    }
}
