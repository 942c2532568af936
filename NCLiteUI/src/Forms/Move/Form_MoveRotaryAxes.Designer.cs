namespace NCLiteUI.Forms.Move {
	partial class Form_MoveRotaryAxes {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MoveRotaryAxes));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gb_Rotation = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel_Rotation = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_axis1 = new System.Windows.Forms.Label();
			this.lbl_axis2 = new System.Windows.Forms.Label();
			this.lbl_axis3 = new System.Windows.Forms.Label();
			this.tb_angle1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_angle3 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_angle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_safePos_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_safePos_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_safePos_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.lbl_W = new System.Windows.Forms.Label();
			this.tb_safepos_W = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.panelCounter = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tablelayout_PrimaryDirection = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_primary_direction_definition = new System.Windows.Forms.Label();
			this.rb_xp = new System.Windows.Forms.RadioButton();
			this.rb_xm = new System.Windows.Forms.RadioButton();
			this.rb_yp = new System.Windows.Forms.RadioButton();
			this.rb_ym = new System.Windows.Forms.RadioButton();
			this.rb_zp = new System.Windows.Forms.RadioButton();
			this.rb_zm = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.gb_Rotation.SuspendLayout();
			this.tableLayoutPanel_Rotation.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tablelayout_PrimaryDirection.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.gb_Rotation, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.commentControl1, 0, 17);
			this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.panelCounter, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 5, 6);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// gb_Rotation
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.gb_Rotation, 5);
			this.gb_Rotation.Controls.Add(this.tableLayoutPanel_Rotation);
			resources.ApplyResources(this.gb_Rotation, "gb_Rotation");
			this.gb_Rotation.Name = "gb_Rotation";
			this.tableLayoutPanel1.SetRowSpan(this.gb_Rotation, 6);
			this.tabSchemeProvider1.SetTabScheme(this.gb_Rotation, SMcMaster.TabOrderManager.TabScheme.AutoTabOrder);
			this.gb_Rotation.TabStop = false;
			// 
			// tableLayoutPanel_Rotation
			// 
			resources.ApplyResources(this.tableLayoutPanel_Rotation, "tableLayoutPanel_Rotation");
			this.tableLayoutPanel_Rotation.Controls.Add(this.lbl_axis1, 0, 0);
			this.tableLayoutPanel_Rotation.Controls.Add(this.lbl_axis2, 0, 1);
			this.tableLayoutPanel_Rotation.Controls.Add(this.lbl_axis3, 0, 2);
			this.tableLayoutPanel_Rotation.Controls.Add(this.tb_angle1, 1, 0);
			this.tableLayoutPanel_Rotation.Controls.Add(this.tb_angle3, 1, 2);
			this.tableLayoutPanel_Rotation.Controls.Add(this.tb_angle2, 1, 1);
			this.tableLayoutPanel_Rotation.Name = "tableLayoutPanel_Rotation";
			// 
			// lbl_axis1
			// 
			resources.ApplyResources(this.lbl_axis1, "lbl_axis1");
			this.lbl_axis1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_axis1.Name = "lbl_axis1";
			// 
			// lbl_axis2
			// 
			resources.ApplyResources(this.lbl_axis2, "lbl_axis2");
			this.lbl_axis2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_axis2.Name = "lbl_axis2";
			// 
			// lbl_axis3
			// 
			resources.ApplyResources(this.lbl_axis3, "lbl_axis3");
			this.lbl_axis3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_axis3.Name = "lbl_axis3";
			// 
			// tb_angle1
			// 
			resources.ApplyResources(this.tb_angle1, "tb_angle1");
			this.tb_angle1.Name = "tb_angle1";
			this.tb_angle1.PCDText = "";
			this.tb_angle1.ReadOnly = false;
			this.tb_angle1.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_angle1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_angle1.WarningStarVisibility = true;
			this.tb_angle1.event_RuleForInputValue += new NCLiteUI.Forms.CustomControl.PCDStarTextBox.PCDRuleForInputValue(this.value_event_RuleForInputValue);
			this.tb_angle1.TextChangedEvent += new System.EventHandler(this.CheckAndFireEventOfAngleChange);
			// 
			// tb_angle3
			// 
			resources.ApplyResources(this.tb_angle3, "tb_angle3");
			this.tb_angle3.Name = "tb_angle3";
			this.tb_angle3.PCDText = "";
			this.tb_angle3.ReadOnly = false;
			this.tb_angle3.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_angle3.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_angle3.WarningStarVisibility = true;
			this.tb_angle3.event_RuleForInputValue += new NCLiteUI.Forms.CustomControl.PCDStarTextBox.PCDRuleForInputValue(this.value_event_RuleForInputValue);
			this.tb_angle3.TextChangedEvent += new System.EventHandler(this.CheckAndFireEventOfAngleChange);
			// 
			// tb_angle2
			// 
			resources.ApplyResources(this.tb_angle2, "tb_angle2");
			this.tb_angle2.Name = "tb_angle2";
			this.tb_angle2.PCDText = "";
			this.tb_angle2.ReadOnly = false;
			this.tb_angle2.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_angle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_angle2.WarningStarVisibility = true;
			this.tb_angle2.event_RuleForInputValue += new NCLiteUI.Forms.CustomControl.PCDStarTextBox.PCDRuleForInputValue(this.value_event_RuleForInputValue);
			this.tb_angle2.TextChangedEvent += new System.EventHandler(this.CheckAndFireEventOfAngleChange);
			// 
			// commentControl1
			// 
			resources.ApplyResources(this.commentControl1, "commentControl1");
			this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
			this.tableLayoutPanel1.SetColumnSpan(this.commentControl1, 5);
			this.commentControl1.CommentText = "";
			this.commentControl1.CommentTitle = "";
			this.commentControl1.Name = "commentControl1";
			this.tableLayoutPanel1.SetRowSpan(this.commentControl1, 4);
			this.commentControl1.TextEntryMode = KeyBoard.EntryMode.MBL_KEYBOARD;
			// 
			// groupBox3
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 5);
			this.groupBox3.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Name = "groupBox3";
			this.tableLayoutPanel1.SetRowSpan(this.groupBox3, 6);
			this.tabSchemeProvider1.SetTabScheme(this.groupBox3, SMcMaster.TabOrderManager.TabScheme.AutoTabOrder);
			this.groupBox3.TabStop = false;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.tb_safePos_x, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.tb_safePos_z, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.tb_safePos_y, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.lbl_W, 0, 3);
			this.tableLayoutPanel4.Controls.Add(this.tb_safepos_W, 1, 3);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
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
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Name = "label4";
			// 
			// tb_safePos_x
			// 
			resources.ApplyResources(this.tb_safePos_x, "tb_safePos_x");
			this.tb_safePos_x.Name = "tb_safePos_x";
			this.tb_safePos_x.PCDText = "";
			this.tb_safePos_x.ReadOnly = false;
			this.tb_safePos_x.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_safePos_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_safePos_x.WarningStarVisibility = true;
			this.tb_safePos_x.event_RuleForInputValue += new NCLiteUI.Forms.CustomControl.PCDStarTextBox.PCDRuleForInputValue(this.value_event_RuleForInputValue);
			this.tb_safePos_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
			// 
			// tb_safePos_z
			// 
			resources.ApplyResources(this.tb_safePos_z, "tb_safePos_z");
			this.tb_safePos_z.Name = "tb_safePos_z";
			this.tb_safePos_z.PCDText = "";
			this.tb_safePos_z.ReadOnly = false;
			this.tb_safePos_z.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_safePos_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_safePos_z.WarningStarVisibility = true;
			this.tb_safePos_z.event_RuleForInputValue += new NCLiteUI.Forms.CustomControl.PCDStarTextBox.PCDRuleForInputValue(this.value_event_RuleForInputValue);
			this.tb_safePos_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
			// 
			// tb_safePos_y
			// 
			resources.ApplyResources(this.tb_safePos_y, "tb_safePos_y");
			this.tb_safePos_y.Name = "tb_safePos_y";
			this.tb_safePos_y.PCDText = "";
			this.tb_safePos_y.ReadOnly = false;
			this.tb_safePos_y.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_safePos_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_safePos_y.WarningStarVisibility = true;
			this.tb_safePos_y.event_RuleForInputValue += new NCLiteUI.Forms.CustomControl.PCDStarTextBox.PCDRuleForInputValue(this.value_event_RuleForInputValue);
			this.tb_safePos_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
			// 
			// lbl_W
			// 
			resources.ApplyResources(this.lbl_W, "lbl_W");
			this.lbl_W.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_W.Name = "lbl_W";
			// 
			// tb_safepos_W
			// 
			resources.ApplyResources(this.tb_safepos_W, "tb_safepos_W");
			this.tb_safepos_W.Name = "tb_safepos_W";
			this.tb_safepos_W.PCDText = "";
			this.tb_safepos_W.ReadOnly = false;
			this.tb_safepos_W.TextEntryMode = KeyBoard.EntryMode.INSTALLED_KEYBOARD;
			this.tb_safepos_W.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_safepos_W.WarningStarVisibility = true;
			this.tb_safepos_W.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
			// 
			// panelCounter
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panelCounter, 5);
			resources.ApplyResources(this.panelCounter, "panelCounter");
			this.panelCounter.Name = "panelCounter";
			this.tableLayoutPanel1.SetRowSpan(this.panelCounter, 7);
			// 
			// groupBox1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
			this.groupBox1.Controls.Add(this.tablelayout_PrimaryDirection);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 15);
			this.groupBox1.TabStop = false;
			// 
			// tablelayout_PrimaryDirection
			// 
			resources.ApplyResources(this.tablelayout_PrimaryDirection, "tablelayout_PrimaryDirection");
			this.tablelayout_PrimaryDirection.Controls.Add(this.lbl_primary_direction_definition, 0, 0);
			this.tablelayout_PrimaryDirection.Controls.Add(this.rb_xp, 0, 5);
			this.tablelayout_PrimaryDirection.Controls.Add(this.rb_xm, 1, 5);
			this.tablelayout_PrimaryDirection.Controls.Add(this.rb_yp, 0, 6);
			this.tablelayout_PrimaryDirection.Controls.Add(this.rb_ym, 1, 6);
			this.tablelayout_PrimaryDirection.Controls.Add(this.rb_zp, 0, 7);
			this.tablelayout_PrimaryDirection.Controls.Add(this.rb_zm, 1, 7);
			this.tablelayout_PrimaryDirection.Name = "tablelayout_PrimaryDirection";
			// 
			// lbl_primary_direction_definition
			// 
			resources.ApplyResources(this.lbl_primary_direction_definition, "lbl_primary_direction_definition");
			this.tablelayout_PrimaryDirection.SetColumnSpan(this.lbl_primary_direction_definition, 2);
			this.lbl_primary_direction_definition.Name = "lbl_primary_direction_definition";
			this.tablelayout_PrimaryDirection.SetRowSpan(this.lbl_primary_direction_definition, 5);
			// 
			// rb_xp
			// 
			resources.ApplyResources(this.rb_xp, "rb_xp");
			this.rb_xp.Name = "rb_xp";
			this.rb_xp.TabStop = true;
			this.rb_xp.UseVisualStyleBackColor = true;
			// 
			// rb_xm
			// 
			resources.ApplyResources(this.rb_xm, "rb_xm");
			this.rb_xm.Name = "rb_xm";
			this.rb_xm.TabStop = true;
			this.rb_xm.UseVisualStyleBackColor = true;
			// 
			// rb_yp
			// 
			resources.ApplyResources(this.rb_yp, "rb_yp");
			this.rb_yp.Name = "rb_yp";
			this.rb_yp.TabStop = true;
			this.rb_yp.UseVisualStyleBackColor = true;
			// 
			// rb_ym
			// 
			resources.ApplyResources(this.rb_ym, "rb_ym");
			this.rb_ym.Name = "rb_ym";
			this.rb_ym.TabStop = true;
			this.rb_ym.UseVisualStyleBackColor = true;
			// 
			// rb_zp
			// 
			resources.ApplyResources(this.rb_zp, "rb_zp");
			this.rb_zp.Name = "rb_zp";
			this.rb_zp.TabStop = true;
			this.rb_zp.UseVisualStyleBackColor = true;
			// 
			// rb_zm
			// 
			resources.ApplyResources(this.rb_zm, "rb_zm");
			this.rb_zm.Name = "rb_zm";
			this.rb_zm.TabStop = true;
			this.rb_zm.UseVisualStyleBackColor = true;
			// 
			// Form_MoveRotaryAxes
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			this.Name = "Form_MoveRotaryAxes";
			this.Load += new System.EventHandler(this.Form_MoveRotaryAxes_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.gb_Rotation.ResumeLayout(false);
			this.tableLayoutPanel_Rotation.ResumeLayout(false);
			this.tableLayoutPanel_Rotation.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.tablelayout_PrimaryDirection.ResumeLayout(false);
			this.tablelayout_PrimaryDirection.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		protected System.Windows.Forms.Panel panelCounter;
		protected System.Windows.Forms.GroupBox groupBox3;
		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Label label4;
		protected NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
		protected System.Windows.Forms.GroupBox gb_Rotation;
		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Rotation;
		protected System.Windows.Forms.Label lbl_axis1;
		protected System.Windows.Forms.Label lbl_axis2;
		protected System.Windows.Forms.Label lbl_axis3;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_angle1;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_angle2;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_angle3;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_safePos_x;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_safePos_z;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_safePos_y;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tablelayout_PrimaryDirection;
		private System.Windows.Forms.Label lbl_primary_direction_definition;
		private System.Windows.Forms.RadioButton rb_xp;
		private System.Windows.Forms.RadioButton rb_xm;
		private System.Windows.Forms.RadioButton rb_yp;
		private System.Windows.Forms.RadioButton rb_ym;
		private System.Windows.Forms.RadioButton rb_zp;
		private System.Windows.Forms.RadioButton rb_zm;
		protected System.Windows.Forms.Label lbl_W;
		private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_safepos_W;
	}
}
