using System.Windows.Controls;
using Garrolor.Software.NCGage.HelperLib;

namespace Garrolor.Software.NCGage.WPFControls
{
    /// <summary>
    /// A key of the on-screen keyboard.
    /// </summary>
    public class KeyboardButton : Button
    {
        public KeyboardButton()
        {
            Focusable = false;
        }
    }

    /// <summary>
    /// One entry typed on the calculator keyboard, linked to the entry before it.
    /// </summary>
    public class InputInfo
    {
        public InputInfo(InputInfo previous, KeyboardKeys key, string value)
        {
            Previous = previous;
            Key = key;
            Value = value;
        }

        public InputInfo Previous { get; }

        public KeyboardKeys Key { get; }

        public string Value { get; }
    }
}
