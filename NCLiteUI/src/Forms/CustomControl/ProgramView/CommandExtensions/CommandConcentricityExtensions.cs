/*
 * Builds the program-tree children for a concentricity check. The two referenced commands are
 * listed first as label-only child nodes. A concentricity node follows with the nominal value,
 * plus the actual value once the command has completed. Both values use dimensional formatting.
 */
using NCLiteCore.Commands.ConstructedFeature;
using System.Windows.Forms;
using Utilities;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandConcentricityExtensions
    {
        public static void InsertSubNodes(this CommandConcentricity cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // The reference nodes are not tagged with their commands, so they only show the
            // commands' names and type images.
            programViewObj.CreateSubNode(root,
                cmd.FirstCommand.DisplayName,
                Global.get_CommandImageKey(cmd.FirstCommand.Type));

            programViewObj.CreateSubNode(root,
                  cmd.SecondCommand.DisplayName,
                  Global.get_CommandImageKey(cmd.SecondCommand.Type));

            TreeNode item;

            item = programViewObj.CreateSubNode(
                root,
                GlobalResource.StringRes.PCD_MSG_CONCENTRICITY,
                    ImageResource.IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY);

            programViewObj.AddProperty(item,
                GlobalResource.StringRes.PCD_THEO,
                cmd.NominalConcentricity,
                ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE,
                ConvertType.DIMENSIONAL);

            // The actual concentricity is added only when Status is COMPLETED, so pending or
            // failed runs show the nominal value alone.
            if (cmd.Status == CommandStatus.COMPLETED)
            {
                programViewObj.AddProperty(item,
                    GlobalResource.StringRes.PCD_ACTUAL,
                    cmd.ActualConcentricity,
                    ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE,
                    ConvertType.DIMENSIONAL);
            }
        }
    }
}
