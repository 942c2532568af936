using System.ComponentModel;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The comment entry without the frame of its text box; its Text is the comment itself, as
    /// the program and probe screens read it.
    /// </summary>
    public class CommentNoBorderControl : CommentControl
    {
        public CommentNoBorderControl()
        {
            this.tb_comment.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        [Browsable(true)]
        public override string Text
        {
            get { return CommentText; }
            set { CommentText = value; }
        }
    }
}
