namespace NCLiteUI.Forms.Calibration
{
    partial class Form_SetPrbLength
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SetPrbLength));
            this.tb_MeasuredZ = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Length_current = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_Length_new = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_zoffsetCurrent = new System.Windows.Forms.TextBox();
            this.tb_zoffsetNew = new System.Windows.Forms.TextBox();
            this.tb_TargetZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_workoffset = new System.Windows.Forms.ListBox();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pb_grapicHelp, "pb_grapicHelp");
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(184)))));
            // 
            // tb_MeasuredZ
            //             
            resources.ApplyResources(this.tb_MeasuredZ, "tb_MeasuredZ");
            this.tb_MeasuredZ.Name = "tb_MeasuredZ";
            this.tb_MeasuredZ.ReadOnly = true;
            this.tb_MeasuredZ.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // gb_parameters
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_parameters, 7);
            this.gb_parameters.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel1.SetRowSpan(this.gb_parameters, 11);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tb_Length_current, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_MeasuredZ, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label9, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_Length_new, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_zoffsetCurrent, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_zoffsetNew, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_TargetZ, 2, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tb_Length_current
            // 
            resources.ApplyResources(this.tb_Length_current, "tb_Length_current");
            this.tb_Length_current.Name = "tb_Length_current";
            this.tb_Length_current.ReadOnly = true;
            this.tb_Length_current.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tb_Length_new
            // 
            resources.ApplyResources(this.tb_Length_new, "tb_Length_new");
            this.tb_Length_new.Name = "tb_Length_new";
            this.tb_Length_new.ReadOnly = true;
            this.tb_Length_new.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tb_zoffsetCurrent
            // 
            resources.ApplyResources(this.tb_zoffsetCurrent, "tb_zoffsetCurrent");
            this.tb_zoffsetCurrent.Name = "tb_zoffsetCurrent";
            this.tb_zoffsetCurrent.ReadOnly = true;
            this.tb_zoffsetCurrent.TabStop = false;
            // 
            // tb_zoffsetNew
            // 
            resources.ApplyResources(this.tb_zoffsetNew, "tb_zoffsetNew");
            this.tb_zoffsetNew.Name = "tb_zoffsetNew";
            this.tb_zoffsetNew.ReadOnly = true;
            this.tb_zoffsetNew.TabStop = false;
            // 
            // tb_TargetZ
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_TargetZ, 2);
            resources.ApplyResources(this.tb_TargetZ, "tb_TargetZ");
            this.tb_TargetZ.Name = "tb_TargetZ";
            this.tb_TargetZ.PCDText = "";
            this.tb_TargetZ.ReadOnly = false;
            this.tb_TargetZ.TextEntryMode = KeyBoard.EntryMode.MODE_KEYBOARD;
            this.tb_TargetZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_TargetZ.WarningStarVisibility = true;
            this.tb_TargetZ.TextChangedEvent += new System.EventHandler(this.tb_TargetZ_TextChangedEvent);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label11, 15, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_workoffset, 15, 1);
            this.tableLayoutPanel1.Controls.Add(this.gb_parameters, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.tableLayoutPanel1.SetColumnSpan(this.label11, 5);
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // cb_workoffset
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cb_workoffset, 5);
            resources.ApplyResources(this.cb_workoffset, "cb_workoffset");
            this.cb_workoffset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_workoffset.FormattingEnabled = true;
            this.cb_workoffset.Name = "cb_workoffset";
            this.tableLayoutPanel1.SetRowSpan(this.cb_workoffset, 19);
            this.cb_workoffset.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_workoffset_DrawItem);
            this.cb_workoffset.SelectedIndexChanged += new System.EventHandler(this.cb_workoffset_SelectedIndexChanged);
            // 
            // panel_forCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_forCounter, 7);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_forCounter, 8);
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.motionParamControl1, 7);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel1.SetRowSpan(this.motionParamControl1, 4);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // Form_SetPrbLength
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_SetPrbLength";
            this.Load += new System.EventHandler(this.Form_SetPrbLength_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tb_MeasuredZ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_forCounter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_Length_current;
        private System.Windows.Forms.TextBox tb_Length_new;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_zoffsetCurrent;
        private System.Windows.Forms.TextBox tb_zoffsetNew;
        protected new System.Windows.Forms.ListBox cb_workoffset;
        private System.Windows.Forms.Label label11;
        private CustomControl.MotionParamControl motionParamControl1;
        private CustomControl.PCDStarTextBox tb_TargetZ;
    }
}
