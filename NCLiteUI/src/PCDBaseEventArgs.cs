using System;

namespace NCLiteUI
{
    /// <summary>
    /// Base class of the messages passed between forms.
    /// </summary>
    public class PCDBaseEventArgs : EventArgs
    {
        /// <summary>
        /// Each derived constructor sets this so a receiver can tell the message kind before
        /// casting.
        /// </summary>
        public EventType type;

        public PCDBaseEventArgs() { }
    };
}
