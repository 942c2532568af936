namespace NCLiteUI.Forms
{
    partial class Form_NewProbe : baseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components  = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_NewProbe));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_ProbeInfo = new System.Windows.Forms.TableLayoutPanel();
            this.tb_probePocket = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_tip_Diameter_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_tool_length_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_ProbeName = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_instructions = new System.Windows.Forms.GroupBox();
            this.rtb_instructions = new NCLiteUI.Forms.CustomControl.CommentNoBorderControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel_ProbeInfo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_instructions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label16.Name = "label16";
            // 
            // tableLayoutPanel_ProbeInfo
            // 
            resources.ApplyResources(this.tableLayoutPanel_ProbeInfo, "tableLayoutPanel_ProbeInfo");
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel_ProbeInfo, 4);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.tb_probePocket, 1, 0);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.tb_tip_Diameter_nom, 1, 1);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.tb_tool_length_nom, 1, 2);
            this.tableLayoutPanel_ProbeInfo.Controls.Add(this.tb_ProbeName, 1, 3);
            this.tableLayoutPanel_ProbeInfo.Name = "tableLayoutPanel_ProbeInfo";
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel_ProbeInfo, 4);
            // 
            // tb_probePocket
            // 
            resources.ApplyResources(this.tb_probePocket, "tb_probePocket");
            this.tb_probePocket.Name = "tb_probePocket";
            this.tb_probePocket.PCDText = "";
            this.tb_probePocket.ReadOnly = false;
            this.tb_probePocket.TextEntryMode = KeyBoard.EntryMode.numeric;
            this.tb_probePocket.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_probePocket.WarningStarVisibility = true;
            this.tb_probePocket.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_tip_Diameter_nom
            // 
            resources.ApplyResources(this.tb_tip_Diameter_nom, "tb_tip_Diameter_nom");
            this.tb_tip_Diameter_nom.Name = "tb_tip_Diameter_nom";
            this.tb_tip_Diameter_nom.PCDText = "";
            this.tb_tip_Diameter_nom.ReadOnly = false;
            this.tb_tip_Diameter_nom.TextEntryMode = KeyBoard.EntryMode.numeric;
            this.tb_tip_Diameter_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_tip_Diameter_nom.WarningStarVisibility = true;
            this.tb_tip_Diameter_nom.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_tool_length_nom
            // 
            resources.ApplyResources(this.tb_tool_length_nom, "tb_tool_length_nom");
            this.tb_tool_length_nom.Name = "tb_tool_length_nom";
            this.tb_tool_length_nom.PCDText = "";
            this.tb_tool_length_nom.ReadOnly = false;
            this.tb_tool_length_nom.TextEntryMode = KeyBoard.EntryMode.numeric;
            this.tb_tool_length_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_tool_length_nom.WarningStarVisibility = true;
            this.tb_tool_length_nom.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tb_ProbeName
            // 
            resources.ApplyResources(this.tb_ProbeName, "tb_ProbeName");
            this.tb_ProbeName.Name = "tb_ProbeName";
            this.tb_ProbeName.PCDText = "";
            this.tb_ProbeName.ReadOnly = false;
            this.tb_ProbeName.TextEntryMode = KeyBoard.EntryMode.alpha;
            this.tb_ProbeName.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eNone;
            this.tb_ProbeName.WarningStarVisibility = true;
            this.tb_ProbeName.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel_ProbeInfo, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.gb_instructions, 3, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.SetColumnSpan(this.gb_instructions, 4);
            // 
            // gb_instructions
            // 
            this.gb_instructions.Controls.Add(this.rtb_instructions);
            resources.ApplyResources(this.gb_instructions, "gb_instructions");
            this.gb_instructions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_instructions.Name = "gb_instructions";
            this.tableLayoutPanel2.SetRowSpan(this.gb_instructions, 4);
            this.gb_instructions.TabStop = false;
            // 
            // rtb_instructions
            // 
            this.rtb_instructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.rtb_instructions.CommentText = "";
            resources.ApplyResources(this.rtb_instructions, "rtb_instructions");
            this.rtb_instructions.Name = "rtb_instructions";
            this.rtb_instructions.TextEntryMode = KeyBoard.EntryMode.alpha;
            // 
            // Form_NewProbe
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Form_NewProbe";
            this.Load += new System.EventHandler(this.Form_NewProbe_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel_ProbeInfo.ResumeLayout(false);
            this.tableLayoutPanel_ProbeInfo.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gb_instructions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ProbeInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.GroupBox gb_instructions;
        private CustomControl.PCDStarTextBox tb_probePocket;
        private CustomControl.PCDStarTextBox tb_tip_Diameter_nom;
        private CustomControl.PCDStarTextBox tb_tool_length_nom;
        private CustomControl.PCDStarTextBox tb_ProbeName;
        private CustomControl.CommentNoBorderControl rtb_instructions;
    }
}
