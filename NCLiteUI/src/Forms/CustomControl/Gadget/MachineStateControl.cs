using System.Windows.Forms;
using GlobalResource;
using Utilities;

namespace NCLiteUI.Forms.CustomControl.Gadget
{
    /// <summary>
    /// State of the controller as the NC client reports it: machine state, active work offset, main and running program, and the MTM connections.
    /// </summary>
    public class MachineStateControl : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_stateCaption;
        private System.Windows.Forms.Label lbl_state;
        private System.Windows.Forms.Label lbl_wkoCaption;
        private System.Windows.Forms.Label lbl_wko;
        private System.Windows.Forms.Label lbl_mainCaption;
        private System.Windows.Forms.Label lbl_main;
        private System.Windows.Forms.Label lbl_runningCaption;
        private System.Windows.Forms.Label lbl_running;
        private System.Windows.Forms.Label lbl_mtmCaption;
        private System.Windows.Forms.Label lbl_mtm;

        public MachineStateControl()
        {
            InitializeComponent();
        }

        public void UpdateMTMConnections(string count)
        {
            SetText(lbl_mtm, count);
        }

        public void UpdateProgramInfo(ProgramStateModel model)
        {
            if (model == null) return;
            SetText(lbl_state, StateText(model.MachineState));
            SetText(lbl_wko, model.WorkOffset);
            SetText(lbl_main, model.MainProgram);
            SetText(lbl_running, model.RunningProgram);
        }

        public void ApplyStyles()
        {
            new NCLiteUI.Schema.SpecificControls.MachineStateControlStyleVisitor().Apply(this);
        }

        private static string StateText(eMachineState state)
        {
            switch (state)
            {
                case eMachineState.idle: return StringRes.PCD_MACHINE_STATE_IDLE;
                case eMachineState.Running: return StringRes.PCD_MACHINE_STATE_RUNNING;
                case eMachineState.Alarm: return StringRes.PCD_MACHINE_STATE_ALARM;
                case eMachineState.offline: return StringRes.PCD_MACHINE_STATE_OFFLINE;
            }
            return state.ToString();
        }

        /// <summary>
        /// The NC client reports from its own thread.
        /// </summary>
        private void SetText(Label label, string text)
        {
            if (label.InvokeRequired)
                label.BeginInvoke(new MethodInvoker(() => label.Text = text));
            else
                label.Text = text;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_stateCaption = new System.Windows.Forms.Label();
            this.lbl_state = new System.Windows.Forms.Label();
            this.lbl_wkoCaption = new System.Windows.Forms.Label();
            this.lbl_wko = new System.Windows.Forms.Label();
            this.lbl_mainCaption = new System.Windows.Forms.Label();
            this.lbl_main = new System.Windows.Forms.Label();
            this.lbl_runningCaption = new System.Windows.Forms.Label();
            this.lbl_running = new System.Windows.Forms.Label();
            this.lbl_mtmCaption = new System.Windows.Forms.Label();
            this.lbl_mtm = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_stateCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_state, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_wkoCaption, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_wko, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_mainCaption, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_main, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_runningCaption, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_running, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_mtmCaption, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_mtm, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.lbl_stateCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_stateCaption.Name = "lbl_stateCaption";
            this.lbl_stateCaption.Tag = "208";
            this.lbl_stateCaption.Text = "State:";
            this.lbl_stateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_state.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Tag = "209";
            this.lbl_state.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_wkoCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_wkoCaption.Name = "lbl_wkoCaption";
            this.lbl_wkoCaption.Tag = "208";
            this.lbl_wkoCaption.Text = GlobalResource.StringRes.Form_Caption_WorkOffset;
            this.lbl_wkoCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_wko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_wko.Name = "lbl_wko";
            this.lbl_wko.Tag = "209";
            this.lbl_wko.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_mainCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_mainCaption.Name = "lbl_mainCaption";
            this.lbl_mainCaption.Tag = "208";
            this.lbl_mainCaption.Text = GlobalResource.StringRes.PCD_MAIN_PROGRAM;
            this.lbl_mainCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Tag = "209";
            this.lbl_main.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_runningCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_runningCaption.Name = "lbl_runningCaption";
            this.lbl_runningCaption.Tag = "208";
            this.lbl_runningCaption.Text = "Running:";
            this.lbl_runningCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_running.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_running.Name = "lbl_running";
            this.lbl_running.Tag = "209";
            this.lbl_running.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_mtmCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_mtmCaption.Name = "lbl_mtmCaption";
            this.lbl_mtmCaption.Tag = "208";
            this.lbl_mtmCaption.Text = "MTM:";
            this.lbl_mtmCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_mtm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_mtm.Name = "lbl_mtm";
            this.lbl_mtm.Tag = "209";
            this.lbl_mtm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MachineStateControl";
            this.Size = new System.Drawing.Size(300, 150);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
