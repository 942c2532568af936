/*
 * Adds one child node titled with the command's file name, using the new-file icon; no property
 * rows are placed under it.
 */
using System.Windows.Forms;
using NCLiteCore.Commands.External;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class Measure3DCurverCommandNodeExtensions
    {
        public static void InsertSubNodes(this Measure3DCurveCommand cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode modifyNode = programViewObj.CreateSubNode(root, cmd.FileName, ImageResource.IMGKeyResource.IMG_KEY_NEW_FILE);
        }
    }
}
