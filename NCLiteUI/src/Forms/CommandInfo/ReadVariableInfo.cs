using System;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the macro variable read from the controller.
    /// </summary>
    public partial class ReadVariableInfo : BaseCmdInfo
    {
        public ReadVariableInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public ReadVariableInfo(CommandReadVariable cmd, System.Drawing.Point loc)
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
            this.lbl_caption0.Text = "Address:";
            this.lbl_caption1.Text = "Value:";
            this.lbl_caption2.Text = "Comment:";
        }

        private void ReadVariableInfo_Load(object sender, EventArgs e)
        {
            CommandReadVariable ca = this.m_cmd as CommandReadVariable;
            GlobalManager gm = this.m_globalManager;
            if (ca != null)
            {
                this.lbl_value0.Text = string.Join(", ", ca.MacroVariables.ConvertAll(v => v.MacroVariableAddress.ToString()).ToArray());
                this.lbl_value1.Text = string.Join(", ", ca.MacroVariables.ConvertAll(v => v.MacroVariableValue.ToString()).ToArray());
                this.lbl_value2.Text = ca.Comment;
            }
        }
    }
}
