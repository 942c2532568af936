/*
 * Hosts the shared counter view next to machine-state and tool-information panels, and passes
 * update and styling calls on to them. The constructor builds the designer layout first. If a
 * CounterManager is available, it then asks for the counter's full view and docks it inside
 * panel_counter; otherwise that cell stays empty. The tool panel is shown for only two OEM types.
 * Each Update method hands its argument to one child control, and ApplyStyles pushes the current
 * counter background color down before letting both children restyle themselves.
 */
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Schema;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.CustomControl.Gadget
{
    public partial class MachineInformationGadget : UserControl
    {
        public MachineInformationGadget()
        {
            InitializeComponent();
            CounterManager counter = Global.get_CounterManager();
            if(counter != null)
            {
                // The returned control fills the panel and is taken out of the tab order.
                Control c = counter.set_View(eView.VIEW_FULL);
                this.panel_counter.Controls.Add(c);
                c.Dock = DockStyle.Fill;
                c.TabStop = false;
            }
            var oeType = Utilities.NCGUtility.OEM;
            // Any other OEM value hides the tool panel, but UpdateToolInformation still forwards
            // data to it.
            toolInformationControl1.Visible = (oeType == eOEMType.OEM_TM || oeType == eOEMType.OEM_TMC);
        }
        
        #region MTM Connections

        public void UpdateMTMConnections(string count)
        {
            if (machineStateControl != null) machineStateControl.UpdateMTMConnections(count);
        }

        #endregion

        #region Tool Information

        public void UpdateToolInformation(Utilities.MachineObject.CNCToolInfo toolInfo)
        {
            if (toolInformationControl1 != null) toolInformationControl1.UpdateToolInformation(toolInfo);
        }

        #endregion


        #region Program Information

        public void UpdateProgramInfo(ProgramStateModel model)
        {
            if (machineStateControl != null) machineStateControl.UpdateProgramInfo(model);
        }

        #endregion

        #region Apply Styles

        public void ApplyStyles()
        {
            BackColor = NCStyle.Instance().CounterBackColor;

            tableLayoutPanel1.BackColor = NCStyle.Instance().CounterBackColor;

            toolInformationControl1.ApplyStyles();
            machineStateControl.ApplyStyles();
        }

        #endregion
    } 
}
