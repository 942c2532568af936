using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NCGAGE_ConfigTool.CustomControls
{
    /// <summary>
    /// A multi-line macro editor that opens the on-screen keyboard (full keys). Text and
    /// TextChanged are the inner box's, raised with this control as the sender.
    /// </summary>
    public class RichTextBoxWithTB : KeyBoardUserControl
    {
        private RichTextBox rtb_Text;

        public RichTextBoxWithTB()
        {
            InitializeComponent();
            TextEntryMode = KeyBoard.EntryMode.Text;
            CreateTBKeyboardEvents();
        }

        public override TextBoxBase TextObject
        {
            get { return rtb_Text; }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return rtb_Text.Text; }
            set { rtb_Text.Text = value; }
        }

        public new void Focus()
        {
            rtb_Text.Focus();
        }

        private void rtb_Text_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void InitializeComponent()
        {
            this.rtb_Text = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtb_Text
            // 
            this.rtb_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Text.Name = "rtb_Text";
            this.rtb_Text.TextChanged += new System.EventHandler(this.rtb_Text_TextChanged);
            // 
            // RichTextBoxWithTB
            // 
            this.Controls.Add(this.rtb_Text);
            this.Name = "RichTextBoxWithTB";
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
