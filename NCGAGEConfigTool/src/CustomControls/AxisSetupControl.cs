/*
 * Builds six per-axis setup rows and supplies the static input filters used by their offset boxes.
 * Each offset box runs three handlers in order. The key-press filter drops disallowed keys and
 * snapshots the text before the key lands. The text-changed check rolls an invalid edit back to
 * that snapshot or records a valid one. The leave handler reparses the text and either writes back
 * the parsed value or clears the box.
 */
using System;
using System.Windows.Forms;
using Utilities;
using System.Text.RegularExpressions;


namespace NCGAGE_ConfigTool.CustomControls
{
    public partial class AxisSetupControl : UserControl
    {

        public delegate void AxisCheckedNotify();
        public AxisCheckedNotify eAxisCheckedEvent = null;

        bool[] m_rotDirectionsIsCW = new bool[6];
        public AxisSetupControl()
        {
            // This must run first, because the tab order is laid out over the child controls that
            // InitializeComponent creates.
            InitializeComponent();

            //编程： Tab键顺序
            SMcMaster.TabOrderManager tabOrderMgr = new SMcMaster.TabOrderManager(this);
            tabOrderMgr.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossThenDown);
        }

        double[,] m_pivotPos = new double[6, 3];

        /// <summary>
        /// Holds whatever snapshot a handler stored last, from whichever box. Being static, it is
        /// shared by every box of every instance.
        /// </summary>
        static string m_InputText = "";
        private double[,] m_rotaryVector = new double[,] { 
            {1,0,0},//Z
            {0,1,0},         //X
            {0,0,1},         //Y
            {0,0,0},//A1
            {0,0,0},//A2
            {0,0,0} //A3
        };

        private void AxisSetupControl_Load(object sender, EventArgs e)
        {


        }

        #region AlaForKeyPress

        /// <summary>
        /// The three alternatives accept one minus sign, digit or point, and backspace also passes.
        /// Any other key is marked handled, so the box ignores it. The stored text is still the
        /// text before this key.
        /// </summary>
        public static void ControlKeyPress(Object sender, KeyPressEventArgs e)
        {
            String Pattern = @"^-|[0-9]|\.$";
            Regex r = new Regex(Pattern);
            if (!r.Match(e.KeyChar.ToString()).Success
                && e.KeyChar.ToString() != "\b")
            {
                e.Handled = true;
            }
            m_InputText = (sender as TextBoxWithKB).Text;
        }
        public static void ControlKeyPress(Object sender, KeyPressEventArgs e, InputType type)
        {

            String Pattern = @"^-|[0-9]|\.$";
            // Integer allows digits only, Positive allows digits and a point, and any other type
            // keeps the signed pattern.
            if (type == InputType.Integer)
                Pattern = @"^[0-9]$";
            else
                if (type == InputType.Positive)
                    Pattern = @"^[0-9]|\.$";
            Regex r = new Regex(Pattern);
            if (!r.Match(e.KeyChar.ToString()).Success
                && e.KeyChar.ToString() != "\b")
            {
                e.Handled = true;
            }
            m_InputText = (sender as TextBoxWithKB).Text;
        }
        public static void ControlTextChanged(Object sender, EventArgs e)
        {
            string text = (sender as TextBoxWithKB).Text.Trim();
            // Whitespace-only text is cleared. An invalid string such as '1-2' is replaced by the
            // snapshot. A valid one, including a partial '-' or '.', becomes the new snapshot.
            if (text == "")
            {
                (sender as TextBoxWithKB).Text = "";
            }
            else if (!IsValidValue(text, false))
            {
                (sender as TextBoxWithKB).Text = m_InputText;
            }
            else
            {
                m_InputText = text;
            }
        }
        public static void ControlLostFocus(Object sender, EventArgs e)
        {
            string text = (sender as TextBoxWithKB).Text.Trim();

            bool ret = false;
            // Both branches act the same on non-empty text: parse it, write back value.ToString()
            // on success, or clear the box. A lone '-' counts as a number here through the integer
            // pattern, so it takes the else branch.
            if (text != "" && !AxisSetupControl.IsNumber(text))
            {
                double value = NCConvert.StringToDouble(text, out ret);
                if (ret) (sender as TextBoxWithKB).Text = value.ToString();
                else (sender as TextBoxWithKB).Text = "";

            }
            else
            {
                if (text.Trim() != "")
                {
                    double value = NCConvert.StringToDouble(text, out ret);
                    if (ret) (sender as TextBoxWithKB).Text = value.ToString();
                    else (sender as TextBoxWithKB).Text = "";
                }
            }
        }
        /// <summary>
        /// Only sign, digit and point characters are allowed, a sign may appear only at index 0,
        /// and at most one point is allowed. For example, '-1.5' passes, while '+-' fails because
        /// the last '-' sits at index 1. Without finalCheck, empty or sign-only strings pass, so
        /// partial typing survives.
        /// </summary>
        public static bool IsValidValue(string p, bool finalCheck)
        {
            bool result = true;
            string checkStr = ".0123456789+-";		//string constant which contains all valid symbols 
            int cntPoints = 0;
            int cntNonSigns = 0;
            for (int i = 0; i < p.Length; i++)
            {
                string tmp = p.Substring(i, 1);
                if (!checkStr.Contains(tmp))
                {
                    result = false;
                    break;
                }

                if (p[i] == '.') cntPoints++;
                else if (p[i] != '+' && p[i] != '-') cntNonSigns++;
            }
            if (p.LastIndexOf("-") > 0 || p.LastIndexOf("+") > 0
                || cntPoints > 1)
                result = false;

            if (finalCheck && cntNonSigns < 1)
                result = false;
            return result;
        }

        /// <summary>
        /// 判断字符串是否为数字(不含e)
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        public static bool IsNumber(string strNumber)
        {
            System.Text.RegularExpressions.Regex oNotNumber = new System.Text.RegularExpressions.Regex("[^0-9.-]");
            System.Text.RegularExpressions.Regex oHasTwoPoint = new System.Text.RegularExpressions.Regex("[0-9]*[.][0-9]*[.][0-9]*");
            System.Text.RegularExpressions.Regex oHasTwoShortLine = new System.Text.RegularExpressions.Regex("[0-9]*[-][0-9]*[-][0-9]*");

            string strValidReal = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";/*-123.5、123.5、.5格式*/
            string strValidInteger = "^([-]|[0-9])[0-9]*$";/*-123、123格式*/
            System.Text.RegularExpressions.Regex objNumberPattern = new System.Text.RegularExpressions.Regex("("
                 + strValidReal + ")|(" + strValidInteger + ")");
            // The string is rejected if it has a character outside digits, point and minus, two
            // points, or two minus signs, or if neither anchored form matches. '.5' fits the real
            // form and '-123' the integer form.
            if (oNotNumber.IsMatch(strNumber) ||
                oHasTwoPoint.IsMatch(strNumber) ||
                oHasTwoShortLine.IsMatch(strNumber) ||
                !(objNumberPattern.IsMatch(strNumber)
                 ))
                return false;
            else
                return true;

        }

        /// <summary>
        /// The offset boxes are wired here, so typing in them accepts only digits and backspace.
        /// </summary>
        private void TextBoxs_KeyPressForInteger(object sender, KeyPressEventArgs e)
        {
            ControlKeyPress(sender, e, InputType.Integer);
        }
        private void TextBoxs_KeyPressForPositive(object sender, KeyPressEventArgs e)
        {
            ControlKeyPress(sender, e, InputType.Positive);
        }
        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            ControlKeyPress(sender, e);
        }
        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            ControlTextChanged(sender, e);
        }
        private void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            ControlLostFocus(sender, e);
        }
        #endregion

    } 
}
