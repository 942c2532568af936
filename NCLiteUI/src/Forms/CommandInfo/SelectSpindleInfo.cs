using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the spindle the program switches to.
    /// </summary>
    public partial class SelectSpindleInfo : BaseCmdInfo
    {
        public SelectSpindleInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public SelectSpindleInfo(CommandSelectSpindle cmd, System.Drawing.Point loc)
            : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            this.m_cmd = cmd;
            this.AutoResize();
        }

        protected override void InitialResourceString()
        {
            groupBox1.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.lbl_caption0.Text = "Spindle:";
        }

        private void SelectSpindleInfo_Load(object sender, EventArgs e)
        {
            CommandSelectSpindle ca = this.m_cmd as CommandSelectSpindle;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = ca.SelectedSpindle.ToString();
            }
        }
    }
}
