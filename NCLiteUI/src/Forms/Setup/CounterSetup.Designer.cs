using System;

namespace NCLiteUI.Forms.Setup
{
    partial class CounterSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        private NCLiteCore.MachineManager _MachineManager;
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterSetup));
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_optionfor5axes = new System.Windows.Forms.TableLayoutPanel();
            this.cb_partDisplay = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_workoffsetdisplay = new System.Windows.Forms.ComboBox();
            this.lbl_machine = new System.Windows.Forms.Label();
            this.cb_machinedisplay = new System.Windows.Forms.ComboBox();
            this.gb_optionfor5Axes = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_programbr = new System.Windows.Forms.ComboBox();
            this.cb_featurebl = new System.Windows.Forms.ComboBox();
            this.cb_programbl = new System.Windows.Forms.ComboBox();
            this.cb_featurebr = new System.Windows.Forms.ComboBox();
            this.lbl_featurebr = new System.Windows.Forms.Label();
            this.lbl_featurebl = new System.Windows.Forms.Label();
            this.lbl_programview = new System.Windows.Forms.Label();
            this.lbl_featureview = new System.Windows.Forms.Label();
            this.lbl_left = new System.Windows.Forms.Label();
            this.lbl_right = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_featureLeft = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_featureRight = new System.Windows.Forms.ComboBox();
            this.cb_programRight = new System.Windows.Forms.ComboBox();
            this.cb_programLeft = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tlp_optionfor5axes.SuspendLayout();
            this.gb_optionfor5Axes.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox11.Name = "groupBox11";
            this.tableLayoutPanel2.SetRowSpan(this.groupBox11, 3);
            this.groupBox11.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tlp_optionfor5axes, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cb_workoffsetdisplay, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbl_machine, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cb_machinedisplay, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tlp_optionfor5axes
            // 
            resources.ApplyResources(this.tlp_optionfor5axes, "tlp_optionfor5axes");
            this.tableLayoutPanel3.SetColumnSpan(this.tlp_optionfor5axes, 2);
            this.tlp_optionfor5axes.Controls.Add(this.cb_partDisplay, 1, 0);
            this.tlp_optionfor5axes.Controls.Add(this.label2, 0, 0);
            this.tlp_optionfor5axes.Name = "tlp_optionfor5axes";
            // 
            // cb_partDisplay
            // 
            resources.ApplyResources(this.cb_partDisplay, "cb_partDisplay");
            this.cb_partDisplay.DropDownHeight = 200;
            this.cb_partDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_partDisplay.FormattingEnabled = true;
            this.cb_partDisplay.Name = "cb_partDisplay";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // cb_workoffsetdisplay
            // 
            resources.ApplyResources(this.cb_workoffsetdisplay, "cb_workoffsetdisplay");
            this.cb_workoffsetdisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_workoffsetdisplay.FormattingEnabled = true;
            this.cb_workoffsetdisplay.DropDownHeight = 200;
            this.cb_workoffsetdisplay.Name = "cb_workoffsetdisplay";
            // 
            // lbl_machine
            // 
            resources.ApplyResources(this.lbl_machine, "lbl_machine");
            this.lbl_machine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_machine.Name = "lbl_machine";
            // 
            // cb_machinedisplay
            // 
            resources.ApplyResources(this.cb_machinedisplay, "cb_machinedisplay");
            this.cb_machinedisplay.DropDownHeight = 200;
            this.cb_machinedisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_machinedisplay.FormattingEnabled = true;
            this.cb_machinedisplay.Name = "cb_machinedisplay";
            // 
            // gb_optionfor5Axes
            // 
            this.gb_optionfor5Axes.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.gb_optionfor5Axes, "gb_optionfor5Axes");
            this.gb_optionfor5Axes.Name = "gb_optionfor5Axes";
            this.tableLayoutPanel2.SetRowSpan(this.gb_optionfor5Axes, 6);
            this.gb_optionfor5Axes.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cb_programbr, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.cb_featurebl, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cb_programbl, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cb_featurebr, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_featurebr, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_featurebl, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_programview, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_featureview, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_left, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_right, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cb_featureLeft, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_featureRight, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cb_programRight, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_programLeft, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cb_programbr
            // 
            resources.ApplyResources(this.cb_programbr, "cb_programbr");
            this.cb_programbr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_programbr.FormattingEnabled = true;
            this.cb_programbr.Name = "cb_programbr";
            // 
            // cb_featurebl
            // 
            resources.ApplyResources(this.cb_featurebl, "cb_featurebl");
            this.cb_featurebl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_featurebl.FormattingEnabled = true;
            this.cb_featurebl.Name = "cb_featurebl";
            // 
            // cb_programbl
            // 
            resources.ApplyResources(this.cb_programbl, "cb_programbl");
            this.cb_programbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_programbl.FormattingEnabled = true;
            this.cb_programbl.Name = "cb_programbl";
            // 
            // cb_featurebr
            // 
            resources.ApplyResources(this.cb_featurebr, "cb_featurebr");
            this.cb_featurebr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_featurebr.FormattingEnabled = true;
            this.cb_featurebr.Name = "cb_featurebr";
            // 
            // lbl_featurebr
            // 
            resources.ApplyResources(this.lbl_featurebr, "lbl_featurebr");
            this.lbl_featurebr.Name = "lbl_featurebr";
            // 
            // lbl_featurebl
            // 
            resources.ApplyResources(this.lbl_featurebl, "lbl_featurebl");
            this.lbl_featurebl.Name = "lbl_featurebl";
            // 
            // lbl_programview
            // 
            resources.ApplyResources(this.lbl_programview, "lbl_programview");
            this.lbl_programview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_programview.Name = "lbl_programview";
            // 
            // lbl_featureview
            // 
            resources.ApplyResources(this.lbl_featureview, "lbl_featureview");
            this.lbl_featureview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_featureview.Name = "lbl_featureview";
            // 
            // lbl_left
            // 
            resources.ApplyResources(this.lbl_left, "lbl_left");
            this.lbl_left.Name = "lbl_left";
            // 
            // lbl_right
            // 
            resources.ApplyResources(this.lbl_right, "lbl_right");
            this.lbl_right.Name = "lbl_right";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // cb_featureLeft
            // 
            resources.ApplyResources(this.cb_featureLeft, "cb_featureLeft");
            this.cb_featureLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_featureLeft.FormattingEnabled = true;
            this.cb_featureLeft.Name = "cb_featureLeft";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // cb_featureRight
            // 
            resources.ApplyResources(this.cb_featureRight, "cb_featureRight");
            this.cb_featureRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_featureRight.FormattingEnabled = true;
            this.cb_featureRight.Name = "cb_featureRight";
            // 
            // cb_programRight
            // 
            resources.ApplyResources(this.cb_programRight, "cb_programRight");
            this.cb_programRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_programRight.FormattingEnabled = true;
            this.cb_programRight.Name = "cb_programRight";
            // 
            // cb_programLeft
            // 
            resources.ApplyResources(this.cb_programLeft, "cb_programLeft");
            this.cb_programLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_programLeft.FormattingEnabled = true;
            this.cb_programLeft.Name = "cb_programLeft";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox11, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gb_optionfor5Axes, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // CounterSetup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "CounterSetup";
            this.Load += new System.EventHandler(this.CounterSetup_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tlp_optionfor5axes.ResumeLayout(false);
            this.tlp_optionfor5axes.PerformLayout();
            this.gb_optionfor5Axes.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_workoffsetdisplay;
        private System.Windows.Forms.Label lbl_machine;
        private System.Windows.Forms.ComboBox cb_machinedisplay;
        private System.Windows.Forms.GroupBox gb_optionfor5Axes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_left;
        private System.Windows.Forms.Label lbl_right;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_featureLeft;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_featureRight;
        private System.Windows.Forms.ComboBox cb_programRight;
        private System.Windows.Forms.ComboBox cb_programLeft;       
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tlp_optionfor5axes;
        private System.Windows.Forms.ComboBox cb_partDisplay;
        private System.Windows.Forms.Label label2;        
        private System.Windows.Forms.Label lbl_featurebr;
        private System.Windows.Forms.Label lbl_featurebl;
        private System.Windows.Forms.Label lbl_programview;
        private System.Windows.Forms.Label lbl_featureview;
        private System.Windows.Forms.ComboBox cb_programbl;
        private System.Windows.Forms.ComboBox cb_featurebr;
        private System.Windows.Forms.ComboBox cb_programbr;
        private System.Windows.Forms.ComboBox cb_featurebl;
    }
}
