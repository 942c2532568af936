/*
 * Builds the program-view subtree for a constructed point: a node naming the construction type,
 * plain nodes for the two source commands, and a location group with the theoretical point and,
 * when Status is Measured, the actual point.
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
    public static class CommandConstructPointNodeExtensions
    {
        public static void InsertSubNodes(this CommandConstructPoint cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // The icon is chosen from PointType: IntersectPoint, MiddlePoint and ProjectPoint each
            // get their own icon, and any other value keeps the blank icon. For example,
            // MiddlePoint yields IMG_KEY_MID_POINT.
            string imageKey =IMGKeyResource.IMG_KEY_BLANK;
            if (cmd.PointType == TypeOfPointConstruction.IntersectPoint) imageKey = IMGKeyResource.IMG_KEY_INTERSECT_POINT;
            else if (cmd.PointType == TypeOfPointConstruction.MiddlePoint) imageKey = IMGKeyResource.IMG_KEY_MID_POINT;
            else if (cmd.PointType == TypeOfPointConstruction.ProjectPoint) imageKey = IMGKeyResource.IMG_KEY_PROJECT_POINT;
            // The label comes from GlobalEnumToString.TypeOfPointToString, looked up by the same
            // PointType, so that table needs an entry for every type a point can have.
            programViewObj.CreateSubNode(root, GlobalEnumToString.TypeOfPointToString[cmd.PointType], imageKey);

            programViewObj.CreateSubNode(root, cmd.FirstCommand.DisplayName, Global.get_CommandImageKey(cmd.FirstCommand.Type));
            programViewObj.CreateSubNode(root, cmd.SecondCommand.DisplayName, Global.get_CommandImageKey(cmd.SecondCommand.Type));

            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_LOCATION, IMGKeyResource.IMG_KEY_POSITION);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
        }
     }
}
