/*
 * Builds a program-tree node for a rotate-head command, holding the safe position and the head
 * rotation angles as two properties, with no groups or sub-nodes.
 */
using System.Windows;

using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandRotateHeadExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandRotateHead cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            // NominalMeasurePoint is shown under the safe-position label. The rotation angles
            // added next are passed with ConvertType.ANGLE rather than being formatted here.
            cmdNode.AddProperty(StringRes.PCD_MSG_SAFE_POSITION, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_POSITION);

            // 测头旋转角
            cmdNode.AddProperty(StringRes.PCD_ANGLE, cmd.RotAngles, IMGKeyResource.IMG_KEY_ANGLE1, ConvertType.ANGLE);

            return cmdNode;
        }
    }
}
