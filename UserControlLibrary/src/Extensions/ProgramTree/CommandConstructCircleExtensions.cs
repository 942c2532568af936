/*
 * Builds a tree node for a constructed circle: one group per source command in CommandList order,
 * then diameter, center and normal-vector groups. Diameter and center add the actual value only
 * when Status equals Measured. The normal group shows just the nominal normal, whatever the
 * status.
 */
using Utilities;
using GlobalResource;
using ImageResource;
using NCLiteCore.Commands.ConstructedFeature;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandConstructCircleExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandConstructCircle cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Commands
            var commandList = cmd.CommandList;
            // An empty CommandList adds no feature groups, which leaves the diameter group first
            // under the node.
            foreach (var s in commandList)
            {
                node.Add(new Model.GroupTreeNode(s.DisplayName, s.GetImageKey()));
            }

            //Diameter
            var diamGroup = new Model.GroupTreeNode(StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            node.Add(diamGroup);

            // Here the diameter group comes before the center group, the reverse of the order used
            // for a measured circle.
            diamGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalDiameter.ToString(default(ConvertType)), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                diamGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualDiameter.ToString(default(ConvertType)), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Center
            var centerGroup = new Model.GroupTreeNode(StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            node.Add(centerGroup);

            centerGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                centerGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Normal
            var normalGroup = new Model.GroupTreeNode(StringRes.PCD_NORMAL_VECTOR, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            node.Add(normalGroup);

            normalGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalNormal, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            return node;
        }
    }
}
