/*
 * Lists, under a work-offset update command, the offset being updated and then one sub-node for
 * each mapped axis whose source feature is set. Each axis sub-node names the feature used and
 * shows the actual value the command derives for that axis. When that axis has an extra offset in
 * use, it also shows the offset amount.
 */
using System.Windows.Forms;
using Kinematics;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetMachine;
using Utilities;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandUpdateWorkOffsetExtensions
    {
        public static void InsertSubNodes(this CommandUpdateWorkOffset cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            programViewObj.AddProperty(root, StringRes.PCD_WORK_OFFSET, cmd.UpdatedWkoName, ImageResource.IMGKeyResource.IMG_KEY_WORKOFFSET_SET);
            string axisString = string.Empty;
            // AxisMap, Features and Offset are read with the same index, so Features and Offset
            // must each hold at least AxisMap.Count entries. An axis whose feature is null gets no
            // sub-node.
            for (int i = 0; i < cmd.AxisMap.Count; i++)
            {
                MachineAxesEnum axis = cmd.AxisMap[i];
                Command des = cmd.Features[i];
                if (des != null)
                {
                    // Rotary axes take their label from the command's display-name lookup; other
                    // axes use the enum member's name as text.
                    switch (axis)
                    {
                        case MachineAxesEnum.AXIS_A:
                        case MachineAxesEnum.AXIS_B:
                        case MachineAxesEnum.AXIS_C:
                            axisString = cmd.GetDisplayNameFromNCGAxis(axis);
                            break;
                        default:
                            axisString = axis.ToString();
                            break;
                    }

                    string temp = string.Format("{0} {1}", axisString, StringRes.PCD_AXIS);
                    TreeNode modifyNode = programViewObj.CreateSubNode(root, temp, ImageResource.IMGKeyResource.IMG_KEY_OFFSET);
                    programViewObj.CreateSubNode(modifyNode, des.DisplayName, Global.get_CommandImageKey(des.Type));
                    double nomVal = 0;
                    double actVal = 0;
                    cmd.GetCommandValue(axis, des, out nomVal, out actVal);
                    // Rotary axes are converted as angles for both the value row and the offset
                    // row; every other axis uses real conversion.
                    ConvertType convertType = ConvertType.CONVERT_REAL;
                    if (axis == MachineAxesEnum.AXIS_A || axis == MachineAxesEnum.AXIS_B || axis == MachineAxesEnum.AXIS_C)
                        convertType = ConvertType.CONVERT_ANGLE_REAL;
                    programViewObj.AddProperty(modifyNode, axisString, actVal, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, convertType);
                    if (cmd.Offset[i].Used)
                    {
                        temp = string.Format("{0} {1}", axisString, StringRes.PCD_NODE_OFFSET);
                        programViewObj.AddProperty(modifyNode, temp, cmd.Offset[i].Val, ImageResource.IMGKeyResource.IMG_KEY_OFFSET, convertType);
                    }
                }
            }
        }
    }
}
