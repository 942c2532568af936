using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the flat, and through MeasureKeyInfo and MeasureKeywayInfo for the
    /// key and the keyway: rotary axis, start position and width.
    /// </summary>
    public partial class MeasureFlatInfo : BaseCmdInfo
    {
        public MeasureFlatInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public MeasureFlatInfo(AbstractCommandRotaryMeasure cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = "Axis:";
            this.lbl_caption1.Text = "X:";
            this.lbl_caption2.Text = "Y:";
            this.lbl_caption3.Text = "Z:";
            this.lbl_caption4.Text = "Width:";
        }

        private void MeasureFlatInfo_Load(object sender, EventArgs e)
        {
            AbstractCommandRotaryMeasure ca = this.m_cmd as AbstractCommandRotaryMeasure;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = ca.TargetRotaryAxis.ToString();
                this.lbl_value1.Text = gm.FormatValue(ca.StartMeasurePosition[0], false);
                this.lbl_value2.Text = gm.FormatValue(ca.StartMeasurePosition[1], false);
                this.lbl_value3.Text = gm.FormatValue(ca.StartMeasurePosition[2], false);
                this.lbl_value4.Text = gm.FormatValue(ca.Width, false);
            }
        }
    }
}
