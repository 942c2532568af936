/*
 * Fills a shaft command's tree node with a Center sub-node and a Diameter sub-node. Each holds the
 * nominal value and, once the command is measured, the actual value beside it. The generic feature
 * rows are then appended to the same root, so they appear below center and diameter.
 */
using System.Windows.Forms;
using Kinematics;
using Utility.NC.Metrology;
using NCLiteCore.Commands;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandShaftNodeExtensions
    {
        public static void InsertSubNodes(this CommandShaft cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Center
            TreeNode modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CENTER, ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            // Until IsMeasured is true, only the nominal row exists, so an unmeasured shaft shows
            // one row under each sub-node.
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Diameter
            modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_DIAMETER, ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalDiameter, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.ActualDiameter, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Called after the shaft-specific nodes, so the shared feature rows come after them in
            // the tree.
            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }
}
