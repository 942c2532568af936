using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace NCLiteUI.Forms.CustomControl
{
    public partial class ExtendAxisDefInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ijkPanel = new NCLiteUI.Forms.CustomControl.ThreeItemsPanel();
            this.startEndAnglePanel = new NCLiteUI.Forms.CustomControl.TwoItemsPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_clockwise = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.93939F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.06061F));
            this.tableLayoutPanel1.Controls.Add(this.ijkPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.startEndAnglePanel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cb_clockwise, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(341, 302);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // ijkPanel
            // 
            this.ijkPanel.Array123 = new double[] {
        0D,
        0D,
        0D};
            this.ijkPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))),((int)(((byte)(11)))),((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.ijkPanel, 2);
            this.ijkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ijkPanel.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.ijkPanel.Label1Name = "Rotate I:";
            this.ijkPanel.Label2Name = "Rotate J:";
            this.ijkPanel.Label3Name = "Rotate K:";
            this.ijkPanel.Location = new System.Drawing.Point(4, 4);
            this.ijkPanel.Margin = new System.Windows.Forms.Padding(4);
            this.ijkPanel.Name = "ijkPanel";
            this.tableLayoutPanel1.SetRowSpan(this.ijkPanel, 3);
            this.ijkPanel.Size = new System.Drawing.Size(333, 142);
            this.ijkPanel.TabIndex = 27;
            this.ijkPanel.VauleType = Utilities.ConvertType.Vector;
            this.ijkPanel.hTextChanged += new System.EventHandler(this.InputTextChange);
            // 
            // startEndAnglePanel
            // 
            this.startEndAnglePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.startEndAnglePanel.BottomValue = 0;
            this.tableLayoutPanel1.SetColumnSpan(this.startEndAnglePanel, 2);
            this.startEndAnglePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startEndAnglePanel.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.startEndAnglePanel.Label1Name = "Start Angle:";
            this.startEndAnglePanel.Label2Name = "End Angle:";
            this.startEndAnglePanel.Location = new System.Drawing.Point(4, 154);
            this.startEndAnglePanel.Margin = new System.Windows.Forms.Padding(4);
            this.startEndAnglePanel.Name = "startEndAnglePanel";
            this.tableLayoutPanel1.SetRowSpan(this.startEndAnglePanel, 2);
            this.startEndAnglePanel.Size = new System.Drawing.Size(333, 92);
            this.startEndAnglePanel.TabIndex = 28;
            this.startEndAnglePanel.TopValue = 0;
            this.startEndAnglePanel.VauleType = Utilities.ConvertType.Angle;
            this.startEndAnglePanel.hTextChanged += new System.EventHandler(this.InputTextChange);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 250);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 52);
            this.label3.TabIndex = 29;
            this.label3.Text = "ClockWise:";
            // 
            // cb_clockwise
            // 
            this.cb_clockwise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_clockwise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_clockwise.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.cb_clockwise.FormattingEnabled = true;
            this.cb_clockwise.Location = new System.Drawing.Point(152, 253);
            this.cb_clockwise.Name = "cb_clockwise";
            this.cb_clockwise.Size = new System.Drawing.Size(186, 24);
            this.cb_clockwise.TabIndex = 30;
            // 
            // ExtendAxisDefInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExtendAxisDefInfo";
            this.Size = new System.Drawing.Size(341, 302);
            this.Load += new System.EventHandler(this.ExtendAxisDefInfo_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
