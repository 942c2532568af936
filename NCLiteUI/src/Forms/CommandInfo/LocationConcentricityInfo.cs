using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the concentricity of two features.
    /// </summary>
    public partial class LocationConcentricityInfo : BaseCmdInfo
    {
        public LocationConcentricityInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public LocationConcentricityInfo(CommandConcentricity cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = "Concentricity:";
            this.lbl_caption1.Text = "1:";
            this.lbl_caption2.Text = "2:";
        }

        private void LocationConcentricityInfo_Load(object sender, EventArgs e)
        {
            CommandConcentricity ca = this.m_cmd as CommandConcentricity;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = gm.FormatValue(ca.NominalConcentricity, false);
                this.lbl_value1.Text = ca.FirstCommand.DisplayName;
                this.lbl_value2.Text = ca.SecondCommand.DisplayName;
            }
        }
    }
}
