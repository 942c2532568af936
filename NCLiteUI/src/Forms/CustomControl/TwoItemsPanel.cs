using System;
using System.Windows.Forms;
using Utilities;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// Two labelled values (a start and an end angle, for one).
    /// </summary>
    public class TwoItemsPanel : BaseControl
    {
        private ConvertType m_valueType = ConvertType.Linear;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;

        public event EventHandler hTextChanged;

        public TwoItemsPanel()
        {
            InitializeComponent();
        }

        public string Label1Name
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public string Label2Name
        {
            get { return label2.Text; }
            set { label2.Text = value; }
        }

        /// <summary>
        /// How the values are shown: lengths in the display unit, angles, or vector components.
        /// </summary>
        public ConvertType VauleType
        {
            get { return m_valueType; }
            set { m_valueType = value; }
        }

        public double TopValue
        {
            get { return ReadValue(textBox1.Text, m_valueType); }
            set { textBox1.Text = FormatValue(value, m_valueType); }
        }

        public double BottomValue
        {
            get { return ReadValue(textBox2.Text, m_valueType); }
            set { textBox2.Text = FormatValue(value, m_valueType); }
        }

        private void InputTextChange(object sender, EventArgs e)
        {
            if (hTextChanged != null)
                hTextChanged(this, e);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.InputTextChange);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2.Name = "textBox2";
            this.textBox2.TextChanged += new System.EventHandler(this.InputTextChange);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TwoItemsPanel";
            this.Size = new System.Drawing.Size(260, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
