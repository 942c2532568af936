/*
 * Message tagged EventType.StringPassing that carries one string in STR, which is empty until set.
 */
using System.Windows.Forms;

namespace NCLiteUI
{
    public class StringPassingEventArgs : PCDBaseEventArgs
    {
        private string m_str = "";

        public StringPassingEventArgs()
        {
            type = EventType.StringPassing;
        }

        public string STR
        {
            set
            {
                m_str = value;
            }
            get
            {
                return m_str;
            }
        }
    };

}
