/*
 * Wraps a PCDTextBox with a red asterisk label in a fixed-width column to its left; the star marks
 * missing or rejected input. The properties, Focus and ClearText reach the inner controls through
 * Invoke when called off the UI thread. Text typed into the inner box reaches PCDTextChanged,
 * which updates the star with CheckWarningStar and then raises TextChangedEvent.
 * SetTextObjectValue filters keyboard input against ValueType and rolls back values that ValueOkay
 * rejects, while ReadOnly and the Paint handler keep the star hidden on read-only boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KeyBoard;
using Garrolor.Software.NCGage.HelperLib;
using System.Text.RegularExpressions;

namespace NCLiteUI.Forms.CustomControl
{
    public class PCDStarTextBox : KeyBoardUserControl
    {
        /// <summary>
        /// A rule handler receives this control and the text to check, and returns true when the
        /// text is acceptable.
        /// </summary>
        public delegate bool PCDRuleForInputValue(Control ctrlobj, string textValue);
        public delegate void PCDTextChangedEvent();

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PCDTextBox tb_Text;
        protected System.Windows.Forms.Label lbl_warningstar;
        private System.ComponentModel.IContainer components = null;

        public PCDStarTextBox()
        {
            InitializeComponent();
            CreateTBKeyboardEvents();
            if (!DesignMode)
                tb_Text.TextChangedEvent += new System.EventHandler(PCDTextChanged);
        }

        /// <summary>
        /// True only when the parent form is an ancestorForm that reports NeedUpdateUI; any other
        /// parent, or none, gives false.
        /// </summary>
        private bool NeedUpdateUI
        {
            get
            {
                ancestorForm parent = this.ParentForm as ancestorForm;
                bool needUpdate = false;
                if (parent != null)
                {
                    needUpdate = parent.NeedUpdateUI;
                }
                return needUpdate;
            }
        }

        #region override base class functions
        public override TextBoxBase TextObject
        {
            get
            {
                return tb_Text;
            }
        }
        /// <summary>
        /// Reports the smaller of the inner box width and this control's width. For example, an
        /// inner width of 91 inside a 117-wide control gives 91.
        /// </summary>
        public override int TBWidth
        {
            get
            {
                int width = 0;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        width = tb_Text.Width <= this.Width ? tb_Text.Width : this.Width;
                    }));
                }
                else
                    width = tb_Text.Width <= this.Width ? tb_Text.Width : this.Width;
                return width;
            }
        }
        public override int TBHeight
        {
            get
            {
                int height = 0;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        height = tb_Text.Height <= this.Height ? tb_Text.Height : this.Height;
                    }));
                }
                else
                    height = tb_Text.Height <= this.Height ? tb_Text.Height : this.Height;
                return height;
            }
        }
        /// <summary>
        /// Empty or null input always ends with empty text: the clear happens first, so the text
        /// saved for rollback is already empty. Other input is applied only when isValidType
        /// accepts it. For decimal types a fraction of only zeros is shortened, so 12.000 becomes
        /// 12.0 while 12.50 stays. The split uses a literal '.', so input with another separator is
        /// stored unchanged. If ValueOkay rejects the new text, the previous text is restored.
        /// </summary>
        public override void SetTextObjectValue(string sValue)
        {
            if (string.IsNullOrEmpty(sValue))
            {
                PCDText = "";
            }
            if(isValidType(sValue, this.ValueType))
            {
                string tem = this.PCDText;
                if (this.ValueType == eTextType.eDecimal || this.ValueType == eTextType.ePositive)
                {
                    string[] strSplit = sValue.Split('.');
                    if (strSplit.Length > 1)
                    {
                        string tail = strSplit[1];
                        if (IsAllZeroAfterPoint(tail))
                        {
                            this.PCDText = strSplit[0] + ".0";
                        }
                        else
                        {
                            PCDText = sValue;
                        }
                    }
                    else
                    {
                        PCDText = sValue;
                    }
                }
                else
                    PCDText = sValue;

                if (!ValueOkay)
                {
                    this.PCDText = tem;
                }
            }
        }

        /// <summary>
        /// True when every character is '0', and also for an empty string. Only whether a non-zero
        /// position was found matters, not which one.
        /// </summary>
        private bool IsAllZeroAfterPoint(string decimalString)
        {
            char[] charArr = decimalString.ToCharArray();
            int  NumIndex = -1;
            for (int ix = 0; ix < decimalString.Length;ix++ )
            {
                if(charArr[ix]!='0')
                {
                    NumIndex = ix;
                }
            }
            return NumIndex == -1 ? true : false;
        }
        #endregion

        #region Property for outsider

        /// <summary>
        /// Moves focus to the inner text box instead of this container. It is declared without
        /// override, so calls made through a Control reference still run Control.Focus.
        /// </summary>
        public void Focus()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    tb_Text.Focus();
                }));
            }
            else
                tb_Text.Focus();
        }

        /// <summary>
        /// Text must be non-empty and, when a rule handler is attached, must also pass that rule. A
        /// hidden or read-only inner box always counts as okay. Reading this property also shows
        /// the star exactly when the result is false.
        /// </summary>
        public virtual bool ValueOkay
        {
            get
            {
                bool bOkay = false;
                bool textOkay = !string.IsNullOrEmpty(this.PCDText);

                if (event_RuleForInputValue != null)
                    textOkay = event_RuleForInputValue(this, this.PCDText) && !string.IsNullOrEmpty(this.PCDText);

                if (!this.tb_Text.Visible)
                    textOkay = true;

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        bOkay = textOkay || tb_Text.ReadOnly;
                        lbl_warningstar.Visible = !bOkay;
                    }));
                }
                else
                {
                    bOkay = textOkay || tb_Text.ReadOnly;
                    lbl_warningstar.Visible = !bOkay;
                }
                return bOkay;
            }
        }


        public bool updateStarOnPaint = true;
        
        [Browsable(true), Category("Appearance")]
        public string PCDText
        {
            get 
            {
                string text = string.Empty;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        text = tb_Text.Text;
                    }));
                }
                else
                    text = tb_Text.Text;
                return text;
            }
            set 
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        tb_Text.NeedUpdateUI = true;
                        tb_Text.Text = value;
                    }));
                }
                else
                {
                    tb_Text.NeedUpdateUI = true;
                    tb_Text.Text = value; 
                }
                
            }
        }

        public bool WarningStarVisibility
        {
            get
            {
                bool visible = true;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        visible = lbl_warningstar.Visible;
                    }));
                }
                else
                    visible = lbl_warningstar.Visible;
                return visible;
            }
            set 
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        lbl_warningstar.Visible = value;
                    }));
                }
                else
                {
                    lbl_warningstar.Visible = value;
                }
                
            }
        }

        [Browsable(true), Category("Misc")]
        public eTextType ValueType
        {
            get
            {
                eTextType eType = eTextType.eNone;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        eType = tb_Text.ValueType;
                    }));
                }
                else
                    eType = tb_Text.ValueType;
                return eType;

            }
            set 
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        tb_Text.ValueType = value;
                    }));
                }
                else
                    tb_Text.ValueType = value;
            }
        }

        [Browsable(true), Category("Behavior")]
        public bool ReadOnly
        {
            get 
            {
                bool bReadOnly = false;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        bReadOnly = tb_Text.ReadOnly;
                    }));
                }
                else
                {
                    bReadOnly = tb_Text.ReadOnly;
                }
                return bReadOnly; 
            }
            // Making the box read-only hides the star and removes it from tabbing. Making it
            // editable restores tabbing but leaves the star hidden until the next text change or
            // ValueOkay read checks it again.
            set 
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        if (value)
                        {
                            this.tb_Text.ReadOnly = true;
                            this.tb_Text.TabStop = false;
                            lbl_warningstar.Visible = false;
                        }
                        else
                        {
                            this.tb_Text.ReadOnly = false;
                            this.tb_Text.TabStop = true;
                        }
                    }));
                }
                else
                {
                    if (value)
                    {
                        this.tb_Text.ReadOnly = true;
                        this.tb_Text.TabStop = false;
                        lbl_warningstar.Visible = false;
                    }
                    else
                    {
                        this.tb_Text.ReadOnly = false;
                        this.tb_Text.TabStop = true;
                    }
                }
            }
        }
        #endregion

        #region Members and Event handler
        /// <summary>
        /// Ensure the warning star is not visible if the control is readonly.
        /// </summary>
        private void PCDStarTextBox_Paint(object sender, PaintEventArgs e)
        {
            if (tb_Text.ReadOnly)
                lbl_warningstar.Visible = false;
        }

        /// <summary>
        /// This is a multicast delegate with a return value, so with several handlers only the last
        /// handler's result counts.
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public event PCDRuleForInputValue event_RuleForInputValue = null;
        [Browsable(true), Category("Behavior")]
        public event System.EventHandler TextChangedEvent;
        public PCDTextChangedEvent event_TextChange = null;
        protected virtual void PCDTextChanged(object sender, System.EventArgs e)
        {
            // The sender is the inner PCDTextBox, as wired in the constructor. TextChangedEvent
            // listeners also get that inner box as sender, with null event args.
            string textValue = (sender as PCDTextBox).Text;
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    CheckWarningStar(textValue);
                }));
            }
            else
            {
                CheckWarningStar(textValue);
            }
            if (TextChangedEvent != null)
            {
                TextChangedEvent(this.tb_Text, null);
            }
        }

        /// <summary>
        /// Sets the star directly from the given text: it shows when the inner box is enabled and
        /// editable and the text is empty or fails the rule, and is hidden otherwise. The rule is
        /// still called for disabled or read-only boxes.
        /// </summary>
        public void CheckWarningStar(string textValue)
        {
            bool ruleOkay = true;

            if (event_RuleForInputValue != null)
                ruleOkay = event_RuleForInputValue(this, textValue);

            if (this.tb_Text.Enabled && !this.tb_Text.ReadOnly)
            {
                this.lbl_warningstar.Visible = string.IsNullOrEmpty(textValue) || !ruleOkay;
            }
            else
            {
                this.lbl_warningstar.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Writes the inner box directly, without the NeedUpdateUI flag that the PCDText setter
        /// sets.
        /// </summary>
        public void ClearText()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.tb_Text.Text = string.Empty;
                }));
            }
            else
                this.tb_Text.Text = string.Empty;
        }

        #region help function
        /// <summary>
        /// Only the four numeric types are checked; any other ValueType accepts every string.
        /// </summary>
        private bool isValidType(string value, eTextType type)
        {
            if (type == eTextType.eInteger)
            {
                return isInteger(value);
            }
            else if (type == eTextType.ePositiveInteger)
            {
                return isInteger(value, true);
            }
            else if (type == eTextType.eDecimal)
            {
                return isDecimal(value);
            }
            else if (type == eTextType.ePositive)
            {
                return isDecimal(value, true);
            }
            return true;
        }

        private bool isInteger(string value, bool isPositive = false)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            else
            {
                // The positive pattern needs at least one non-zero digit, so 007 passes but 0 and
                // -3 fail. The signed pattern allows one leading minus, as in -42.
                string patten = isPositive ? @"^[0-9]*[1-9][0-9]*$" : @"^-?\d+$";
                return Regex.IsMatch(value, patten);
            }
        }
        private bool isDecimal(string value, bool isPositive = false)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            else
            {
                // The current culture's separator is escaped into the pattern. With '.', the
                // positive form accepts 0, 3 and 3.25 but rejects 3., .5 and -1, and the signed
                // form also accepts -1.5.
                string szdot = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string patten = isPositive ? string.Format(@"^\d+(\{0}\d+)?$", szdot) : string.Format(@"^(-?\d+)(\{0}\d+)?$", szdot);
                return Regex.IsMatch(value, patten);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The star sits in a 23-pixel first column and the text box fills the remaining column.
        /// The star label starts red, bold and showing an asterisk.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Text = new PCDTextBox();
            this.lbl_warningstar = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tb_Text, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_warningstar, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(117, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tb_Text
            // 
            this.tb_Text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tb_Text.Location = new System.Drawing.Point(23, 0);
            this.tb_Text.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tb_Text.Name = "tb_Text";
            this.tb_Text.NeedUpdateUI = false;
            this.tb_Text.Size = new System.Drawing.Size(91, 14);
            this.tb_Text.TabIndex = 0;
            this.tb_Text.ValueType = eTextType.eNone;
            this.tb_Text.WordWrap = false;
            // 
            // lbl_warningstar
            // 
            this.lbl_warningstar.AutoSize = true;
            this.lbl_warningstar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_warningstar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningstar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_warningstar.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningstar.Location = new System.Drawing.Point(3, 0);
            this.lbl_warningstar.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_warningstar.Name = "lbl_warningstar";
            this.lbl_warningstar.Size = new System.Drawing.Size(20, 25);
            this.lbl_warningstar.TabIndex = 1;
            this.lbl_warningstar.Tag = "201";
            this.lbl_warningstar.Text = "*";
            this.lbl_warningstar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PCDStarTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "PCDStarTextBox";
            this.Size = new System.Drawing.Size(117, 25);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PCDStarTextBox_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
