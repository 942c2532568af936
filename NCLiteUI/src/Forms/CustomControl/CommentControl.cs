using System.ComponentModel;
using System.Windows.Forms;
using KeyBoard;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The comment of a command: a titled box around a multi-line text entry that opens the
    /// on-screen keyboard like the other entry boxes.
    /// </summary>
    public class CommentControl : KeyBoardUserControl
    {
        protected GroupBox gb_comment;
        protected TextBox tb_comment;

        public CommentControl()
        {
            InitializeComponent();
            CreateTBKeyboardEvents();
        }

        public override TextBoxBase TextObject
        {
            get { return tb_comment; }
        }

        [Browsable(true), Category("Appearance")]
        public string CommentTitle
        {
            get { return gb_comment.Text; }
            set { gb_comment.Text = value; }
        }

        [Browsable(true), Category("Appearance")]
        public string CommentText
        {
            get
            {
                string text = string.Empty;
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate () { text = tb_comment.Text; }));
                else
                    text = tb_comment.Text;
                return text;
            }
            set
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate () { tb_comment.Text = value; }));
                else
                    tb_comment.Text = value;
            }
        }

        [Browsable(true), Category("Behavior")]
        public bool ReadOnly
        {
            get { return tb_comment.ReadOnly; }
            set { tb_comment.ReadOnly = value; tb_comment.TabStop = !value; }
        }

        private void InitializeComponent()
        {
            this.gb_comment = new System.Windows.Forms.GroupBox();
            this.tb_comment = new System.Windows.Forms.TextBox();
            this.gb_comment.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_comment
            // 
            this.gb_comment.Controls.Add(this.tb_comment);
            this.gb_comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_comment.Name = "gb_comment";
            this.gb_comment.Padding = new System.Windows.Forms.Padding(6);
            this.gb_comment.TabStop = false;
            // 
            // tb_comment
            // 
            this.tb_comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_comment.MaxLength = 256;
            this.tb_comment.Multiline = true;
            this.tb_comment.Name = "tb_comment";
            // 
            // CommentControl
            // 
            this.Controls.Add(this.gb_comment);
            this.Name = "CommentControl";
            this.Size = new System.Drawing.Size(400, 80);
            this.gb_comment.ResumeLayout(false);
            this.gb_comment.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
