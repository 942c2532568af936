using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the tool offset updated from a result.
    /// </summary>
    public partial class UpdateToolLengthInfo : BaseCmdInfo
    {
        public UpdateToolLengthInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public UpdateToolLengthInfo(Command cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = "Tool:";
            this.lbl_caption1.Text = "Offset:";
            this.lbl_caption2.Text = "Group:";
            this.lbl_caption3.Text = "Turret:";
            this.lbl_caption4.Text = "Feature:";
        }

        private void UpdateToolLengthInfo_Load(object sender, EventArgs e)
        {
            CommandUpdateToolLength ca = this.m_cmd as CommandUpdateToolLength;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = ca.ToolNumber.ToString();
                this.lbl_value1.Text = ca.OffsetType.ToString();
                this.lbl_value2.Text = ca.GroupNumber.ToString();
                this.lbl_value3.Text = ca.TurretIndex.ToString();
                this.lbl_value4.Text = ca.SelectedCommand == null ? string.Empty : ca.SelectedCommand.DisplayName;
            }
        }
    }
}
