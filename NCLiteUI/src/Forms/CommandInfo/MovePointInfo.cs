/*
 * Shows the nominal location of a move-to-point command in a one-row parameter grid; captions are
 * set after InitializeComponent builds the labels, and the value is filled in when the control
 * loads.
 */
using System;
using System.Windows.Forms;
using Utilities;
using NCLiteCore.Commands;
using NCLiteCore.Commands.Move;
using NCLiteCore;

namespace NCLiteUI.Forms.CommandInfo
{
    public partial class MovePointInfo : BaseCmdInfo
    {
        public MovePointInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public MovePointInfo(CommandMovePoint cmd, System.Drawing.Point loc)
            :base(loc)
        {
            InitializeComponent();

            InitialResourceString();
            this.m_cmd = cmd;
            this.AutoResize();
        }

        protected override void InitialResourceString()
        {
            groupBox5.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label28.Text = GlobalResource.StringRes.PCD_LOCATION + ":";
            label27.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;
        }

        private void MovePointInfo_Load(object sender, EventArgs e)
        {
            // The cast is to CommandFeature rather than CommandMovePoint, so any CommandFeature
            // held in m_cmd gets its nominal measure point shown; otherwise the label keeps its
            // designer text.
            CommandFeature cf = m_cmd as CommandFeature;
            GlobalManager gm = this.m_globalManager;


            if (cf != null)
            {
                this.lbl_point_locnom.Text = gm.XYZToString(cf.NominalMeasurePoint, true, ConvertType.eLinear);
            }
        }

    }
}
