using KeyBoard;

namespace NCLiteUI.Forms.CustomControl
{
    partial class PelvavelToolUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelvavelToolUpdate));
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.gb_toolCompensation = new System.Windows.Forms.GroupBox();
            this.tlp_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.tb_diffLen = new System.Windows.Forms.TextBox();
            this.tb_newLen = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_currentLen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chk_SignMode = new System.Windows.Forms.CheckBox();
            this.gb_toolOffset = new System.Windows.Forms.GroupBox();
            this.tlp_top = new System.Windows.Forms.TableLayoutPanel();
            this.chk_DiameterMode = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_tableType = new System.Windows.Forms.ComboBox();
            this.lbl_TargetTurret = new System.Windows.Forms.Label();
            this.cb_Turret = new System.Windows.Forms.ComboBox();
            this.cb_useVariable = new System.Windows.Forms.CheckBox();
            this.tb_variableValue = new PCDStarTextBox();
            this.gb_preset = new System.Windows.Forms.GroupBox();
            this.tbl_config = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_toolNumber = new PCDStarTextBox();
            this.cb_targetComp = new System.Windows.Forms.ComboBox();
            this.cb_targetTool = new System.Windows.Forms.ComboBox();
            this.tlp_main.SuspendLayout();
            this.gb_toolCompensation.SuspendLayout();
            this.tlp_bottom.SuspendLayout();
            this.gb_toolOffset.SuspendLayout();
            this.tlp_top.SuspendLayout();
            this.gb_preset.SuspendLayout();
            this.tbl_config.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            resources.ApplyResources(this.tlp_main, "tlp_main");
            this.tlp_main.Controls.Add(this.gb_toolCompensation, 0, 2);
            this.tlp_main.Controls.Add(this.gb_toolOffset, 0, 0);
            this.tlp_main.Name = "tlp_main";
            // 
            // gb_toolCompensation
            // 
            this.gb_toolCompensation.Controls.Add(this.tlp_bottom);
            resources.ApplyResources(this.gb_toolCompensation, "gb_toolCompensation");
            this.gb_toolCompensation.Name = "gb_toolCompensation";
            this.gb_toolCompensation.TabStop = false;
            // 
            // tlp_bottom
            // 
            resources.ApplyResources(this.tlp_bottom, "tlp_bottom");
            this.tlp_bottom.Controls.Add(this.tb_diffLen, 1, 3);
            this.tlp_bottom.Controls.Add(this.tb_newLen, 1, 2);
            this.tlp_bottom.Controls.Add(this.label5, 0, 3);
            this.tlp_bottom.Controls.Add(this.label3, 0, 1);
            this.tlp_bottom.Controls.Add(this.tb_currentLen, 1, 1);
            this.tlp_bottom.Controls.Add(this.label4, 0, 2);
            this.tlp_bottom.Controls.Add(this.chk_SignMode, 0, 4);
            this.tlp_bottom.Name = "tlp_bottom";
            // 
            // tb_diffLen
            // 
            resources.ApplyResources(this.tb_diffLen, "tb_diffLen");
            this.tb_diffLen.Name = "tb_diffLen";
            this.tb_diffLen.ReadOnly = true;
            this.tb_diffLen.TabStop = false;
            // 
            // tb_newLen
            // 
            resources.ApplyResources(this.tb_newLen, "tb_newLen");
            this.tb_newLen.Name = "tb_newLen";
            this.tb_newLen.ReadOnly = true;
            this.tb_newLen.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_currentLen
            // 
            resources.ApplyResources(this.tb_currentLen, "tb_currentLen");
            this.tb_currentLen.Name = "tb_currentLen";
            this.tb_currentLen.ReadOnly = true;
            this.tb_currentLen.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chk_SignMode
            // 
            resources.ApplyResources(this.chk_SignMode, "chk_SignMode");
            this.chk_SignMode.Name = "chk_SignMode";
            this.chk_SignMode.UseVisualStyleBackColor = true;
            this.chk_SignMode.CheckedChanged += new System.EventHandler(this.chk_SignMode_CheckedChanged);
            // 
            // gb_toolOffset
            // 
            this.gb_toolOffset.BackColor = System.Drawing.Color.Silver;
            this.gb_toolOffset.Controls.Add(this.tlp_top);
            resources.ApplyResources(this.gb_toolOffset, "gb_toolOffset");
            this.gb_toolOffset.Name = "gb_toolOffset";
            this.tlp_main.SetRowSpan(this.gb_toolOffset, 2);
            this.gb_toolOffset.TabStop = false;
            // 
            // tlp_top
            // 
            resources.ApplyResources(this.tlp_top, "tlp_top");
            this.tlp_top.Controls.Add(this.chk_DiameterMode, 0, 6);
            this.tlp_top.Controls.Add(this.label6, 0, 0);
            this.tlp_top.Controls.Add(this.cb_tableType, 1, 0);
            this.tlp_top.Controls.Add(this.lbl_TargetTurret, 0, 1);
            this.tlp_top.Controls.Add(this.cb_Turret, 1, 1);
            this.tlp_top.Controls.Add(this.cb_useVariable, 0, 2);
            this.tlp_top.Controls.Add(this.tb_variableValue, 1, 2);
            this.tlp_top.Controls.Add(this.gb_preset, 0, 3);
            this.tlp_top.Name = "tlp_top";
            // 
            // chk_DiameterMode
            // 
            resources.ApplyResources(this.chk_DiameterMode, "chk_DiameterMode");
            this.chk_DiameterMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_DiameterMode.Name = "chk_DiameterMode";
            this.chk_DiameterMode.UseVisualStyleBackColor = true;
            this.chk_DiameterMode.CheckedChanged += new System.EventHandler(this.chk_DiameterMode_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cb_tableType
            // 
            resources.ApplyResources(this.cb_tableType, "cb_tableType");
            this.cb_tableType.DropDownHeight = 200;
            this.cb_tableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tableType.FormattingEnabled = true;
            this.cb_tableType.Name = "cb_tableType";
            this.cb_tableType.SelectedIndexChanged += new System.EventHandler(this.cb_tableType_SelectedIndexChanged);
            // 
            // lbl_TargetTurret
            // 
            resources.ApplyResources(this.lbl_TargetTurret, "lbl_TargetTurret");
            this.lbl_TargetTurret.Name = "lbl_TargetTurret";
            // 
            // cb_Turret
            // 
            resources.ApplyResources(this.cb_Turret, "cb_Turret");
            this.cb_Turret.DropDownHeight = 200;
            this.cb_Turret.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Turret.FormattingEnabled = true;
            this.cb_Turret.Items.AddRange(new object[] {
            resources.GetString("cb_Turret.Items")});
            this.cb_Turret.Name = "cb_Turret";
            this.cb_Turret.SelectedIndexChanged += new System.EventHandler(this.cb_Turret_SelectedIndexChanged);
            // 
            // cb_useVariable
            // 
            resources.ApplyResources(this.cb_useVariable, "cb_useVariable");
            this.cb_useVariable.Name = "cb_useVariable";
            this.cb_useVariable.UseVisualStyleBackColor = true;
            this.cb_useVariable.CheckedChanged += new System.EventHandler(this.cb_useVariable_CheckedChanged);
            // 
            // tb_variableValue
            // 
            resources.ApplyResources(this.tb_variableValue, "tb_variableValue");
            ((System.Windows.Forms.Control)this.tb_variableValue).Name = "tb_variableValue";
            this.tb_variableValue.PCDText = "";
            this.tb_variableValue.ReadOnly = false;
            this.tb_variableValue.TextEntryMode = EntryMode.Keyboard;
            this.tb_variableValue.ValueType = eTextType.eNone;
            this.tb_variableValue.WarningStarVisibility = true;
            this.tb_variableValue.TextChangedEvent += new System.EventHandler(this.VariablePCDTextChanged);
            // 
            // gb_preset
            // 
            this.tlp_top.SetColumnSpan(this.gb_preset, 2);
            this.gb_preset.Controls.Add(this.tbl_config);
            resources.ApplyResources(this.gb_preset, "gb_preset");
            this.gb_preset.Name = "gb_preset";
            this.tlp_top.SetRowSpan(this.gb_preset, 3);
            this.gb_preset.TabStop = false;
            this.gb_preset.Paint += new System.Windows.Forms.PaintEventHandler(this.gb_preset_Paint);
            // 
            // tbl_config
            // 
            resources.ApplyResources(this.tbl_config, "tbl_config");
            this.tbl_config.Controls.Add(this.label8, 0, 1);
            this.tbl_config.Controls.Add(this.label7, 0, 2);
            this.tbl_config.Controls.Add(this.label1, 0, 0);
            this.tbl_config.Controls.Add(this.tb_toolNumber, 1, 0);
            this.tbl_config.Controls.Add(this.cb_targetComp, 1, 2);
            this.tbl_config.Controls.Add(this.cb_targetTool, 1, 1);
            this.tbl_config.Name = "tbl_config";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_toolNumber
            // 
            resources.ApplyResources(this.tb_toolNumber, "tb_toolNumber");
            ((System.Windows.Forms.Control)this.tb_toolNumber).Name = "tb_toolNumber";
            this.tb_toolNumber.PCDText = "0";
            this.tb_toolNumber.ReadOnly = false;
            this.tb_toolNumber.TextEntryMode = EntryMode.NumPad;
            this.tb_toolNumber.ValueType = eTextType.ePositiveInteger;
            this.tb_toolNumber.WarningStarVisibility = false;
            this.tb_toolNumber.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // cb_targetComp
            // 
            resources.ApplyResources(this.cb_targetComp, "cb_targetComp");
            this.cb_targetComp.DropDownHeight = 200;
            this.cb_targetComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_targetComp.FormattingEnabled = true;
            this.cb_targetComp.Name = "cb_targetComp";
            this.cb_targetComp.SelectedIndexChanged += new System.EventHandler(this.cb_targetComp_SelectedIndexChanged);
            // 
            // cb_targetTool
            // 
            resources.ApplyResources(this.cb_targetTool, "cb_targetTool");
            this.cb_targetTool.DropDownHeight = 200;
            this.cb_targetTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_targetTool.FormattingEnabled = true;
            this.cb_targetTool.Items.AddRange(new object[] {
            resources.GetString("cb_targetTool.Items")});
            this.cb_targetTool.Name = "cb_targetTool";
            this.cb_targetTool.SelectedIndexChanged += new System.EventHandler(this.cb_targetTool_SelectedIndexChanged);
            // 
            // PelvavelToolUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.Controls.Add(this.tlp_main);
            this.Name = "PelvavelToolUpdate";
            this.tlp_main.ResumeLayout(false);
            this.gb_toolCompensation.ResumeLayout(false);
            this.tlp_bottom.ResumeLayout(false);
            this.tlp_bottom.PerformLayout();
            this.gb_toolOffset.ResumeLayout(false);
            this.tlp_top.ResumeLayout(false);
            this.tlp_top.PerformLayout();
            this.gb_preset.ResumeLayout(false);
            this.tbl_config.ResumeLayout(false);
            this.tbl_config.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.GroupBox gb_toolOffset;
        private System.Windows.Forms.GroupBox gb_toolCompensation;
        private System.Windows.Forms.TableLayoutPanel tlp_bottom;
        private System.Windows.Forms.TextBox tb_diffLen;
        private System.Windows.Forms.TextBox tb_newLen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_currentLen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chk_SignMode;
        private System.Windows.Forms.TableLayoutPanel tlp_top;
        private System.Windows.Forms.CheckBox chk_DiameterMode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private PCDStarTextBox tb_toolNumber;
        private System.Windows.Forms.ComboBox cb_tableType;
        private System.Windows.Forms.ComboBox cb_targetComp;
        private System.Windows.Forms.ComboBox cb_targetTool;
        private System.Windows.Forms.Label lbl_TargetTurret;
        private System.Windows.Forms.ComboBox cb_Turret;
        private System.Windows.Forms.CheckBox cb_useVariable;
        private PCDStarTextBox tb_variableValue;
        private System.Windows.Forms.GroupBox gb_preset;
        private System.Windows.Forms.TableLayoutPanel tbl_config;
    }
}
