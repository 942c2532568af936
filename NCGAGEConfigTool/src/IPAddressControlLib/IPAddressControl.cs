/*
 * Offers one text box for typing an IPv4 address. Key presses are limited to digits, dots and
 * control keys. When focus leaves, valid text is remembered as the last valid address, while
 * invalid text is replaced by it. Setting Text from code skips the key filter and only remembers
 * valid values.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    #region Enum's
    enum Action
    {
        None = 0,
        Trim = 1,
        Home = 2,
        End = 3
    }

    enum Direction
    {
        Forward = 0,
        Reverse = 1
    }

    enum Selection
    {
        None = 0,
        All = 1
    }
    #endregion Enums

    /// <summary>
    /// An IPv4 address entry: digits and dots only, at most three dots; the text must read as
    /// four numbers 0-255 when the focus leaves, else the last valid address comes back.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private TextBox tb_Address;
        /// <summary>
        /// Starts empty, so leaving the box with invalid text before any valid address was seen
        /// clears it.
        /// </summary>
        private string m_lastValid = string.Empty;

        public IPAddressControl()
        {
            InitializeComponent();
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tb_Address.Text; }
            set
            {
                tb_Address.Text = value;
                if (IsValid(value))
                    m_lastValid = value;
            }
        }

        /// <summary>
        /// True when the text is a complete IPv4 address (four numbers 0-255).
        /// </summary>
        public static bool IsValid(string text)
        {
            IPAddress ip;
            return text != null && text.Split('.').Length == 4 && IPAddress.TryParse(text, out ip);
        }

        public override string ToString()
        {
            return Text;
        }

        private void tb_Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            // A dot is refused once the text already holds three dots, since Split then returns
            // four parts.
            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || tb_Address.Text.Split('.').Length > 3))
                e.Handled = true;
        }

        private void tb_Address_Leave(object sender, EventArgs e)
        {
            if (IsValid(tb_Address.Text))
                m_lastValid = tb_Address.Text;
            else
                tb_Address.Text = m_lastValid;
        }

        private void InitializeComponent()
        {
            this.tb_Address = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tb_Address
            // 
            this.tb_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Address.MaxLength = 15;
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Address_KeyPress);
            this.tb_Address.Leave += new System.EventHandler(this.tb_Address_Leave);
            // 
            // IPAddressControl
            // 
            this.Controls.Add(this.tb_Address);
            this.Name = "IPAddressControl";
            this.Size = new System.Drawing.Size(130, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
