/*
 * Builds the program-tree node for a select-work-offset command. The node holds one group named
 * after the work offset, containing its XYZ values and one value for each enabled rotary axis.
 * Every value shown is the offset's stored axis value minus the machine's work offset shift. That
 * shift is read from Core.MachineManager each time the node is built, so the display reflects the
 * current machine setting.
 */
using System.Windows;

using GlobalResource;

using Kinematics;

using NCLiteCore;
using NCLiteCore.Commands;

using Utilities;
using UserControlLibrary.Model;
using ImageResource;

namespace UserControlLibrary.Extensions.ProgramTree
{        
    public static class CommandSelectWorkOffsetExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandSelectWorkOffset cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            WorkOffsets wko = cmd.WorkOffset;
            // Filled by reference from the machine manager. The shift is subtracted from every
            // displayed axis, linear and rotary alike.
            MachineAxes settingShifts = new MachineAxes();
            MachineManager mgr = Core.MachineManager;
            mgr.GetMachineWorkOffsetShift(ref settingShifts);

            double[] values = new double[3];

            GroupTreeNode groupNode = new GroupTreeNode(wko.gName, IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT);
            cmdNode.Add(groupNode);
            //XYZ
            values[0] = wko.gAxes.X - settingShifts.X;
            values[1] = wko.gAxes.Y - settingShifts.Y;
            values[2] = wko.gAxes.Z - settingShifts.Z;
            // Example: a stored X of 100 with a shift X of 5 shows 95. The three linear values are
            // passed together with the length format.
            groupNode.AddProperty(StringRes.PCD_XYZ, values, IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.Value);
            //A
            if (mgr.IsRotaryAxisEnabled(MachineAxesEnum.A))
            {
                // A rotary axis line appears only if the machine manager reports that axis as
                // enabled, and rotary values use the Value2 format.
                groupNode.AddProperty("A", (wko.gAxes.A - settingShifts.A).ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
            //B
            if (mgr.IsRotaryAxisEnabled(MachineAxesEnum.B))
            {
                groupNode.AddProperty("B", (wko.gAxes.B - settingShifts.B).ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
            //C
            if (mgr.IsRotaryAxisEnabled(MachineAxesEnum.C))
            {
                // The C axis is labelled by GetRTDisplayName rather than by the letter C.
                groupNode.AddProperty(Core.MachineManager.GetRTDisplayName(), (wko.gAxes.C - settingShifts.C).ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            return cmdNode;
        }
    }
}
