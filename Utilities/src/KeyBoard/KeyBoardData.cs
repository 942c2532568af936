/*
 * Holds the shared state and helpers of the on-screen keyboards: fixed layout metrics, the
 * appearance settings, a key table of four captions per key, and the keyboard's last saved
 * position and size. Each appearance setter stores its value in a private field and also pushes it
 * to WpfKeyboardSettings.Current, so the WinForms keyboards and the WPF keyboard settings get the
 * same values. GetKBStartPoint and GetCalNumPinLocation compute where a keyboard window should go
 * inside a frame rectangle. SavePosition records the state a later placement can read.
 */
using System.Drawing;
using System.Collections.Generic;
using Garrolor.Software.NCGage.HelperLib;

namespace KeyBoard
{
    public static class KeyBoardData
    {
        /// <summary>
        /// Default (-1,-1), the same -1 coordinate that GetCalNumPinLocation treats as no earlier
        /// keyboard; SavePosition overwrites it.
        /// </summary>
        public static Point LastPosition = new Point(-1, -1);
        public static KbType PreMode;
        public static bool IsLock = false;
        public static string FrmName;
        /// <summary>
        /// Zero size pairs with the zero width/height test in GetCalNumPinLocation that returns
        /// false.
        /// </summary>
        public static Size LastKBSize = new Size(0, 0);

        /// <summary>
        /// Fixed pixel metrics. NumKeyBoard spaces buttons KeySize + KeyPadSize apart, uses
        /// LeftEdge as the side margin and TopEdge as the offset of the first row below the close
        /// button.
        /// </summary>
        public static readonly int KeyWidth = 43;
        public static readonly int KeyLength = 43;
        public static readonly int KeyPadSize = 2;
        public static readonly int LeftEdge = 9;
        public static readonly int TopEdge = 45;
        public static readonly int FrameRadious= 10;

        #region Global Keyboard properties

        /// <summary>
        /// The initial values are not pushed to WpfKeyboardSettings.Current, because a static field
        /// initializer does not run the setters; only an explicit assignment through a property
        /// does that.
        /// </summary>
        private static bool _screenTopMost = false;
        private static bool _enableKeyBoard = false;

        private static Color _keyBoardBackColor = Color.FromArgb(27, 27, 27);
        private static int _keySize = 43;
        private static Color _keyFrameColor= Color.FromArgb(255, 89, 1);
        private static Color _normalBackColor= Color.FromArgb(27, 27, 27);
        private static Color _hoverBackColor= Color.FromArgb(27, 27, 27);
        private static Color _pressBackColor = Color.FromArgb(255, 89, 1);

        private static double _fontSize = 20;
        private static Color _fontColor = Color.White;

        /// <summary>
        /// Every property in this region follows one pattern: the getter returns only the local
        /// field, and the setter writes the field and then the matching WpfKeyboardSettings.Current
        /// member.
        /// </summary>
        public static bool ScreenTopMost
        {
            get
            {
                return _screenTopMost;
            }
            set
            {
                _screenTopMost = value;
                WpfKeyboardSettings.Current.IsTopmost = value;
            }
        }

        public static bool EnableKeyBoard
        {
            get
            {
                return _enableKeyBoard;
            }
            set
            {
                _enableKeyBoard = value;
                WpfKeyboardSettings.Current.IsEnabled = value;
            }
        }
        public static Color KeyBoardBackColor
        {
            get
            {
                return _keyBoardBackColor;
            }
            set
            {
                _keyBoardBackColor = value;
                // Colors are converted with NCGApplication.ColorToBrush before they reach the WPF
                // settings, while the getter still returns the System.Drawing.Color that was
                // assigned.
                WpfKeyboardSettings.Current.KeyboardBackground = NCGApplication.ColorToBrush(value);
            }
        }

        /// <summary>
        /// Unlike the fixed KeyWidth, KeySize can be changed. NumKeyBoard offsets its close button
        /// by KeySize - KeyWidth, which is 0 at the default 43.
        /// </summary>
        public static int KeySize
        {
            get
            {
                return _keySize;
            }
            set
            {
                _keySize = value;
                WpfKeyboardSettings.Current.ButtonSize = value;
            }
        }

        public static Color KeyFrameColor
        {
            get
            {
                return _keyFrameColor;
            }
            set
            {
                _keyFrameColor = value;
                WpfKeyboardSettings.Current.ButtonFrameBrush = NCGApplication.ColorToBrush(value);
            }
        }

        public static Color NormalBackColor
        {
            get
            {
                return _normalBackColor;
            }
            set
            {
                _normalBackColor = value;
                WpfKeyboardSettings.Current.ButtonBackground = NCGApplication.ColorToBrush(value);
            }
        }

        public static Color HoverBackColor
        {
            get
            {
                return _hoverBackColor;
            }
            set
            {
                _hoverBackColor = value;
                WpfKeyboardSettings.Current.ButtonHoverBackground = NCGApplication.ColorToBrush(value);
            }
        }

        public static Color PressBackColor
        {
            get
            {
                return _pressBackColor;
            }
            set
            {
                _pressBackColor = value;
                WpfKeyboardSettings.Current.ButtonPressBackground = NCGApplication.ColorToBrush(value);
            }
        }

        public static double FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                _fontSize = value;
                WpfKeyboardSettings.Current.FontSize = value;
            }
        }

        public static Color FontColor
        {
            get
            {
                return _fontColor;
            }
            set
            {
                _fontColor = value;
                WpfKeyboardSettings.Current.FontBrush = NCGApplication.ColorToBrush(value);
            }
        }
        #endregion
        
        /// <summary>
        /// Keys 1-10, 11-19 and 20-26 follow the three letter rows of a QWERTY layout (10, 9 and 7
        /// keys). Each entry holds the caption for normal, symbol, upper-case and Japanese modes.
        /// </summary>
        public static readonly Dictionary<int, KeyDataElement> KeyData= new Dictionary<int, KeyDataElement>
        {
            //1
            {1, new KeyDataElement { NormalText = "q", SymbolText = "!", UpperText = "Q", JaText = "た"} },
            {2, new KeyDataElement { NormalText = "w", SymbolText = "@", UpperText = "W", JaText = "て"} },
            {3, new KeyDataElement { NormalText = "e", SymbolText = "#", UpperText = "E", JaText = "ぃ"} },
            {4, new KeyDataElement { NormalText = "r", SymbolText = "$", UpperText = "R", JaText = "す"} },
            {5, new KeyDataElement { NormalText = "t", SymbolText = "%", UpperText = "T", JaText = "か"} },
            {6, new KeyDataElement { NormalText = "y", SymbolText = "^", UpperText = "Y", JaText = "ん"} },
            {7, new KeyDataElement { NormalText = "u", SymbolText = "&&", UpperText = "U", JaText = "な"} },
            {8, new KeyDataElement { NormalText = "i", SymbolText = "*", UpperText = "I", JaText = "に"} },
            {9, new KeyDataElement { NormalText = "o", SymbolText = "(", UpperText = "O", JaText = "ら"} },
            {10, new KeyDataElement { NormalText = "p", SymbolText = ")", UpperText = "P", JaText = "せ"} },

            //2
            {11, new KeyDataElement { NormalText = "a", SymbolText = "[", UpperText = "A", JaText = "ち"} },
            {12, new KeyDataElement { NormalText = "s", SymbolText = "]", UpperText = "S", JaText = "と"} },
            {13, new KeyDataElement { NormalText = "d", SymbolText = "{", UpperText = "D", JaText = "し"} },
            {14, new KeyDataElement { NormalText = "f", SymbolText = "}", UpperText = "F", JaText = "は"} },
            {15, new KeyDataElement { NormalText = "g", SymbolText = "<", UpperText = "G", JaText = "き"} },
            {16, new KeyDataElement { NormalText = "h", SymbolText = ">", UpperText = "H", JaText = "く"} },
            {17, new KeyDataElement { NormalText = "j", SymbolText = ";", UpperText = "J", JaText = "ま"} },
            {18, new KeyDataElement { NormalText = "k", SymbolText = ":", UpperText = "K", JaText = "の"} },
            {19, new KeyDataElement { NormalText = "l", SymbolText = "+", UpperText = "L", JaText = "り"} },
            //3
            {20, new KeyDataElement { NormalText = "z", SymbolText = "\"", UpperText = "Z", JaText = "つ"} },
            {21, new KeyDataElement { NormalText = "x", SymbolText = "'", UpperText = "X", JaText = "さ"} },
            {22, new KeyDataElement { NormalText = "c", SymbolText = "_", UpperText = "C", JaText = "そ"} },
            {23, new KeyDataElement { NormalText = "v", SymbolText = "|", UpperText = "V", JaText = "ひ"} },
            {24, new KeyDataElement { NormalText = "b", SymbolText = "?", UpperText = "B", JaText = "こ"} },
            {25, new KeyDataElement { NormalText = "n", SymbolText = "~", UpperText = "N", JaText = "み"} },
            {26, new KeyDataElement { NormalText = "m", SymbolText = "-", UpperText = "M", JaText = "も"} },
        };       

        /// <summary>
        /// Scales an image to fit inside size while keeping its aspect ratio. It uses the smaller
        /// of the width and height ratios, so one side matches the target and the other is equal or
        /// smaller.
        /// </summary>
        public static System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            // Worked example: a 100x50 image into 40x40 gives nPercentW 0.4 and nPercentH 0.8, so
            // 0.4 is used.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            // The int cast truncates; 100*0.4 and 50*0.4 give a 40x20 bitmap.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((System.Drawing.Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            // Only the Graphics is disposed here; the returned Bitmap belongs to the caller.
            g.Dispose();

            return (System.Drawing.Image)b;
        }

        /// <summary>
        /// Chooses a top-left point for a keyboard of kbSize next to the control rectangle
        /// kbcontrol, staying inside frame. It writes the point through kbPoint and tries the
        /// placements in a fixed order, taking the first that fits.
        /// </summary>
        public static bool GetKBStartPoint(System.Drawing.Rectangle frame, System.Drawing.Rectangle kbcontrol, System.Drawing.Size kbSize, ref System.Drawing.Point kbPoint)
        {
            bool isStartPointChanged = false;
            // First choice: the keyboard's corner goes at the control's bottom-right corner, so
            // the keyboard sits right of and below the control. This needs room on the right and
            // below.
            if ((kbcontrol.X + kbcontrol.Width + kbSize.Width <= frame.X + frame.Width) && !(kbcontrol.Y + kbcontrol.Height + kbSize.Height > frame.Y + frame.Height))
            {
                //Left-Bottom
                kbPoint.X = kbcontrol.X + kbcontrol.Width;
                kbPoint.Y = kbcontrol.Y + kbcontrol.Height;
            }
            else if ((kbcontrol.X + kbcontrol.Width + kbSize.Width <= frame.X + frame.Width) && kbcontrol.Y - kbSize.Height >= frame.Y)
            {
                //Left-Top
                kbPoint.X = kbcontrol.X + kbcontrol.Width;
                kbPoint.Y = kbcontrol.Y - kbSize.Height;
            }
            else if (kbcontrol.X - kbSize.Width >= frame.X && !(kbcontrol.Y + kbcontrol.Height + kbSize.Height > frame.Y + frame.Height))
            {
                //Right-Bottom
                kbPoint.X = kbcontrol.X - kbSize.Width;
                kbPoint.Y = kbcontrol.Y + kbcontrol.Height;
            }
            else if (kbcontrol.X - kbSize.Width >= frame.X && kbcontrol.Y - kbSize.Height >= frame.Y)
            {
                //Right-Top
                kbPoint.X = kbcontrol.X - kbSize.Width;
                kbPoint.Y = kbcontrol.Y - kbSize.Height;
            }
            else if (kbcontrol.X + kbSize.Width <= frame.X + frame.Width && kbcontrol.Y - kbSize.Height >= frame.Y)
            {
                //Top
                kbPoint.X = kbcontrol.X;
                kbPoint.Y = kbcontrol.Y - kbSize.Height;
            }
            else if ((frame.Width - kbSize.Width >= 0) && (kbcontrol.Y - kbSize.Height >= frame.Y))
            {
                //Top & Right
                kbPoint.X = frame.X + frame.Width - kbSize.Width;
                kbPoint.Y = kbcontrol.Y - kbSize.Height;
            }
            else
            {
                //Right-Bottom
                kbPoint.X = frame.X + frame.Width - kbSize.Width;
                kbPoint.Y = frame.Y + frame.Height - kbSize.Height;
            }

            // Every branch sets kbPoint, and the result is true on every path.
            return true;
        }
		
		 /// <summary>
		 /// Places a keyboard of newKBSize relative to the previous keyboard rectangle preKB. It
		 /// prefers keeping the right edges aligned, then the left edges, with the new keyboard
		 /// top-aligned or bottom-aligned with the old one.
		 /// </summary>
		 public static bool GetCalNumPinLocation(System.Drawing.Rectangle frame, System.Drawing.Rectangle preKB, System.Drawing.Size newKBSize, KbType preMode, ref System.Drawing.Point kbPoint)
        {
            //Cal Point is left-top of Num Point
            //Num Point is system position from last saving.
            //First, move left, because Cal mode on the right side
            if (preKB.X == -1 || preKB.Y == -1 || preKB.Width == 0 || preKB.Height == 0)
                return false; 

            // Right edges aligned and tops aligned. Example: preKB (600,400,200,300), new 300x350,
            // frame (0,0,1024,768): 600+200-300 = 500 >= 0 and 400+350 = 750 <= 768, so the point
            // is (500,400).
            if ((preKB.X + preKB.Width - newKBSize.Width >= frame.X) && !(preKB.Y + newKBSize.Height > frame.Y + frame.Height))
            {
                //Left-Bottom
                kbPoint.X = preKB.X + preKB.Width - newKBSize.Width;
                kbPoint.Y = preKB.Y;
            }
            else if ((preKB.X + preKB.Width - newKBSize.Width >= frame.X) && preKB.Y + preKB.Height - newKBSize.Height >= frame.Y)
            {
                //Left-Top
                kbPoint.X = preKB.X + preKB.Width - newKBSize.Width;
                kbPoint.Y = preKB.Y + preKB.Height - newKBSize.Height;
            }
            else if (preKB.X + newKBSize.Width <= frame.X + frame.Width && (preKB.Y + newKBSize.Height <= frame.Y + frame.Height))
            {
                //Bottom
                kbPoint.X = preKB.X;
                kbPoint.Y = preKB.Y;
            }
            else
            {
                //Top
                kbPoint.X = preKB.X;
                kbPoint.Y = preKB.Y + preKB.Height - newKBSize.Height;
            }

            return true;
        }

        /// <summary>
        /// Stores lock state, mode, position, size and form name in the static fields in one call,
        /// for a later keyboard placement to read.
        /// </summary>
        public static void SavePosition(bool isLock, KbType mode, Point pos, Size size, string name)
        {
            IsLock = isLock;
            PreMode = mode;
            LastPosition = pos;
            KeyBoardData.FrmName = name;
            KeyBoardData.LastKBSize = size;
        }

        public static bool JPPrevState = false;
    }

}
