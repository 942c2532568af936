/*
 * Fills a web command's tree node with three sub-nodes in this order: center point, angle to the X
 * axis, and width. Each holds the nominal value and, once the command is measured, the actual
 * value. The generic feature rows are then appended to the same root, below these three.
 */
using System.Windows.Forms;
using Kinematics;
using NCLiteCore.Commands;
using Utilities;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandWebNodeExtensions
    {
        public static void InsertSubNodes(this CommandWeb cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Center
            TreeNode modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CENTER, ImageResource.IMGKeyResource.IMG_KEY_CENTER_POINT);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Angle
            modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_X, ImageResource.IMGKeyResource.IMG_KEY_ANGLE1);
            // Both angle rows pass angle conversion, unlike the center and width rows, which pass
            // no conversion type.
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.Nominal2DDirectionAngle, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.CONVERT_ANGLE_REAL);
            // Measured state adds the actual row to each sub-node separately; the sub-nodes
            // themselves are always created.
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.Actual2DDirectionAngle, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.CONVERT_ANGLE_REAL); 
            }

            // Width
            modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_WIDTH, ImageResource.IMGKeyResource.IMG_KEY_WEB_WIDTH);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalWidth, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.ActualWidth, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Called last, so the shared feature rows follow center, angle and width.
            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }
}
