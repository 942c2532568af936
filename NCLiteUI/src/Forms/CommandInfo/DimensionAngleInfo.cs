using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the angle between two features.
    /// </summary>
    public partial class DimensionAngleInfo : BaseCmdInfo
    {
        public DimensionAngleInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public DimensionAngleInfo(CommandAngleBetween cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = GlobalResource.StringRes.PCD_ANGLE + ":";
            this.lbl_caption1.Text = "1:";
            this.lbl_caption2.Text = "2:";
        }

        private void DimensionAngleInfo_Load(object sender, EventArgs e)
        {
            CommandAngleBetween ca = this.m_cmd as CommandAngleBetween;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = gm.FormatAngleValue(ca.NominalAngleBetween, false);
                this.lbl_value1.Text = ca.FirstCommand.DisplayName;
                this.lbl_value2.Text = ca.SecondCommand.DisplayName;
            }
        }
    }
}
