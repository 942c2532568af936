/*
 * Holds a keyboard's display settings (enabled and topmost flags, button size, corner radius, font
 * size and brushes) as one shared, bindable object. Each property setter stores the new value and
 * raises PropertyChanged through the inherited RaisePropertyChanged only when the value differs
 * from the current one. The constructor is private, and Current creates the single instance lazily
 * on first access, starting from the field defaults below.
 */
using System.Windows.Media;

namespace Garrolor.Software.NCGage.HelperLib
{
    public class WpfKeyboardSettings : NotifyPropertyChanged
    {
        /// <summary>
        /// Both ButtonPressBackground and ButtonFrameBrush start as this one instance (RGB 255, 89,
        /// 1), so a change to its Color would show in both until either property is replaced.
        /// </summary>
        static private Brush DefaultPelvavelBrush = new SolidColorBrush(Color.FromRgb(255, 89, 1));
        private bool _isEnabled = false;
        private bool _isTopmost = false;
        /// <summary>
        /// Defaults used until a setter runs: buttons 50 and font 20, corner radius 10, white text
        /// on black backgrounds.
        /// </summary>
        private int _buttonSize = 50;
        private double _fontSize = 20;
        private int _buttonCornerRadius = 10;
        private Brush _fontBrush = Brushes.White;
        private Brush _keyboardBackground = Brushes.Black;
        private Brush _buttonBackground = Brushes.Black;
        private Brush _buttonHoverBackground = Brushes.Black;
        private Brush _buttonPressBackground = DefaultPelvavelBrush;
        private Brush _buttonFrameBrush = DefaultPelvavelBrush;
        /// <summary>
        /// Backing field for Current; null until first access.
        /// </summary>
        static private WpfKeyboardSettings _current = null;

        /// <summary>
        /// Private, so Current is the only way to obtain an instance.
        /// </summary>
        private WpfKeyboardSettings()
        {
            // Empty method
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                // Skipping equal values means that reassigning the current value raises no
                // PropertyChanged.
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    // The string must match the property name exactly for WPF bindings to pick up
                    // the change.
                    RaisePropertyChanged("IsEnabled");
                }
            }
        }

        public bool IsTopmost
        {
            get
            {
                return _isTopmost;
            }
            set
            {
                if (_isTopmost != value)
                {
                    _isTopmost = value;
                    RaisePropertyChanged("IsTopmost");
                }
            }
        }

        public int ButtonSize
        {
            get
            {
                return _buttonSize;
            }
            set
            {
                if (_buttonSize != value)
                {
                    _buttonSize = value;
                    RaisePropertyChanged("ButtonSize");
                }
            }
        }

        public double FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                // Doubles are compared exactly, so 20 and 20.0000001 count as different and raise
                // a notification.
                if (_fontSize != value)
                {
                    _fontSize = value;
                    RaisePropertyChanged("FontSize");
                }
            }
        }

        public int ButtonCornerRadius
        {
            get
            {
                return _buttonCornerRadius;
            }
            set
            {
                if (_buttonCornerRadius != value)
                {
                    _buttonCornerRadius = value;
                    RaisePropertyChanged("ButtonCornerRadius");
                }
            }
        }

        public Brush FontBrush
        {
            get
            {
                return _fontBrush;
            }
            set
            {
                // Brush has no value equality here: != compares references, so assigning a new
                // SolidColorBrush of the same colour still raises FontBrush.
                if (_fontBrush != value)
                {
                    _fontBrush = value;
                    RaisePropertyChanged("FontBrush");
                }
            }
        }

        public Brush KeyboardBackground
        {
            get
            {
                return _keyboardBackground;
            }
            set
            {
                if (_keyboardBackground != value)
                {
                    _keyboardBackground = value;
                    RaisePropertyChanged("KeyboardBackground");
                }
            }
        }

        public Brush ButtonBackground
        {
            get
            {
                return _buttonBackground;
            }
            set
            {
                if (_buttonBackground != value)
                {
                    _buttonBackground = value;
                    RaisePropertyChanged("ButtonBackground");
                }
            }
        }

        public Brush ButtonHoverBackground
        {
            get
            {
                return _buttonHoverBackground;
            }
            set
            {
                if (_buttonHoverBackground != value)
                {
                    _buttonHoverBackground = value;
                    RaisePropertyChanged("ButtonHoverBackground");
                }
            }
        }

        public Brush ButtonPressBackground
        {
            get
            {
                return _buttonPressBackground;
            }
            set
            {
                if (_buttonPressBackground != value)
                {
                    _buttonPressBackground = value;
                    RaisePropertyChanged("ButtonPressBackground");
                }
            }
        }

        public Brush ButtonFrameBrush {
            get
            {
                return _buttonFrameBrush;
            }
            set
            {
                if (_buttonFrameBrush != value)
                {
                    _buttonFrameBrush = value;
                    RaisePropertyChanged("ButtonFrameBrush");
                }
            }
        }

        /// <summary>
        /// Created on first read; later reads return the same instance, so settings changed through
        /// Current are seen by every binding to it.
        /// </summary>
        static public WpfKeyboardSettings Current
        {
            get
            {
                if (_current == null) _current = new WpfKeyboardSettings();
                return _current;
            }
        }
    }
}
