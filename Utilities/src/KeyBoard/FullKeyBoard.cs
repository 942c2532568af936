/*
 * Builds a full on-screen keyboard and turns each click into keystrokes sent with SendKeys to
 * whichever window has focus. It has letter rows, a numeric pad, navigation keys and three
 * latching modifier keys. Letter keys carry a KeyID that indexes KeyBoardData.KeyData, so the
 * symbol, capital and mode handlers relabel them by swapping in NormalText, UpperText, SymbolText
 * or JaText, and Button_Click sends whatever text a key shows. The latched state lives in the
 * KeyPressStatus of symbolBtn, capitalBtn and modeBtn. The Japanese input mode is applied in the
 * constructor and again once the window is shown, and Dispose restores the starting input
 * language.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace KeyBoard
{
    internal class FullKeyBoard : KeyBoardBase
    {
        /// <summary>
        /// Scratch slot for each resized key icon; each image key keeps the reference it was given,
        /// so later reassignments of this field leave earlier icons as they are.
        /// </summary>
        private Image _Image;
        /// <summary>
        /// Result of IsJapaneseSupport taken at construction; Button_Click reads this stored value
        /// instead of asking again.
        /// </summary>
        private bool _IsJaSupport;

        /// <summary>
        /// The three latching modifier keys; their KeyPressStatus values back SymbolPressStatus,
        /// CapitailPressStatus and JPPressStatus.
        /// </summary>
        internal KeyButton symbolBtn;
        internal KeyButton capitalBtn;
        internal KeyButton modeBtn;
        /// <summary>
        /// The '#' key at the end of the second letter row; it has no KeyID, so symbolBtn_Click
        /// switches its text between '#' and '=' by hand.
        /// </summary>
        internal KeyButton PoundSym;

        /// <summary>
        /// Built on first read from the KeyButton children present at that moment and never
        /// rebuilt; every key is added in the constructor and the first read happens in a click
        /// handler, so the list holds them all.
        /// </summary>
        private List<KeyButton> KeyButtonList
        {
            get
            {
                if (_keyButtonList == null)
                {
                    _keyButtonList = new List<KeyButton>();
                    foreach (Control c in Controls)
                    {
                        if (c is KeyButton)
                        {
                            _keyButtonList.Add((KeyButton)c);
                        }
                    }
                }

                return _keyButtonList;
            }
        }

        private List<KeyButton> _keyButtonList = null;


        private bool _bPressed = false;
        /// <summary>
        /// Makes a repeat Dispose call return at once, without running the cleanup or the base
        /// Dispose a second time.
        /// </summary>
        private bool disposed = false;


		#region Fixed the bug not dispose
		/// <summary>
		/// Managed cleanup switches back to the input language captured when the form was built and
		/// empties any unfinished IME composition; the finally block still runs base.Dispose and
		/// sets the flag if that cleanup throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}
			try
			{
				if (disposing)
				{
					// clean up managed objects here
					RestoreToInitInput();
                    FlushPendingCompositionString();
				}
			}
			finally
			{
				base.Dispose(disposing);
				disposed = true;
			}
		}
		# endregion

		public FullKeyBoard()
        {
            this.DoubleBuffered = true;

            this.SuspendLayout();

            this.BackColor = KeyBoardData.KeyBoardBackColor;

            // Pitch between key origins is one key plus its gap, and paddingSpace is half a row
            // pitch used to shift keys right; e.g. KeySize 40 and KeyPadSize 5 give a pitch of 45
            // and a shift of 22.
            int xSpace = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            int ySpace = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            int paddingSpace = ySpace / 2;
  
            //Add close button
            Button closeBtn = new KeyButton();
            // Close key sits on the top edge near the right side, placed from column 16 of the
            // grid, the same column the form width at the end is computed from.
            closeBtn.Location = new Point(xSpace * 16 + paddingSpace + KeyBoardData.LeftEdge + KeyBoardData.KeySize - 39, 0);
            closeBtn.Size = new Size(KeyBoardData.KeyWidth, KeyBoardData.KeyLength);
            closeBtn.Text = "X";
            closeBtn.Font = new Font("Microsoft Sans Serif", 20, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            closeBtn.Click += new EventHandler(this.closeBtn_Click);
            this.Controls.Add(closeBtn);

            // First letter row: KeyIDs 1 to 10 in columns 0 to 9, labeled with their NormalText.
            for (int i = 1; i < 11; i++)
            {
                KeyButton kbtn = new KeyButton();
                kbtn.Location = new Point((i - 1) * xSpace + KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
                kbtn.Text = KeyBoardData.KeyData[i].NormalText;
                kbtn.KeyID = i;
                kbtn.Click += new EventHandler(Button_Click);
                this.Controls.Add(kbtn);
            }

            //Add Number key
            for (int i = 12; i < 15; i++)
            {
                KeyButton kbtn = new KeyButton();
                kbtn.Location = new Point((i - 1) * xSpace + KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
                // Columns 11 to 13 come from (i - 1) and the labels from i - 5, giving 7, 8, 9; no
                // KeyID is assigned, so mode changes never relabel these keys.
                kbtn.Text = (i - 5).ToString();
                kbtn.Click += new EventHandler(Button_Click);
                this.Controls.Add(kbtn);
            }

            // The base class creates backspace without a position or handler; here it takes column
            // 14 of the top row and is wired to the virtual backSpace_Click.
            backSpace.Location = new Point(14 * xSpace + KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
            backSpace.Click += new EventHandler(backSpace_Click);



            KeyButton pgUpBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Pgup;
            // Scales the icon by KeyWidth / 43 and KeyLength / 43, divided in integers before
            // multiplying; e.g. KeyWidth 86 gives a factor of 2, so a 20-pixel-wide icon becomes
            // 40. Every icon key uses this formula.
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            pgUpBtn.Image = _Image;
            // Page keys sit in columns 15 and 16, shifted half a pitch right, which leaves a gap
            // after backspace in column 14.
            pgUpBtn.Location = new Point(15 * xSpace + paddingSpace + KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
            pgUpBtn.Click += new EventHandler(this.pgUpBtn_Click);
            this.Controls.Add(pgUpBtn);

            KeyButton pgDownBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Pgdown;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            pgDownBtn.Image = _Image;
            pgDownBtn.Location = new Point(16 * xSpace + paddingSpace + KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
            pgDownBtn.Click += new EventHandler(this.pgDownBtn_Click);
            this.Controls.Add(pgDownBtn);

            // Second letter row: KeyIDs 11 to 19 in columns 0 to 8, shifted right by half a pitch.
            for (int i = 11; i < 20; i++)
            {
                KeyButton kbtn = new KeyButton();
                kbtn.Location = new Point((i - 11) * xSpace + paddingSpace + KeyBoardData.LeftEdge, ySpace + KeyBoardData.TopEdge);
                kbtn.Text = KeyBoardData.KeyData[i].NormalText;
                kbtn.KeyID = i;
                kbtn.Click += new EventHandler(Button_Click);
                this.Controls.Add(kbtn);

            }

            PoundSym = new KeyButton();
            PoundSym.Location = new Point(9 * xSpace + paddingSpace + KeyBoardData.LeftEdge, ySpace + KeyBoardData.TopEdge);
            PoundSym.Text = "#";
            PoundSym.Click += new EventHandler(Button_Click);
            this.Controls.Add(PoundSym);



            //Add Number key
            for (int i = 12; i < 15; i++)
            {
                KeyButton kbtn = new KeyButton();
                kbtn.Location = new Point((i - 1) * xSpace + KeyBoardData.LeftEdge, ySpace + KeyBoardData.TopEdge);
                // Numeric pad middle row: the same columns 11 to 13, with labels i - 8, that is 4,
                // 5, 6.
                kbtn.Text = (i - 8).ToString();
                kbtn.Click += new EventHandler(Button_Click);
                this.Controls.Add(kbtn);
            }


            //Add Pin Button
            pinBtn.Location = new Point(14 * xSpace + KeyBoardData.LeftEdge, ySpace + KeyBoardData.TopEdge);



            //Add key Up
            KeyButton upBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Up;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            upBtn.Image = _Image;
            // The up and down arrows use column 16 without the half-pitch shift given to the page
            // keys and the left and right arrows.
            upBtn.Location = new Point(16 * xSpace + KeyBoardData.LeftEdge, ySpace + KeyBoardData.TopEdge);
            upBtn.Click += new EventHandler(this.upBtn_Click);
            this.Controls.Add(upBtn);




            //Add Tab Button
            KeyButton tabBtn = new KeyButton();
            tabBtn.Location = new Point(KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);


            tabBtn.Text = "tab";
            tabBtn.KeyFont = FontMode.Small;

            tabBtn.Click += new EventHandler(this.tabBtn_Click);
            this.Controls.Add(tabBtn);


            //Add Letter Keys
            for (int i = 20; i < 27; i++)
            {
                KeyButton kbtn = new KeyButton();
                // Tab holds column 0, so KeyIDs 20 to 26 land in columns 1 to 7 through (i - 19).
                kbtn.Location = new Point((i - 19) * xSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
                kbtn.Text = KeyBoardData.KeyData[i].NormalText;
                kbtn.KeyID = i;
                kbtn.Click += new EventHandler(Button_Click);
                this.Controls.Add(kbtn);
            }


            //Add Letter Keys
            KeyButton kitbtn = new KeyButton();
            // Comma and period in columns 8 and 9 have no KeyID, so the symbol and capital
            // switches leave them unchanged.
            kitbtn.Location = new Point(8 * xSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
            kitbtn.Text = ",";
            kitbtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(kitbtn);

            //Add Letter Keys
            KeyButton kityBtn = new KeyButton();
            kityBtn.Location = new Point(9 * xSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
            kityBtn.Text = ".";
            kityBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(kityBtn);





            //Add Number key
            for (int i = 12; i < 15; i++)
            {
                KeyButton kbtn = new KeyButton();
                kbtn.Location = new Point((i - 1) * xSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
                // Numeric pad bottom row: labels i - 11, that is 1, 2, 3.
                kbtn.Text = (i - 11).ToString();
                kbtn.Click += new EventHandler(Button_Click);
                this.Controls.Add(kbtn);
            }

            KeyButton delBtn = new KeyButton();
            delBtn.Location = new Point(14 * xSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
            delBtn.Text = "DEL";
            delBtn.KeyFont = FontMode.Small;
            delBtn.Click += new EventHandler(this.delBtn_Click);
            this.Controls.Add(delBtn);

            KeyButton leftBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Left;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            leftBtn.Image = _Image;
            leftBtn.Location = new Point(15 * xSpace + paddingSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
            leftBtn.Click += new EventHandler(this.leftBtn_Click);
            this.Controls.Add(leftBtn);

            KeyButton rightBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Right;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            rightBtn.Image = _Image;
            rightBtn.Location = new Point(16 * xSpace + paddingSpace + KeyBoardData.LeftEdge, 2 * ySpace + KeyBoardData.TopEdge);
            rightBtn.Click += new EventHandler(this.rightBtn_Click);
            this.Controls.Add(rightBtn);


            symbolBtn = new KeyButton();
            symbolBtn.Location = new Point(paddingSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            symbolBtn.Text = "!#?";
            // Only the three modifier keys and the base pin key set KeyPressButton, and these are
            // the keys whose KeyPressStatus the handlers toggle and read.
            symbolBtn.KeyPressButton = true;
            symbolBtn.KeyFont = FontMode.Small;
            symbolBtn.Click += new EventHandler(this.symbolBtn_Click);
            this.Controls.Add(symbolBtn);


            capitalBtn = new KeyButton();
            capitalBtn.Location = new Point(xSpace + paddingSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            capitalBtn.Text = "abc";
            capitalBtn.KeyPressButton = true;
            capitalBtn.KeyFont = FontMode.Small;
            capitalBtn.Click += new EventHandler(this.capitalBtn_Click);
            this.Controls.Add(capitalBtn);

            modeBtn = new KeyButton();
            modeBtn.Location = new Point(2 * xSpace + paddingSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            modeBtn.Text = "JP";
            modeBtn.KeyFont = FontMode.Small;
            modeBtn.KeyPressButton = true;
            modeBtn.Click += new EventHandler(this.modeBtn_Click);
            // The mode key is visible only when IsJapaneseSupport is true; that answer is stored
            // for Button_Click and for choosing the starting mode below.
            modeBtn.Visible = this.IsJapaneseSupport();
            _IsJaSupport = modeBtn.Visible;
            this.Controls.Add(modeBtn);

            KeyButton blankBtn = new KeyButton();
            blankBtn.Location = new Point(3 * xSpace + paddingSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            // Space bar spans columns 3 to 7 as one key plus four pitches; e.g. 40 + 4 * 45 = 220
            // pixels.
            blankBtn.Size = new Size(KeyBoardData.KeySize + 4 * xSpace, KeyBoardData.KeySize);
            blankBtn.Text = " ";
            blankBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(blankBtn);


            //Add Letter Keys
            KeyButton slayBtn = new KeyButton();
            slayBtn.Location = new Point(8 * xSpace + paddingSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            slayBtn.Text = "/";
            slayBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(slayBtn);

            //Add Letter Keys
            KeyButton delayBtn = new KeyButton();
            delayBtn.Location = new Point(9 * xSpace + paddingSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            delayBtn.Text = "\\";
            delayBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(delayBtn);

            KeyButton dashBtn = new KeyButton();
            // Bottom row of the numeric pad: '-' in column 11, '0' in 12 and '.' in 13, with enter
            // in column 14.
            dashBtn.Location = new Point(11 * xSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            dashBtn.Text = "-";
            dashBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(dashBtn);


            KeyButton zeroBtn = new KeyButton();
            zeroBtn.Location = new Point(12 * xSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            zeroBtn.Text = "0";
            zeroBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(zeroBtn);


            KeyButton laaBtn = new KeyButton();
            laaBtn.Location = new Point(13 * xSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            laaBtn.Text = ".";
            laaBtn.Click += new EventHandler(Button_Click);
            this.Controls.Add(laaBtn);

            KeyButton laBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Enter;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            laBtn.Image = _Image;
            laBtn.Location = new Point(14 * xSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            laBtn.Click += new EventHandler(this.enterBtn_Click);
            this.Controls.Add(laBtn);


            KeyButton dnBtn = new KeyButton();
            _Image = Utilities.KeyBoard.KeyBoardResources.Down;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            dnBtn.Image = _Image;
            dnBtn.Location = new Point(16 * xSpace + KeyBoardData.LeftEdge, 3 * ySpace + KeyBoardData.TopEdge);
            dnBtn.Click += new EventHandler(this.downBtn_Click);
            this.Controls.Add(dnBtn);


            // Starts in half-width mode. With Japanese support it first makes a Japanese input
            // language current; without it, only the current language's mode is set. The Shown
            // handler applies the mode again.
            if (_IsJaSupport)
            {
                JPPressStatus = false;
                ShowJaCharacterMode(false);
            }
            else
            {
                ShowCharacterMode(false);
            }


           // Width reaches the right edge of the shifted column 16 plus a LeftEdge margin on each
           // side; height is four row pitches plus TopEdge and a LeftEdge-sized bottom margin.
           this.Size = new Size(16 * xSpace + paddingSpace + KeyBoardData.KeySize + 2 * KeyBoardData.LeftEdge, 4 * ySpace + KeyBoardData.TopEdge + KeyBoardData.LeftEdge);



           this.Shown += new EventHandler(FullKeyBoard_Shown);
           this.ResumeLayout(true);
		}
        #region Callback Events

        /// <summary>
        /// Calls ShowJaCharacterMode whether or not _IsJaSupport is set, so any installed Japanese
        /// input language becomes current here; JPPressStatus decides between full and half width.
        /// </summary>
        private void FullKeyBoard_Shown(object sender, EventArgs e)
        {
            // Important: IME mode toggle must be done after the key board window is fully shown
            // not in the constructor
            this.ShowJaCharacterMode(JPPressStatus);
        }

        /// <summary>
        /// The arrow, page, delete and enter handlers each send a single SendKeys key code and
        /// leave the modifier latches untouched.
        /// </summary>
        private void downBtn_Click(object sender, EventArgs e)
        {
            string tempStr = "{DOWN}";

            SendKeys.Send(tempStr);
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {

            
            this.Close();



        }

        private void upBtn_Click(object sender, EventArgs e)
        {
            string tempStr = "{UP}";

            SendKeys.Send(tempStr);
        }

        private void pgDownBtn_Click(object sender, EventArgs e)
        {
            string tempStr = "{PGDN}";

            SendKeys.Send(tempStr);
        }

        private void pgUpBtn_Click(object sender, EventArgs e)
        {
            string tempStr = "{PGUP}";

            SendKeys.Send(tempStr);
        }

        private void tabBtn_Click(object sender, EventArgs e)
        {

            // Closes the keyboard before queueing TAB, so the key goes to whatever holds focus
            // after it.
            this.Close();
            SendKeys.Send("{TAB}");
        }

        private void rightBtn_Click(object sender, EventArgs e)
        {
            string tempStr = "{RIGHT}";
            SendKeys.Send(tempStr);
        }

        private void leftBtn_Click(object sender, EventArgs e)
        {

            string tempStr = "{LEFT}";
            SendKeys.Send(tempStr);
        }

        private void enterBtn_Click(object sender, EventArgs e)
        {


            string tempStr = "{Enter}";
            SendKeys.Send(tempStr);
        }

        /// <summary>
        /// Setting true latches the mode key and switches to full-width Japanese. Setting false
        /// only clears the flag and leaves both the mode and the mode key as they are.
        /// </summary>
        public bool bJPPressed
        {
            get
            {
                return _bPressed;
            }
            set
            {
                _bPressed = value;
                if (_bPressed)
                {
                    JPPressStatus = true;
                    ShowJaCharacterMode(true);
                }
            }
        }

        /// <summary>
        /// Reads and writes modeBtn's latch, so this and the two properties below only work once
        /// the constructor has created their buttons.
        /// </summary>
        public bool JPPressStatus
        {
            get
            {
                return modeBtn.KeyPressStatus;
            }
            set
            {
                modeBtn.KeyPressStatus = value;
            }
        }

        public bool SymbolPressStatus
        {
            get
            {
                return symbolBtn.KeyPressStatus;
            }
            set
            {
                symbolBtn.KeyPressStatus = value;
            }
        }

        public bool CapitailPressStatus
        {
            get
            {
                return capitalBtn.KeyPressStatus;
            }
            set
            {
                capitalBtn.KeyPressStatus = value;
            }
        }

        /// <summary>
        /// Toggling on gives full-width Japanese and toggling off gives half-width with the
        /// Japanese input language still current; _bPressed follows, so bJPPressed reports the same
        /// state.
        /// </summary>
        private void modeBtn_Click(object sender, EventArgs e)
        {
            if (!JPPressStatus)
            {
                JPPressStatus = true;
                ShowJaCharacterMode(true);

                _bPressed = true;
            }
            else
            {
                JPPressStatus = false;
                ShowJaCharacterMode(false);

                _bPressed = false;
            }


        }

        private void capitalBtn_Click(object sender, EventArgs e)
        {
            // Ignored while symbols are shown, so the capital latch cannot change until the symbol
            // key is released.
            if (SymbolPressStatus)
                return;

            if (!CapitailPressStatus)
            {
                CapitailPressStatus = true;
                ShowUpper();
                // After relabeling, full-width Japanese is applied again whenever the mode key is
                // latched.
                if (JPPressStatus)
                {
                    ShowJaCharacterMode(true);
                }

            }
            else
            {
                CapitailPressStatus = false;
                ShowLower();
                if (JPPressStatus)
                {
                    ShowJaCharacterMode(true);
                }
            }
        }

        private void ShowJapanese()
        {
            foreach (KeyButton kb in KeyButtonList)
            {
                // Keys without a positive KeyID, or without an entry in KeyData, keep their text;
                // ShowUpper, ShowLower and symbolBtn_Click use the same filter.
                if (kb.KeyID > 0 && KeyBoardData.KeyData.ContainsKey(kb.KeyID))
                {
                    kb.Text = KeyBoardData.KeyData[kb.KeyID].JaText;
                }
            }
        }

        private void ShowUpper()
        {
            foreach (KeyButton kb in KeyButtonList)
            {
                if (kb.KeyID > 0 && KeyBoardData.KeyData.ContainsKey(kb.KeyID))
                {
                    kb.Text = KeyBoardData.KeyData[kb.KeyID].UpperText;
                }
            }
        }

        private void ShowLower()
        {
            foreach (KeyButton kb in KeyButtonList)
            {
                if (kb.KeyID > 0 && KeyBoardData.KeyData.ContainsKey(kb.KeyID))
                {
                    kb.Text = KeyBoardData.KeyData[kb.KeyID].NormalText;
                }
            }
        }

        /// <summary>
        /// remain both caplock and japanese status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void symbolBtn_Click(object sender, EventArgs e)
        {
            // Turning symbols on shows SymbolText on every keyed button and changes '#' to '='.
            // Turning them off restores '#' and brings back upper or lower text according to the
            // capital latch.
            if (!SymbolPressStatus)
            {
                SymbolPressStatus = true;
                foreach (KeyButton kb in KeyButtonList)
                {
                    if (kb.KeyID > 0 && KeyBoardData.KeyData.ContainsKey(kb.KeyID))
                    {
                        kb.Text = KeyBoardData.KeyData[kb.KeyID].SymbolText;
                    }
                }
                PoundSym.Text = "=";
            }
            else
            {
                SymbolPressStatus = false;
                PoundSym.Text = "#";
                if (CapitailPressStatus)
                {
                    ShowUpper();
                }
                else
                {
                    ShowLower();
                }
            }
        }

        private void delBtn_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{DEL}");
        }


        /// <summary>
        /// need convert to upper or symbol
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, EventArgs e)
        {
            // The key's visible text is what gets sent, so relabeling by the mode handlers is what
            // changes the output.
            string butText = ((Button)sender).Text;

            // SendKeys treats + ^ % ~ ( ) { } as special, so these are wrapped in braces to be
            // typed literally; e.g. '+' becomes '{+}'.
            if (butText == "%" || butText == "^" || butText == "(" || butText == ")" || butText == "{" || butText == "}" || butText == "~" || butText == "+")
            {
                butText = "{" + butText + "}";
            }
            else if (butText == "&&")
            {
                // A button shows '&&' as a single '&' because a lone '&' marks a mnemonic; the
                // sent text is just '&', which SendKeys types as is.
                butText = "&";
            }
            else if (_IsJaSupport && CapitailPressStatus && JPPressStatus)
            {
                // When Japanese support, the capital latch and the mode key are all on, text
                // containing any A-Z letter is sent lower-cased; e.g. 'A' goes out as 'a'.
                if (System.Text.RegularExpressions.Regex.IsMatch(butText, @"[A-Z]"))
                {
                    butText = butText.ToLower();
                }
            }

            SendKeys.Send(butText);
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FullKeyBoard
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "FullKeyBoard";
            this.ResumeLayout(false);

        }
    }
}
