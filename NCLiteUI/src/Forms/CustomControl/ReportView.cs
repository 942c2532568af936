using System.Windows.Forms;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The read-only rich text box the report screen shows the RTF report in.
    /// </summary>
    public class ReportView : RichTextBox
    {
        public ReportView()
        {
            this.ReadOnly = true;
            this.Multiline = true;
            this.ScrollBars = RichTextBoxScrollBars.Vertical;
        }
    }
}
