/*
 * Opens an on-screen keyboard form for a text box that derived controls supply through TextObject,
 * and closes it when focus leaves this control or the control is disabled. TBKeyBoard_Enter picks
 * a full keyboard for Standard mode or a number keypad for Numeric mode. It places the keyboard
 * either at a saved pinned position or next to the control, then raises it above other windows. HK
 * holds the single open keyboard, and each keyboard opened here has HK_FormClosed attached, which
 * stores the pin state in KeyBoardData under the parent form's type name before disposing the
 * form. ChangeForm swaps between the number and calculator keypads, while KeyDown and KeyPress
 * filter typed characters in Numeric mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace KeyBoard
{
    public class KeyBoardUserControl : UserControl, IKeyBoard
    {
        /// <summary>
        /// The keyboard form open for this control, or null when none is shown; TBKeyBoard_Enter
        /// only opens one while this is null, so at most one exists per control.
        /// </summary>
        protected System.Windows.Forms.Form HK = null;
        /// <summary>
        /// SetWindowPos flags used by SetTopMost: keep size, keep position, show, and do not
        /// activate, so raising the keyboard leaves focus in the text box.
        /// </summary>
        const UInt32 SWP_NOSIZE = 0x0001;
        const UInt32 SWP_NOMOVE = 0x0002;
        const UInt32 SWP_SHOWWINDOW = 0x0040;
        const UInt32 SWP_NOACTIVATE = 0x0010;
        /// <summary>
        /// Insert-after value 0 puts the window at the top of the z-order.
        /// </summary>
        const int HWND_TOP = 0;

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, UInt32 uFlags);

        /// <summary>
        /// Converts a client-area point of a window to screen coordinates; StartLocation and
        /// CalNumPinLocation use it to find the main window's origin.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool ClientToScreen(IntPtr hwnd, ref Point lpPoint);

        /// <summary>
        /// Set by KeyDown from CheckIfNumericKey and read by the KeyPress that follows for the same
        /// key.
        /// </summary>
        bool NumberEntered = false;
        #region Constructor
        /// <summary>
        /// Hooks this control's own focus, key and enabled events; the text box's Click and
        /// GotFocus are attached separately by CreateTBKeyboardEvents once TextObject is available.
        /// </summary>
        public KeyBoardUserControl()
        {
            this.Enter += new EventHandler(TBKeyBoard_Enter);
            this.Leave += new EventHandler(TBKeyBoard_Leave);
            this.KeyDown += new KeyEventHandler(TBKeyBoard_KeyDown);
            this.KeyPress += new KeyPressEventHandler(TBKeyBoard_KeyPress);
            this.EnabledChanged += new EventHandler(TBKeyBoard_EnabledChanged);
        }
        #endregion

        #region Events

        #region Object Events
        /// <summary>
        /// Attach Control Events
        /// </summary>
        public void CreateTBKeyboardEvents()
        {
            // Does nothing while TextObject is null, as in this base class; a second call adds the
            // handlers again, but TBKeyBoard_Enter still opens nothing while HK is set.
            if (TextObject != null)
            {
                TextObject.Click += new EventHandler(TBKeyBoard_Click);
                TextObject.GotFocus += new EventHandler(TBKeyBoard_GotFocus);
            }
        }
        #endregion

        #region TextObject Event
        private void TBKeyBoard_GotFocus(object sender, EventArgs e)
        {
            if (KeyBoardData.EnableKeyBoard)
            {
                TBKeyBoard_Enter(sender, e);
            }
        }
        #endregion

        #region Control Events
        private void TBKeyBoard_EnabledChanged(object sender, EventArgs e)
        {
            if (KeyBoardData.EnableKeyBoard)
            {
                // Only a control that already has a handle and has just become disabled closes its
                // keyboard; enabling it again does not reopen one.
                if (this.IsHandleCreated && !this.Enabled)
                {
                    DisposeKeyBoard();
                }
            }
        }
        
        /// <summary>
        /// Click and GotFocus both route to TBKeyBoard_Enter, which only acts when no keyboard is
        /// open, so clicking the box opens one again after it was closed while the box kept focus.
        /// </summary>
        private void TBKeyBoard_Click(object sender, EventArgs e)
        {
            if (KeyBoardData.EnableKeyBoard)
            {
                TBKeyBoard_Enter(sender, e);
            }
        }

        private void TBKeyBoard_Leave(object sender, EventArgs e)
        {
            if (KeyBoardData.EnableKeyBoard)
            {
                DisposeKeyBoard();
            }
        }

        /// <summary>
        /// Runs when the open keyboard closes. A pinned keyboard's location, size and kind are
        /// saved for this parent form's type name; anything else records a cleared state with
        /// location (-1, -1) and an empty size. For the full keyboard, bJPPressed is copied to
        /// KeyBoardData.JPPrevState so the next full keyboard starts with it.
        /// </summary>
        private void HK_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (HK != null)
            {
                try
                {
                    if (HK is KeyBoard.NumKeyBoard && (HK as KeyBoard.NumKeyBoard).bPin)
                        KeyBoardData.SavePosition(true, KbType.Num, HK.Location, HK.Size, this.ParentForm.GetType().Name);
                    else if (HK is KeyBoard.CalculatorKeyBoard && (HK as KeyBoard.CalculatorKeyBoard).bPin)
                        KeyBoardData.SavePosition(true, KbType.Cal, HK.Location, HK.Size, this.ParentForm.GetType().Name);
                    else if (HK is KeyBoard.FullKeyBoard && (HK as KeyBoard.FullKeyBoard).bPin)
                        KeyBoardData.SavePosition(true, KbType.Full, HK.Location, HK.Size, this.ParentForm.GetType().Name);
                    else
                        KeyBoardData.SavePosition(false, KbType.None, new Point(-1, -1), new Size(0, 0), this.ParentForm.GetType().Name);

                    if (HK is KeyBoard.FullKeyBoard)
                    {
                        KeyBoardData.JPPrevState = (HK as KeyBoard.FullKeyBoard).bJPPressed;
                    }

                    // Disposing and clearing HK here means DisposeKeyBoard and ChangeForm find HK
                    // null once their Close call returns.
                    HK.Dispose();
                    HK = null;
                }
                catch (Exception ex)
                {
                    // Failures while saving are reported and written to the console instead of
                    // escaping the close event.
                    Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(ex);
                    Console.WriteLine("keyboard form close exception : " + ex.Message);
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens a keyboard only if none is open, the feature is enabled and the text box is
        /// writable. HK is assigned before Location is set so StartLocation can size its placement
        /// from the new form; with HK still null it would return the control's corner unadjusted.
        /// </summary>
        private void TBKeyBoard_Enter(object sender, EventArgs e)
        {
            if (!KeyBoardData.EnableKeyBoard || TextObject.ReadOnly)
            {
                return;
            }

            if (HK == null)
            {
                if (TextEntryMode == EntryMode.Standard)
                {
                    HK = new FullKeyBoard();
                    (HK as FullKeyBoard).TextBoxKey = this;
                    // The saved pinned position is reused only when it came from the same parent
                    // form type and from the full keyboard; otherwise the lock is dropped and the
                    // keyboard goes next to the control.
                    if (KeyBoardData.IsLock && KeyBoardData.FrmName == this.ParentForm.GetType().Name && KeyBoardData.PreMode == KbType.Full)
                    {
                        HK.Location = KeyBoardData.LastPosition;
                        (HK as FullKeyBoard).bPin = true;
                    }
                    else
                    {
                        KeyBoardData.IsLock = false;
                        HK.Location = StartLocation;
                    }

                    // Carries over the flag HK_FormClosed saved from the previous full keyboard.
                    if (KeyBoardData.JPPrevState)
                    {
                        (HK as FullKeyBoard).bJPPressed = true;
                    }
                }
                else
                {
                    // For the keypads, a lock saved by this form type is honoured whatever kind it
                    // was; RestorePinStatus then decides which keypad to rebuild.
                    if (KeyBoardData.IsLock && KeyBoardData.FrmName == this.ParentForm.GetType().Name)
                    {
                        RestorePinStatus();
                    }
                    else
                    {
                        ShowNumKeypad();
                    }
                }
                // Attached before Show so any later close of this form saves state and clears HK.
                HK.FormClosed += new FormClosedEventHandler(HK_FormClosed);

                HK.Show();
                // Only the full keyboard is owned by the parent form, which keeps it in front of
                // that form and closes it along with it.
                if (HK is KeyBoard.FullKeyBoard)
                {
                    HK.Owner = this.ParentForm;
                }
                // Raises the new window even when it has no owner and TopMost is off.
                SetTopMost();
            }
        }

        /// <summary>
        /// Rebuilds the keypad kind saved in KeyBoardData.PreMode at the saved position with its
        /// pin set; any other saved kind falls back to a fresh unpinned number keypad at the start
        /// location. The caller attaches the close handler and shows the form.
        /// </summary>
        protected void RestorePinStatus()
        {
            if (KeyBoardData.PreMode == KbType.Num)
            {
                HK = new KeyBoard.NumKeyBoard();
                (HK as KeyBoard.NumKeyBoard).TextBoxKey = this;
                (HK as KeyBoard.NumKeyBoard).ChangeCalcForm = ChangeForm;
                HK.Location = KeyBoardData.LastPosition;
                (HK as KeyBoard.NumKeyBoard).bPin = true;
            }
            else if (KeyBoardData.PreMode == KbType.Cal)
            {
                HK = new KeyBoard.CalculatorKeyBoard();
                (HK as KeyBoard.CalculatorKeyBoard).TextBoxKey = this;
                (HK as KeyBoard.CalculatorKeyBoard).ChangeNumForm = ChangeForm;
                HK.Location = KeyBoardData.LastPosition;
                (HK as KeyBoard.CalculatorKeyBoard).bPin = true;
            }
            else
            {
                ShowNumKeypad();
            }
        }

        /// <summary>
        /// Each keypad gets ChangeForm as its switch callback, which is how it can trade itself for
        /// the calculator and back.
        /// </summary>
        private void ShowNumKeypad()
        {
            HK = new KeyBoard.NumKeyBoard();
            (HK as KeyBoard.NumKeyBoard).TextBoxKey = this;
            (HK as KeyBoard.NumKeyBoard).ChangeCalcForm = ChangeForm;
            HK.Location = StartLocation;
        }

        /// <summary>
        /// Decides whether a key may produce a character in Numeric mode. Backspace, the digit row,
        /// numpad digits and the minus key pass; period or numpad decimal pass only while the text
        /// has no point yet. Example: text "3.5" with the period key gives isDecimalPoint true, so
        /// false is returned and the character is dropped. Every other key, numpad subtract
        /// included, returns false.
        /// </summary>
        protected bool CheckIfNumericKey(Keys K, bool isDecimalPoint)
        {
            if (K == Keys.Back)
                return true;
            else if (K == Keys.OemPeriod || K == Keys.Decimal)
                return isDecimalPoint ? false : true;
            else if (K >= Keys.D0 && K <= Keys.D9)
                return true;
            else if (K >= Keys.NumPad0 && K <= Keys.NumPad9)
                return true;
            else if (K == Keys.OemMinus)
                return true;
            else
                return false;
        }

        /// <summary>
        /// KeyDown fires before KeyPress for the same key, so the verdict stored here is what
        /// TBKeyBoard_KeyPress reads.
        /// </summary>
        private void TBKeyBoard_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyBoardData.EnableKeyBoard)
            {
                if (TextEntryMode == EntryMode.Numeric)
                {
                    TextBoxBase txtbox = TextObject;
                    NumberEntered = CheckIfNumericKey(e.KeyCode, txtbox.Text.Contains("."));
                }
            }
        }
        /// <summary>
        /// Setting Handled drops the character. Keys that raise no KeyPress, such as arrows or
        /// Delete, are never filtered here.
        /// </summary>
        private void TBKeyBoard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyBoardData.EnableKeyBoard)
            {
                if (TextEntryMode == EntryMode.Numeric)
                {
                    if (!NumberEntered)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Numeric is the default, so a control shows the number keypad and filters keys unless set
        /// to Standard.
        /// </summary>
        EntryMode _TextEntryMode = EntryMode.Numeric;

        public EntryMode TextEntryMode
        {
            get { return _TextEntryMode; }
            set { _TextEntryMode = value; }
        }

        /// <summary>
        /// Toggles the open keypad between the number keypad and the calculator; a full keyboard or
        /// a null HK is left alone. Close runs HK_FormClosed first, saving the old keypad's pin
        /// state and disposing it before the new one is made. The new keypad is pinned at
        /// CalNumPinLocation only when the saved lock belongs to this form type and to the keypad
        /// being left; otherwise it opens at the start location.
        /// </summary>
        protected void ChangeForm()
        {
            if (HK != null)
            {
                if (HK is KeyBoard.NumKeyBoard)
                {
                    HK.Close();

                    HK = new KeyBoard.CalculatorKeyBoard();
                    (HK as KeyBoard.CalculatorKeyBoard).TextBoxKey = this;
                    (HK as KeyBoard.CalculatorKeyBoard).ChangeNumForm = ChangeForm;

                    if (KeyBoardData.IsLock && KeyBoardData.FrmName == this.ParentForm.GetType().Name && KeyBoardData.PreMode == KbType.Num)
                    {
                        (HK as KeyBoard.CalculatorKeyBoard).bPin = true;
                        HK.Location = CalNumPinLocation;
                    }
                    else
                    {
                        HK.Location = StartLocation;
                    }
                    HK.FormClosed += new FormClosedEventHandler(HK_FormClosed);
                    HK.Show();

                    SetTopMost();
                }
                else if (HK is KeyBoard.CalculatorKeyBoard)
                {
                    HK.Close();

                    HK = new KeyBoard.NumKeyBoard();
                    (HK as KeyBoard.NumKeyBoard).TextBoxKey = this;
                    (HK as KeyBoard.NumKeyBoard).ChangeCalcForm = ChangeForm;

                    if (KeyBoardData.IsLock && KeyBoardData.FrmName == this.ParentForm.GetType().Name && KeyBoardData.PreMode == KbType.Cal)
                    {
                        (HK as KeyBoard.NumKeyBoard).bPin = true;
                        HK.Location = CalNumPinLocation;
                    }
                    else
                    {
                        HK.Location = StartLocation;
                    }
                    HK.FormClosed += new FormClosedEventHandler(HK_FormClosed);
                    HK.Show();

                    SetTopMost();
                }
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// Either sets TopMost when KeyBoardData.ScreenTopMost asks for it, or moves the window to
        /// the top of the z-order once without moving, resizing or activating it, so it can later
        /// fall behind other windows.
        /// </summary>
        public void SetTopMost()
        {
            if (HK != null)
            {
                if (KeyBoardData.ScreenTopMost)
                {
                    HK.TopMost = true;
                }
                else
                {
                    SetWindowPos((int)HK.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE | SWP_SHOWWINDOW);
                }
            }
        }

        /// <summary>
        /// Replaces each occurrence of the literal character with '^'. When that character is the
        /// last one in the text, the caret is also moved to the end; the second check handles
        /// occurrences elsewhere without moving the caret. Empty text is left as it is.
        /// </summary>
        public void ReplaceCircurmFlex()
        {
            if (TextObject.Text.Length > 0)
            {
                String chk = TextObject.Text.Substring(TextObject.Text.Length - 1, 1);
                if (chk == "一")
                {
                    TextObject.Text = TextObject.Text.Replace("一", "^");
                    TextObject.SelectionLength = 0;
                    // Int32.MaxValue is clamped to the text length, putting the caret after the
                    // last character.
                    TextObject.SelectionStart = Int32.MaxValue;
                }
                if (TextObject.Text.Contains("一"))
                {
                    TextObject.Text = TextObject.Text.Replace("一", "^");
                }
            }
        }

        /// <summary>
        /// Closing raises HK_FormClosed, which saves the pin state and disposes the form; HK is
        /// cleared here as well.
        /// </summary>
        public void DisposeKeyBoard()
        {
            if (HK != null)
            {
                HK.Close();
                HK = null;
            }
        }
        /// <summary>
        /// Writes the same cleared pin state that HK_FormClosed records for an unpinned keyboard.
        /// </summary>
        public void RestoreOriginalState()
        {
            KeyBoardData.SavePosition(false, KbType.None, new Point(-1, -1), new Size(0, 0), this.ParentForm.GetType().Name);
        }
        /// <summary>
        /// Moves the open keyboard back to the computed start position; nothing happens when none
        /// is open.
        /// </summary>
        public void InitUnPinPosition()
        {
            if (HK != null)
            {
                HK.Location = StartLocation;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The text box this control edits, supplied by derived controls; while it is null, as
        /// here, event wiring and the caret and text helpers do nothing.
        /// </summary>
        public virtual TextBoxBase TextObject
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Screen point at this control's top edge, shifted left by TBWidth from its right edge.
        /// Example: Right 300, Top 50, TBWidth 100 and a parent whose client origin sits at screen
        /// (10, 20) give (210, 70).
        /// </summary>
        protected virtual Point ControlStartPoint
        {
            get
            {
                Point p = this.Parent.PointToScreen(new Point(this.Right, this.Top));
                p.X -= TBWidth;
                return p;
            }

        }
        /// <summary>
        /// Window whose client origin, converted by ClientToScreen, anchors the frame rectangle
        /// used for placement; derived controls override it.
        /// </summary>
        protected virtual IntPtr MainHandle
        {
            get
            {
                return System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Width and height of that frame rectangle, 800 by 600 unless overridden.
        /// </summary>
        protected virtual int FrameWidth
        {
            get
            {
                return 800;
            }
        }

        protected virtual int FrameHeight
        {
            get
            {
                return 600;
            }
        }
        /// <summary>
        /// Starts from ControlStartPoint and, when a keyboard exists and the main window's origin
        /// converts to screen coordinates, lets KeyBoardData.GetKBStartPoint adjust it from the
        /// frame rectangle, the control rectangle and the keyboard size. Otherwise the control
        /// point itself is returned.
        /// </summary>
        public Point StartLocation
        {
            get
            {
                Point p, mainHandlePoint;

                p = ControlStartPoint;
                mainHandlePoint = new Point(0, 0);

                if (HK != null)
                {
                    if (ClientToScreen(MainHandle, ref mainHandlePoint))
                    {
                        int formWidth, formHeight;
                        formWidth = FrameWidth;
                        formHeight = FrameHeight;

                        KeyBoardData.GetKBStartPoint(new Rectangle(mainHandlePoint.X, mainHandlePoint.Y, formWidth, formHeight), new Rectangle(p.X, p.Y, TBWidth, TBHeight), HK.Size, ref p);
                    }
                }
                return p;
            }
        }

        /// <summary>
        /// Like StartLocation, but starts from the saved pinned position and passes the last
        /// keyboard's rectangle and kind to KeyBoardData.GetCalNumPinLocation, so the swapped
        /// keypad is placed from where the previous one was saved.
        /// </summary>
        public Point CalNumPinLocation
        {
            get
            {
                Point p, mainHandlePoint;

                p = KeyBoardData.LastPosition;
                mainHandlePoint = new Point(0, 0);

                if (HK != null)
                {
                    if (ClientToScreen(MainHandle, ref mainHandlePoint))
                    {
                        int formWidth, formHeight;
                        formWidth = FrameWidth;
                        formHeight = FrameHeight;

                        KeyBoardData.GetCalNumPinLocation(new Rectangle(mainHandlePoint.X, mainHandlePoint.Y, formWidth, formHeight), new Rectangle(KeyBoardData.LastPosition.X, KeyBoardData.LastPosition.Y, KeyBoardData.LastKBSize.Width, KeyBoardData.LastKBSize.Height), HK.Size, KeyBoardData.PreMode, ref p);
                    }
                }
                return p;
            }
        }
        /// <summary>
        /// Puts the caret after the last character.
        /// </summary>
        public void SetKeyCusor()
        {
            if (TextObject != null)
            {
                TextObject.SelectionStart = TextObject.Text.Length;
            }
        }

        /// <summary>
        /// Height and width used for the control rectangle in placement and for the left shift in
        /// ControlStartPoint; both default to this control's own size.
        /// </summary>
        public virtual int TBHeight
        {
            get
            {
                return Height;
            }
        }

        public virtual int TBWidth
        {
            get
            {
                return Width;
            }
        }

        /// <summary>
        /// Virtual so derived controls can change how a value is written; ClearTextObject goes
        /// through it with an empty string.
        /// </summary>
        public virtual void SetTextObjectValue(string sValue)
        {
            if (TextObject != null)
            {
                TextObject.Text = sValue;
            }
        }

        public void ClearTextObject()
        {
            SetTextObjectValue("");
        }
        #endregion
    }
}
