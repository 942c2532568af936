/*
 * Builds the program-tree display for a pocket command. The command node gets three groups:
 * centre, angle to the X axis, and width. Each group lists the theoretical value, and lists the
 * actual value only when IsMeasured is true. The command then adds its own sub-nodes through
 * InsertAsSubNodes before the node is returned.
 */
using System.Windows;

using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandPocketExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandPocket cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());
            
            GroupTreeNode measuredPointGroupNode = new GroupTreeNode(StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CENTER_POINT);
            cmdNode.Add(measuredPointGroupNode);

            measuredPointGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                measuredPointGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // The direction angle uses ConvertType.Value2, while the width below uses
            // ConvertType.Value. This matches how the plane and shaft trees format angles versus
            // lengths.
            GroupTreeNode angleGroupNode = new GroupTreeNode(StringRes.PCD_ANGLE_TO_X, IMGKeyResource.IMG_KEY_ANGLE1);
            cmdNode.Add(angleGroupNode);
            angleGroupNode.AddProperty(StringRes.PCD_THEO, cmd.Nominal2DDirectionAngle.ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                angleGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.Actual2DDirectionAngle.ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            GroupTreeNode widthGroupNode = new GroupTreeNode(StringRes.PCD_WIDTH, IMGKeyResource.IMG_KEY_POCKET_WIDTH);
            cmdNode.Add(widthGroupNode);
            widthGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalWidth.ToString(ConvertType.Value), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                widthGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualWidth.ToString(ConvertType.Value), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Runs last, after the centre, angle and width groups are all attached to cmdNode.
            cmd.InsertAsSubNodes(cmdNode);

            return cmdNode;
        }
    }
}
