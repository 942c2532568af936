/*
 * Fills a read-only panel for a parallelism command: the constructor stores the command,
 * InitialResourceString sets the localized captions, and the Load handler writes the nominal
 * angle, the nominal parallelism and the two source feature names into the value labels.
 * InitializeComponent has to run first because it creates every label the later steps write to.
 */
using System;
using System.Windows.Forms;
using Utilities;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore;

namespace NCLiteUI.Forms.CommandInfo
{
    public partial class DimensionParallelismInfo : BaseCmdInfo
    {
        public DimensionParallelismInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public DimensionParallelismInfo(CommandParallelism cmd, System.Drawing.Point loc)
            :base(loc)
        {
            InitializeComponent();

            InitialResourceString();

            this.m_cmd = cmd;

            this.AutoResize();
        }

        protected override void InitialResourceString()
        {
            groupBox36.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            // Row captions get a trailing colon, while the nominal column header in label121 and
            // the parallelism caption do not.
            label115.Text = GlobalResource.StringRes.PCD_ANGLE + ":";
            label121.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;
            groupBox38.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label108.Text = GlobalResource.StringRes.PCD_MSG_NODE_ANGLE + ":";
            label1.Text = GlobalResource.StringRes.PCD_MSG_PARALLELISM;
        }

        private void DimensionParallelismInfo_Load(object sender, EventArgs e)
        {
            CommandParallelism ca = this.m_cmd as CommandParallelism;
            GlobalManager gm = this.m_globalManager;

            if (ca != null)
            {
                // The angle is read through the CommandConstructAngle view of the same command and
                // formatted as ePoint, while the parallelism value uses eLinear.
                this.lbl_anglenom.Text = gm.FormatValue((ca as CommandConstructAngle).NominalAngleBetween, false, ConvertType.ePoint);
                this.lbl_pnom.Text = gm.FormatValue(ca.NominalParallelism, false, ConvertType.eLinear);
                this.lbl_anglefeat1.Text = ca.FirstCommand.DisplayName;
                this.lbl_anglefeat2.Text = ca.SecondCommand.DisplayName;
            }
        }
    }
}
