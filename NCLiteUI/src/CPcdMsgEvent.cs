/*
 * Declares small message classes derived from PCDBaseEventArgs. FormEventArgs carries a baseCode
 * screen, and ButtonImageChangedEventArgs carries a list of ImageArgs. BoolEventArgs and
 * CommonParamEventArgs leave type at its default, so the sender assigns it.
 */
using System.Windows.Forms;

namespace NCLiteUI
{
    public class BoolEventArgs : PCDBaseEventArgs
    {
        public bool bEnabled = false;
        public BoolEventArgs() { }
    };

    public class FormEventArgs : PCDBaseEventArgs
    {
        public baseCode UIForm = null;

        public FormEventArgs(baseCode bUIClass)
        {
            // Without an explicit type the message is tagged FormChangeInThread.
            type = EventType.FormChangeInThread;
            UIForm = bUIClass;
        }

        public FormEventArgs(baseCode bUIClass, EventType ety)
        {
            type = ety;
            UIForm = bUIClass;
        }
    };

    public class CommonParamEventArgs : PCDBaseEventArgs
    {
        public bool typeBool = false;
        public string typeString = "";
        public int typeInt = 0;
        public double typeDouble = 0;

        public CommonParamEventArgs() { }
    };

    public class ButtonImageChangedEventArgs : PCDBaseEventArgs
    {
        /// <summary>
        /// Left null by the constructor until the sender fills it.
        /// </summary>
        public ImageArgs[] ImageArgList = null;

        public ButtonImageChangedEventArgs()
        {
            type = EventType.ButtonImageChanged;
        }
    }
}
