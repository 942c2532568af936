/*
 * Turns a cone command into a tree node with four groups in fixed order: apex point, half angle,
 * angle to Z and angle to X. Every group shows the nominal value, and each adds the actual value
 * only when IsMeasured is true. InsertAsSubNodes runs last, so its children follow the four
 * groups.
 */
using Utilities;
using GlobalResource;
using ImageResource;
using NCLiteCore.Commands;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandConeExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandCone cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Apex
            var apexGroup = new Model.GroupTreeNode(StringRes.PCD_MSG_APEX, IMGKeyResource.IMG_KEY_APEX);
            node.Add(apexGroup);

            apexGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                apexGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Half Angle
            var angleGroup = new Model.GroupTreeNode(StringRes.PCD_HALF_ANGLE, IMGKeyResource.IMG_KEY_HALF_ANG);
            node.Add(angleGroup);

            // Angle values are formatted with ConvertType.Angle, while the apex point goes to
            // AddProperty unformatted.
            angleGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalAngle.ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                angleGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualAngle.ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Angle to Z
            var angle_zGroup = new Model.GroupTreeNode(StringRes.PCD_ANGLE_TO_Z, IMGKeyResource.IMG_KEY_ANGLE1);
            node.Add(angle_zGroup);

            // Index 0 of the vector-angle collections feeds the angle-to-Z group and index 1 feeds
            // the angle-to-X group, so each collection needs at least two entries.
            angle_zGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalVectorAngles[0].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            // The actual vector angles are indexed only when the cone is measured.
            if (cmd.IsMeasured)
                angle_zGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Angle to X
            var angle_xGroup = new Model.GroupTreeNode(StringRes.PCD_ANGLE_TO_X, IMGKeyResource.IMG_KEY_ANGLE2);
            node.Add(angle_xGroup);

            angle_xGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalVectorAngles[1].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                angle_xGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1].ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            cmd.InsertAsSubNodes(node);
            return node;
        }
    }
}
