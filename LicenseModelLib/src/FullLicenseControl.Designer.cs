namespace LicenseModelLib
{
    partial class FullLicenseControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullLicenseControl));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl_ConditionText = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_licType = new System.Windows.Forms.TextBox();
            this.tb_conditionValue = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cb_packLevel = new System.Windows.Forms.ComboBox();
            this.cb_5axisOption = new System.Windows.Forms.ComboBox();
            this.cb_kineSetup = new System.Windows.Forms.ComboBox();
            this.tb_effectiveTime = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_ConditionText, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label23, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_licType, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_conditionValue, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label19, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label20, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label24, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.cb_packLevel, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.cb_5axisOption, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.cb_kineSetup, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.tb_effectiveTime, 1, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lbl_ConditionText
            // 
            resources.ApplyResources(this.lbl_ConditionText, "lbl_ConditionText");
            this.lbl_ConditionText.Name = "lbl_ConditionText";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // tb_licType
            // 
            this.tb_licType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_licType, "tb_licType");
            this.tb_licType.Name = "tb_licType";
            this.tb_licType.ReadOnly = true;
            this.tb_licType.TabStop = false;
            // 
            // tb_conditionValue
            // 
            this.tb_conditionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_conditionValue, "tb_conditionValue");
            this.tb_conditionValue.Name = "tb_conditionValue";
            this.tb_conditionValue.ReadOnly = true;
            this.tb_conditionValue.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // cb_packLevel
            // 
            resources.ApplyResources(this.cb_packLevel, "cb_packLevel");
            this.cb_packLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cb_packLevel.FormattingEnabled = true;
            this.cb_packLevel.Name = "cb_packLevel";
            this.cb_packLevel.TabStop = false;
            // 
            // cb_5axisOption
            // 
            resources.ApplyResources(this.cb_5axisOption, "cb_5axisOption");
            this.cb_5axisOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cb_5axisOption.FormattingEnabled = true;
            this.cb_5axisOption.Name = "cb_5axisOption";
            this.cb_5axisOption.TabStop = false;
            // 
            // cb_kineSetup
            // 
            resources.ApplyResources(this.cb_kineSetup, "cb_kineSetup");
            this.cb_kineSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cb_kineSetup.FormattingEnabled = true;
            this.cb_kineSetup.Name = "cb_kineSetup";
            this.cb_kineSetup.TabStop = false;
            // 
            // tb_effectiveTime
            // 
            this.tb_effectiveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_effectiveTime, "tb_effectiveTime");
            this.tb_effectiveTime.Name = "tb_effectiveTime";
            this.tb_effectiveTime.ReadOnly = true;
            this.tb_effectiveTime.TabStop = false;
            // 
            // FullLicenseControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "FullLicenseControl";
            this.Load += new System.EventHandler(this.FullLicenseControl_Load);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbl_ConditionText;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tb_licType;
        private System.Windows.Forms.TextBox tb_conditionValue;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cb_packLevel;
        private System.Windows.Forms.ComboBox cb_5axisOption;
        private System.Windows.Forms.ComboBox cb_kineSetup;
        private System.Windows.Forms.TextBox tb_effectiveTime;
    }
}
