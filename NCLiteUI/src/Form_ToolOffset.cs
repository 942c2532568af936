/*
 * Embedded Windows Forms panel for tool offset measurements: a tool list filled from the machine's
 * tool names, nominal, measured and error fields for X, Y, Z and diameter, and tool length and
 * diameter error and wear boxes. Callers push measured values in through write-only properties and
 * read the editable nominal and error values back through getters, each value passing through
 * globalManager.FormatValue with the Machine conversion type. The window is created as a WS_CHILD
 * of Global.MainHandle at the global frame size, so it draws inside the main window. set_Tool and
 * set_RunPrompt let outside code cycle the tool and flip the prompt check box without mouse input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utilities;

using NCLiteCore;
using static KeyBoard.Flags;



namespace NCLiteUI
{
	public class Form_ToolOffset : baseForm
	{
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chk_runPrompt;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cb_toolList;
        private System.Windows.Forms.TextBox tb_TL_Error;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_TD_Error;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.TextBox tb_TD_CDelta;
        private System.Windows.Forms.TextBox tb_TL_CDelta;
        private System.Windows.Forms.TextBox tb_D_Error;
        private System.Windows.Forms.TextBox tb_D_Actual;
        private System.Windows.Forms.TextBox tb_Z_Error;
        private System.Windows.Forms.TextBox tb_X_Nominal;
        private System.Windows.Forms.TextBox tb_Y_Error;
        private System.Windows.Forms.TextBox tb_Z_Actual;
        private System.Windows.Forms.TextBox tb_X_Error;
        private System.Windows.Forms.TextBox tb_D_Nominal;
        private System.Windows.Forms.TextBox tb_Y_Actual;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_X_Actual;
        private System.Windows.Forms.TextBox tb_Z_Nominal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_Y_Nominal;
        private System.Windows.Forms.Label label2;
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;

		/// <summary>
		/// The order matters: InitialResourceString and InitializeToolList touch controls that
		/// InitializeComponent creates, so it must run first. SetTopLevel(false) lets the form be
		/// hosted as a child rather than a separate top-level window.
		/// </summary>
		public Form_ToolOffset()
		{
			InitializeComponent();
            InitialResourceString();
            InitializeToolList();
            this.SetTopLevel(false);
        }
        #region Initialize Resource String
        /// <summary>
        /// Replaces the designer texts with localized strings and appends a colon to each label.
        /// label6 and label4 both show the same error caption, one in the feature group and one in
        /// the wear group.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.groupBox1.Text = GlobalResource.StringRes.PCD_TOOL_ID;
            this.chk_runPrompt.Text = GlobalResource.StringRes.PCD_RUN_PROMPT;
            this.groupBox2.Text = GlobalResource.StringRes.PCD_FEATURE;
            this.label2.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            this.label3.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            this.label6.Text = GlobalResource.StringRes.MSG_ERROR + ":";
            this.groupBox4.Text = GlobalResource.StringRes.PCD_TOOL_WEAR;
            this.label9.Text = GlobalResource.StringRes.PCD_COUNTER_ALWAYS_TOOL_LENGTH + ":";
            this.label11.Text = GlobalResource.StringRes.PCD_TOOL_DIAMETER + ":";
            this.label4.Text = GlobalResource.StringRes.MSG_ERROR + ":";
            this.label5.Text = GlobalResource.StringRes.PCD_WEAR + ":";
        }
        #endregion
        
        #region Overridden implementation

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _CreateParams = base.CreateParams;
                // The style is assigned outright, not OR'd with the base style, so the window has
                // only the child and clip-siblings bits and gets no caption or border from the
                // base.
                _CreateParams.Style = ((int)WindowStyles.WS_CHILD | (int)WindowStyles.WS_CLIPSIBLINGS);
                _CreateParams.Height = Global.FrameHeight;
                _CreateParams.Width = Global.FrameWidth;
                _CreateParams.X = 0;
                _CreateParams.Y = 0;
                // Parenting to Global.MainHandle at position 0,0 with the global frame size makes
                // the panel fill the main window's frame area.
                _CreateParams.Parent = Global.MainHandle;
                return _CreateParams;
            }
        }

        /// <summary>
        /// Clear runs first so that a second call rebuilds the list instead of appending duplicate
        /// names.
        /// </summary>
        private void InitializeToolList()
        {
            this.cb_toolList.Items.Clear();
            foreach (string tn in NCLiteCore.myMachine.toolNameList)
                this.cb_toolList.Items.Add(tn);
        }

        #endregion

        #region public

        /// <summary>
        /// Advances the selection by one and wraps to the start. With three tools and index 2
        /// selected, i becomes 3, 3 &gt;= 3 resets it to 0, and the first tool is selected. With no
        /// selection the first item is taken, and an empty list makes Items[0] throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void set_Tool()
        {
            if (cb_toolList.SelectedItem == null)
                cb_toolList.SelectedItem = cb_toolList.Items[0];
            else
            {
                int i = cb_toolList.SelectedIndex;
                int j = cb_toolList.Items.Count;
                i++;
                if (i >= j) i = 0;
                cb_toolList.SelectedItem = cb_toolList.Items[i];
            }
        }

        /// <summary>
        /// Focus moves to the check box before its state flips, and the new state is returned so
        /// the caller can act on it.
        /// </summary>
        public bool set_RunPrompt()
        {
            this.chk_runPrompt.Focus();
            if (this.chk_runPrompt.Checked)
                this.chk_runPrompt.Checked = false;
            else
                this.chk_runPrompt.Checked = true;
            return this.chk_runPrompt.Checked;
        }

        #endregion

        #region Form_Event
        /// <summary>
        /// Runs on Load: it sets the title and logo, clears the status line with an empty string,
        /// and gives focus to the tool list.
        /// </summary>
        private void Form_ToolLength_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_UPDATE_TOOL_PROPERTIES);
            SetFormImage(this, Global.LogoImageList.Images["TOOL_LENGTH"]);
            UpdateMachineStatusInfo("");
            cb_toolList.Focus();
        }

        /// <summary>
        /// Write-only; it writes to lbl_status_info, a label that comes from baseForm and is not
        /// declared here.
        /// </summary>
        public String GuideInfo
        {
            set
            {
                this.lbl_status_info.Text = value;
            }
        }

        #endregion

        #region Machine_Event
        /// <summary>
        /// The getter parses the box text and passes the number through the two-argument
        /// FormatValue, which returns a double. The setter uses the three-argument overload, which
        /// returns the text. Nominal and wear values pass true as the boolean argument, and
        /// measured and feature error values pass false.
        /// </summary>
        public double Diameter_Nominal
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_D_Nominal.Text), Utilities.ConvertType.Machine);
            }
            set
            {
                tb_D_Nominal.Text = globalManager.FormatValue(value, true, Utilities.ConvertType.Machine);
            }
        }

        public double Diameter_Actual
        {
            set
            {
                tb_D_Actual.Text = globalManager.FormatValue(value, false, Utilities.ConvertType.Machine);
            }
        }

        public double Diameter_Error
        {
            set
            {
                tb_D_Error.Text = globalManager.FormatValue(value, false, Utilities.ConvertType.Machine);
            }
        }

        /// <summary>
        /// The getter throws NullReferenceException when no tool is selected. The setter selects by
        /// value, so it must match an entry from toolNameList.
        /// </summary>
        public string ToolNumber
        {
            get
            {
                return cb_toolList.SelectedItem.ToString();
            }
            set
            {
                cb_toolList.SelectedItem = value;
            }
        }

        public double ToolLengthError
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_TL_Error.Text), Utilities.ConvertType.Machine);
            }
            set
            {
                tb_TL_Error.Text = globalManager.FormatValue(value, true, Utilities.ConvertType.Machine);
            }
        }

        public double ToolDiameterError
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_TD_Error.Text), Utilities.ConvertType.Machine);
            }
            set
            {
                tb_TD_Error.Text = globalManager.FormatValue(value, true, Utilities.ConvertType.Machine);
            }
        }

        public double ToolCurrLengthError
        {
            set
            {
                tb_TL_CDelta.Text = globalManager.FormatValue(value, true, Utilities.ConvertType.Machine);
            }
        }

        public double ToolCurrDiameterError
        {
            set
            {
                tb_TD_CDelta.Text = globalManager.FormatValue(value, true, Utilities.ConvertType.Machine);
            }
        }

        /// <summary>
        /// The getter builds a new three-element array in X, Y, Z order on each call, so changing
        /// it does not touch the text boxes. The setter reads indexes 0 to 2, so an array with
        /// fewer than three elements throws IndexOutOfRangeException.
        /// </summary>
        public double[] Position_Nominal
        {
            get
            {
                double[] temp = new double[3];
                temp[0] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_X_Nominal.Text), Utilities.ConvertType.Machine);
                temp[1] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_Y_Nominal.Text), Utilities.ConvertType.Machine);
                temp[2] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_Z_Nominal.Text), Utilities.ConvertType.Machine);
                return temp;
            }
            set
            {
                tb_X_Nominal.Text = globalManager.FormatValue(value[0], true, Utilities.ConvertType.Machine);
                tb_Y_Nominal.Text = globalManager.FormatValue(value[1], true, Utilities.ConvertType.Machine);
                tb_Z_Nominal.Text = globalManager.FormatValue(value[2], true, Utilities.ConvertType.Machine);
            }
        }

        /// <summary>
        /// Writes the measured X, Y, Z values into read-only boxes. It needs at least three
        /// elements, in X, Y, Z order.
        /// </summary>
        public double[] Position_Actual
        {
            set
            {
                tb_X_Actual.Text = globalManager.FormatValue(value[0], false, Utilities.ConvertType.Machine);
                tb_Y_Actual.Text = globalManager.FormatValue(value[1], false, Utilities.ConvertType.Machine);
                tb_Z_Actual.Text = globalManager.FormatValue(value[2], false, Utilities.ConvertType.Machine);
            }
        }

        /// <summary>
        /// Same layout and length rule as Position_Actual, for the per-axis error display.
        /// </summary>
        public double[] Position_Error
        {
            set
            {
                tb_X_Error.Text = globalManager.FormatValue(value[0], false, Utilities.ConvertType.Machine);
                tb_Y_Error.Text = globalManager.FormatValue(value[1], false, Utilities.ConvertType.Machine);
                tb_Z_Error.Text = globalManager.FormatValue(value[2], false, Utilities.ConvertType.Machine);
            }
        }

        #endregion

        #region TextBox_Event
        /// <summary>
        /// These three forwarders are wired only to the editable boxes: the X, Y, Z and diameter
        /// nominals and the tool length and diameter error boxes. The read-only measured, error and
        /// wear boxes have no handlers, so their input and formatting follow none of Global's
        /// rules.
        /// </summary>
        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e);
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            Global.TextBoxs_TextChanged(sender, e);
        }

        private void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            Global.TextBoxs_LostFocus(sender, e);
        }

        #endregion
        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The tool list uses ComboBoxStyle.Simple, so its list is always shown.
        /// Each SetChildIndex(x, 0) moves x to the front, so the last one called, groupBox1, ends
        /// up frontmost and lbl_Title ends up furthest back among the reordered controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ToolOffset));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_toolList = new System.Windows.Forms.ComboBox();
            this.chk_runPrompt = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tb_TD_CDelta = new System.Windows.Forms.TextBox();
            this.tb_TL_CDelta = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_TL_Error = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_TD_Error = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tb_D_Error = new System.Windows.Forms.TextBox();
            this.tb_D_Actual = new System.Windows.Forms.TextBox();
            this.tb_Z_Error = new System.Windows.Forms.TextBox();
            this.tb_X_Nominal = new System.Windows.Forms.TextBox();
            this.tb_Y_Error = new System.Windows.Forms.TextBox();
            this.tb_Z_Actual = new System.Windows.Forms.TextBox();
            this.tb_X_Error = new System.Windows.Forms.TextBox();
            this.tb_D_Nominal = new System.Windows.Forms.TextBox();
            this.tb_Y_Actual = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_X_Actual = new System.Windows.Forms.TextBox();
            this.tb_Z_Nominal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Y_Nominal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(245, 120, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_toolList);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cb_toolList
            // 
            this.cb_toolList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            resources.ApplyResources(this.cb_toolList, "cb_toolList");
            this.cb_toolList.FormattingEnabled = true;
            this.cb_toolList.Name = "cb_toolList";
            // 
            // chk_runPrompt
            // 
            resources.ApplyResources(this.chk_runPrompt, "chk_runPrompt");
            this.chk_runPrompt.Name = "chk_runPrompt";
            this.chk_runPrompt.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tb_TD_CDelta);
            this.groupBox4.Controls.Add(this.tb_TL_CDelta);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tb_TL_Error);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.tb_TD_Error);
            this.groupBox4.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tb_TD_CDelta
            // 
            resources.ApplyResources(this.tb_TD_CDelta, "tb_TD_CDelta");
            this.tb_TD_CDelta.Name = "tb_TD_CDelta";
            this.tb_TD_CDelta.ReadOnly = true;
            this.tb_TD_CDelta.TabStop = false;
            // 
            // tb_TL_CDelta
            // 
            resources.ApplyResources(this.tb_TL_CDelta, "tb_TL_CDelta");
            this.tb_TL_CDelta.Name = "tb_TL_CDelta";
            this.tb_TL_CDelta.ReadOnly = true;
            this.tb_TL_CDelta.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // tb_TL_Error
            // 
            resources.ApplyResources(this.tb_TL_Error, "tb_TL_Error");
            this.tb_TL_Error.Name = "tb_TL_Error";
            this.tb_TL_Error.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_TL_Error.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_TL_Error.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // tb_TD_Error
            // 
            resources.ApplyResources(this.tb_TD_Error, "tb_TD_Error");
            this.tb_TD_Error.Name = "tb_TD_Error";
            this.tb_TD_Error.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_TD_Error.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_TD_Error.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_D_Error);
            this.groupBox2.Controls.Add(this.tb_D_Actual);
            this.groupBox2.Controls.Add(this.tb_Z_Error);
            this.groupBox2.Controls.Add(this.tb_X_Nominal);
            this.groupBox2.Controls.Add(this.tb_Y_Error);
            this.groupBox2.Controls.Add(this.tb_Z_Actual);
            this.groupBox2.Controls.Add(this.tb_X_Error);
            this.groupBox2.Controls.Add(this.tb_D_Nominal);
            this.groupBox2.Controls.Add(this.tb_Y_Actual);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.tb_X_Actual);
            this.groupBox2.Controls.Add(this.tb_Z_Nominal);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tb_Y_Nominal);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lbl_Nom);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // tb_D_Error
            // 
            resources.ApplyResources(this.tb_D_Error, "tb_D_Error");
            this.tb_D_Error.Name = "tb_D_Error";
            this.tb_D_Error.ReadOnly = true;
            this.tb_D_Error.TabStop = false;
            // 
            // tb_D_Actual
            // 
            resources.ApplyResources(this.tb_D_Actual, "tb_D_Actual");
            this.tb_D_Actual.Name = "tb_D_Actual";
            this.tb_D_Actual.ReadOnly = true;
            this.tb_D_Actual.TabStop = false;
            // 
            // tb_Z_Error
            // 
            resources.ApplyResources(this.tb_Z_Error, "tb_Z_Error");
            this.tb_Z_Error.Name = "tb_Z_Error";
            this.tb_Z_Error.ReadOnly = true;
            this.tb_Z_Error.TabStop = false;
            // 
            // tb_X_Nominal
            // 
            resources.ApplyResources(this.tb_X_Nominal, "tb_X_Nominal");
            this.tb_X_Nominal.Name = "tb_X_Nominal";
            this.tb_X_Nominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_X_Nominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_X_Nominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_Y_Error
            // 
            resources.ApplyResources(this.tb_Y_Error, "tb_Y_Error");
            this.tb_Y_Error.Name = "tb_Y_Error";
            this.tb_Y_Error.ReadOnly = true;
            this.tb_Y_Error.TabStop = false;
            // 
            // tb_Z_Actual
            // 
            resources.ApplyResources(this.tb_Z_Actual, "tb_Z_Actual");
            this.tb_Z_Actual.Name = "tb_Z_Actual";
            this.tb_Z_Actual.ReadOnly = true;
            this.tb_Z_Actual.TabStop = false;
            // 
            // tb_X_Error
            // 
            resources.ApplyResources(this.tb_X_Error, "tb_X_Error");
            this.tb_X_Error.Name = "tb_X_Error";
            this.tb_X_Error.ReadOnly = true;
            this.tb_X_Error.TabStop = false;
            // 
            // tb_D_Nominal
            // 
            resources.ApplyResources(this.tb_D_Nominal, "tb_D_Nominal");
            this.tb_D_Nominal.Name = "tb_D_Nominal";
            this.tb_D_Nominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_D_Nominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_D_Nominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_Y_Actual
            // 
            resources.ApplyResources(this.tb_Y_Actual, "tb_Y_Actual");
            this.tb_Y_Actual.Name = "tb_Y_Actual";
            this.tb_Y_Actual.ReadOnly = true;
            this.tb_Y_Actual.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // tb_X_Actual
            // 
            resources.ApplyResources(this.tb_X_Actual, "tb_X_Actual");
            this.tb_X_Actual.Name = "tb_X_Actual";
            this.tb_X_Actual.ReadOnly = true;
            this.tb_X_Actual.TabStop = false;
            // 
            // tb_Z_Nominal
            // 
            resources.ApplyResources(this.tb_Z_Nominal, "tb_Z_Nominal");
            this.tb_Z_Nominal.Name = "tb_Z_Nominal";
            this.tb_Z_Nominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Z_Nominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_Z_Nominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // tb_Y_Nominal
            // 
            resources.ApplyResources(this.tb_Y_Nominal, "tb_Y_Nominal");
            this.tb_Y_Nominal.Name = "tb_Y_Nominal";
            this.tb_Y_Nominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Y_Nominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_Y_Nominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // Form_ToolOffset
            // 
            this.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chk_runPrompt);
            this.Controls.Add(this.groupBox4);
            this.Name = "Form_ToolOffset";
            this.Load += new System.EventHandler(this.Form_ToolLength_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.chk_runPrompt, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
