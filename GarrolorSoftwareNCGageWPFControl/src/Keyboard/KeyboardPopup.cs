using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Garrolor.Software.NCGage.HelperLib;

namespace Garrolor.Software.NCGage.WPFControls
{
    /// <summary>
    /// The on-screen calculator keyboard that pops up beside the text box it types into. Each key
    /// records its entry; ENTER writes the entries into the text box and closes the keyboard, BACK
    /// closes it unchanged.
    /// </summary>
    public class KeyboardPopup : Popup, IKeyboardPopup
    {
        private readonly List<InputInfo> _inputs = new List<InputInfo>();
        private readonly UniformGrid _keys = new UniformGrid { Columns = 5 };

        public KeyboardPopup()
        {
            StaysOpen = true;
            Child = new Border { Background = System.Windows.Media.Brushes.Black, Padding = new Thickness(4), Child = _keys };
            foreach (KeyboardKeys key in new[]
            {
                KeyboardKeys.NUM7, KeyboardKeys.NUM8, KeyboardKeys.NUM9, KeyboardKeys.DIVIDE, KeyboardKeys.ERASE,
                KeyboardKeys.NUM4, KeyboardKeys.NUM5, KeyboardKeys.NUM6, KeyboardKeys.MULTIPLY, KeyboardKeys.CLEAR,
                KeyboardKeys.NUM1, KeyboardKeys.NUM2, KeyboardKeys.NUM3, KeyboardKeys.SUBTRACT, KeyboardKeys.BACK,
                KeyboardKeys.NUM0, KeyboardKeys.SPOT, KeyboardKeys.ADD, KeyboardKeys.ENTER,
            })
            {
                var button = new CalculatorKeyboardButton { Key = key, Content = key.ToString() };
                button.Click += (s, e) => OnKey((CalculatorKeyboardButton)s);
                _keys.Children.Add(button);
            }
            Opened += (s, e) =>
            {
                if (ResetOnCalculation) _inputs.Clear();
                foreach (FrameworkElement key in _keys.Children) { key.Width = key.Height = ButtonSize; key.Margin = new Thickness(ButtonMargin); }
            };
        }

        private void OnKey(CalculatorKeyboardButton button)
        {
            button.Handle(_inputs, string.Empty);
            if (button.Key == KeyboardKeys.ENTER && InputTarget != null)
                InputTarget.Text = string.Concat(_inputs.Where(i => i.Key != KeyboardKeys.ENTER).Select(i => i.Value));
            if (button.Key == KeyboardKeys.ENTER || button.Key == KeyboardKeys.BACK)
            {
                _inputs.Clear();
                IsOpen = false;
            }
        }

        public bool Topmost { get; set; } = true;

        public double ButtonSize { get; set; } = 56;

        public double ButtonMargin { get; set; } = 2;

        public bool SharePosition { get; set; }

        public bool ResetOnCalculation { get; set; } = true;

        public TextBox InputTarget { get; set; }

        public KeyboardPlacementModes KeyboardPlacement { get; set; }

        public KeyboardTypes StartupKeyboardType { get; set; } = KeyboardTypes.Calculator;
    }
}
