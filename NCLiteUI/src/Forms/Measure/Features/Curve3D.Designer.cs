using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.Measure.Features
{
    partial class Curve3D
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Curve3D));
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.dataGridView_PathObject = new NCLiteUI.Forms.CustomControl.PathPointControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_FileName = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.lbl_FileName = new System.Windows.Forms.Label();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.gb_properties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PathObject)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_properties
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.gb_properties, 2);
            this.gb_properties.Controls.Add(this.dataGridView_PathObject);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel4.SetRowSpan(this.gb_properties, 12);
            this.gb_properties.TabStop = false;
            // 
            // dataGridView_PathObject
            // 
            this.dataGridView_PathObject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView_PathObject, "dataGridView_PathObject");
            this.dataGridView_PathObject.Name = "dataGridView_PathObject";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tb_FileName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gb_properties, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.lbl_FileName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.commentControl1, 1, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tb_FileName
            // 
            this.tb_FileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tb_FileName.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_FileName, "tb_FileName");
            this.tb_FileName.IsUsePwd = false;
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.PCDText = "";
            this.tb_FileName.TextEntryMode = KeyBoard.EntryMode.TEXT;
            this.tb_FileName.Wrap = true;
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel4.SetRowSpan(this.panel_forCounter, 8);
            // 
            // lbl_FileName
            // 
            resources.ApplyResources(this.lbl_FileName, "lbl_FileName");
            this.lbl_FileName.Name = "lbl_FileName";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel4.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.ALPHA_NUMERIC;
            // 
            // Curve3D
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Curve3D";
            this.Load += new System.EventHandler(this.Curve3D_Load);
            this.gb_properties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PathObject)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel_forCounter;
        private CommentControl commentControl1;
        private System.Windows.Forms.Label lbl_FileName;
        private TextBoxWithKB tb_FileName;
        private PathPointControl dataGridView_PathObject;
    }
}
