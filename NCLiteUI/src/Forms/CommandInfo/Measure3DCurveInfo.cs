using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the 3-D curve: the path file it measures along.
    /// </summary>
    public partial class Measure3DCurveInfo : BaseCmdInfo
    {
        public Measure3DCurveInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public Measure3DCurveInfo(NCLiteCore.Commands.External.Measure3DCurveCommand cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = "File:";
            this.lbl_caption1.Text = "Source:";
            this.lbl_caption2.Text = "Result:";
            this.lbl_caption3.Text = "Points:";
        }

        private void Measure3DCurveInfo_Load(object sender, EventArgs e)
        {
            NCLiteCore.Commands.External.Measure3DCurveCommand ca = this.m_cmd as NCLiteCore.Commands.External.Measure3DCurveCommand;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = ca.FileName;
                this.lbl_value1.Text = ca.SourceFilePath;
                this.lbl_value2.Text = ca.TargetResultPath;
                this.lbl_value3.Text = (ca.PathData == null ? 0 : ca.PathData.Count).ToString();
            }
        }
    }
}
