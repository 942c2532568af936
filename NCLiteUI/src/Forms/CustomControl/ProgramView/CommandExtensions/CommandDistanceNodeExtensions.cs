/*
 * Builds the program-view subtree for a distance command: plain nodes for the two commands it
 * relates, then one distance group. That group holds the theoretical distance and, when Status is
 * Measured, the actual distance.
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
    public static class CommandDistanceNodeExtensions
    {
        public static void InsertSubNodes(this CommandDistance cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            programViewObj.CreateSubNode(root, cmd.FirstCommand.DisplayName, Global.get_CommandImageKey(cmd.FirstCommand.Type));
            programViewObj.CreateSubNode(root, cmd.SecondCommand.DisplayName, Global.get_CommandImageKey(cmd.SecondCommand.Type));

            // The group label is formatted as "<distance label>: <option text>", with the option
            // text taken from TypeOfDistanceToString for DistanceOption.
            TreeNode newNode = programViewObj.CreateSubNode(root, string.Format("{0}: {1}", 
                                                                    StringRes.PCD_NAME_DISTANCE, GlobalEnumToString.TypeOfDistanceToString[cmd.DistanceOption]),
                                                                    IMGKeyResource.IMG_KEY_DIMENSION_DISTANCE);
            // No ConvertType is passed for either distance value.
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalDistanceBetween, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualDistanceBetween, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
        }
     }
}
