using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NCGAGE_ConfigTool.CustomControls
{
    /// <summary>
    /// An entry box that opens the on-screen keyboard. Text, TextChanged, KeyPress and Leave are
    /// the inner box's, raised with this control as the sender.
    /// </summary>
    public class TextBoxWithKB : KeyBoardUserControl
    {
        private TextBox tb_Text;

        /// <summary>
        /// Hides Control.KeyPress, which the keyboard base keeps for itself.
        /// </summary>
        [Browsable(true), Category("Key")]
        public new event KeyPressEventHandler KeyPress;

        public TextBoxWithKB()
        {
            InitializeComponent();
            CreateTBKeyboardEvents();
        }

        public override TextBoxBase TextObject
        {
            get { return tb_Text; }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tb_Text.Text; }
            set { tb_Text.Text = value; }
        }

        [Browsable(true), Category("Behavior")]
        public bool ReadOnly
        {
            get { return tb_Text.ReadOnly; }
            set { tb_Text.ReadOnly = value; }
        }

        [Browsable(true), Category("Appearance")]
        public HorizontalAlignment TextAlign
        {
            get { return tb_Text.TextAlign; }
            set { tb_Text.TextAlign = value; }
        }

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

        public void Clear()
        {
            tb_Text.Clear();
        }

        private void tb_Text_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void tb_Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPress != null)
                KeyPress(this, e);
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
            this.Size = new System.Drawing.Size(120, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
