using System;
using System.ComponentModel;
using System.Windows.Forms;
using KeyBoard;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// A free-text entry (file names, paths, key codes, passwords) that opens the on-screen
    /// keyboard like the other entry boxes.
    /// </summary>
    public class TextBoxWithKB : KeyBoardUserControl
    {
        private TextBox tb_Text;

        [Browsable(true), Category("Behavior")]
        public event EventHandler TextChangedEvent;
        [Browsable(true), Category("Behavior")]
        public event KeyPressEventHandler PressTBEvent;

        public TextBoxWithKB()
        {
            InitializeComponent();
            CreateTBKeyboardEvents();
        }

        public override TextBoxBase TextObject
        {
            get { return tb_Text; }
        }

        [Browsable(true), Category("Appearance")]
        public string PCDText
        {
            get
            {
                string text = string.Empty;
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate () { text = tb_Text.Text; }));
                else
                    text = tb_Text.Text;
                return text;
            }
            set
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate () { tb_Text.Text = value; }));
                else
                    tb_Text.Text = value;
            }
        }

        /// <summary>
        /// A wrapping box takes several lines.
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public bool Wrap
        {
            get { return tb_Text.WordWrap; }
            set { tb_Text.WordWrap = value; }
        }

        [Browsable(true), Category("Behavior")]
        public bool IsUsePwd
        {
            get { return tb_Text.UseSystemPasswordChar; }
            set { tb_Text.UseSystemPasswordChar = value; }
        }

        [Browsable(true), Category("Behavior")]
        public CharacterCasing ChCasing
        {
            get { return tb_Text.CharacterCasing; }
            set { tb_Text.CharacterCasing = value; }
        }

        public new void Focus()
        {
            tb_Text.Focus();
        }

        private void tb_Text_TextChanged(object sender, EventArgs e)
        {
            if (TextChangedEvent != null)
                TextChangedEvent(this.tb_Text, e);
        }

        private void tb_Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (PressTBEvent != null)
                PressTBEvent(this.tb_Text, e);
        }

        private void InitializeComponent()
        {
            this.tb_Text = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tb_Text
            // 
            this.tb_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Text.Name = "tb_Text";
            this.tb_Text.TextChanged += new System.EventHandler(this.tb_Text_TextChanged);
            this.tb_Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Text_KeyPress);
            // 
            // TextBoxWithKB
            // 
            this.Controls.Add(this.tb_Text);
            this.Name = "TextBoxWithKB";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
