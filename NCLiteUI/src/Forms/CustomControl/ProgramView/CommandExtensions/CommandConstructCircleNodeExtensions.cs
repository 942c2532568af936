/*
 * Builds the program-view subtree for a constructed circle: one node per source command in
 * CommandList, named by its DisplayName with an icon chosen from its type, then diameter and
 * center groups, and finally the nodes of the ConstructCommand overload. Theoretical values are
 * always added; actual values are added only when Status is CommandStatus.Measured.
 */
using System.Windows.Forms;

using static NCLiteCore.Core;
using Utilities;

using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands;

using NCLiteUI;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandConstructCircleNodeExtensions
    {
        public static void InsertSubNodes(this CommandConstructCircle cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Source commands are listed first and carry no properties; an empty CommandList adds
            // no such nodes.
            foreach (Command command in cmd.CommandList)
            {
                programViewObj.CreateSubNode(root, command.DisplayName, Global.get_CommandImageKey(command.Type));
            }
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalDiameter, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            // Measured state is read from Status here, not from IsMeasured as in the feature
            // extensions.
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualDiameter, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            ((ConstructCommand)cmd).InsertSubNodes(programViewObj, root);
        }
     }
}
