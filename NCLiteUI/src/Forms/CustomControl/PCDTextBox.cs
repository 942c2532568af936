/*
 * A WinForms text box that filters keystrokes and edited text according to a numeric mode chosen
 * through ValueType. OnKeyPress sends each key to CheckInteger or CheckDecimal, which may swallow
 * it and which record the text as it stood before the key into m_inputValue. OnTextChanged then
 * checks the full text with IsValidValue and puts back m_inputValue when the check fails, so that
 * field holds the last accepted text. Filtering and the TextChangedEvent notification run only
 * while NeedUpdateUI is true, either on this box or on its ancestorForm.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using UserControlLibrary;

namespace NCLiteUI.Forms.CustomControl
{
    public class PCDTextBox : TextBox
    {
        public delegate void PCDTextChanged(string txt);

        private System.ComponentModel.IContainer components = null;

        public PCDTextBox()
        {
            InitializeComponent();

            //칼럼,에러,롱인스펙션에서 다중라인형으로 나오기 때문에 싱글라인만 표시되도록
            this.Multiline = false;
            this.WordWrap = false;
        }

        [Browsable(true), Category("Behavior")]
        public event EventHandler TextChangedEvent;

        /// <summary>
        /// Last accepted text; OnTextChanged writes it back into Text when an edit fails
        /// validation.
        /// </summary>
        string m_inputValue = null;
        eTextType m_textType = eTextType.eNone;

        public bool NeedUpdateUI
        {
            set { m_needUpdateUI = value; }
            // Returns true when either this box's own flag or the containing ancestorForm's flag
            // is set, so a form can switch updating on for all of its boxes at once.
            get
            {
                ancestorForm form = this.FindForm() as ancestorForm;
                bool needUpdate = m_needUpdateUI;
                if (form != null)
                    needUpdate |= form.NeedUpdateUI;
                return needUpdate;
            }
        }

        bool m_needUpdateUI = false;

        [Browsable(true), Category("Behavior")]
        public eTextType ValueType
        {
            set { m_textType = value; }
            get { return m_textType; }
        }

        /// <summary>
        /// KeyPress fires before the character reaches Text, so the checks below still see the old
        /// text and can cancel the key through Handled.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (m_textType)
            {
                case eTextType.eInteger:
                    CheckInteger(ref e, false);
                    break;
                case eTextType.ePositiveInteger:
                    CheckInteger(ref e, true);
                    break;
                case eTextType.eDecimal:
                    CheckDecimal(ref e, false);
                    break;
                case eTextType.ePositive:
                    CheckDecimal(ref e, true);
                    break;
                case eTextType.eNone:
                default: break;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // While updates are off, the method returns without validating anything and without
            // raising TextChangedEvent. base.OnTextChanged is never called here, so subscribers
            // rely on TextChangedEvent.
            if (this.NeedUpdateUI == false) return;

            string str = Text;
            if (String.IsNullOrEmpty(str))
            {
                m_inputValue = Text = String.Empty;

                if (TextChangedEvent != null)
                    TextChangedEvent(this, e);
            }
            else
            {
                // 숫자형식 체크
                if (m_textType != eTextType.eNone)
                {
                    // Only editable positive-integer boxes refuse a sign here: positive decimal
                    // boxes are also filled by code with values that can be negative (a vector
                    // angle), and a read-only pocket box shows -1 when no probe is loaded.
                    if (IsValidValue(str, false) == false ||
                        (m_textType == eTextType.ePositiveInteger && !ReadOnly && str.StartsWith("-")))
                    {
                        // Rejected text, such as "1.2.3" or "5-", is replaced by the last accepted
                        // value.
                        Text = m_inputValue;
                    }
                    else
                    {
                        if ((m_textType == eTextType.ePositiveInteger) ||
                            (m_textType == eTextType.eInteger))
                        {
                            // Integer text is normalised through parsing, so "007" becomes "7" and
                            // "+5" becomes "5". A lone "-" is kept so that a negative number can
                            // still be typed.
                            int inputInt = 0;
                            if (int.TryParse(str, out inputInt))
                                m_inputValue = inputInt.ToString();
                            else if (str == "-")
                                m_inputValue = str;
                        }
                        else if ((m_textType == eTextType.eDecimal) ||
                                 (m_textType == eTextType.ePositive))
                        {
                            // Decimal text is kept exactly as typed once it parses or is a lone
                            // "-", so partial entries stay untouched.
                            double inputDouble = 0;
                            if (double.TryParse(str, out inputDouble) || str == "-")
                                m_inputValue = str;
                        }
                        else
                            m_inputValue = str;

                        Text = m_inputValue;
                    }
                }

                if (NeedUpdateUI && TextChangedEvent != null)
                    TextChangedEvent(this, e);
            }
        }

        /// <summary>
        /// The pattern matches a single "-" or a single digit. Any other key except backspace is
        /// cancelled. A "-" is always refused in positive mode and otherwise refused when the text
        /// already holds one.
        /// </summary>
        void CheckInteger(ref KeyPressEventArgs e, bool isPositive)
        {
            string decimalToken = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string expression = string.Format("^-|[0-9]$", decimalToken);

            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(expression);
            if (regEx.Match(e.KeyChar.ToString()).Success == false &&
                e.KeyChar.ToString() != "\b")
            {
                e.Handled = true;
            }
            else if ((e.KeyChar.ToString() == decimalToken) && (this.Text.IndexOf(decimalToken) > 0))
            {
                e.Handled = true;
            }
            else if (e.KeyChar.ToString() == "-")
            {
                if (isPositive == true)
                    e.Handled = true;
                else
                {
                    if (this.Text.Contains("-"))
                        e.Handled = true;
                }
            }

            // Stores the text before this key is applied; OnTextChanged falls back to it if the
            // resulting edit is invalid.
            m_inputValue = this.Text;
        }

        void CheckDecimal(ref KeyPressEventArgs e, bool isPositive)
        {
            string decimalToken = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The culture's decimal separator is escaped with a backslash, so "." becomes the
            // literal "\.". The pattern therefore accepts "-", a digit or the separator.
            string expression = string.Format("^-|[0-9]|\\{0}$", decimalToken);

            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(expression);
            if (regEx.Match(e.KeyChar.ToString()).Success == false &&
                e.KeyChar.ToString() != "\b")
            {
                e.Handled = true;
            }
            else if ((e.KeyChar.ToString() == decimalToken) && (this.Text.IndexOf(decimalToken) > 0))
            {
                e.Handled = true;
            }
            else if (e.KeyChar.ToString() == "-")
            {
                if (isPositive == true)
                    e.Handled = true;
                else
                {
                    if (this.Text.Contains("-"))
                        e.Handled = true;
                }
            }

            m_inputValue = this.Text;
        }

        // 문자열이 숫자타입인지 체크
        bool IsValidValue(string p, bool finalCheck)
        {
            bool ret = true;

            // Scans the string for the allowed characters, counting separators and digits. A sign
            // is accepted only in the first position, and more than one separator fails. With
            // finalCheck false, as OnTextChanged passes it, text with no digits such as "-" still
            // counts as valid.
            char fomartValue = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];
            string allowedChars = "0123456789+-" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int periodCount = 0;
            int realNumCount = 0;

            for (int i = 0; i < p.Length; i++)
            {
                string s = p.Substring(i, 1);

                // 허용가능한 문자열 체크
                if (allowedChars.Contains(s) == false)
                {
                    ret = false;
                    break;
                }

                if (p[i] == fomartValue)
                    periodCount++;
                else if (p[i] != '+' && p[i] != '-')
                    realNumCount++;
            }

            // '+-' 부호는 최초 문자에만 허용
            if (p.LastIndexOf("-") > 0 || p.LastIndexOf("+") > 0 || periodCount > 1)
                ret = false;
            // 소숫점 숫자 체크는 자릿수 없으면 에러
            if (finalCheck == true && realNumCount < 1)
                ret = false;

            return ret;
        }

        /// <summary>
        /// Checks a string with a fixed "." and "-" rather than the culture's symbols. validator
        /// rejects any other character, and positive and negative reject two dots or two minus
        /// signs anywhere. lRegex requires the text to end in a digit, so "-.5" passes while "5."
        /// fails.
        /// </summary>
        public static bool IsNumber(string strNumber)
        {
            Regex validator = new Regex("[^0-9.-]");
            Regex positive = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex negative = new Regex("[0-9]*[-][0-9]*[-][0-9]*");

            string floatValidation = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string intValidation = "^[-]?[0-9]+$";

            Regex lRegex = new Regex("(" + floatValidation + ")|(" + intValidation + ")");

            return (!validator.IsMatch(strNumber) &&
                !positive.IsMatch(strNumber) && !negative.IsMatch(strNumber) &&
                lRegex.IsMatch(strNumber));
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base TextBox is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a borderless 162×13 box, with layout suspended while the properties change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Size = new System.Drawing.Size(162, 13);
            this.ResumeLayout(false);
        }
    }
}
