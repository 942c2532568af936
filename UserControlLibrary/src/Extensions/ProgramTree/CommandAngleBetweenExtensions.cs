/*
 * Builds a program-tree node for an angle-between command. The node holds one group per source
 * feature, then an angle group with the nominal value. The actual value is added only once Status
 * equals Measured. When IsSupplement is set, the angle label gains a supplement suffix.
 */
using Utilities;
using NCLiteCore.Commands.ConstructedFeature;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandAngleBetweenExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandAngleBetween cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Feature list
            node.Add(new Model.GroupTreeNode(cmd.FirstCommand.DisplayName, cmd.FirstCommand.GetImageKey()));
            node.Add(new Model.GroupTreeNode(cmd.SecondCommand.DisplayName, cmd.SecondCommand.GetImageKey()));

            //angle between
            var strAngle = GlobalResource.StringRes.PCD_ANGLE;
            // The label joins the two resource strings with a colon, so a supplement angle reads
            // as the angle text, a colon, then the supplement text.
            if (cmd.IsSupplement) strAngle = $"{GlobalResource.StringRes.PCD_ANGLE}:{GlobalResource.StringRes.PCD_ANGLE_BTW_SUPPLENT}";

            var angleGroup = new Model.GroupTreeNode(strAngle, ImageResource.IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);
            node.Add(angleGroup);

            angleGroup.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.NominalAngleBetween.ToString(ConvertType.Angle), ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                angleGroup.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualAngleBetween.ToString(ConvertType.Angle), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            return node;
        }
    }
}
