using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the perpendicularity of two features.
    /// </summary>
    public partial class DimensionPerpendicularityInfo : BaseCmdInfo
    {
        public DimensionPerpendicularityInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public DimensionPerpendicularityInfo(CommandPerpendicularity cmd, System.Drawing.Point loc)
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
            this.lbl_caption1.Text = "Perpendicularity:";
            this.lbl_caption2.Text = "1:";
            this.lbl_caption3.Text = "2:";
        }

        private void DimensionPerpendicularityInfo_Load(object sender, EventArgs e)
        {
            CommandPerpendicularity ca = this.m_cmd as CommandPerpendicularity;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = gm.FormatAngleValue(ca.NominalAngleBetween, false);
                this.lbl_value1.Text = gm.FormatValue(ca.NominalPerpendicularity, false);
                this.lbl_value2.Text = ca.FirstCommand.DisplayName;
                this.lbl_value3.Text = ca.SecondCommand.DisplayName;
            }
        }
    }
}
