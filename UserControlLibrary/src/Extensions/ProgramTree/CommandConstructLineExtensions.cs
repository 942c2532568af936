/*
 * Builds a tree node for a constructed line made from two source commands. It adds groups for
 * FirstCommand and SecondCommand, a line-start group with the measure point, and two
 * direction-angle groups. Each group adds its actual value only when Status equals Measured.
 */
using Utilities;
using NCLiteCore.Commands.ConstructedFeature;
using GlobalResource;
using ImageResource;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandConstructLineExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandConstructLine cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Command List
            node.Add(new Model.GroupTreeNode(cmd.FirstCommand.DisplayName, cmd.FirstCommand.GetImageKey()));
            node.Add(new Model.GroupTreeNode(cmd.SecondCommand.DisplayName, cmd.SecondCommand.GetImageKey()));

            //MesarePoint
            var centerGroup = new Model.GroupTreeNode(StringRes.PCD_LINE_START, IMGKeyResource.IMG_KEY_LINE_START);
            node.Add(centerGroup);

            // The start group shows NominalMeasurePoint and, for a measured command,
            // ActualMeasurePoint, both passed as points.
            centerGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                centerGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Normal
            var names = new[] { StringRes.PCD_NORMAL_ANGLE1, StringRes.PCD_NORMAL_ANGLE2 };

            var angle1 = new Model.GroupTreeNode(names[0], IMGKeyResource.IMG_KEY_ANGLE1);
            node.Add(angle1);

            // Nominal3DDirectionAngles and Actual3DDirectionAngles each need at least two entries,
            // and only the first two are shown. The actual collection is read only for a measured
            // command.
            angle1.AddProperty(StringRes.PCD_THEO, cmd.Nominal3DDirectionAngles[0].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                angle1.AddProperty(StringRes.PCD_ACTUAL, cmd.Actual3DDirectionAngles[0].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            var angle2 = new Model.GroupTreeNode(names[1], IMGKeyResource.IMG_KEY_ANGLE2);
            node.Add(angle2);

            angle2.AddProperty(StringRes.PCD_THEO, cmd.Nominal3DDirectionAngles[1].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                angle2.AddProperty(StringRes.PCD_ACTUAL, cmd.Actual3DDirectionAngles[1].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            return node;
        }
    }
}
