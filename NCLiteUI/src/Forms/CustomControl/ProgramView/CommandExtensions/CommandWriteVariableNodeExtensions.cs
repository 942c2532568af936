/*
 * Shows a write-variable command as one sub-node with rows under it. The sub-node is named after
 * the first referenced command when there is one, and after the selected text otherwise. Both
 * branches add the macro variable value, converted with the conversion type that matches the
 * dimension type. Both end with the macro variable number.
 */
using System.Windows.Forms;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandWriteVariableNodeExtensions
    {
        public static void InsertSubNodes(this CommandWriteVariable cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            if (cmd != null)
            {
                TreeNode commandNode;
                // Only the branch with a referenced command adds the dimension-type row; the
                // text-only branch goes straight to the value.
                if (cmd.FirstCommand != null)
                {
                    commandNode = programViewObj.CreateSubNode(root, cmd.FirstCommand.DisplayName, Global.get_CommandImageKey(cmd.FirstCommand.Type));
                    programViewObj.AddProperty(commandNode, StringRes.PCD_DIMENSION_TYPE, cmd.DiemensionTypeToString(), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                    programViewObj.AddProperty(commandNode, StringRes.PCD_VALUE, cmd.MacroVariableValue, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, Utilities.UnitConvertUtility.GetConvertType(cmd.DiemensionType));
                }
                else
                {
                    commandNode = programViewObj.CreateSubNode(root, cmd.SelectedText, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                    programViewObj.AddProperty(commandNode, StringRes.PCD_VALUE, cmd.MacroVariableValue, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, Utilities.UnitConvertUtility.GetConvertType(cmd.DiemensionType));
                }
                // Placed after the branch, so the address row is the last child in both cases.
                programViewObj.AddProperty(commandNode, StringRes.PCD_MACROV_NUMBER, cmd.MacroVariableAddress.ToString(), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
        }
    }
}
