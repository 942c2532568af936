using NCLiteUI.Forms.CustomControl;
namespace NCLiteUI.Forms.CustomControl
{
    partial class LorvelioToolUpdate
    {
        #region Fields

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.TextBox tb_currentLen;
        private System.Windows.Forms.TextBox tb_newLen;
        private System.Windows.Forms.TextBox tb_diffLen;
        private System.Windows.Forms.TableLayoutPanel tlp_top;
        private System.Windows.Forms.Label label1;
        private PCDStarTextBox tb_toolNumber;
        private System.Windows.Forms.ComboBox cb_toolPosition;
        private System.Windows.Forms.ComboBox cb_targetComp;
        private System.Windows.Forms.ComboBox combo_targetTool;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gb_toolCompensation;
        private System.Windows.Forms.TableLayoutPanel tlp_bottom;
        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.GroupBox gb_toolOffset;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorvelioToolUpdate));
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_currentLen = new System.Windows.Forms.TextBox();
            this.tb_newLen = new System.Windows.Forms.TextBox();
            this.tb_diffLen = new System.Windows.Forms.TextBox();
            this.gb_toolCompensation = new System.Windows.Forms.GroupBox();
            this.tlp_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_top = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_targetComp = new System.Windows.Forms.ComboBox();
            this.combo_targetTool = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_toolNumber = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.cb_toolPosition = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.gb_toolOffset = new System.Windows.Forms.GroupBox();
            this.gb_toolCompensation.SuspendLayout();
            this.tlp_bottom.SuspendLayout();
            this.tlp_top.SuspendLayout();
            this.tlp_main.SuspendLayout();
            this.gb_toolOffset.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tb_currentLen
            // 
            resources.ApplyResources(this.tb_currentLen, "tb_currentLen");
            this.tb_currentLen.Name = "tb_currentLen";
            this.tb_currentLen.ReadOnly = true;
            this.tb_currentLen.TabStop = false;
            // 
            // tb_newLen
            // 
            resources.ApplyResources(this.tb_newLen, "tb_newLen");
            this.tb_newLen.Name = "tb_newLen";
            this.tb_newLen.ReadOnly = true;
            this.tb_newLen.TabStop = false;
            // 
            // tb_diffLen
            // 
            resources.ApplyResources(this.tb_diffLen, "tb_diffLen");
            this.tb_diffLen.Name = "tb_diffLen";
            this.tb_diffLen.ReadOnly = true;
            this.tb_diffLen.TabStop = false;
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
            this.tlp_bottom.Name = "tlp_bottom";
            // 
            // tlp_top
            // 
            resources.ApplyResources(this.tlp_top, "tlp_top");
            this.tlp_top.Controls.Add(this.label8, 0, 2);
            this.tlp_top.Controls.Add(this.label7, 0, 3);
            this.tlp_top.Controls.Add(this.cb_targetComp, 1, 3);
            this.tlp_top.Controls.Add(this.combo_targetTool, 1, 2);
            this.tlp_top.Controls.Add(this.label1, 0, 0);
            this.tlp_top.Controls.Add(this.tb_toolNumber, 1, 0);
            this.tlp_top.Controls.Add(this.cb_toolPosition, 1, 1);
            this.tlp_top.Controls.Add(this.label6, 0, 1);
            this.tlp_top.Name = "tlp_top";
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
            // cb_targetComp
            // 
            resources.ApplyResources(this.cb_targetComp, "cb_targetComp");
            this.cb_targetComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_targetComp.FormattingEnabled = true;
            this.cb_targetComp.DropDownHeight = 200;
            this.cb_targetComp.Name = "cb_targetComp";
            this.cb_targetComp.SelectedIndexChanged += new System.EventHandler(this.cb_targetComp_SelectedIndexChanged);
            // 
            // combo_targetTool
            // 
            resources.ApplyResources(this.combo_targetTool, "combo_targetTool");
            this.combo_targetTool.DropDownHeight = 200;
            this.combo_targetTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_targetTool.FormattingEnabled = true;
            this.combo_targetTool.Items.AddRange(new object[] {
            resources.GetString("combo_targetTool.Items")});
            this.combo_targetTool.Name = "combo_targetTool";
            this.combo_targetTool.SelectedIndexChanged += new System.EventHandler(this.cb_targetTool_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_toolNumber
            // 
            resources.ApplyResources(this.tb_toolNumber, "tb_toolNumber");
            this.tb_toolNumber.Name = "tb_toolNumber";
            this.tb_toolNumber.PCDText = "0";
            this.tb_toolNumber.ReadOnly = false;
            this.tb_toolNumber.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_toolNumber.ValueType = eTextType.ePositiveInteger;
            this.tb_toolNumber.WarningStarVisibility = false;
            this.tb_toolNumber.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // cb_toolPosition
            // 
            resources.ApplyResources(this.cb_toolPosition, "cb_toolPosition");
            this.cb_toolPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_toolPosition.FormattingEnabled = true;
            this.cb_toolPosition.Name = "cb_toolPosition";
            this.cb_toolPosition.SelectedIndexChanged += new System.EventHandler(this.cb_toolPosition_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tlp_main
            // 
            resources.ApplyResources(this.tlp_main, "tlp_main");
            this.tlp_main.Controls.Add(this.gb_toolCompensation, 0, 2);
            this.tlp_main.Controls.Add(this.gb_toolOffset, 0, 0);
            this.tlp_main.Name = "tlp_main";
            // 
            // gb_toolOffset
            // 
            this.gb_toolOffset.Controls.Add(this.tlp_top);
            resources.ApplyResources(this.gb_toolOffset, "gb_toolOffset");
            this.gb_toolOffset.Name = "gb_toolOffset";
            this.tlp_main.SetRowSpan(this.gb_toolOffset, 2);
            this.gb_toolOffset.TabStop = false;
            // 
            // LorvelioToolUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.Controls.Add(this.tlp_main);
            this.Name = "LorvelioToolUpdate";
            this.gb_toolCompensation.ResumeLayout(false);
            this.tlp_bottom.ResumeLayout(false);
            this.tlp_bottom.PerformLayout();
            this.tlp_top.ResumeLayout(false);
            this.tlp_top.PerformLayout();
            this.tlp_main.ResumeLayout(false);
            this.gb_toolOffset.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion





    }
}
