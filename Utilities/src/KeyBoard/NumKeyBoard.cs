/*
 * Builds a numeric keypad window. It has a close button, an entry text box, a Cal button, four
 * rows of digit keys, and a right-hand column with backspace, pin, CLR and Enter. Key presses edit
 * only the local text box. Enter checks the text with IsNumberValid and, when the target
 * TextBoxKey is a KeyBoardUserControl, writes the value there; otherwise MSG_ERROR is shown in the
 * box. The Cal button hands control to whatever ChangeCalcForm delegate the owner has set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace KeyBoard
{
    internal class NumKeyBoard : KeyBoardBase
    {
        #region Member
        private Image _Image;
        /// <summary>
        /// Set by the owner. Both handlers that call it check for null first, so leaving it unset
        /// makes Cal do nothing.
        /// </summary>
        public Invokingdelegate ChangeCalcForm = null;
        public delegate void Invokingdelegate();
        TextBox inputBox = null;
        #endregion
        #region init method
        public NumKeyBoard()
        {
            // keySize and columnCount hold the same value, the pitch between button origins: 43 +
            // 2 = 45 by default. columnCount is used for vertical steps.
            int keySize = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            int columnCount = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            BackColor = KeyBoardData.KeyBoardBackColor;
            DoubleBuffered = true;
            SuspendLayout();

            int row = 0, col = 0;
            
            Button closeBtn = new KeyButton();
            // With defaults: X = 3*45 + 9 + 0 = 144, Y = 0, so the close button lines up with the
            // right-hand column.
            closeBtn.Location = new System.Drawing.Point((3 * keySize + KeyBoardData.LeftEdge) + (KeyBoardData.KeySize - KeyBoardData.KeyWidth), 0);
            closeBtn.Size = new System.Drawing.Size(KeyBoardData.KeyWidth, KeyBoardData.KeyLength);
            closeBtn.Text = "X";
            closeBtn.Font = new Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            closeBtn.Click += new System.EventHandler(closeBtn_Click);
            this.Controls.Add(closeBtn);

            inputBox = new TextBox();
            inputBox.TextAlign = HorizontalAlignment.Right;
            inputBox.Location = new System.Drawing.Point(0+ KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
            // Spans all four columns, 180 px wide and one pitch (45) high, at (9,45).
            inputBox.Size = new System.Drawing.Size(4 * keySize, columnCount);
            inputBox.Font = new Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Controls.Add(inputBox);
            row++;

            KeyButton calBtn = new KeyButton();
            calBtn.Location = new System.Drawing.Point(col * keySize + KeyBoardData.LeftEdge, row * columnCount + KeyBoardData.TopEdge);
            calBtn.Text = "Cal";
            calBtn.KeyFont = FontMode.Small;
            calBtn.Click += new System.EventHandler(calBtn_Click);
            this.Controls.Add(calBtn);
            row++;
            
            // The last key is the current UI culture's decimal separator, so a culture that uses a
            // comma gets a comma key.
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            String decimalSep = ci.NumberFormat.NumberDecimalSeparator;
            String losslessDefaultKeySet2 = "-0" + decimalSep;

            // Rows start at row 2, so "789" sits at y = 2*45 + 45 = 135 and the last row at y =
            // 270. Keys go at x = 9, 54, 99.
            String[] NumBtnSet = { "789", "456", "123", losslessDefaultKeySet2 };
            foreach (String LineOfButtons in NumBtnSet)
            {
                foreach (Char KeyInLine in LineOfButtons)
                {
                    System.Windows.Forms.Button ButtonOnKB = new KeyButton();
                    ButtonOnKB.Location = new System.Drawing.Point(col * keySize + KeyBoardData.LeftEdge, row * columnCount + KeyBoardData.TopEdge);
                    ButtonOnKB.Text = KeyInLine.ToString();
                    ButtonOnKB.Click += new EventHandler(this.Button_Click);
                    this.Controls.Add(ButtonOnKB);
                    col++;
                }
                col = 0;
                row++;
            }
            // col now holds a pixel offset (135), not a column index, which is why the side
            // buttons don't multiply it by keySize. row restarts at 2 to align with the "789" row.
            col = 3 * keySize;
            row = 2;
            
            // backSpace and pinBtn are not created here; they are members inherited from
            // KeyBoardBase and are only positioned here.
            backSpace.Location = new System.Drawing.Point(col + KeyBoardData.LeftEdge, row * columnCount +  KeyBoardData.TopEdge);
            backSpace.Click += new EventHandler(this.backSpace_Click);
            row++;

            pinBtn.Location = new System.Drawing.Point(col + KeyBoardData.LeftEdge, row * columnCount + KeyBoardData.TopEdge);
            row++;

            KeyButton ClearBtn = new KeyButton();
            ClearBtn.Location = new System.Drawing.Point(col + KeyBoardData.LeftEdge, row * columnCount + KeyBoardData.TopEdge);
            ClearBtn.KeyFont = FontMode.Small;
            ClearBtn.Text = "CLR";
            ClearBtn.Click += new EventHandler(this.ClearBtn_Click);
            this.Controls.Add(ClearBtn);
            row++;

            System.Windows.Forms.Button EnterBtn = new KeyButton();
            _Image = global::Utilities.KeyBoard.KeyBoardResources.Enter;
            // With KeyWidth and KeyLength at 43, the integer division 43/43 gives 1. The requested
            // size equals the image's own size, and resizeImage redraws it at that size.
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            EnterBtn.Image = _Image;
            EnterBtn.Location = new System.Drawing.Point(col +  KeyBoardData.LeftEdge, row * columnCount +  KeyBoardData.TopEdge);
            EnterBtn.Click += new EventHandler(this.EnterBtn_Click);
            this.Controls.Add(EnterBtn);

            // Width 45*4 + 2*9 = 198; height 45*6 + 45 + 9 = 324, which leaves 9 px under the
            // bottom row at y = 270.
            Size = new Size((keySize * 4) + (2 * KeyBoardData.LeftEdge), (columnCount * 6) + KeyBoardData.TopEdge + KeyBoardData.LeftEdge);
            Shown += new System.EventHandler(NumKeyBoard_Shown);
            ResumeLayout(true);
        }
        #endregion

        void NumKeyBoard_Shown(object sender, EventArgs e)
        {
            SetHalfJapaneseMode();
        }
        #region number key button event
        void calBtn_Click(object sender, EventArgs e)
        {
            if (ChangeCalcForm != null) ChangeCalcForm();
        }
        void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        void CalcBtn_Click(object sender, EventArgs e)
        {
            if (ChangeCalcForm != null)
            {
                ChangeCalcForm();
            }
        }
        #endregion

        #region button event
        void EnterBtn_Click(object sender, EventArgs e)
        {
            // Does nothing unless the target is a KeyBoardUserControl, and does nothing on empty
            // input.
            if (TextBoxKey is KeyBoardUserControl)
            {
                bool flag = false;
                string input = inputBox.Text;
                if (String.IsNullOrEmpty(input))
                    return;
                // If the box already shows the error text, flag stays false and the error stays.
                // IsNumberValid may rewrite input through ref, and the rewritten text is what
                // reaches the target.
                if (input != GlobalResource.StringRes.MSG_ERROR)
                    flag = IsNumberValid(ref input);

                if (flag)
                {
                    ((KeyBoardUserControl)TextBoxKey).SetTextObjectValue(input);
                    ((KeyBoardUserControl)TextBoxKey).SetKeyCusor();
                    inputBox.Clear();
                }
                else
                {
                    inputBox.Text = GlobalResource.StringRes.MSG_ERROR;
                }
            }
        }
        /// <summary>
        /// The error text is removed as a whole rather than one character at a time.
        /// </summary>
        protected override void backSpace_Click(object sender, EventArgs e)
        {
            string text = inputBox.Text;
            if (!String.IsNullOrEmpty(text))
            {
                if (text == GlobalResource.StringRes.MSG_ERROR)
                {
                    inputBox.Text = string.Empty;
                }
                else
                {
                    inputBox.Text = text.Substring(0, text.Length - 1);
                }
            }
        }
        /// <summary>
        /// Clears both the local box and, if present, the target control's text.
        /// </summary>
        void ClearBtn_Click(object sender, EventArgs e)
        {
            inputBox.Text = "";
            if (TextBoxKey is KeyBoardUserControl)
            {
                ((KeyBoardUserControl)TextBoxKey).ClearTextObject();
            }

        }
        void Button_Click(object sender, EventArgs e)
        {
            
            string keyText = ((System.Windows.Forms.Button)sender).Text;
            // Typing after an error starts a fresh entry.
            if (inputBox.Text.StartsWith(GlobalResource.StringRes.MSG_ERROR)) inputBox.Text = string.Empty;
            // A second "." is ignored.
            if (keyText.Equals("."))
            {
                if (inputBox.Text.Contains("."))
                {
                    return;
                }
            }
            else if (keyText.Equals("-"))
            {
                // "-" toggles a leading sign. It is only ever added at the front, so Substring(1)
                // removes it: "12" becomes "-12" and then "12" again. It never appends.
                if (inputBox.Text.Contains("-"))
                {
                    inputBox.Text = inputBox.Text.Substring(1);
                }
                else
                {
                    inputBox.Text = keyText + inputBox.Text;
                }
                return;
            }
            inputBox.Text += keyText;
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "NumKeyBoard";
            this.ResumeLayout(false);
        }
    }
}
