namespace NCLiteUI.Forms.Calibration
{
    partial class Form_FindCenter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FindCenter));
            this.gb_learningResults = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_artifactZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_artifactX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_centerZ = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_artifactY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.ck_zSet = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.gb_inputValues = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_artifactD = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.gb_learningResults.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_inputValues.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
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
            // gb_learningResults
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_learningResults, 4);
            this.gb_learningResults.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.gb_learningResults, "gb_learningResults");
            this.gb_learningResults.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_learningResults.Name = "gb_learningResults";
            this.tableLayoutPanel1.SetRowSpan(this.gb_learningResults, 4);
            this.gb_learningResults.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.tb_artifactZ, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.tb_artifactX, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.lbl_centerZ, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.tb_artifactY, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.ck_zSet, 0, 3);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tb_artifactZ
            // 
            resources.ApplyResources(this.tb_artifactZ, "tb_artifactZ");
            this.tb_artifactZ.Name = "tb_artifactZ";
            this.tb_artifactZ.PCDText = "";
            this.tb_artifactZ.ReadOnly = true;
            this.tb_artifactZ.TabStop = false;
            this.tb_artifactZ.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_artifactZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_artifactZ.WarningStarVisibility = false;
            // 
            // tb_artifactX
            // 
            resources.ApplyResources(this.tb_artifactX, "tb_artifactX");
            this.tb_artifactX.Name = "tb_artifactX";
            this.tb_artifactX.PCDText = "";
            this.tb_artifactX.ReadOnly = true;
            this.tb_artifactX.TabStop = false;
            this.tb_artifactX.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_artifactX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_artifactX.WarningStarVisibility = false;
            // 
            // lbl_centerZ
            // 
            resources.ApplyResources(this.lbl_centerZ, "lbl_centerZ");
            this.lbl_centerZ.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_centerZ.ForeColor = System.Drawing.SystemColors.Control;
            this.lbl_centerZ.Name = "lbl_centerZ";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.ForeColor = System.Drawing.SystemColors.Control;
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.ForeColor = System.Drawing.SystemColors.Control;
            this.label6.Name = "label6";
            // 
            // tb_artifactY
            // 
            resources.ApplyResources(this.tb_artifactY, "tb_artifactY");
            this.tb_artifactY.Name = "tb_artifactY";
            this.tb_artifactY.PCDText = "";
            this.tb_artifactY.ReadOnly = true;
            this.tb_artifactY.TabStop = false;
            this.tb_artifactY.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_artifactY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_artifactY.WarningStarVisibility = false;
            // 
            // ck_zSet
            // 
            resources.ApplyResources(this.ck_zSet, "ck_zSet");
            this.tableLayoutPanel8.SetColumnSpan(this.ck_zSet, 2);
            this.ck_zSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_zSet.Name = "ck_zSet";
            this.ck_zSet.UseVisualStyleBackColor = true;
            this.ck_zSet.CheckedChanged += new System.EventHandler(this.ck_zSet_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.gb_learningResults, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_inputValues, 5, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.motionParamControl1, 4);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel1.SetRowSpan(this.motionParamControl1, 2);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // panel_forCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_forCounter, 4);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_forCounter, 4);
            // 
            // gb_inputValues
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_inputValues, 4);
            this.gb_inputValues.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_inputValues, "gb_inputValues");
            this.gb_inputValues.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_inputValues.Name = "gb_inputValues";
            this.tableLayoutPanel1.SetRowSpan(this.gb_inputValues, 2);
            this.gb_inputValues.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_artifactD, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label20.ForeColor = System.Drawing.SystemColors.Control;
            this.label20.Name = "label20";
            // 
            // tb_artifactD
            // 
            resources.ApplyResources(this.tb_artifactD, "tb_artifactD");
            this.tb_artifactD.Name = "tb_artifactD";
            this.tb_artifactD.PCDText = "";
            this.tb_artifactD.ReadOnly = false;
            this.tb_artifactD.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_artifactD.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_artifactD.WarningStarVisibility = true;
            this.tb_artifactD.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
            // 
            // Form_FindCenter
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_FindCenter";
            this.Load += new System.EventHandler(this.Form_FindCenter_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.gb_learningResults.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_inputValues.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gb_learningResults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_forCounter;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private System.Windows.Forms.GroupBox gb_inputValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_artifactD;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_artifactX;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_artifactY;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_artifactZ;
        private System.Windows.Forms.Label lbl_centerZ;
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        private System.Windows.Forms.CheckBox ck_zSet;
    }
}
