using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GlobalResource;
using Utilities.KeyBoard;

namespace KeyBoard
{
    internal class CalculatorKeyBoard : KeyBoardBase
    {
        #region Fields

        private Image _Image;

        // Work Left-bottom Function
        private KeyButton sinBtn;

        private KeyButton cosBtn;
        private KeyButton tanBtn;
        private KeyButton lnBtn;
        private KeyButton sqrtBtn;
        private KeyButton mmInchBtn;
        private KeyButton InvBtn;
        private PhraseAnalyzer pa;
        private PhraseStorage ps;
        private SemanticAnalyzer sa;
        private CalUnit cunit;
        private string _AnalyzeString;
        public Invokingdelegate ChangeNumForm = null;

        // KeyBoard textbox
        private TextBox tbResult = null;

        private bool _Inverse = false;
        private Point _Offset = Point.Empty;

        #endregion Fields

        #region Construct

        public CalculatorKeyBoard()
        {
            InitializeComponent();

            // 臨時的對齊
            int wide = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            int high = KeyBoardData.KeySize + KeyBoardData.KeyPadSize;
            BackColor = KeyBoardData.KeyBoardBackColor;
            DoubleBuffered = true;
            SuspendLayout();

            //
            //關閉按鈕從最左上角照順序往下Insert控制項至容器控制項
            //
            var closeBtn = new KeyButton
            {
                Size = new Size(KeyBoardData.KeyWidth, KeyBoardData.KeyLength),
                Location = new Point(8 * wide + KeyBoardData.LeftEdge + KeyBoardData.KeySize - 43, 0),
                Text = "X",
                Font = new Font("Microsoft Sans Serif", 20, FontStyle.Regular, GraphicsUnit.Point, (byte)0),
            };
            closeBtn.Click += closeBtn_Click;
            this.Controls.Add(closeBtn);

            //
            // 輸入框
            //
            tbResult = new TextBox();
            tbResult.TextAlign = HorizontalAlignment.Right;
            ps = new PhraseStorage();
            tbResult.Location = new Point(KeyBoardData.LeftEdge, KeyBoardData.TopEdge);
            tbResult.Size = new Size(9 * wide, high);
            tbResult.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Controls.Add(tbResult);
            //
            // NumBtn
            //
            var NumBtn = new KeyButton();
            NumBtn.Location = new Point(KeyBoardData.LeftEdge, 1 * high + KeyBoardData.TopEdge);
            NumBtn.Text = "Num";
            NumBtn.KeyFont = FontMode.Small;
            NumBtn.Click += NumBtn_Click;
            Controls.Add(NumBtn);
            //
            //(Bybtn
            //
            var LeftBraBtn = new KeyButton();
            LeftBraBtn.Location = new Point(KeyBoardData.LeftEdge, 2 * high + KeyBoardData.TopEdge);
            LeftBraBtn.Text = "(";
            LeftBraBtn.Click += Button_Click;
            Controls.Add(LeftBraBtn);
            //
            //sinBtn
            //
            sinBtn = new KeyButton();
            sinBtn.Location = new Point(KeyBoardData.LeftEdge, 3 * high + KeyBoardData.TopEdge);
            sinBtn.Text = "sin";
            sinBtn.KeyFont = FontMode.Middle;
            sinBtn.Click += CompositeBtn_Click;
            Controls.Add(sinBtn);
            //
            //InvBtn
            //
            InvBtn = new KeyButton();
            InvBtn.Location = new Point(KeyBoardData.LeftEdge, 4 * high + KeyBoardData.TopEdge);
            InvBtn.Text = "Inv";
            InvBtn.KeyFont = FontMode.Middle;
            InvBtn.KeyPressButton = true;
            InvBtn.Click += InvBtn_Click;
            Controls.Add(InvBtn);
            //
            //RighbBraBtn
            //
            var RightBraBtn = new KeyButton();
            RightBraBtn.Location = new Point(1 * wide + KeyBoardData.LeftEdge, 2 * high + KeyBoardData.TopEdge);
            RightBraBtn.Text = ")";
            RightBraBtn.Click += Button_Click;
            Controls.Add(RightBraBtn);
            //
            //cosBtn
            //
            cosBtn = new KeyButton();
            cosBtn.Location = new Point(1 * wide + KeyBoardData.LeftEdge, 3 * high + KeyBoardData.TopEdge);
            cosBtn.Text = "cos";
            cosBtn.KeyFont = FontMode.Middle;
            cosBtn.Click += CompositeBtn_Click;
            Controls.Add(cosBtn);
            //
            //∫Btn
            //
            sqrtBtn = new KeyButton();
            sqrtBtn.Location = new Point(1 * wide + KeyBoardData.LeftEdge, 4 * high + KeyBoardData.TopEdge);
            sqrtBtn.Text = "√";
            sqrtBtn.KeyFont = FontMode.Middle;
            sqrtBtn.Click += sqrtBtn_Click;
            Controls.Add(sqrtBtn);
            //
            //ACBtn**
            //
            var acBtn = new KeyButton();
            acBtn.Location = new Point(2 * wide + KeyBoardData.LeftEdge, 1 * high + KeyBoardData.TopEdge);
            acBtn.Text = "AC";
            acBtn.KeyFont = FontMode.Middle;
            acBtn.Click += acBtn_Click;
            Controls.Add(acBtn);
            //
            //PIBtn
            //
            var PIBtn = new KeyButton();
            PIBtn.Location = new Point(2 * wide + KeyBoardData.LeftEdge, 2 * high + KeyBoardData.TopEdge);
            PIBtn.Text = "PI";
            PIBtn.KeyFont = FontMode.Middle;
            PIBtn.Click += Button_Click;
            Controls.Add(PIBtn);
            //
            //tanBtn
            //
            tanBtn = new KeyButton();
            tanBtn.Location = new Point(2 * wide + KeyBoardData.LeftEdge, 3 * high + KeyBoardData.TopEdge);
            tanBtn.Text = "tan";
            tanBtn.KeyFont = FontMode.Middle;
            tanBtn.Click += tanBtn_Click;
            Controls.Add(tanBtn);
            //
            //mmInchBtn
            //
            mmInchBtn = new KeyButton();
            mmInchBtn.Location = new Point(2 * wide + KeyBoardData.LeftEdge, 4 * high + KeyBoardData.TopEdge);
            mmInchBtn.Size = new Size(KeyBoardData.KeySize + wide, KeyBoardData.KeySize);
            mmInchBtn.Text = "mm->inch";
            mmInchBtn.KeyFont = FontMode.Small;
            mmInchBtn.Click += mmInchBtn_Click;
            Controls.Add(mmInchBtn);
            //
            //cBtn
            //
            var cBtn = new KeyButton();
            cBtn.Location = new Point(3 * wide + KeyBoardData.LeftEdge, 1 * high + KeyBoardData.TopEdge);
            cBtn.Text = "C";
            cBtn.KeyFont = FontMode.Middle;
            cBtn.Click += cBtn_Click;
            Controls.Add(cBtn);
            //
            //absBtn
            //
            var absBtn = new KeyButton();
            absBtn.Location = new Point(3 * wide + KeyBoardData.LeftEdge, 2 * high + KeyBoardData.TopEdge);
            absBtn.Text = "Abs";
            absBtn.KeyFont = FontMode.Middle;
            absBtn.Click += absBtn_Click;
            Controls.Add(absBtn);
            //
            //lnBtn
            //
            lnBtn = new KeyButton();
            lnBtn.Location = new Point(3 * wide + KeyBoardData.LeftEdge, 3 * high + KeyBoardData.TopEdge);
            lnBtn.Text = "ln";
            lnBtn.KeyFont = FontMode.Middle;
            lnBtn.Click += lnBtn_Click;
            Controls.Add(lnBtn);
            int widthstart = 4;
            int highstart = 1;
            // 獲取部屬此程式的系統資訊
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // 小數點顯示符號
            string decmalsymbel = ci.NumberFormat.NumberDecimalSeparator;
            // 建立部分鍵盤
            var twNewKey = new[] { "789", "456", "123", "0" + decmalsymbel };
            foreach (var keys in twNewKey)
            {
                foreach (var point in keys)
                {
                    var tempbtn = new KeyButton();
                    tempbtn.Location = new Point(widthstart * wide + KeyBoardData.LeftEdge, highstart * high + KeyBoardData.TopEdge);
                    tempbtn.Text = point.ToString();
                    tempbtn.Click += Button_Click;
                    Controls.Add(tempbtn);
                    widthstart++;
                }
                widthstart = 4;
                highstart++;
            }
            //
            //spaceBtn
            //
            var equalSpace = new KeyButton();
            equalSpace.Location = new Point(6 * wide + KeyBoardData.LeftEdge, 4 * high + KeyBoardData.TopEdge);
            equalSpace.Text = "=";
            equalSpace.Click += equalSpace_Click;
            Controls.Add(equalSpace);
            //
            //DivideBtn
            //
            var divideBtn = new KeyButton();
            divideBtn.Location = new Point(7 * wide + KeyBoardData.LeftEdge, 1 * high + KeyBoardData.TopEdge);
            divideBtn.Text = "/";
            divideBtn.Click += Button_Click;
            Controls.Add(divideBtn);
            //
            //MupBtn
            //
            var mupBtn = new KeyButton();
            mupBtn.Location = new Point(7 * wide + KeyBoardData.LeftEdge, 2 * high + KeyBoardData.TopEdge);
            mupBtn.Text = "*";
            mupBtn.Click += Button_Click;
            Controls.Add(mupBtn);
            //
            //SubBtn
            //
            var subBtn = new KeyButton();
            subBtn.Location = new Point(7 * wide + KeyBoardData.LeftEdge, 3 * high + KeyBoardData.TopEdge);
            subBtn.Text = "-";
            subBtn.Click += subBtn_Click;
            Controls.Add(subBtn);
            //
            //AddBtn
            //
            var addBtn = new KeyButton();
            addBtn.Location = new Point(7 * wide + KeyBoardData.LeftEdge, 4 * high + KeyBoardData.TopEdge);
            addBtn.Text = "+";
            addBtn.Click += Button_Click;
            Controls.Add(addBtn);
            //
            //BackSpaceBtn
            //
            backSpace.Location = new Point(8 * wide + KeyBoardData.LeftEdge, 1 * high + KeyBoardData.TopEdge);
            backSpace.Click += backSpace_Click;
            //
            //EnterEdit
            //
            pinBtn.Location = new Point(8 * wide + KeyBoardData.LeftEdge, 2 * high + KeyBoardData.TopEdge);
            //
            //ClearSpaceBtn
            //
            var clearSpace = new KeyButton();
            clearSpace.Location = new Point(8 * wide + KeyBoardData.LeftEdge, 3 * high + KeyBoardData.TopEdge);
            clearSpace.Text = "CLR";
            clearSpace.KeyFont = FontMode.Small;
            clearSpace.Click += ClearBtn_Click;
            Controls.Add(clearSpace);
            //
            //EnterBtn
            //
            var enterBtn = new KeyButton();
            _Image = KeyBoardResources.Enter;
            _Image = KeyBoardData.resizeImage(_Image, new Size(KeyBoardData.KeyWidth / 43 * _Image.Width, KeyBoardData.KeyLength / 43 * _Image.Height));
            enterBtn.Image = _Image;
            enterBtn.Location = new Point(8 * wide + KeyBoardData.LeftEdge, 4 * high + KeyBoardData.TopEdge);
            enterBtn.Click += EnterBtn_Click;
            Controls.Add(enterBtn);

            //
            // KeyBoard Width and Height
            //
            Size = new Size(wide * 9 + 2 * KeyBoardData.LeftEdge, high * 5 + KeyBoardData.TopEdge + KeyBoardData.LeftEdge);

            ResumeLayout(true);
        }

        #endregion Construct

        /// <summary>
        /// check is structure
        /// 檢核指令是否為數字
        /// </summary>
        /// <param name="message"></param>
        /// <returns>成功---true;失敗---false</returns>
        private bool isNumberic(string message)
        {
            var reg1 = new Regex(@"^\d+$");
            if (reg1.IsMatch(message))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 負數
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subBtn_Click(object sender, EventArgs e)
        {
            if
                (tbResult.Text.Length == 0 || (tbResult.Text.Length >= 1
                && !isNumberic(tbResult.Text.Substring(tbResult.Text.Length - 1))))
            {
                tbResult.Text += "-";
                _AnalyzeString += "@";
            }
            else
            {
                tbResult.Text += "-";
                _AnalyzeString += "-";
            }
        }

        /// <summary>
        /// Close the KeyBorad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeBtn_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 自然指數
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnBtn_Click(Object sender, EventArgs e)
        {
            CleanErrorMessage();
            if (!_Inverse)
            {
                tbResult.Text += "ln";
                _AnalyzeString += "ln";
            }
            else
            {
                tbResult.Text += "e^";
                _AnalyzeString += "e^";
            }
        }

        /// <summary>
        /// 等號
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void equalSpace_Click(Object sender, EventArgs e)
        {
            if (_AnalyzeString == "@")
            {
                tbResult.Text = "-";
                return;
            }

            // 取得內部指令後產生解析之值
            GetTbResult();
            if (tbResult.Text == StringRes.MSG_ERROR) return;
            tbResult.Text = cunit != null ? cunit.ANS : StringRes.MSG_ERROR;
            _AnalyzeString = tbResult.Text;
            //保留負號
            if (_AnalyzeString.Length > 0 && _AnalyzeString.Substring(0, 1) == "-")
            {
                _AnalyzeString = '@' + _AnalyzeString.Substring(1, _AnalyzeString.Length - 1);
            }
        }

        /// <summary>
        /// 端點刪除
        /// </summary>
        private void SingleDelete()
        {
            if (tbResult.Text.Length < 1)
                return;
            string LastChar = tbResult.Text.Substring(tbResult.Text.Length - 1);

            if (tbResult.Text == StringRes.MSG_ERROR)
            {
                tbResult.Text = string.Empty;
                _AnalyzeString = string.Empty;
                return;
            }

            if (LastChar == ")")
            {
                var index = FindOpenBracket(tbResult.Text);
                if (index <= 0 || !Regex.IsMatch(tbResult.Text.Substring(0, index), "(atan|asin|acos|tan|cos|sin|abs|ln|mtin|intm|sqrt)$"))
                {
                    DeleteSpecifiedChars(1);
                    return;
                }
                CleanMathFunc();
                return;
            }

            if (LastChar == "^")
            {
                DeleteSpecifiedChars(2);
                return;
            }

            if (tbResult.Text.Length >= 2
                && (LastChar == "n" || LastChar == "s" || LastChar == "t" || LastChar == "I"))
            {
                string pattern = "(tan|cos|sin|abs|ln|atan|asin|acos|sqrt|PI)$";
                RemoveWholeSymbol(pattern);
                return;
            }

            if
                (LastChar == "2" && tbResult.Text.Length >= 2
                && tbResult.Text.Substring(tbResult.Text.Length - 2, 2) == "^2")
            {
                if
                    (tbResult.Text.Length >= 3
                    && tbResult.Text.Substring(tbResult.Text.Length - 3, 3) == "e^2")
                {
                    DeleteSpecifiedChars(1);
                    return;
                }
                DeleteSpecifiedChars(2);
            }
            else
                DeleteSpecifiedChars(1);
        }

        /// <summary>
        /// C鍵
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cBtn_Click(Object sender, EventArgs e)
        {
            SingleDelete();
        }

        /// <summary>
        ///  如果結尾字元是 ), 試著清除函數
        ///  EX: 1+cos(0)-3+sin(0)   
        ///  回報：1+cos(0)-3+
        ///  單鍵刪除則變成：1+cos(0)-3sin(0)
        /// </summary>
        private void CleanMathFunc()
        {
            var pattern = @"(tan|cos|sin|abs|ln|atan|asin|acos|mtin|intm|sqrt)\((.*?)\)";
            RemoveWholeSymbol(pattern);
        }

        private int FindOpenBracket(string text)
        {
            int depth = 0;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (text[i] == ')') depth++;
                else if (text[i] == '(' && --depth == 0) return i;
            }
            return -1;
        }

        private void DeleteSpecifiedChars(int num)
        {
            tbResult.Text = tbResult.Text.Substring(0, tbResult.Text.Length - num);
            _AnalyzeString = _AnalyzeString.Substring(0, _AnalyzeString.Length - num);
        }

        private void RemoveWholeSymbol(string pattern)
        {
            var reg = new Regex(pattern);
            var mc = reg.Matches(tbResult.Text);
            if (mc.Count > 0)
            {
                var index = mc[mc.Count - 1].Index;
                tbResult.Text = tbResult.Text.Substring(0, index);
                _AnalyzeString = _AnalyzeString.Substring(0, index);
            }
            else
            {
                DeleteSpecifiedChars(1);
            }
        }

        /// <summary>
        /// 清除錯誤訊息
        /// </summary>
        private void CleanErrorMessage()
        {
            if (tbResult.Text.StartsWith(StringRes.MSG_ERROR))
            {
                tbResult.Text = string.Empty;
                _AnalyzeString = string.Empty;
            }
        }

        /// <summary>
        /// 毫米英吋轉換鍵
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmInchBtn_Click(Object sender, EventArgs e)
        {
            CleanErrorMessage();
            if (!_Inverse)
            {
                tbResult.Text = "mtin(" + tbResult.Text + ")";
                _AnalyzeString = "mtin(" + _AnalyzeString + ")";
            }
            else
            {
                tbResult.Text = "intm(" + tbResult.Text + ")";
                _AnalyzeString = "intm(" + _AnalyzeString + ")";
            }
        }

        /// <summary>
        /// 3角函數 tan 鍵
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tanBtn_Click(Object sender, EventArgs e)
        {
            CleanErrorMessage();
            if (!_Inverse)
            {
                tbResult.Text += "tan";
                _AnalyzeString += "tan";
            }
            else
            {
                tbResult.Text += "atan";
                _AnalyzeString += "atan";
            }
        }

        /// <summary>
        /// 清除樹鍵
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void acBtn_Click(Object sender, EventArgs e)
        {
            tbResult.Text = string.Empty;
            _AnalyzeString = string.Empty;
            ConstantTable.ANS = 0;
        }

        /// <summary>
        /// 平方根
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sqrtBtn_Click(Object sender, EventArgs e)
        {
            CleanErrorMessage();
            if (!_Inverse)
            {
                tbResult.Text += "sqrt";
                _AnalyzeString += "sqrt";
            }
            else
            {
                tbResult.Text += "^2";
                _AnalyzeString += "^2";
            }
        }

        /// <summary>
        ///
        ///Inv的Botton Click事件
        ///替換左下角的功能鍵
        ///
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InvBtn_Click(Object sender, EventArgs e)
        {
            if (!_Inverse)
            {
                _Inverse = true;
                InvBtn.KeyPressStatus = true;

                sinBtn.Text = "asin";
                cosBtn.Text = "acos";
                tanBtn.Text = "atan";
                lnBtn.Text = "exp";
                sqrtBtn.Text = "x^2";
                mmInchBtn.Text = "inch->mm";
                return;
            }
            _Inverse = false;
            InvBtn.KeyPressStatus = false;

            sinBtn.Text = "sin";
            cosBtn.Text = "cos";
            tanBtn.Text = "tan";
            lnBtn.Text = "ln";
            sqrtBtn.Text = "√";
            mmInchBtn.Text = "mm->inch";
        }

        /// <summary>
        /// 絕對值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void absBtn_Click(Object sender, EventArgs e)
        {
            CleanErrorMessage();
            tbResult.Text += "abs";
            _AnalyzeString += "abs";
        }

        /// <summary>
        /// NumBtn Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumBtn_Click(Object sender, EventArgs e)
        {
            if (ChangeNumForm != null)
            {
                ChangeNumForm.Invoke();
            }
        }

        #region Calculator

        private void GetTbResult()
        {
            if ((tbResult.Text == string.Empty) || (_AnalyzeString == string.Empty))
                return;
            cunit = null;
            pa = new PhraseAnalyzer(_AnalyzeString + "#=", ref ps);
            if (!pa.Succeed)
            {
                return;
            }
            sa = new SemanticAnalyzer(ref ps);
            if (!sa.Check())
            {
                return;
            }
            cunit = new CalUnit(ref ps);
            cunit.Run();
        }

        #endregion Calculator

        #region EnterBtn Events

        private void EnterBtn_Click(object sender, EventArgs e)
        {
            GetTbResult();
            if ((cunit != null) && (cunit.ANS != StringRes.MSG_ERROR))
            {
                if (TextBoxKey is KeyBoardUserControl)
                {
                    string val = cunit.ANS;
                    bool bresult = IsNumberValid(ref val);
                    if (bresult)
                    {
                        if (val.Equals("0") && _AnalyzeString == string.Empty)
                            return;
                        ((KeyBoardUserControl)((object)TextBoxKey)).SetTextObjectValue(val);
                        ((KeyBoardUserControl)((object)TextBoxKey)).SetKeyCusor();
                    }
                    else
                    {
                        tbResult.Text = StringRes.MSG_ERROR;
                        _AnalyzeString = string.Empty;
                    }
                }
            }
            else
            {
                tbResult.Text = StringRes.MSG_ERROR;
                _AnalyzeString = string.Empty;
            }
        }

        // Clear textbox on main form.
        private void ClearBtn_Click(object sender, EventArgs e)
        {
            if (TextBoxKey is KeyBoardUserControl)
            {
                ((KeyBoardUserControl)((object)TextBoxKey)).ClearTextObject();
                tbResult.Text = string.Empty;
                _AnalyzeString = string.Empty;
                ConstantTable.ANS = 0;
            }
        }

        #endregion ENTER BTN

        #region +-*/(),PI Click

        private void Button_Click(object sender, EventArgs e)
        {
            CleanErrorMessage();
            tbResult.Text += ((Button)sender).Text;
            _AnalyzeString += ((Button)sender).Text;
        }

        #endregion +-*/(),PI Click

        #region Sin,Cos,Tan Click

        private void CompositeBtn_Click(object sender, EventArgs e)
        {
            CleanErrorMessage();
            tbResult.Text += ((Button)sender).Text;
            _AnalyzeString += ((Button)sender).Text;
        }

        #endregion Sin,Cos,Tan Click

        #region BackSpace

        protected override void backSpace_Click(Object sender, EventArgs e)
        {
            SingleDelete();
        }

        #endregion BackSpace

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CalculatorKeyBoard";
            this.ResumeLayout(false);
        }

        #region Invoking Events
        /// <summary>
        /// InvokingDelegate
        ///
        /// 回調方法
        /// </summary>
        public delegate void Invokingdelegate();

        #endregion Invoking Events
    }
}
