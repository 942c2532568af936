/*
 * Fills a sphere command's tree node with a Diameter sub-node followed by a Center sub-node, the
 * reverse of the shaft order. Each holds the nominal value, plus the actual value once the command
 * is measured. The generic feature rows are appended last to the same root.
 */
using System.Windows.Forms;
using Kinematics;
using Utility.NC.Metrology;
using NCLiteCore.Commands;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandSphereNodeExtensions
    {
        public static void InsertSubNodes(this CommandSphere cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Diameter
            TreeNode modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_DIAMETER, ImageResource.IMGKeyResource.IMG_KEY_SPHERE_DIAM);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalDiameter, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            // Measured state controls only the actual rows; both sub-nodes are created either way.
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.ActualDiameter, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Center
            modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CENTER, ImageResource.IMGKeyResource.IMG_KEY_SPHERE_CENTER);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(modifyNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Called after the sphere-specific nodes, so the shared feature rows come below them
            // in the tree.
            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }
}
