/*
 * Builds the program-tree children for an angle-between command. The two source commands become
 * plain child nodes, each showing its display name and its type's image. An angle node follows,
 * with the nominal angle always shown and the actual angle shown only after the command has
 * completed. Both angle values are formatted with the angular conversion.
 */
using NCLiteCore.Commands.ConstructedFeature;
using System.Windows.Forms;
using Utilities;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandAngleBetweenNodeExtensions
    {
        public static void InsertSubNodes(this CommandAngleBetween cmd, ProgramViewManager programViewObj, TreeNode root)
        {

            // The child nodes for the source commands are labels only and are not tagged with
            // those commands.
            programViewObj.CreateSubNode(root,
                  cmd.FirstCommand.DisplayName,
                  Global.get_CommandImageKey(cmd.FirstCommand.Type));

            programViewObj.CreateSubNode(root,
                  cmd.SecondCommand.DisplayName,
                  Global.get_CommandImageKey(cmd.SecondCommand.Type));


            TreeNode item;
            var commandtext = GlobalResource.StringRes.PCD_ANGLE;

            // When the command is marked as supplement, the label becomes the angle text, a colon
            // and the supplement text.
            if (cmd.IsSupplement)
                commandtext = string.Format("{0}:{1}",
                    GlobalResource.StringRes.PCD_ANGLE,
                    GlobalResource.StringRes.PCD_ANGLE_BTW_SUPPLENT);

            item = programViewObj.CreateSubNode(root,
                commandtext,
                    ImageResource.IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);

            programViewObj.AddProperty(item,
                GlobalResource.StringRes.PCD_THEO,
                cmd.NominalAngleBetween,
                ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE,
                ConvertType.ANGULAR);

            // Completion status decides whether the actual value is shown, so a command that has
            // not run shows only its nominal value.
            if (cmd.Status == CommandStatus.COMPLETED)
            {
                programViewObj.AddProperty(item,
                    GlobalResource.StringRes.PCD_ACTUAL,
                    cmd.ActualAngleBetween,
                    ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE,
                    ConvertType.ANGULAR);
            }

        }
    }
}
