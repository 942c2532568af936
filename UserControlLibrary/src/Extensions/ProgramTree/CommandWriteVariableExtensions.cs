/*
 * Builds the tree node for a write-variable command: one group under the command node with the
 * value and the macro variable number. When a first command is set, the group takes that command's
 * name and icon and also lists the dimension type; otherwise it is named by SelectedText. In both
 * cases the value is formatted with the conversion that matches the dimension type.
 */
using Utilities;
using NCLiteCore.Commands.SetMachine;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandWriteVariableExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandWriteVariable cmd)
        {
            Model.CommandTreeNode cmdNode = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            Model.GroupTreeNode cmdParNode=null;

            if (cmd.FirstCommand != null)
            {
                cmdParNode = new Model.GroupTreeNode(cmd.FirstCommand.DisplayName, cmd.FirstCommand.GetImageKey());

                cmdParNode.AddProperty(GlobalResource.StringRes.PCD_DIMENSION_TYPE, cmd.DiemensionTypeToString(), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

                cmdParNode.AddProperty(GlobalResource.StringRes.PCD_VALUE, cmd.MacroVariableValue.ToString(cmd.DiemensionType.GetConvertType()), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
            else
            {
                cmdParNode = new Model.GroupTreeNode(cmd.SelectedText, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                cmdParNode.AddProperty(GlobalResource.StringRes.PCD_VALUE, cmd.MacroVariableValue.ToString(cmd.DiemensionType.GetConvertType()), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            cmdNode.Add(cmdParNode);

            // Added after either branch, so the macro variable number is always the group's last
            // row.
            cmdParNode.AddProperty(GlobalResource.StringRes.PCD_MACROV_NUMBER, cmd.MacroVariableAddress.ToString(), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            return cmdNode;
        }
    }
}
