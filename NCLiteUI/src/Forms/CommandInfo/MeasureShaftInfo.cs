using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the shaft: nominal centre, diameter and how the axis turns.
    /// </summary>
    public partial class MeasureShaftInfo : BaseCmdInfo
    {
        public MeasureShaftInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public MeasureShaftInfo(CommandShaft cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = "X:";
            this.lbl_caption1.Text = "Y:";
            this.lbl_caption2.Text = "Z:";
            this.lbl_caption3.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
            this.lbl_caption4.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
            this.lbl_caption5.Text = "Rotation:";
        }

        private void MeasureShaftInfo_Load(object sender, EventArgs e)
        {
            CommandShaft ca = this.m_cmd as CommandShaft;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = gm.FormatValue(ca.NominalMeasurePoint[0], false);
                this.lbl_value1.Text = gm.FormatValue(ca.NominalMeasurePoint[1], false);
                this.lbl_value2.Text = gm.FormatValue(ca.NominalMeasurePoint[2], false);
                this.lbl_value3.Text = gm.FormatValue(ca.NominalDiameter, false);
                this.lbl_value4.Text = ca.PointsToMeasure.ToString();
                this.lbl_value5.Text = ca.RotationMethod.ToString();
            }
        }
    }
}
