using System;
using System.ComponentModel;
using System.Windows.Forms;
using GlobalResource;
using NCLiteCore;
using Utilities;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The measuring options of a feature screen: measure the feature or use the values on the
    /// screen, and the local clearance plane with its height. Each change is reported to the
    /// screen through MeasureOptionChanged or eLCPTextChanged.
    /// </summary>
    public class MeasureOptionControl : UserControl
    {
        public enum OptionType
        {
            eLearnMeasure,
            eLearnUseValues,
            eUseCLP,
        }

        public delegate void InvokeMeasureOptionChanged(OptionType type);
        public delegate void Invokingdelegate();

        public InvokeMeasureOptionChanged MeasureOptionChanged = null;
        public Invokingdelegate eLCPTextChanged = null;

        private MeasurementMode m_measMode = MeasurementMode.eToleranceBased;

        private GroupBox gb_options;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chk_UseValuesOnScreen;
        private CheckBox chk_UseLCP;
        private PCDStarTextBox tb_LCPHeight;

        public MeasureOptionControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                gb_options.Text = StringRes.PCD_OPTION;
                chk_UseValuesOnScreen.Text = StringRes.PCD_LEARN_USING_VALUES_ON_SCREEN;
                chk_UseLCP.Text = StringRes.Form_Caption_Local_Clearance_Plane;
            }
            tb_LCPHeight.Enabled = false;
        }

        /// <summary>
        /// The measuring mode the feature is taught with; the screens set it from the setup.
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public MeasurementMode MeasMode
        {
            get { return m_measMode; }
            set { m_measMode = value; }
        }

        /// <summary>
        /// True when the feature is measured, false when the values on the screen are used.
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public bool MeasureFeature
        {
            get { return !chk_UseValuesOnScreen.Checked; }
            set { chk_UseValuesOnScreen.Checked = !value; }
        }

        [Browsable(true), Category("Behavior")]
        public bool UseLCP
        {
            get { return chk_UseLCP.Checked; }
            set { chk_UseLCP.Checked = value; }
        }

        [Browsable(true), Category("Behavior")]
        public double LCPHeight
        {
            get { return Core.GlobalManager.FormatValue(Global.ConvertToDouble(tb_LCPHeight.PCDText)); }
            set { tb_LCPHeight.PCDText = Core.GlobalManager.FormatValue(value, false); }
        }

        /// <summary>
        /// The height is needed only while the local clearance plane is used.
        /// </summary>
        public bool ValidateValues()
        {
            return !chk_UseLCP.Visible || !chk_UseLCP.Checked || tb_LCPHeight.ValueOkay;
        }

        public void EnableMeasureControl(bool bEnabled)
        {
            chk_UseLCP.Enabled = bEnabled;
            tb_LCPHeight.Enabled = bEnabled && chk_UseLCP.Checked;
            chk_UseValuesOnScreen.Enabled = bEnabled;
        }

        public void EnableUseValueInControl(bool bEnabled)
        {
            chk_UseValuesOnScreen.Enabled = bEnabled;
        }

        /// <summary>
        /// Features measured round a rotary axis have no local clearance plane.
        /// </summary>
        public void HideAndDisableUseHitClearancePlane()
        {
            chk_UseLCP.Checked = false;
            chk_UseLCP.Enabled = chk_UseLCP.Visible = false;
            tb_LCPHeight.Enabled = tb_LCPHeight.Visible = false;
        }

        private void chk_UseValuesOnScreen_CheckedChanged(object sender, EventArgs e)
        {
            if (MeasureOptionChanged != null)
                MeasureOptionChanged(OptionType.eLearnUseValues);
        }

        private void chk_UseLCP_CheckedChanged(object sender, EventArgs e)
        {
            tb_LCPHeight.Enabled = chk_UseLCP.Checked;
            if (MeasureOptionChanged != null)
                MeasureOptionChanged(OptionType.eUseCLP);
        }

        private void tb_LCPHeight_TextChangedEvent(object sender, EventArgs e)
        {
            if (eLCPTextChanged != null)
                eLCPTextChanged();
        }

        private void InitializeComponent()
        {
            this.gb_options = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chk_UseValuesOnScreen = new System.Windows.Forms.CheckBox();
            this.chk_UseLCP = new System.Windows.Forms.CheckBox();
            this.tb_LCPHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_options.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_options
            // 
            this.gb_options.Controls.Add(this.tableLayoutPanel1);
            this.gb_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_options.Name = "gb_options";
            this.gb_options.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.chk_UseValuesOnScreen, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.chk_UseValuesOnScreen, 2);
            this.tableLayoutPanel1.Controls.Add(this.chk_UseLCP, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_LCPHeight, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // chk_UseValuesOnScreen
            // 
            this.chk_UseValuesOnScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chk_UseValuesOnScreen.Name = "chk_UseValuesOnScreen";
            this.chk_UseValuesOnScreen.CheckedChanged += new System.EventHandler(this.chk_UseValuesOnScreen_CheckedChanged);
            // 
            // chk_UseLCP
            // 
            this.chk_UseLCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chk_UseLCP.Name = "chk_UseLCP";
            this.chk_UseLCP.CheckedChanged += new System.EventHandler(this.chk_UseLCP_CheckedChanged);
            // 
            // tb_LCPHeight
            // 
            this.tb_LCPHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_LCPHeight.Name = "tb_LCPHeight";
            this.tb_LCPHeight.PCDText = "";
            this.tb_LCPHeight.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LCPHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_LCPHeight.TextChangedEvent += new System.EventHandler(this.tb_LCPHeight_TextChangedEvent);
            // 
            // MeasureOptionControl
            // 
            this.Controls.Add(this.gb_options);
            this.Name = "MeasureOptionControl";
            this.Size = new System.Drawing.Size(360, 90);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_options.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
