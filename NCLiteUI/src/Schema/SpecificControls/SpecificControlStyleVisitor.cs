/*
 * Styles custom composite controls with per-control rules layered on the shared NCStyle theme.
 * SpecificControlStyleVisitor walks a control tree, sending labels to a virtual Apply(Label) and
 * giving every other control a virtual ApplyBackground before visiting its children; both hooks do
 * nothing in the base. Each of the two subclasses sets its root's background, walks the root's
 * children, and overrides the hooks with its own colors and fonts.
 */
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.Gadget;

namespace NCLiteUI.Schema.SpecificControls
{
    public class MachineStateControlStyleVisitor : SpecificControlStyleVisitor
    {
        /// <summary>
        /// Colors the root with the counter background, then walks each child through the virtual
        /// Apply(Control).
        /// </summary>
        public void Apply(MachineStateControl toolInformation)
        {
            toolInformation.BackColor = NCStyle.Instance().CounterBackColor;
            foreach (Control control in toolInformation.Controls)
            {
                Apply(control);
            }
        }

        public override void ApplyBackground(System.Windows.Forms.Control control)
        {
            control.BackColor = NCStyle.Instance().CounterBackColor;
        }

        /// <summary>
        /// Only the two machine-state tags are styled, and other labels keep their colors and
        /// fonts. Each call builds a new 15 pt heading font from the creator.
        /// </summary>
        public override void Apply(Label label)
        {
            switch (NCStyleTag.GetTag(label))
            {
                case NCStyleTag.MachineStateControlLabel://Method/State
                    label.ForeColor = NCStyle.Instance().CounterForeColor;//Used for Not-ForeColor-Changing Labels
                    label.Font = NCStyleCreator.Instance().CreateMachineDisplayHeadings(15);
                    break;
                case NCStyleTag.MachineStateControlValue://Value
                    label.ForeColor = NCStyle.Instance().CounterPositionValueColor;
                    label.Font = NCStyleCreator.Instance().CreateMachineDisplayHeadings(15);
                    break;
            }
        }
    }

    public class ProbeGadgetStyleVisitor : SpecificControlStyleVisitor
    {
        public void Apply(ProbeCalibrationGadget probeGadget)
        {
            probeGadget.BackColor = NCStyle.Instance().BackColor;
            foreach (Control control in probeGadget.Controls)
            {
                Apply(control);
            }
        }

        public override void ApplyBackground(System.Windows.Forms.Control control)
        {
            control.BackColor = NCStyle.Instance().BackColor;
        }

        /// <summary>
        /// Every label here, whatever its tag, gets the ordinary font color, and its font stays as
        /// it is.
        /// </summary>
        public override void Apply(Label label)
        {
            label.ForeColor = NCStyle.Instance().FontColor;
        }
    }

    public class SpecificControlStyleVisitor
    {
        /// <summary>
        /// Labels are treated as leaves, so anything inside a label is not visited.
        /// </summary>
        public virtual void Apply(Control control)
        {
            if (control is Label)
            {
                Apply(control as Label);
            }
            else
            {
                ApplyBackground(control);
                if (control.Controls.Count > 0)
                {
                    foreach (Control subControl in control.Controls)
                    {
                        Apply(subControl);
                    }
                }
            }
        }

        public virtual void ApplyBackground(Control control)
        {
        }

        public virtual void Apply(Label label)
        {
        }
    }
}
