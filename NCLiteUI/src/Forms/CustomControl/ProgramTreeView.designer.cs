namespace NCLiteUI.Forms.CustomControl
{
	partial class ProgramTreeView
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
            this.tv_prg = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSubspindle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tv_prg
            // 
            this.tv_prg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            this.tv_prg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_prg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_prg.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.tv_prg.HideSelection = false;
            this.tv_prg.Location = new System.Drawing.Point(3, 20);
            this.tv_prg.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tv_prg.Name = "tv_prg";
            this.tv_prg.Size = new System.Drawing.Size(290, 379);
            this.tv_prg.TabIndex = 0;
            this.tv_prg.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeCollapse);
            this.tv_prg.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeExpand);
            this.tv_prg.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeSelect);
            this.tv_prg.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_prg_AfterSelect);
            this.tv_prg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.tv_prg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tv_prg, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSubspindle, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(296, 402);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblSubspindle
            // 
            this.lblSubspindle.AutoSize = true;
            this.lblSubspindle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(160)))), ((int)(((byte)(176)))));
            this.lblSubspindle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubspindle.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubspindle.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblSubspindle.Location = new System.Drawing.Point(3, 0);
            this.lblSubspindle.Name = "lblSubspindle";
            this.lblSubspindle.Size = new System.Drawing.Size(290, 20);
            this.lblSubspindle.TabIndex = 1;
            this.lblSubspindle.Tag = "500";
            this.lblSubspindle.Text = "Second Spindle Active";
            this.lblSubspindle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgramTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProgramTreeView";
            this.Size = new System.Drawing.Size(296, 402);
            this.Tag = "500";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TreeView tv_prg;
        private System.Drawing.Color _OriginalColor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSubspindle;
	}
}
