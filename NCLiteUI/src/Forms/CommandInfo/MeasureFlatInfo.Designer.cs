namespace NCLiteUI.Forms.CommandInfo
{
    partial class MeasureFlatInfo
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_caption0;
        private System.Windows.Forms.Label lbl_value0;
        private System.Windows.Forms.Label lbl_caption1;
        private System.Windows.Forms.Label lbl_value1;
        private System.Windows.Forms.Label lbl_caption2;
        private System.Windows.Forms.Label lbl_value2;
        private System.Windows.Forms.Label lbl_caption3;
        private System.Windows.Forms.Label lbl_value3;
        private System.Windows.Forms.Label lbl_caption4;
        private System.Windows.Forms.Label lbl_value4;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_caption0 = new System.Windows.Forms.Label();
            this.lbl_value0 = new System.Windows.Forms.Label();
            this.lbl_caption1 = new System.Windows.Forms.Label();
            this.lbl_value1 = new System.Windows.Forms.Label();
            this.lbl_caption2 = new System.Windows.Forms.Label();
            this.lbl_value2 = new System.Windows.Forms.Label();
            this.lbl_caption3 = new System.Windows.Forms.Label();
            this.lbl_value3 = new System.Windows.Forms.Label();
            this.lbl_caption4 = new System.Windows.Forms.Label();
            this.lbl_value4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 160);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_caption0, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_value0, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_caption1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_value1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_caption2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_value2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_caption3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_value3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_caption4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_value4, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            // 
            // lbl_caption0
            // 
            this.lbl_caption0.AutoSize = true;
            this.lbl_caption0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_caption0.Name = "lbl_caption0";
            // 
            // lbl_value0
            // 
            this.lbl_value0.AutoSize = true;
            this.lbl_value0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_value0.Name = "lbl_value0";
            // 
            // lbl_caption1
            // 
            this.lbl_caption1.AutoSize = true;
            this.lbl_caption1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_caption1.Name = "lbl_caption1";
            // 
            // lbl_value1
            // 
            this.lbl_value1.AutoSize = true;
            this.lbl_value1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_value1.Name = "lbl_value1";
            // 
            // lbl_caption2
            // 
            this.lbl_caption2.AutoSize = true;
            this.lbl_caption2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_caption2.Name = "lbl_caption2";
            // 
            // lbl_value2
            // 
            this.lbl_value2.AutoSize = true;
            this.lbl_value2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_value2.Name = "lbl_value2";
            // 
            // lbl_caption3
            // 
            this.lbl_caption3.AutoSize = true;
            this.lbl_caption3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_caption3.Name = "lbl_caption3";
            // 
            // lbl_value3
            // 
            this.lbl_value3.AutoSize = true;
            this.lbl_value3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_value3.Name = "lbl_value3";
            // 
            // lbl_caption4
            // 
            this.lbl_caption4.AutoSize = true;
            this.lbl_caption4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_caption4.Name = "lbl_caption4";
            // 
            // lbl_value4
            // 
            this.lbl_value4.AutoSize = true;
            this.lbl_value4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_value4.Name = "lbl_value4";
            // 
            // MeasureFlatInfo
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "MeasureFlatInfo";
            this.Size = new System.Drawing.Size(320, 160);
            this.Load += new System.EventHandler(this.MeasureFlatInfo_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
