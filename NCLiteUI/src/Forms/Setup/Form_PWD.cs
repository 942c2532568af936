using System;
using System.Windows.Forms;
using GlobalResource;

namespace NCLiteUI.Forms.Setup
{
    /// <summary>
    /// Password setup: whether setup is protected, and the password typed twice.
    /// </summary>
    public partial class Form_PWD : baseForm
    {
        public delegate void TriggerUpdatedButtons();
        public TriggerUpdatedButtons TriggerEvent = null;

        public Form_PWD()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            this.InitialResourceString();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style = 0x40000000 | 0x04000000;    // WS_CHILD | WS_CLIPSIBLINGS
                p.Height = Global.FrameHeight;
                p.Width = Global.FrameWidth;
                p.X = 0;
                p.Y = 0;
                p.Parent = Global.MainHandle;
                return p;
            }
        }

        protected override void InitialResourceString()
        {
            this.gb_pwd.Text = StringRes.PCD_SETUP_PWD;
            this.chk_protected.Text = StringRes.PCD_SET_PASSWORD;
            this.lbl_pwd.Text = StringRes.PCD_ENTER_PASSWORD;
            this.lbl_verify.Text = StringRes.PCD_VERIFY_PASSWORD;
        }

        public bool PwdProtected
        {
            get { return chk_protected.Checked; }
            set { chk_protected.Checked = value; EnableEntries(); }
        }

        /// <summary>
        /// The password is kept as typed in lower case, as the password prompt compares it.
        /// </summary>
        public string pwd
        {
            get { return tb_pwd.PCDText.ToLower(); }
            set { tb_pwd.PCDText = value; tb_verify.PCDText = value; }
        }

        /// <summary>
        /// True when no password is asked for, or when both entries hold the same password.
        /// </summary>
        public bool Checkpwdidentity()
        {
            if (!chk_protected.Checked)
                return true;
            bool same = !string.IsNullOrEmpty(tb_pwd.PCDText) && string.Equals(tb_pwd.PCDText, tb_verify.PCDText, StringComparison.OrdinalIgnoreCase);
            if (!same && !string.IsNullOrEmpty(tb_verify.PCDText))
                UpdateMachineStatusInfo(StringRes.MSG_PWD_NOT_IDENTICAL);
            return same;
        }

        private void EnableEntries()
        {
            tb_pwd.Enabled = tb_verify.Enabled = chk_protected.Checked;
        }

        private void chk_protected_CheckedChanged(object sender, EventArgs e)
        {
            EnableEntries();
            if (TriggerEvent != null) TriggerEvent();
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (TriggerEvent != null) TriggerEvent();
        }

        private void Form_PWD_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_SETUP_PWD);
            pb_Image.Hide();
            UpdateMachineStatusInfo(StringRes.MSG_SAVE_CHANGE_ON_SETUP);
        }
    }
}
