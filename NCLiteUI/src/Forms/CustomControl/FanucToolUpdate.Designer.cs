namespace NCLiteUI.Forms.CustomControl
{
    partial class FanucToolUpdate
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.gb_toolOffset = new System.Windows.Forms.GroupBox();
            this.tlp_top = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_targetComp = new System.Windows.Forms.ComboBox();
            this.tb_toolNumber = new PCDStarTextBox();
            this.gb_toolCompensation = new System.Windows.Forms.GroupBox();
            this.tlp_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_currentLen = new System.Windows.Forms.TextBox();
            this.tb_newLen = new System.Windows.Forms.TextBox();
            this.tb_diffLen = new System.Windows.Forms.TextBox();
            this.tlp_main.SuspendLayout();
            this.gb_toolOffset.SuspendLayout();
            this.tlp_top.SuspendLayout();
            this.gb_toolCompensation.SuspendLayout();
            this.tlp_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.ColumnCount = 1;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Controls.Add(this.gb_toolOffset, 0, 0);
            this.tlp_main.Controls.Add(this.gb_toolCompensation, 0, 1);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.RowCount = 2;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlp_main.Size = new System.Drawing.Size(296, 299);
            this.tlp_main.TabIndex = 0;
            // 
            // gb_toolOffset
            // 
            this.gb_toolOffset.Controls.Add(this.tlp_top);
            this.gb_toolOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_toolOffset.Location = new System.Drawing.Point(2, 2);
            this.gb_toolOffset.Margin = new System.Windows.Forms.Padding(2);
            this.gb_toolOffset.Name = "gb_toolOffset";
            this.gb_toolOffset.Padding = new System.Windows.Forms.Padding(2);
            this.gb_toolOffset.Size = new System.Drawing.Size(292, 130);
            this.gb_toolOffset.TabIndex = 0;
            this.gb_toolOffset.TabStop = false;
            this.gb_toolOffset.Text = "Tool Offset";
            // 
            // tlp_top
            // 
            this.tlp_top.ColumnCount = 2;
            this.tlp_top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_top.Controls.Add(this.label1, 0, 0);
            this.tlp_top.Controls.Add(this.label2, 0, 1);
            this.tlp_top.Controls.Add(this.cb_targetComp, 1, 1);
            this.tlp_top.Controls.Add(this.tb_toolNumber, 1, 0);
            this.tlp_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_top.Location = new System.Drawing.Point(2, 17);
            this.tlp_top.Name = "tlp_top";
            this.tlp_top.RowCount = 2;
            this.tlp_top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_top.Size = new System.Drawing.Size(288, 111);
            this.tlp_top.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 55);
            this.label1.TabIndex = 0;
            this.label1.Text = "Offset Number:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 56);
            this.label2.TabIndex = 1;
            this.label2.Text = "Target Compensation:";
            // 
            // cb_targetComp
            // 
            this.cb_targetComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_targetComp.FormattingEnabled = true;
            this.cb_targetComp.Location = new System.Drawing.Point(147, 58);
            this.cb_targetComp.Name = "cb_targetComp";
            this.cb_targetComp.Size = new System.Drawing.Size(138, 24);
            this.cb_targetComp.TabIndex = 3;
            this.cb_targetComp.SelectedIndexChanged += new System.EventHandler(this.cb_targetComp_SelectedIndexChanged);
            // 
            // tb_toolNumber
            // 
            this.tb_toolNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_toolNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tb_toolNumber.Location = new System.Drawing.Point(147, 3);
            this.tb_toolNumber.Name = "tb_toolNumber";
            this.tb_toolNumber.PCDText = "";
            this.tb_toolNumber.ReadOnly = false;
            this.tb_toolNumber.Size = new System.Drawing.Size(138, 49);
            this.tb_toolNumber.TabIndex = 4;
            this.tb_toolNumber.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_toolNumber.ValueType = eTextType.ePositiveInteger;
            this.tb_toolNumber.WarningStarVisibility = true;
            this.tb_toolNumber.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_toolCompensation
            // 
            this.gb_toolCompensation.Controls.Add(this.tlp_bottom);
            this.gb_toolCompensation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_toolCompensation.Location = new System.Drawing.Point(2, 136);
            this.gb_toolCompensation.Margin = new System.Windows.Forms.Padding(2);
            this.gb_toolCompensation.Name = "gb_toolCompensation";
            this.gb_toolCompensation.Padding = new System.Windows.Forms.Padding(2);
            this.gb_toolCompensation.Size = new System.Drawing.Size(292, 161);
            this.gb_toolCompensation.TabIndex = 1;
            this.gb_toolCompensation.TabStop = false;
            this.gb_toolCompensation.Text = "Tool Compensation";
            // 
            // tlp_bottom
            // 
            this.tlp_bottom.ColumnCount = 2;
            this.tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_bottom.Controls.Add(this.label3, 0, 1);
            this.tlp_bottom.Controls.Add(this.label4, 0, 2);
            this.tlp_bottom.Controls.Add(this.label5, 0, 3);
            this.tlp_bottom.Controls.Add(this.tb_currentLen, 1, 1);
            this.tlp_bottom.Controls.Add(this.tb_newLen, 1, 2);
            this.tlp_bottom.Controls.Add(this.tb_diffLen, 1, 3);
            this.tlp_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_bottom.Location = new System.Drawing.Point(2, 17);
            this.tlp_bottom.Margin = new System.Windows.Forms.Padding(2);
            this.tlp_bottom.Name = "tlp_bottom";
            this.tlp_bottom.RowCount = 4;
            this.tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_bottom.Size = new System.Drawing.Size(288, 142);
            this.tlp_bottom.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 42);
            this.label3.TabIndex = 0;
            this.label3.Text = "Current:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 42);
            this.label4.TabIndex = 1;
            this.label4.Text = "New:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 44);
            this.label5.TabIndex = 2;
            this.label5.Text = "Diff:";
            // 
            // tb_currentLen
            // 
            this.tb_currentLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_currentLen.Location = new System.Drawing.Point(147, 17);
            this.tb_currentLen.Name = "tb_currentLen";
            this.tb_currentLen.ReadOnly = true;
            this.tb_currentLen.Size = new System.Drawing.Size(138, 22);
            this.tb_currentLen.TabIndex = 3;
            this.tb_currentLen.TabStop = false;
            // 
            // tb_newLen
            // 
            this.tb_newLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_newLen.Location = new System.Drawing.Point(147, 59);
            this.tb_newLen.Name = "tb_newLen";
            this.tb_newLen.ReadOnly = true;
            this.tb_newLen.Size = new System.Drawing.Size(138, 22);
            this.tb_newLen.TabIndex = 4;
            this.tb_newLen.TabStop = false;
            // 
            // tb_diffLen
            // 
            this.tb_diffLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_diffLen.Location = new System.Drawing.Point(147, 101);
            this.tb_diffLen.Name = "tb_diffLen";
            this.tb_diffLen.ReadOnly = true;
            this.tb_diffLen.Size = new System.Drawing.Size(138, 22);
            this.tb_diffLen.TabIndex = 5;
            this.tb_diffLen.TabStop = false;
            // 
            // FanucToolUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.Controls.Add(this.tlp_main);
            this.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FanucToolUpdate";
            this.Size = new System.Drawing.Size(296, 299);
            this.tlp_main.ResumeLayout(false);
            this.gb_toolOffset.ResumeLayout(false);
            this.tlp_top.ResumeLayout(false);
            this.tlp_top.PerformLayout();
            this.gb_toolCompensation.ResumeLayout(false);
            this.tlp_bottom.ResumeLayout(false);
            this.tlp_bottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.GroupBox gb_toolOffset;
        private System.Windows.Forms.TableLayoutPanel tlp_top;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gb_toolCompensation;
        private System.Windows.Forms.TableLayoutPanel tlp_bottom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_currentLen;
        private System.Windows.Forms.TextBox tb_newLen;
        private System.Windows.Forms.TextBox tb_diffLen;
        private System.Windows.Forms.ComboBox cb_targetComp;
        private PCDStarTextBox tb_toolNumber;
    }
}
