/*
 * Form base class for the on-screen keyboards. It creates the pin and backspace keys that derived
 * layouts position, makes the window a bordered, non-activating tool child so clicks leave
 * activation with the target, and lets the user drag it by its background. For the IME it switches
 * to the Japanese input language, sets character width through ImeModeUtility, restores the
 * language captured at construction and empties pending composition. TextBoxKey should be set
 * before Load, which hands its current value to the message filter, and the drag code focuses it.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using GlobalResource;
using Utilities;
using Utilities.KeyBoard;
using KeyBoard.IME;


namespace KeyBoard
{
    using Garrolor.Software.NCGage.HelperLib;

    internal class KeyBoardBase : Form
    {
        private Image _Image;

        private const int NOT_FOUND = -1;

        protected KeyButton pinBtn;
        protected KeyButton backSpace;
        /// <summary>
        /// Setting true also latches the pin key; setting false clears only the flag and leaves the
        /// key looking pressed, whereas pinBtn_Click updates both.
        /// </summary>
        public bool bPin
        {
            get
            {
                return bLock;
            }
            set
            {
                bLock = value;
                if (bLock)
                {
                    pinBtn.KeyPressStatus = true;
                }
            }
        }
        private bool bLock = false;


        // Composition string Read Order
        private const int GCS_COMPSTR = 0x0008;
        private const int GCS_COMPREADSTR = 0x0001;

        // Clear Composition String
        private const int SCS_SETSTR = 0x0009;

        private Control _textboxr;

        /// <summary>
        /// Captured when the form object is created, before any switch to Japanese, giving
        /// RestoreToInitInput the layout to return to.
        /// </summary>
        private InputLanguage _initInputLang = InputLanguage.CurrentInputLanguage;


        public KeyBoardBase()
        {
            int xSpace = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            int ySpace = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;

            InitializeComponent();
            this.Load += new EventHandler(KeyBoardBase_Load);

            pinBtn = new KeyButton();


            _Image = Utilities.KeyBoard.KeyBoardResources.Pin;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            pinBtn.Image = _Image;
            pinBtn.KeyPressButton = true;

            pinBtn.Location = new Point(8 * xSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
            pinBtn.Click += new EventHandler(this.pinBtn_Click);
            this.Controls.Add(pinBtn);


            // Backspace gets only its icon here; the derived class supplies its location and click
            // handler.
            backSpace = new KeyButton();

            _Image = Utilities.KeyBoard.KeyBoardResources.BackSpace;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            backSpace.Image = _Image;


            this.Controls.Add(backSpace);

            this.ResumeLayout(true);
        }


        protected void pinBtn_Click(object sender, EventArgs e)
        {
            if (!bLock)
            {
                bLock = true;
                pinBtn.KeyPressStatus = true;

            }
            else
            {
                bLock = false;
                pinBtn.KeyPressStatus = false;

            }
        }

        protected virtual void backSpace_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{BACKSPACE}");
        }


        private void KeyBoardBase_Load(object sender, EventArgs e)
        {
            Application.AddMessageFilter(new PopupWindowHelperMessageFilter(this, _textboxr));
        }


        public Control TextBoxKey
        {
            get
            {
                return _textboxr;
            }
            set
            {
                _textboxr = value;
            }
        }




        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Style is replaced rather than combined, leaving only child and border; the
                // no-activate and tool-window bits are added to the base extended style, and the
                // window is created at the current Location.
                cp.Style = 0x40000000 | 0x00800000;   // WS_CHILD | WS_BORDER
                cp.ExStyle |= 0x08000000 | 0x00000080;   // WS_EX_NOACTIVATE | WS_EX_TOOLWINDOW
                cp.X = Location.X;
                cp.Y = Location.Y;
                return cp;
            }
        }




        /// <summary>
        /// Rewrites text by ref into the current culture's format even when the result is invalid.
        /// Whole numbers pass up to 999999 in absolute value and decimals up to 999999.999999. E.g.
        /// '1,000' under en-US becomes '1000' and passes, while '1234567' fails but is still
        /// rewritten. A parse failure is logged, leaves text unchanged and returns false.
        /// </summary>
        protected bool IsNumberValid(ref string text)
        {
            bool bvalid = true;
            if (text.Contains(StringRes.MSG_ERROR))
                return false;

            // Attemps to parse the string into a double. If failed, it is surely not a valid number
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                string separator = culture.NumberFormat.NumberDecimalSeparator;
                decimal d = decimal.Parse(text, culture);
                string str = d.ToString(culture);

                // No decimal separator after reformatting means an integer; decimal keeps the
                // parsed scale, so '12.50' stays '12.50' and takes the fractional branch.
                if (str.IndexOf(separator) == NOT_FOUND)
                {
                    Int64 num = Convert.ToInt64(str);
                    if (Math.Abs(num) > 999999) { bvalid = false; }
                    else bvalid = true;
                }
                else
                {
                    double num = Convert.ToDouble(str);
                    if (Math.Abs(num) > 999999.999999)
                    {
                        bvalid = false;
                    }
                    else
                    {
                        bvalid = true;
                    }
                }

                text = str;

                return bvalid;
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
                return false;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KeyBoardBase
            // 
            this.Name = "KeyBoardBase";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyBoardBase_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KeyBoardBase_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyBoardBase_MouseUp);
            this.ResumeLayout(false);

        }

        protected void ShowJaCharacterMode(bool isFull)
        {
            // Picks the first installed input language with a Japanese culture; if none is
            // installed, the current language stays and the width is set for it.
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (lang.Culture.TwoLetterISOLanguageName.Equals("ja"))
                {
                    InputLanguage.CurrentInputLanguage = lang;
                    break;
                }
            }

            ShowCharacterMode(isFull);
        }

        protected void ShowCharacterMode(bool isFull)
        {
            ImeModeUtility.SetCharacterMode(this.Handle, TextBoxKey, isFull, InputLanguage.CurrentInputLanguage.Culture);
        }

        protected void RestoreToInitInput()
        {
            // Languages are matched by LayoutName; nothing changes when the current one already
            // matches or when no installed one does.
            if (InputLanguage.CurrentInputLanguage.LayoutName.Equals(_initInputLang.LayoutName))
                return;

            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
            {
                if (language.LayoutName.Equals(_initInputLang.LayoutName))
                {
                    InputLanguage.CurrentInputLanguage = language;
                    break;
                }
            }
        }

        protected void FlushPendingCompositionString()
        {
            try
            {
                // Uses the IME context of this form's own window and opens it if it is closed.
                IntPtr hImc = ImmWrapper.ImmGetContext(this.Handle);
                if (!ImmWrapper.ImmGetOpenStatus(hImc))
                {
                    ImmWrapper.ImmSetOpenStatus(hImc, true);
                }

                // With a null buffer and zero size the call only returns the composition length;
                // any pending text is then replaced by an empty composition. Failures are logged
                // and not rethrown.
                int len = ImmWrapper.ImmGetCompositionString(hImc, GCS_COMPSTR, null, 0);
                if (len > 0)
                {
                    ImmWrapper.ImmSetCompositionString(hImc, SCS_SETSTR, null, 0, null, 0);
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                Bugout.WriteFile(DebugLevels.ALL, "Annoying exception was caught: {0}", ex.Message);
            }
        }

        #region Private Function

        protected bool IsJapaneseSupport()
        {
            Language language;
            // Needs the application's active language to be ja-JP and a Japanese input language to
            // be installed; a null language counts as unsupported.
            NCGUtility.GetActiveLanguage(out language);
            if (language == null || !language.Code.Equals("ja-JP"))
            {
                return false;
            }

            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (lang.Culture.TwoLetterISOLanguageName.Equals("ja"))
                {
                    return true;
                }
            }

            return false;
        }

        protected void SetHalfJapaneseMode()
        {
            if (this.IsJapaneseSupport())
            {
                ShowJaCharacterMode(false);
            }
        }

        #endregion
        private bool _bLeftMouseDown = false;
        /// <summary>
        /// Grab point in form client coordinates; int.MinValue in both fields means no drag is in
        /// progress.
        /// </summary>
        private Point _MouseDownLocation = new Point(int.MinValue, int.MinValue);
        private void KeyBoardBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _bLeftMouseDown = true;
                _MouseDownLocation = e.Location;
            }
        }

        private void KeyBoardBase_MouseUp(object sender, MouseEventArgs e)
        {
            _bLeftMouseDown = false;
            _MouseDownLocation.X = _MouseDownLocation.Y = int.MinValue;
        }

        /// <summary>
        /// e.Location is relative to the moving form, so the grab point stays fixed. E.g. grabbing
        /// at (10,5) and moving the pointer to (14,5) shifts the form 4 pixels right, putting the
        /// pointer back at (10,5). Focus then goes to TextBoxKey, and SetKeyCusor is called when it
        /// implements IKeyBoard.
        /// </summary>
        private void KeyBoardBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (_bLeftMouseDown)
            {
                Point currentLocation = e.Location;
                if (_MouseDownLocation.X != int.MinValue && _MouseDownLocation.Y != int.MinValue)
                {
                    this.Left += (currentLocation.X - _MouseDownLocation.X);
                    this.Top += (currentLocation.Y - _MouseDownLocation.Y);
                }
                TextBoxKey.Focus();
                if (TextBoxKey is IKeyBoard)
                {
                    (TextBoxKey as IKeyBoard).SetKeyCusor();
                }
            }
        }
    }
}
