/*
 * Builds the program-view subtree for a constructed cylinder: one plain node per source command in
 * CommandList, then groups for diameter, center and the two axis angles. Each group gets the
 * theoretical value and, only when Status equals CommandStatus.Measured, the actual value. Unlike
 * the constructed circle it calls no base-type overload at the end, so only the groups listed here
 * are added.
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
    public static class CommandConstructCylinderNodeExtensions
    {
        public static void InsertSubNodes(this CommandConstructCylinder cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Each source command appears under its DisplayName with the icon
            // Global.get_CommandImageKey picks for its Type; these nodes carry no values, and an
            // empty list adds none.
            foreach (Command command in cmd.CommandList)
            {
                programViewObj.CreateSubNode(root, command.DisplayName, Global.get_CommandImageKey(command.Type));
            }
            // Diameter and center reuse the circle icons and pass no ConvertType, while the angle
            // groups below pass ConvertType.PlaneAngle.
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalDiameter, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualDiameter, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            // Index 0 of the vector-angle arrays is shown as the angle to Z and index 1 as the
            // angle to X, so both the nominal and the actual arrays need two entries.
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_Z, IMGKeyResource.IMG_KEY_ANGLE1);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalVectorAngles[0],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_X, IMGKeyResource.IMG_KEY_ANGLE2);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalVectorAngles[1],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.Status == CommandStatus.Measured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);
        }
     }
}
