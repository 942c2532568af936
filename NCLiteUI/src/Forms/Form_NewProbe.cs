/*
 * Drives the form for entering or editing a probe's pocket number, nominal tip diameter, nominal
 * tool length, name and instructions. Every text box change runs validation, which records
 * readiness, sets the status text and notifies the UI. The typed properties convert between box
 * text and numbers through globalManager.FormatValue, and their setters write through textControl.
 * The edit flag given to the constructor picks the title on load and keeps the pocket number when
 * inputs are cleared.
 */
namespace NCLiteUI.Forms
{
    using System;
    using System.Windows.Forms;


    public partial class Form_NewProbe
    {
        /// <summary>
        /// Set once in the constructor and read by ClearAllInput and the Load handler.
        /// </summary>
        private bool m_isEditProbe = false;

        public Form_NewProbe(bool isEdit)
        {
            InitializeComponent();

            // Makes the form a non-top-level window so it can sit inside the main frame that
            // CreateParams names as its parent.
            this.SetTopLevel(false);

            m_isEditProbe = isEdit;

            // Runs after InitializeComponent because the labels must exist, and it replaces the
            // label texts applied from resources.
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            this.label1.Text = GlobalResource.StringRes.Form_Select_Probe_Pocket_Number;
            this.label16.Text = GlobalResource.StringRes.Form_NewProbe_Nominal_Diameter;
            this.label3.Text = GlobalResource.StringRes.Form_NewProbe_Nominal_Length;
            this.label2.Text = GlobalResource.StringRes.Form_NewProbe_Probe_Name;
            this.gb_instructions.Text = GlobalResource.StringRes.Form_NewProbe_Special_Instruction;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var parent = base.CreateParams;

                // WS_CHILD | WS_CLIPSIBLINGS
                parent.Style = 0x44000000;
                // Sizes the window to the shared frame at the parent's top-left corner, and makes
                // it a child of the main window handle.
                parent.Height = Global.FrameHeight;
                parent.Width = Global.FrameWidth;
                parent.X = 0;
                parent.Y = 0;
                parent.Parent = Global.MainHandle;
                return parent;
            }
        }

        public override void EnableControls(bool bEnabled)
        {
            this.tableLayoutPanel_ProbeInfo.Enabled = bEnabled;
            this.gb_instructions.Enabled = bEnabled;
        }

        private void TextBoxs_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Validation only runs while NeedUpdateUI is true; the true argument makes it also
            // update the status line and notify the UI.
            if (this.NeedUpdateUI == true)
                ValidateInputs(true);
        }

        /// <summary>
        /// Ready only when all four text boxes report ValueOkay. With bMsgRequired false, the only
        /// side effect is storing the result in m_bIsInputFieldsReady.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool isReady = true;
            if ((tb_probePocket.ValueOkay == false || tb_tip_Diameter_nom.ValueOkay == false || tb_tool_length_nom.ValueOkay == false) ||
                tb_ProbeName.ValueOkay == false)
            {
                // Some Inputs are Not Ready
                isReady = false;
            }

            m_bIsInputFieldsReady = isReady;

            if (isReady)
            {
                if (bMsgRequired)
                    SetStatusText(GlobalResource.StringRes.PCD_CONFIRM_SAVE_CHANGES);
            }
            else
            {
                if (bMsgRequired)
                    SetStatusText(GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            if (bMsgRequired)
                this.FireMsgtoUI(isReady, "");

            return isReady;
        }

        public override bool CheckNominalAvailable()
        {
            // Uses the silent form of validation, so checking nominals never changes the status
            // text.
            return ValidateInputs(false);
        }

        public string Instructions
        {
            get { return rtb_instructions.CommentText; }
            set { rtb_instructions.CommentText = value; }
        }

        public double NominalTipDiameter
        {
            get {
                // Parses the box text to a double and then passes it through FormatValue. The
                // setter formats the value in user units before writing it.
                return globalManager.FormatValue(Global.ConvertToDouble(tb_tip_Diameter_nom.PCDText));
            }
            set { textControl(tb_tip_Diameter_nom, globalManager.FormatValue(value, true, Utilities.ConvertType.toUserUnits)); }
        }

        public double NominalToolLength
        {
            get {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_tool_length_nom.PCDText));
            }
            set { textControl(tb_tool_length_nom, globalManager.FormatValue(value, true, Utilities.ConvertType.toUserUnits)); }
        }

        public string ProbeName
        {
            get { return tb_ProbeName.PCDText; }
            set { textControl(tb_ProbeName, value); }
        }

        public int ProbePocket
        {
            get { return Global.ConvertToInt(tb_probePocket.PCDText); }
            set { textControl(tb_probePocket, value.ToString()); }
        }

        public override void ClearAllInput()
        {
            // The probe name and instructions are never cleared here. The pocket number is cleared
            // only when the form is not editing.
            tb_tool_length_nom.PCDText = string.Empty;
            tb_tip_Diameter_nom.PCDText = string.Empty;

            if (m_isEditProbe == false)
            {
                tb_probePocket.PCDText = string.Empty;
            }
        }

        private void Form_NewProbe_Load(System.Object sender, System.EventArgs e)
        {
            SetFormImage(this, Global.LogoImageList.Images["Probe"]);
            SetEditStatus(m_isEditProbe);
            tb_probePocket.Focus();
        }

        private void SetEditStatus(bool bEdit)
        {
            // Both branches leave the pocket box enabled, so the edit flag only changes the title.
            if (bEdit == true)
            {
                SetFormTitle(this, GlobalResource.StringRes.PCD_EDIT_PROBE);
                tb_probePocket.Enabled = true;
            }
            else
            {
                SetFormTitle(this, GlobalResource.StringRes.PCD_NEW_PROBE);
                tb_probePocket.Enabled = true;
            }
        }
    }

}
