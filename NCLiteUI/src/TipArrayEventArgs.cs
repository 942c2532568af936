/*
 * Carries a copy of an array of button tooltips in a message tagged EventType.UpdateButtonTips.
 */
using System.Windows.Forms;

namespace NCLiteUI
{
    public class TipArrayEventArgs : PCDBaseEventArgs
    {
        private string[] argsList = null;

        public TipArrayEventArgs(string[] e)
        {
            int nSize = e.GetLength(0);
            argsList = new string[nSize];
            // Clone gives this message its own array; a null e throws at GetLength first.
            argsList = (string[])e.Clone();
            type = EventType.UpdateButtonTips;
        }

        public string[] Tips
        {
            set
            {
                int nSize = value.GetLength(0);
                argsList = new string[nSize];
                // Later edits to the caller's array do not change these tips, and a null value
                // throws at GetLength.
                argsList = (string[])value.Clone();
            }
            get
            {
                return argsList;
            }
        }
    };

}
