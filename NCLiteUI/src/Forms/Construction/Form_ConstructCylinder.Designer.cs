namespace NCLiteUI.Forms.Construction
{
    partial class Form_ConstructCylinder
    {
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConstructCylinder));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_nomAngle2x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_actd = new System.Windows.Forms.TextBox();
            this.tb_actx = new System.Windows.Forms.TextBox();
            this.tb_acty = new System.Windows.Forms.TextBox();
            this.tb_actz = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_nomx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomy = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomd = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomAngle2z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_angle2z = new System.Windows.Forms.TextBox();
            this.tb_angle2x = new System.Windows.Forms.TextBox();
            this.myControl = new NCLiteUI.Forms.SelectCircleFeature();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox3, 6);
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox3, 8);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tb_nomAngle2x, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_actd, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_actx, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_acty, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_actz, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomy, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomz, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomd, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomAngle2z, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_angle2z, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_angle2x, 3, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tb_nomAngle2x
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomAngle2x, 2);
            resources.ApplyResources(this.tb_nomAngle2x, "tb_nomAngle2x");
            this.tb_nomAngle2x.Name = "tb_nomAngle2x";
            this.tb_nomAngle2x.PCDText = "";
            this.tb_nomAngle2x.ReadOnly = false;
            this.tb_nomAngle2x.TextEntryMode = KeyBoard.EntryMode.MDI;
            this.tb_nomAngle2x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_nomAngle2x.WarningStarVisibility = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_actd
            // 
            resources.ApplyResources(this.tb_actd, "tb_actd");
            this.tb_actd.Name = "tb_actd";
            this.tb_actd.ReadOnly = true;
            this.tb_actd.TabStop = false;
            // 
            // tb_actx
            // 
            resources.ApplyResources(this.tb_actx, "tb_actx");
            this.tb_actx.Name = "tb_actx";
            this.tb_actx.ReadOnly = true;
            this.tb_actx.TabStop = false;
            // 
            // tb_acty
            // 
            resources.ApplyResources(this.tb_acty, "tb_acty");
            this.tb_acty.Name = "tb_acty";
            this.tb_acty.ReadOnly = true;
            this.tb_acty.TabStop = false;
            // 
            // tb_actz
            // 
            resources.ApplyResources(this.tb_actz, "tb_actz");
            this.tb_actz.Name = "tb_actz";
            this.tb_actz.ReadOnly = true;
            this.tb_actz.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_nomx
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomx, 2);
            resources.ApplyResources(this.tb_nomx, "tb_nomx");
            this.tb_nomx.Name = "tb_nomx";
            this.tb_nomx.PCDText = "";
            this.tb_nomx.ReadOnly = false;
            this.tb_nomx.TextEntryMode = KeyBoard.EntryMode.MDI;
            this.tb_nomx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomx.WarningStarVisibility = true;
            // 
            // tb_nomy
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomy, 2);
            resources.ApplyResources(this.tb_nomy, "tb_nomy");
            this.tb_nomy.Name = "tb_nomy";
            this.tb_nomy.PCDText = "";
            this.tb_nomy.ReadOnly = false;
            this.tb_nomy.TextEntryMode = KeyBoard.EntryMode.MDI;
            this.tb_nomy.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomy.WarningStarVisibility = true;
            // 
            // tb_nomz
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomz, 2);
            resources.ApplyResources(this.tb_nomz, "tb_nomz");
            this.tb_nomz.Name = "tb_nomz";
            this.tb_nomz.PCDText = "";
            this.tb_nomz.ReadOnly = false;
            this.tb_nomz.TextEntryMode = KeyBoard.EntryMode.MDI;
            this.tb_nomz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomz.WarningStarVisibility = true;
            // 
            // tb_nomd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomd, 2);
            resources.ApplyResources(this.tb_nomd, "tb_nomd");
            this.tb_nomd.Name = "tb_nomd";
            this.tb_nomd.PCDText = "";
            this.tb_nomd.ReadOnly = false;
            this.tb_nomd.TextEntryMode = KeyBoard.EntryMode.MDI;
            this.tb_nomd.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_nomd.WarningStarVisibility = true;
            // 
            // tb_nomAngle2z
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomAngle2z, 2);
            resources.ApplyResources(this.tb_nomAngle2z, "tb_nomAngle2z");
            this.tb_nomAngle2z.Name = "tb_nomAngle2z";
            this.tb_nomAngle2z.PCDText = "";
            this.tb_nomAngle2z.ReadOnly = false;
            this.tb_nomAngle2z.TextEntryMode = KeyBoard.EntryMode.MDI;
            this.tb_nomAngle2z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eNone;
            this.tb_nomAngle2z.WarningStarVisibility = true;
            // 
            // tb_angle2z
            // 
            resources.ApplyResources(this.tb_angle2z, "tb_angle2z");
            this.tb_angle2z.Name = "tb_angle2z";
            this.tb_angle2z.ReadOnly = true;
            // 
            // tb_angle2x
            // 
            resources.ApplyResources(this.tb_angle2x, "tb_angle2x");
            this.tb_angle2x.Name = "tb_angle2x";
            this.tb_angle2x.ReadOnly = true;
            // 
            // myControl
            // 
            this.myControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.myControl, 7);
            resources.ApplyResources(this.myControl, "myControl");
            this.myControl.leftSelectedItem = null;
            this.myControl.leftTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("myControl.leftTextList")));
            this.myControl.leftTextList_Enabled = true;
            this.myControl.MoveIn_Enabled = true;
            this.myControl.MoveOut_Enabled = true;
            this.myControl.Name = "myControl";
            this.myControl.rightSelectedItem = null;
            this.myControl.rightTextList_Enabled = true;
            this.tableLayoutPanel5.SetRowSpan(this.myControl, 13);
            this.myControl.AddOrRemoveFeature += new NCLiteUI.Forms.SelectCircleFeature.AddOrRemoveFeatureHandler(this.myControl_AddOrRemoveFeature);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.myControl, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 6, 14);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.commentControl1, 4);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 7);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Native;
            // 
            // Form_ConstructCylinder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_ConstructCylinder";
            this.Load += new System.EventHandler(this.Form_ConstructCircle_Load);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
        {
            return this.commentControl1;
        }
    }
}
