/*
 * Builds the program-tree node for a web command: a command node with three groups, the center
 * point, the angle to X and the width. Each group holds the nominal value and, once the command is
 * measured, the actual value too. The angle is formatted with the ANGLE1 conversion and the width
 * with COSINE, and InsertAsSubNodes then gets the finished command node.
 */
using NCLiteCore.Commands;
using Utilities;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandWebExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandWeb cmd)
        {               
            Model.CommandTreeNode cmdNode = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            Model.GroupTreeNode measurePointNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_MSG_CENTER, ImageResource.IMGKeyResource.IMG_KEY_CENTER_POINT);

            // The groups are attached in the order center, angle, width, and that is their order
            // under the command node.
            cmdNode.Add(measurePointNode);

            measurePointNode.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.NominalMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            // Actual rows are added only when IsMeasured is true, so an unmeasured web shows
            // nominal rows alone.
            if (cmd.IsMeasured)
            {
                measurePointNode.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            Model.GroupTreeNode angleNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_ANGLE_TO_X, ImageResource.IMGKeyResource.IMG_KEY_ANGLE1);

            cmdNode.Add(angleNode);

            angleNode.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.Nominal2DDirectionAngle.ToString(ConvertType.ANGLE1), ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                angleNode.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.Actual2DDirectionAngle.ToString(ConvertType.ANGLE1), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }


            Model.GroupTreeNode widthNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_WIDTH, ImageResource.IMGKeyResource.IMG_KEY_WEB_WIDTH);

            cmdNode.Add(widthNode);

            widthNode.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.NominalWidth.ToString(ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                widthNode.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualWidth.ToString(ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Called after all three groups are attached.
            cmd.InsertAsSubNodes(cmdNode);
          
            return cmdNode;
        }
    }
}
