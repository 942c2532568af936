/*
 * Adds a single Normal Vector sub-node to a constructed feature's tree node. It holds only the
 * nominal normal, with no actual row, and uses the circle-center icon.
 */
using System.Windows.Forms;
using Utility.NC.Metrology;
using NCLiteCore.Commands.ConstructedFeature;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class ConstructCommandNodeExtensions
    {
        public static void InsertSubNodes(this ConstructCommand cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Normal Vector
            TreeNode modifyNode = programViewObj.CreateSubNode(root, StringRes.PCD_NORMAL_VECTOR, ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            programViewObj.AddProperty(modifyNode, StringRes.PCD_THEO, cmd.NominalNormal, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
        }
    }
}
