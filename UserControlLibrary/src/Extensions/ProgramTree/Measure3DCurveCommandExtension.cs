/*
 * Builds the tree node for a 3D curve measuring command: the command node with a single child
 * group that shows the command's file name under a new-file icon and has no property rows.
 */
using NCLiteCore.Commands.External;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class Measure3DCurveCommandExtension
    {
        public static Model.ProgramTreeNode ToTreeNode(this Measure3DCurveCommand cmd)
        {
            Model.CommandTreeNode cmdNode = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            Model.GroupTreeNode curveNode=new Model.GroupTreeNode(cmd.FileName,ImageResource.IMGKeyResource.IMG_KEY_NEW_FILE);

            cmdNode.Add(curveNode);

            return cmdNode;
        }
    }
}
