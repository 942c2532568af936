using System.Windows.Forms;
using GlobalResource;
using Utilities;

namespace NCLiteUI.Forms.Setup
{
    /// <summary>
    /// System setup: whether the operator may minimize, move or resize the window, and whether
    /// Exit asks first.
    /// </summary>
    public partial class Form_SysSetup : baseForm
    {
        public Form_SysSetup()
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
            this.gb_screen.Text = StringRes.PCD_SCREEN_SETUP;
            this.chk_minimize.Text = StringRes.PCD_ALLOW_MINIMIZING;
            this.chk_move.Text = StringRes.PCD_MOVE;
            this.chk_resize.Text = StringRes.PCD_ALLOW_RESIZING;
            this.chk_exitWarning.Text = StringRes.PCD_EXIT_BEHAVIOR;
        }

        public void InitialMessage()
        {
            UpdateMachineStatusInfo(StringRes.MSG_SAVE_CHANGE_ON_SETUP);
        }

        public bool ScreenMinimize
        {
            get { return chk_minimize.Checked; }
            set { chk_minimize.Checked = value; }
        }

        public bool ScreenMove
        {
            get { return chk_move.Checked; }
            set { chk_move.Checked = value; }
        }

        public bool ScreenResize
        {
            get { return chk_resize.Checked; }
            set { chk_resize.Checked = value; }
        }

        /// <summary>
        /// Checked: Exit asks before leaving (and offers to save).
        /// </summary>
        public eExitBehavior ExitOption
        {
            get { return chk_exitWarning.Checked ? eExitBehavior.ShowWarning : eExitBehavior.NotShowWarning; }
            set { chk_exitWarning.Checked = value == eExitBehavior.ShowWarning; }
        }

        private void Form_SysSetup_Load(object sender, System.EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_TITLE_SYS_SETUP);
            pb_Image.Hide();
        }
    }
}
