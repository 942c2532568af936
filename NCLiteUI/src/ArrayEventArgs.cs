/*
 * Wraps a copy of a bool array of button states in a message tagged EventType.ButtonStatus, so
 * later changes to the sender's array do not reach the receiver.
 */
using System.Windows.Forms;

namespace NCLiteUI
{
    /// <summary>
    /// Carries the enabled state of the screen buttons.
    /// </summary>
    public class ArrayEventArgs : PCDBaseEventArgs
    {
        private bool[] argsList = null;

        public ArrayEventArgs(bool[] e)
        {
            int nSize = e.GetLength(0);
            argsList = new bool[nSize];
            // Clone gives this message its own array; a null e throws at GetLength before this
            // line.
            argsList = (bool[])e.Clone();
            type = EventType.ButtonStatus;
        }

        public bool[] Args
        {
            set
            {
                int nSize = value.GetLength(0);
                argsList = new bool[nSize];
                // Assigning a new array copies it the same way; a null value throws at GetLength.
                argsList = (bool[])value.Clone();
            }
            get
            {
                return argsList;
            }
        }
    };

}
