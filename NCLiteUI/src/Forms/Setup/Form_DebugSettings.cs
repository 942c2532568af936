using System;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;

namespace NCLiteUI.Forms.Setup
{
    /// <summary>
    /// Debug settings: which message levels go to the log file, whether the file is appended to,
    /// and where it is.
    /// </summary>
    public partial class Form_DebugSettings : baseForm
    {
        private static readonly DebugLevels[] s_levels =
        {
            DebugLevels.DebugEnabled, DebugLevels.MachineIO, DebugLevels.PointCompensation, DebugLevels.TimingOutput, DebugLevels.GeomFit,
        };

        public Form_DebugSettings()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            foreach (DebugLevels level in s_levels)
                clb_levels.Items.Add(level);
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
            this.gb_debug.Text = StringRes.PCD_DEBUG_SETTINGS;
            this.chk_append.Text = StringRes.PCD_DEBUG_ENABLED;
            this.lbl_file.Text = StringRes.PCD_DEBUG_FILE;
        }

        /// <summary>
        /// The checked levels as Bugout's bit mask.
        /// </summary>
        public uint BugOutLevel
        {
            get
            {
                uint mask = 0;
                for (int i = 0; i < s_levels.Length; i++)
                    if (clb_levels.GetItemChecked(i)) mask |= (uint)s_levels[i];
                return mask;
            }
            set
            {
                for (int i = 0; i < s_levels.Length; i++)
                    clb_levels.SetItemChecked(i, (value & (uint)s_levels[i]) != 0);
            }
        }

        public bool IsAppended
        {
            get { return chk_append.Checked; }
            set { chk_append.Checked = value; }
        }

        public string LogFile
        {
            get { return tb_file.Text; }
            set { tb_file.Text = value; }
        }

        private void Form_DebugSettings_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_DEBUG_SETTINGS);
            pb_Image.Hide();
        }
    }
}
