/*
 * Builds the program-view subtree for a constructed line: plain nodes for its two source commands,
 * then a start-point group and two direction-angle groups. Theoretical values are always added;
 * actual values are added only when Status is CommandStatus.Measured. The angles are passed with
 * ConvertType.PlaneAngle.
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
    public static class CommandConstructLineNodeExtensions
    {
        public static void InsertSubNodes(this CommandConstructLine cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // FirstCommand and SecondCommand are dereferenced directly, so both must be set; a
            // null reference here throws before any value group is built.
            programViewObj.CreateSubNode(root, cmd.FirstCommand.DisplayName, Global.get_CommandImageKey(cmd.FirstCommand.Type));
            programViewObj.CreateSubNode(root, cmd.SecondCommand.DisplayName, Global.get_CommandImageKey(cmd.SecondCommand.Type));

            // The start point is shown from NominalMeasurePoint and ActualMeasurePoint, with no
            // conversion type.
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_LINE_START, IMGKeyResource.IMG_KEY_LINE_START);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            // Label index 0 pairs with direction-angle index 0 and label 1 with index 1 below, so
            // Nominal3DDirectionAngles and Actual3DDirectionAngles need two entries each.
            string[] strAngles = new string[] { StringRes.PCD_NORMAL_ANGLE1, StringRes.PCD_NORMAL_ANGLE2 };
            
            newNode = programViewObj.CreateSubNode(root, strAngles[0], IMGKeyResource.IMG_KEY_ANGLE1);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.Nominal3DDirectionAngles[0],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.Actual3DDirectionAngles[0],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            newNode = programViewObj.CreateSubNode(root, strAngles[1], IMGKeyResource.IMG_KEY_ANGLE2);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.Nominal3DDirectionAngles[1],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.Actual3DDirectionAngles[1],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);
        }
     }
}
