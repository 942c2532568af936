/*
 * Shows the machine serial number and checks a license key code as the user types it, reporting
 * each result through TriggerEvent. Every text change runs the same chain. The code is normalized
 * and its length checked, the serial number is read, the code is loaded into LicenseModel, and
 * install, system-time, machine-number and key-code checks run in that order. The first check that
 * fails ends the chain with a false result and a message. On success, license details fill the
 * read-only fields, and a code equal to the one already stored in the license file gets a distinct
 * "already loaded" message. Key presses are filtered to upper-case letters, digits and a few
 * editing keys before they reach the text box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using LicenseModelLib;
using NCLiteCore;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using System.Collections.Generic;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Forms
{
    #region

    public class Form_Register : baseForm
    {
        #region Private Controls
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBoxWithKB tb_keyCode;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox tb_MachineNumber;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox tb_validfrom;
        private TextBox tb_validdays;
        private TextBox tb_funcLevel;
        private TextBox tb_type;
        private Label lbl_validtime;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label4;
        private ListBox lb_functions;
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        #endregion
        #region  Constructor
        public Form_Register()
        {
            InitializeComponent();
            InitialResourceString();
            // Makes the form a child window to go with CreateParams below, which parents it to
            // Global.MainHandle.
            SetTopLevel(false);
        }

        protected override void InitialResourceString()
        {
            groupBox2.Text = StringRes.PCD_MACHINE_SERIAL_NUMBER;
            groupBox1.Text = StringRes.PCD_LICENSE_KEY;
            groupBox3.Text = StringRes.PCD_LICENSE_INFORMATION;
            label3.Text = StringRes.PCD_VALID_FROM + ":";
            label2.Text = StringRes.PCD_FUNCTION_LEVEL + ":";
            label1.Text = StringRes.PCD_LICENSE_TYPE + ":";
            lbl_validtime.Text = StringRes.PCD_VALID_DAYS + ":";
            label4.Text = StringRes.PCD_ENABLED_OPTIONS + ":"; 
        }
        #endregion

        #region Properties
        /// <summary>
        /// Replaces the window style outright, rather than OR-ing it into the base style, and
        /// places the form at 0,0 inside Global.MainHandle, sized to Global.FrameWidth by
        /// Global.FrameHeight.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = unchecked((int)0x44000000);
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        public override bool IsFeature()
        {
            return false;
        }
        #endregion
        #region Events
        /// <summary>
        /// The getter returns the normalized code from GetKeyCode, not the raw text, while the
        /// setter writes the raw value into the box.
        /// </summary>
        public string KeyCode
        {
            get
            {
                string code;
                GetKeyCode(out code);
                return code;
            }
            set { tb_keyCode.PCDText = value; }
        }

        /// <summary>
        /// Clears the status line, then fills the serial number box only if the lookup succeeds; on
        /// failure the box keeps its previous text.
        /// </summary>
        private void Form_Register_Load(object sender, EventArgs e)
        {
            SetFormTitle(this,StringRes.PCD_TITLE_REGISTER);
            SetFormImage(this,IconResource.REGISTER);
            UpdateMachineStatusInfo("");
            
            string machineNumber;
            var machineManager = Core.MachineManager;
            if (machineManager.GetMachineSerialNumberByOEM(out machineNumber))
            {
                tb_MachineNumber.Text = machineNumber;
            }
            tb_keyCode.Focus();
        }
        #endregion

        /// <summary>
        /// The handler receives (success, message) from tb_keyCode_TextChanged; every call is
        /// null-checked, so results are dropped when no handler is attached.
        /// </summary>
        internal InvokingBOOLArgs TriggerEvent = null;
        ///<summary>
        /// To get key code that user entered.
        ///</summary>
        public void GetKeyCode(out string keyCode)
        {
            // Strips spaces and then dashes, so "ABCD-EFGH 1234" becomes "ABCDEFGH1234".
            keyCode = tb_keyCode.PCDText.Replace(" ", string.Empty);
            keyCode = keyCode.Replace("-", string.Empty);
        }

        /// <summary>
        /// Runs on every edit, so a partly typed code goes through the whole chain and usually
        /// stops at one of the early false results.
        /// </summary>
        private void tb_keyCode_TextChanged(object sender, EventArgs e)
        {
            string code;
            GetKeyCode(out code);
            string mNumber;
            string errormsg = null;
            // After spaces and dashes are removed, an empty code or one longer than 32 characters
            // is rejected before any LicenseModel call.
            if (string.IsNullOrEmpty(code) || code.Length > 32) //32
            {
                if (TriggerEvent != null)
                    TriggerEvent(false, StringRes.MSG_LIC_CODE_INVALID);
                return;
            }

            var machineManager = Core.MachineManager;
            bool ret = machineManager.GetMachineSerialNumberByOEM(out mNumber);
            if (ret == false)
            {
                if (TriggerEvent != null)
                    TriggerEvent(false, StringRes.MSG_LIC_FAILED_GET_SERIAL_NUMBER);
                return;
            }
            
            // Re-reads the serial number on each edit and refreshes the read-only box only when it
            // differs from what is shown.
            if (mNumber != tb_MachineNumber.Text)
            {
                tb_MachineNumber.Text = mNumber;
            }

            // The install and key-code checks below are called without the code, so this load has
            // to come before them.
            ret = LicenseModel.LoadEncryptedKeyCode(code, out errormsg);
            if (ret == false)
            {
                if (TriggerEvent != null)
                    TriggerEvent(false, StringRes.MSG_LIC_CODE_INVALID);
                return;
            }

            ret = LicenseModel.ValidateInstall(out errormsg, false);
            if (ret == false)
            {
                // Install-check failures whose message equals one of these two warnings are let
                // through, and the remaining checks still run. The warning text is formatted with
                // the OEM product name, so the comparison depends on the exact wording of the
                // resource strings.
                if (errormsg == string.Format(StringRes.WARN_INSTALL_NOT_PROPERLY, Utilities.NCGUtility.OEMBehavior.ProductName()) || errormsg == StringRes.WARN_LAST_LATER_THAN_SYSTEM)
                {
                     ret = true;
                }
                else
                {
                    if (TriggerEvent != null)
                        TriggerEvent(false, errormsg);
                    return;
                }
            }

            // Runs only after the install check has passed or been tolerated, and stops the chain
            // on failure.
            ret = LicenseModel.ValidateSystemTime(out errormsg);
            if (ret == false)
            {
                if (TriggerEvent != null)
                    TriggerEvent(false, errormsg);
                return;
            } 
            
            // Checks the loaded code against the serial number just read, not against the text in
            // tb_MachineNumber.
            ret = LicenseModel.ValidateMachineNumber(mNumber, out errormsg);
            if (ret == false)
            {
                if (TriggerEvent != null)
                    TriggerEvent(false, errormsg);
                return;
            }

            // Last check; a failure reports its message, and there is no further step after it.
            ret = LicenseModel.ValidateKeyCode(out errormsg, false);
            if (ret == false)
            {
                if (TriggerEvent != null)
                    TriggerEvent(false, errormsg);
            }
            else
            {
                // For any method other than Purchased, the license details are shown. If the
                // license file holds the same encrypted code, the result is false with the "key
                // code loaded" message instead of success. Purchased codes skip both and go
                // straight to success.
                if(LicenseModel.LicMgrObj.LicenseData._LicMethod != LicenseModelLib.LicensingMethod.Purchased)
                {
                    LoadLicenseInfo();
                    if(System.IO.File.Exists(LicenseModel.LicenseFilePath))
                    {
                        if(LicenseModel.LicMgrObj.ReadCodeFromFile())
                        {
                            string existingFileCode = LicenseModel.LicMgrObj.EncryptedLicenseCode;
                            if (code.Equals(existingFileCode))
                            {
                                if (TriggerEvent != null)
                                    TriggerEvent(false, StringRes.LIC_MSG_KEY_CODE_LOADED);
                                return;
                            }
                        }
                    }
                }

                // Reached for a Purchased code, or when no matching stored code was found.
                if (TriggerEvent != null)
                    TriggerEvent(true, StringRes.MSG_LIC_VALIDATION_SUCCESS);
            }
        }

        private void tb_keyCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tests the first ASCII byte of the key: 65–90 (A–Z) and 48–57 (0–9) pass, and 8, 127
            // and 22 pass as editing keys. Any other key is swallowed. A non-ASCII character
            // encodes to '?' (63) and is therefore rejected.
            byte[] asc = System.Text.Encoding.ASCII.GetBytes(e.KeyChar.ToString());
            //如果输入的是大写字母，允许输入 
            if ((asc[0] >= 65 && asc[0] <= 90) || (asc[0] >= 48 && asc[0] <= 57))
            {
                e.Handled = false;
            }
            else if (asc[0] >= 97 && asc[0] <= 122)
            {
                //当输入的是小写字母的时候  转化成大写 
                e.KeyChar = Convert.ToChar(asc[0] - 32);
                // The key was changed to upper case by subtracting 32, for example 'a' (97)
                // becomes 'A' (65), so only upper-case text reaches the box.
                e.Handled = false;
            }
            else if ((asc[0] == 8) || (asc[0] == 127) || asc[0] == 22)
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Blanks the four detail fields through textControl and empties the function list.
        /// lbl_validtime keeps whatever caption LoadLicenseInfo last gave it.
        /// </summary>
        public void ClearLicenseInfo()
        {
            textControl(tb_validfrom, string.Empty);
            textControl(tb_funcLevel, string.Empty);
            textControl(tb_type, string.Empty);
            textControl(tb_validdays, string.Empty);
            lb_functions.Items.Clear();
        }

        /// <summary>
        /// Does nothing when GetLicenseInfo returns null, so the fields keep their previous values.
        /// </summary>
        private void LoadLicenseInfo()
        {      
            LicenseStruct licInfo = LicenseModel.GetLicenseInfo();
            if (licInfo != null)
            {
                tb_funcLevel.Text = getLevelText(licInfo._LicenseLevel);
                tb_validfrom.Text = licInfo._CreatedTime.ToShortDateString();
                tb_type.Text = getTypeText(licInfo._LicMethod);

                // Only FreeUpgrade and Trial change the days caption and value; for other methods
                // both keep their previous text.
                if (licInfo._LicMethod == LicenseModelLib.LicensingMethod.FreeUpgrade)
                {
                    if (licInfo._isUpgradeWithDays)
                    {
                        lbl_validtime.Text = StringRes.LIC_NAME_FREE_UPGRADE_DAYS;
                        tb_validdays.Text = licInfo._upgradeDays.ToString();
                    }
                    else
                    {
                        lbl_validtime.Text = StringRes.LIC_NAME_FREE_UPGRADE_YEARS;
                        // Year-based free upgrades always show the value "1".
                        tb_validdays.Text = "1";
                    }
                }
                else if(licInfo._LicMethod == LicenseModelLib.LicensingMethod.Trial)
                {
                    lbl_validtime.Text = StringRes.LIC_NAME_VALID_DAYS;
                    tb_validdays.Text = licInfo._upgradeDays.ToString();
                }

                // The list is cleared first so entries do not pile up across repeated successful
                // validations.
                lb_functions.Items.Clear();
                if (licInfo._FuncList != null && licInfo._FuncList.Count > 0)
                {
                    System.Collections.IEnumerator itor = (System.Collections.IEnumerator)licInfo._FuncList.GetEnumerator();
                    while (itor.MoveNext())
                    {
                        // Each entry is converted to text and parsed by name. A name that is not
                        // an eFunctionCategory member makes Enum.Parse throw, and the exception
                        // leaves this method.
                        var efunc = (eFunctionCategory)Enum.Parse(typeof(eFunctionCategory), itor.Current.ToString());

                        string name = getFunctionText(efunc);
                        lb_functions.Items.Add(name);
                    }
                }
            }
        }

        /// <summary>
        /// Maps Basic, Advanced and Module to their captions and any other pack to an empty string.
        /// </summary>
        private string getLevelText(LicensePack level)
        {
            if (level == LicensePack.Basic)
                return StringRes.OPT_LIC_POWER_BASIC;
            else if (level == LicensePack.Advanced)
                return StringRes.OPT_LIC_POWER_ADVANCED;
            else if (level == LicensePack.Module)
                return StringRes.OPT_LIC_CATEGORY_MODULE;
            else
                return string.Empty;
        }

        /// <summary>
        /// Only FreeUpgrade, Trial and Demo get captions; every other method, including Purchased,
        /// yields an empty string.
        /// </summary>
        private string getTypeText(LicenseModelLib.LicensingMethod type)
        {
            string typestr = string.Empty;
            if (type == LicenseModelLib.LicensingMethod.FreeUpgrade)
            {
                typestr = StringRes.LIC_TYPE_OPT_PERMANENT;
            }
            else if (type == LicenseModelLib.LicensingMethod.Trial)
            {
                typestr = StringRes.LIC_TYPE_OPT_TRIAL;
            }
            else if (type == LicenseModelLib.LicensingMethod.Demo)
            {
                typestr = StringRes.LIC_TYPE_OPT_DEMO;
            }

            return typestr;
        }

        /// <summary>
        /// Every category not listed here, including any added later, is shown as the
        /// three-axis-only caption.
        /// </summary>
        private string getFunctionText(eFunctionCategory efunc)
        {
            string name = string.Empty;
            switch (efunc)
            {
                case eFunctionCategory.ExtraAxis:
                    name = StringRes.LIC_FUNC_ITEM_EXTRA_AXIS;
                    break;
                case eFunctionCategory.Kinematics:
                    name = StringRes.LIC_FUNC_ITEM_KINEMATICS_ANALYSIS;
                    break;
                case eFunctionCategory.KineOnly:
                    name = StringRes.LIC_FUNC_ITEM_KINE_ONLY;
                    break;
                case eFunctionCategory.Measure3DCurve:
                    name = StringRes.LIC_FUNC_ITEM_MEASURE_3D_CURVE;
                    break;
                default:
                    name = StringRes.LIC_FUNC_ITEM_THREE_AXIS_ONLY;
                    break;
            }

            return name;
        }

        /// <summary>
        /// Returns the pixel width of the text in the given font, or 0 for an empty string.
        /// </summary>
        private int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            if (text == "")
                return 0;
            using (StringFormat format = new StringFormat(StringFormat.GenericDefault))
            {
                // Measures the whole text as one character range inside a 1000 by 1000 layout box,
                // counting trailing spaces.
                RectangleF rect = new RectangleF(0, 0, 1000, 1000);
                CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
                Region[] regions = new Region[1];
                format.SetMeasurableCharacterRanges(ranges);
                format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                regions = graphics.MeasureCharacterRanges(text, font, rect, format);
                rect = regions[0].GetBounds(graphics);
                // The right edge of the measured bounds, truncated to int, is used as the width.
                return (int)rect.Right;
            }
        }

        /// <summary>
        /// Only tb_keyCode_FontChanged calls this; it sizes both the inner text object and the box
        /// to the width of the fixed sample string.
        /// </summary>
        private void HandleKeyCodeTextWidth()
        {
            //Important property setting for correct display
            string test = "ABCDEABCDEABCDEABCDEABCDEABCDEABI";

            using (Graphics graphics = CreateGraphics())
            {
                int width = MeasureDisplayStringWidth(graphics, test, tb_keyCode.TextObject.Font);
                tb_keyCode.TextObject.Width = width;
                tb_keyCode.Width = width;
            }
        }

        private void tb_keyCode_FontChanged(object sender, EventArgs e)
        {
            HandleKeyCodeTextWidth();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the key code box's TextChangedEvent and PressTBEvent to the
        /// handlers above, and sets the serial number and detail boxes read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Register));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_MachineNumber = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_keyCode = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_validdays = new System.Windows.Forms.TextBox();
            this.tb_validfrom = new System.Windows.Forms.TextBox();
            this.lbl_validtime = new System.Windows.Forms.Label();
            this.tb_type = new System.Windows.Forms.TextBox();
            this.tb_funcLevel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lb_functions = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 5, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox2, 2);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tb_MachineNumber, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tb_MachineNumber
            // 
            resources.ApplyResources(this.tb_MachineNumber, "tb_MachineNumber");
            this.tb_MachineNumber.Name = "tb_MachineNumber";
            this.tb_MachineNumber.ReadOnly = true;
            this.tb_MachineNumber.TabStop = false;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tb_keyCode, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tb_keyCode
            // 
            this.tb_keyCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tb_keyCode.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_keyCode, "tb_keyCode");
            this.tb_keyCode.IsUsePwd = false;
            this.tb_keyCode.Name = "tb_keyCode";
            this.tb_keyCode.PCDText = "";
            this.tb_keyCode.TextEntryMode = KeyBoard.EntryMode.RestrictiveEntryMode;
            this.tb_keyCode.Wrap = true;
            this.tb_keyCode.TextChangedEvent += new System.EventHandler(this.tb_keyCode_TextChanged);
            this.tb_keyCode.PressTBEvent += new System.Windows.Forms.KeyPressEventHandler(this.tb_keyCode_KeyPress);
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 5);
            this.groupBox3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox3, 10);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_validdays, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_validfrom, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_validtime, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_type, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_funcLevel, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lb_functions, 1, 4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_validdays
            // 
            resources.ApplyResources(this.tb_validdays, "tb_validdays");
            this.tb_validdays.Name = "tb_validdays";
            this.tb_validdays.ReadOnly = true;
            this.tb_validdays.TabStop = false;
            // 
            // tb_validfrom
            // 
            resources.ApplyResources(this.tb_validfrom, "tb_validfrom");
            this.tb_validfrom.Name = "tb_validfrom";
            this.tb_validfrom.ReadOnly = true;
            this.tb_validfrom.TabStop = false;
            // 
            // lbl_validtime
            // 
            resources.ApplyResources(this.lbl_validtime, "lbl_validtime");
            this.lbl_validtime.Name = "lbl_validtime";
            // 
            // tb_type
            // 
            resources.ApplyResources(this.tb_type, "tb_type");
            this.tb_type.Name = "tb_type";
            this.tb_type.ReadOnly = true;
            this.tb_type.TabStop = false;
            // 
            // tb_funcLevel
            // 
            resources.ApplyResources(this.tb_funcLevel, "tb_funcLevel");
            this.tb_funcLevel.Name = "tb_funcLevel";
            this.tb_funcLevel.ReadOnly = true;
            this.tb_funcLevel.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lb_functions
            // 
            resources.ApplyResources(this.lb_functions, "lb_functions");
            this.lb_functions.FormattingEnabled = true;
            this.lb_functions.Name = "lb_functions";
            this.tableLayoutPanel4.SetRowSpan(this.lb_functions, 5);
            this.lb_functions.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lb_functions.TabStop = false;
            this.lb_functions.UseTabStops = false;
            // 
            // Form_Register
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_Register";
            this.Load += new System.EventHandler(this.Form_Register_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion
}
