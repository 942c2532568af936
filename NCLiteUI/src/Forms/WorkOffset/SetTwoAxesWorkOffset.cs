/*
 * Hosts a work-offset form that shows three read-only measured positions (X, Y, Z) next to three
 * editable offset fields, each pair taken and set as a three-element double array through Position
 * and OffsetValue. Every text change in those six boxes is routed to TextBoxs_TextChanged, which
 * calls ValidateInputs. ValidateInputs combines the base class check, each offset box's ValueOkay
 * flag and whether a work-offset name is chosen once learning is complete. The result is stored in
 * m_bIsInputFieldsReady and optionally reported through FireMsgtoUI. The window is created as a
 * child of Global.MainHandle rather than as a top-level form.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

using Utilities;

using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.WorkOffset
{
    public partial class SetTwoAxesWorkOffset : Form_SetWorkOffsetBase
    {
        private GroupBox gb_parameters;
        private TextBox tb_center_x;
        private TextBox tb_center_z;
        private TextBox tb_center_y;
        private Label label8;
        private Label label6;
        private Label label10;
        private Label label3;
        private Label label1;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel_Parameters;
        private Label label9;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel_forCounter;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        public WkoListControl wkoListControl1;
        private MotionParamControl motionParamControl1;
        private PCDStarTextBox tb_offsetx;
        private PCDStarTextBox tb_offsety;
        private PCDStarTextBox tb_offsetz;

        /// <summary>
        /// InitializeComponent must run first, since InitialResourceString and AddCounter use the
        /// labels and panel_forCounter it creates.
        /// </summary>
        public SetTwoAxesWorkOffset()
        {
            InitializeComponent();

            this.SetTopLevel(false);
            InitialResourceString();
            AddCounter(panel_forCounter);
        }

        /// <summary>
        /// The window is placed at the origin of Global.MainHandle and sized to Global.FrameWidth
        /// by Global.FrameHeight.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x40000000 | 0x04000000; // WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        /// <summary>
        /// These assignments replace the label text applied from the form's resources with strings
        /// from GlobalResource.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;

            label8.Text = GlobalResource.StringRes.Form_Caption_X;
            label7.Text = GlobalResource.StringRes.Form_Caption_Y;
            label10.Text = GlobalResource.StringRes.Form_Caption_Z;

            label9.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label12.Text = GlobalResource.StringRes.Form_Caption_Target;
        }

        /// <summary>
        /// The base class reaches the motion parameters through this override.
        /// </summary>
        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        /// <summary>
        /// Assigning a new zero array to OffsetValue writes formatted zeros into the offset boxes
        /// rather than leaving them blank, while the measured boxes become empty.
        /// </summary>
        public override void ClearAllInput()
        {
            tb_center_x.Text = string.Empty;
            tb_center_y.Text = string.Empty;
            tb_center_z.Text = string.Empty;

            OffsetValue = new double[3];
            ShowAxisPanel(new double[3]);
        }

        /// <summary>
        /// This calls ValidateInputs with messages off, so it still updates m_bIsInputFieldsReady.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// The measured boxes stay read-only whatever bEnabled is; only the offset boxes and the
        /// two child controls follow the flag.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            tb_center_x.ReadOnly = true;
            tb_center_y.ReadOnly = true;
            tb_center_z.ReadOnly = true;

            tb_offsetx.ReadOnly = !bEnabled;
            tb_offsety.ReadOnly = !bEnabled;
            tb_offsetz.ReadOnly = !bEnabled;

            motionParamControl1.EnableControls(bEnabled);
            wkoListControl1.EnableControls(bEnabled);
        }

        /// <summary>
        /// Only visible axes are logged, each on one line pairing the measured text with the
        /// offset's PCDText, before the base class logs its part.
        /// </summary>
        public override void LogScreen()
        {

            if (tb_center_x.Visible == true)
                LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.Text + " offset:" + tb_offsetx.PCDText);
            if (tb_center_y.Visible == true)
                LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.Text + " offset:" + tb_offsety.PCDText);
            if (tb_center_z.Visible == true)
                LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.Text + " offset:" + tb_offsetz.PCDText);

            base.LogScreen();
        }

        /// <summary>
        /// The offset boxes are checked only when the base check passes. For example, if the base
        /// check passes, all three offsets are valid, learning is complete and no work offset is
        /// named, the result is false and only MSG_SELECT_WORKOFFSET is shown.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bRet = base.ValidateInputs(bMsgRequired);

            if (bRet)
            {
                if (tb_offsetx.ValueOkay == false)
                {
                    bRet = false;
                }

                if (tb_offsety.ValueOkay == false)
                {
                    bRet = false;
                }

                if (tb_offsetz.ValueOkay == false)
                {
                    bRet = false;
                }
            }

            m_bIsInputFieldsReady = bRet;

            // This runs even when bRet is already false, so a missing work-offset name after
            // learning takes priority over the generic message.
            if ((m_bLearnCompleted) && (string.IsNullOrEmpty(wkoListControl1.workOffsetName) == true))
            {
                bRet = false;
                m_bIsInputFieldsReady = bRet;
                if (bMsgRequired == true)
                {
                    FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                    // Clearing the flag stops the branch below from replacing the
                    // select-work-offset message with MSG_INPUT_VALUE_REQUIRED.
                    bMsgRequired = false;
                }
            }

            if (bRet)
            {
                if (bMsgRequired == true)
                    FireMsgtoUI(bRet, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired == true)
                    FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            return bRet;
        }

        private void SetTwoAxesWorkOffset_Load(object sender, EventArgs e)
        {            
            // Initialize TabOrderManager.
            InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);

            // Sets image.
            SetFormImage(this, null);

            // Sets title.
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_TWO_AXES_WORKOFFSET);

            // Updates the messaging panel.
            UpdateMachineStatusInfo("");

            // shows Axis stuff
            ShowAxisPanel(new double[3]);

            // There is no graphic for WKO.
            pb_Image.Hide();

            wkoListControl1.WKOFocus();

            //To prevnet ignore from PCD and being different site between axis and the value sending
            tb_center_x.ReadOnly = true;
            tb_center_y.ReadOnly = true;
            tb_center_z.ReadOnly = true;

            // Removing the measured boxes from tab order lets the DownFirst tab scheme set up at
            // the start of Load move only through editable fields.
            tb_center_x.TabStop = false;
            tb_center_y.TabStop = false;
            tb_center_z.TabStop = false;
        }

        /// <summary>
        /// This panel is the X/Y/Z grid that holds the measured and offset boxes.
        /// </summary>
        public override TableLayoutPanel get_LocationParamPanelObj()
        {
            return tableLayoutPanel_Parameters;
        }

        #region Get or Sets

        /// <summary>
        /// Indexes 0, 1 and 2 map to X, Y and Z; the setter reads exactly three elements, so a
        /// shorter array fails. The getter parses the box text and applies ForPresent formatting.
        /// </summary>
        public double[] Position
        {
            get
            {
                double[] dPos = new double[3];
                dPos[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.Text), ConvertType.ForPresent);
                dPos[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.Text), ConvertType.ForPresent);
                dPos[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.Text), ConvertType.ForPresent);
                return dPos;
            }

            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], false, ConvertType.ForPresent));
                textControl(tb_center_y, globalManager.FormatValue(value[1], false, ConvertType.ForPresent));
                textControl(tb_center_z, globalManager.FormatValue(value[2], false, ConvertType.ForPresent));
            }
        }

        /// <summary>
        /// This works like Position but reads and writes the offset boxes, taking the value from
        /// PCDText instead of Text.
        /// </summary>
        public double[] OffsetValue
        {
            get
            {
                double[] dOffset = new double[3];
                dOffset[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetx.PCDText), ConvertType.ForPresent);
                dOffset[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsety.PCDText), ConvertType.ForPresent);
                dOffset[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetz.PCDText), ConvertType.ForPresent);
                return dOffset;
            }

            set
            {
                textControl(tb_offsetx, globalManager.FormatValue(value[0], false, ConvertType.ForPresent));
                textControl(tb_offsety, globalManager.FormatValue(value[1], false, ConvertType.ForPresent));
                textControl(tb_offsetz, globalManager.FormatValue(value[2], false, ConvertType.ForPresent));
            }
        }
        #endregion

        /// <summary>
        /// The designer wires this handler to all six boxes; validation with messages runs only
        /// while NeedUpdateUI is true.
        /// </summary>
        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI == true)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// The outer layout holding the counter, work-offset list and parameter panels is returned
        /// as the form's content.
        /// </summary>
        public override System.Windows.Forms.Control GetSubForm()
        {
            return tableLayoutPanel2;
        }

        /// <summary>
        /// Callers get the same public list instance that ValidateInputs reads workOffsetName from.
        /// </summary>
        public override WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }
    }
}
