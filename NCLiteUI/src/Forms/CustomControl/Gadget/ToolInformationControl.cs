using System.Windows.Forms;
using NCLiteUI.Schema;
using Utilities.MachineObject;

namespace NCLiteUI.Forms.CustomControl.Gadget
{
    /// <summary>
    /// The tool in the spindle and its pocket, as the NC client reports them.
    /// </summary>
    public class ToolInformationControl : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_toolCaption;
        private System.Windows.Forms.Label lbl_tool;
        private System.Windows.Forms.Label lbl_pocketCaption;
        private System.Windows.Forms.Label lbl_pocket;

        public ToolInformationControl()
        {
            InitializeComponent();
        }

        public void UpdateToolInformation(CNCToolInfo toolInfo)
        {
            if (toolInfo == null) return;
            string tool = toolInfo.ToolinSpindle != null ? toolInfo.ToolinSpindle.ToolID : string.Empty;
            string pocket = toolInfo.PocketNo;
            MethodInvoker set = () => { lbl_tool.Text = tool; lbl_pocket.Text = pocket; };
            if (InvokeRequired) BeginInvoke(set); else set();
        }

        public void ApplyStyles()
        {
            BackColor = NCStyle.Instance().CounterBackColor;
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                c.BackColor = NCStyle.Instance().CounterBackColor;
                c.ForeColor = (string)c.Tag == NCStyleTag.ToolInformationControlNumeric ? NCStyle.Instance().CounterPositionValueColor : NCStyle.Instance().CounterForeColor;
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_toolCaption = new System.Windows.Forms.Label();
            this.lbl_tool = new System.Windows.Forms.Label();
            this.lbl_pocketCaption = new System.Windows.Forms.Label();
            this.lbl_pocket = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_toolCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_tool, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocketCaption, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocket, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.lbl_toolCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_toolCaption.Name = "lbl_toolCaption";
            this.lbl_toolCaption.Tag = "202";
            this.lbl_toolCaption.Text = "T:";
            this.lbl_toolCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_tool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_tool.Name = "lbl_tool";
            this.lbl_tool.Tag = "203";
            this.lbl_tool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_pocketCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pocketCaption.Name = "lbl_pocketCaption";
            this.lbl_pocketCaption.Tag = "202";
            this.lbl_pocketCaption.Text = "Pocket:";
            this.lbl_pocketCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_pocket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pocket.Name = "lbl_pocket";
            this.lbl_pocket.Tag = "203";
            this.lbl_pocket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ToolInformationControl";
            this.Size = new System.Drawing.Size(300, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
