/*
 * Adds the tree rows for a work-offset selection command. A sub-node named after the selected
 * offset holds its X, Y and Z as one triple, followed by one angle row for each enabled rotary
 * axis. Every value shown is the stored offset minus the machine's current work-offset shift. That
 * shift is read from the MachineManager before any row is built.
 */
using System.Windows.Forms;
using Kinematics;
using Utility.NC.Metrology;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandSelectWorkOffsetNodeExtensions
    {
        public static void InsertSubNodes(this CommandSelectWorkOffset cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            WorkOffsets offset = cmd.WorkOffset;
            MachineAxes shiftWorkOffset = new MachineAxes();
            MachineManager machineManager = Core.MachineManager;
            // The shift is filled by reference, and each axis below subtracts its component; for
            // example, a stored X of 100.0 with a shift X of 2.5 shows as 97.5.
            machineManager.GetMachineWorkOffsetShift(ref shiftWorkOffset);
            double[] valuesArr = new double[3];

            TreeNode modifyNode = programViewObj.CreateSubNode(root, offset.gName, ImageResource.IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT);
            valuesArr[0] = offset.gAxes.X - shiftWorkOffset.X;
            valuesArr[1] = offset.gAxes.Y - shiftWorkOffset.Y;
            valuesArr[2] = offset.gAxes.Z - shiftWorkOffset.Z;
            programViewObj.AddProperty(modifyNode, StringRes.PCD_XYZ, valuesArr, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            if (machineManager.IsRotaryAxisEnabled(MachineAxesEnum.AXIS_A))
            {
                programViewObj.AddProperty(modifyNode, "A", offset.gAxes.A - shiftWorkOffset.A, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.CONVERT_ANGLE_REAL);
            }
            if (machineManager.IsRotaryAxisEnabled(MachineAxesEnum.AXIS_B))
            {
                programViewObj.AddProperty(modifyNode, "B", offset.gAxes.B - shiftWorkOffset.B, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.CONVERT_ANGLE_REAL);
            }
            // The C row takes its label from the machine's rotary-table display name rather than a
            // fixed letter, and it is still converted as an angle.
            if (machineManager.IsRotaryAxisEnabled(MachineAxesEnum.AXIS_C))
            {
                MachineManager cManager = Core.MachineManager;
                programViewObj.AddProperty(modifyNode, cManager.GetRTDisplayName(), offset.gAxes.C - shiftWorkOffset.C, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.CONVERT_ANGLE_REAL);
            }
        }
    }
}
