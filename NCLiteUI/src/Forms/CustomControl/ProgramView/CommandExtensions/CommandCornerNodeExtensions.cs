/*
 * Builds the program-view subtree for a corner command: groups for the corner point, the start
 * angle and the corner angle. Each group holds a theoretical value and, when IsMeasured is true,
 * an actual value. These are followed by the nodes the CommandFeature overload adds.
 */
using System.Windows.Forms;

using static NCLiteCore.Core;
using Utilities;

using NCLiteCore.Commands;

using NCLiteUI;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandCornerNodeExtensions
    {
        public static void InsertSubNodes(this CommandCorner cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CORNER_POINT, IMGKeyResource.IMG_KEY_CORNER_POINT);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
             
            // Both angle groups pass ConvertType.PlaneAngle; the corner point group above passes
            // none.
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_START_ANGLE, IMGKeyResource.IMG_KEY_START_ANG);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalAngleStart, 
                                                IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualAngleStart,
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            // The corner angle reads NominalAngle and ActualAngle and uses the included-angle
            // icon. It is separate from the start angle's NominalAngleStart and ActualAngleStart.
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_CORNER_ANGLE, IMGKeyResource.IMG_KEY_INCLUDE_ANG);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalAngle,
                                                IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            // After this group, the cast to CommandFeature binds the general feature extension
            // instead of this overload, which would otherwise recurse into itself.
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualAngle,
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);
            ((CommandFeature)cmd).InsertSubNodes(programViewObj, root);
        }
    }
}
