namespace NCLiteUI.Forms.Construction
{
    partial class Form_WriteVar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_WriteVar));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_features = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_dimension = new System.Windows.Forms.ComboBox();
            this.lbl_dim = new System.Windows.Forms.Label();
            this.lbl_warningDimension = new System.Windows.Forms.Label();
            this.tb_dimValue = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_macroVar = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox1, 4);
            this.groupBox1.Controls.Add(this.lb_features);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox1, 20);
            this.groupBox1.TabStop = false;
            // 
            // lb_features
            // 
            resources.ApplyResources(this.lb_features, "lb_features");
            this.lb_features.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_features.FormattingEnabled = true;
            this.lb_features.Name = "lb_features";
            this.lb_features.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_features_DrawItem);
            this.lb_features.SelectedIndexChanged += new System.EventHandler(this.lb_features_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox2, 7);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cb_dimension, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_dim, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_warningDimension, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_dimValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_macroVar, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cb_dimension
            // 
            resources.ApplyResources(this.cb_dimension, "cb_dimension");
            this.cb_dimension.DropDownHeight = 250;
            this.cb_dimension.FormattingEnabled = true;
            this.cb_dimension.Name = "cb_dimension";
            this.cb_dimension.TextChanged += new System.EventHandler(this.cb_dimension_TextChanged);
            // 
            // lbl_dim
            // 
            resources.ApplyResources(this.lbl_dim, "lbl_dim");
            this.lbl_dim.Name = "lbl_dim";
            // 
            // lbl_warningDimension
            // 
            resources.ApplyResources(this.lbl_warningDimension, "lbl_warningDimension");
            this.lbl_warningDimension.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningDimension.Name = "lbl_warningDimension";
            // 
            // tb_dimValue
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_dimValue, 2);
            resources.ApplyResources(this.tb_dimValue, "tb_dimValue");
            this.tb_dimValue.Name = "tb_dimValue";
            this.tb_dimValue.PCDText = "";
            this.tb_dimValue.ReadOnly = false;
            this.tb_dimValue.TextEntryMode = KeyBoard.EntryMode.NOKEY;
            this.tb_dimValue.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_dimValue.WarningStarVisibility = true;
            this.tb_dimValue.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_macroVar
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_macroVar, 2);
            resources.ApplyResources(this.tb_macroVar, "tb_macroVar");
            this.tb_macroVar.Name = "tb_macroVar";
            this.tb_macroVar.PCDText = "";
            this.tb_macroVar.ReadOnly = false;
            this.tb_macroVar.TextEntryMode = KeyBoard.EntryMode.NOKEY;
            this.tb_macroVar.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_macroVar.WarningStarVisibility = true;
            this.tb_macroVar.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupBox2, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 5, 15);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.commentControl1, 5);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 5);
            this.commentControl1.TextEntryMode = default(KeyBoard.EntryMode);
            // 
            // Form_WriteVar
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_WriteVar";
            this.Load += new System.EventHandler(this.Form_WriteVar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lb_features;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_dim;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cb_dimension;
        private System.Windows.Forms.Label lbl_warningDimension;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private CustomControl.CommentControl commentControl1;
        private CustomControl.PCDStarTextBox tb_dimValue;
        private CustomControl.PCDStarTextBox tb_macroVar;
    }
}
