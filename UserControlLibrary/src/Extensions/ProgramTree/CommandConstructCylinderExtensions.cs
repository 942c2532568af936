/*
 * Builds a tree node for a constructed cylinder: a group for each command in CommandList, followed
 * by diameter, center, angle-to-Z and angle-to-X groups. Every group shows its nominal value, and
 * the actual value is added only when Status equals Measured. No sub-nodes are inserted after the
 * groups.
 */
using Utilities;
using NCLiteCore.Commands.ConstructedFeature;
using ImageResource;
using GlobalResource;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandConstructCylinderExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandConstructCylinder cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Commands
            var commandList = cmd.CommandList;
            // Source groups follow CommandList order and carry no properties of their own.
            foreach (var s in commandList)
            {
                node.Add(new Model.GroupTreeNode(s.DisplayName, s.GetImageKey()));
            }

            //Diameter
            var diamGroup = new Model.GroupTreeNode(StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            // The diameter group uses the circle-diameter image key and default ConvertType
            // formatting.
            node.Add(diamGroup);

            diamGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalDiameter.ToString(default(ConvertType)), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                diamGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualDiameter.ToString(default(ConvertType)), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Center
            var centerGroup = new Model.GroupTreeNode(StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            // The center group reuses the circle-center image, and its values are passed as points
            // rather than as formatted strings.
            node.Add(centerGroup);

            centerGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                centerGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Angle to Z
            var angle_zGroup = new Model.GroupTreeNode(StringRes.PCD_ANGLE_TO_Z, IMGKeyResource.IMG_KEY_ANGLE1);
            node.Add(angle_zGroup);

            // Vector-angle index 0 feeds the Z group and index 1 feeds the X group. Both the
            // nominal and the actual collections need at least two entries, though the actual one
            // is read only when measured.
            angle_zGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalVectorAngles[0].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                angle_zGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Angle to X
            var angle_xGroup = new Model.GroupTreeNode(StringRes.PCD_ANGLE_TO_X, IMGKeyResource.IMG_KEY_ANGLE2);
            node.Add(angle_xGroup);

            angle_xGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalVectorAngles[1].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                angle_xGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            return node;
        }
    }
}
