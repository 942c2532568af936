namespace NCLiteUI.Forms.CustomControl
{
    partial class ZAxisMeasControl
    {
        /// < summary>
        /// Required designer variable.
        /// < /summary>
        private System.ComponentModel.IContainer components = null;

        /// < summary>
        /// Clean up any resources being used.
        /// < /summary>
        /// < param name="disposing">true if managed resources should be disposed; otherwise, false.< /param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// < summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// < /summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZAxisMeasControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lb_featurelist = new System.Windows.Forms.ListBox();
            this.lbl_Text = new System.Windows.Forms.Label();
            this.chk_measure = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_report_nominal = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Text, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk_measure, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_report_nominal, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lb_featurelist);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox2, 4);
            this.groupBox2.TabStop = false;
            // 
            // lb_featurelist
            // 
            resources.ApplyResources(this.lb_featurelist, "lb_featurelist");
            this.lb_featurelist.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb_featurelist.FormattingEnabled = true;
            this.lb_featurelist.Name = "lb_featurelist";
            this.lb_featurelist.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_featurelist_DrawItem);
            this.lb_featurelist.SelectedIndexChanged += new System.EventHandler(this.lb_featurelist_SelectedIndexChanged);
            // 
            // lbl_Text
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_Text, 2);
            resources.ApplyResources(this.lbl_Text, "lbl_Text");
            this.lbl_Text.Name = "lbl_Text";
            // 
            // chk_measure
            // 
            resources.ApplyResources(this.chk_measure, "chk_measure");
            this.tableLayoutPanel1.SetColumnSpan(this.chk_measure, 2);
            this.chk_measure.Name = "chk_measure";
            this.chk_measure.UseVisualStyleBackColor = true;
            this.chk_measure.CheckedChanged += new System.EventHandler(this.chk_measure_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tb_report_nominal
            // 
            resources.ApplyResources(this.tb_report_nominal, "tb_report_nominal");
            this.tb_report_nominal.Name = "tb_report_nominal";
            this.tb_report_nominal.PCDText = "";
            this.tb_report_nominal.ReadOnly = false;
            this.tb_report_nominal.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_report_nominal.ValueType = eTextType.eDecimal;
            this.tb_report_nominal.WarningStarVisibility = true;
            this.tb_report_nominal.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // ZAxisMeasControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "ZAxisMeasControl";
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lb_featurelist;
        private System.Windows.Forms.Label lbl_Text;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox chk_measure;
        private PCDStarTextBox tb_report_nominal;


    }
}
