/*
 * Turns a corner command into a tree node with corner-point, start-angle and corner-angle groups,
 * in that order. Each group shows the nominal value and adds the actual one only when IsMeasured
 * is true. InsertAsSubNodes is called last, so any children it adds come after the three groups.
 */
using GlobalResource;
using ImageResource;
using NCLiteCore.Commands;
using Utilities;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandCornerExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandCorner cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Corner Point
            var pointGroup = new Model.GroupTreeNode(StringRes.PCD_MSG_CORNER_POINT, IMGKeyResource.IMG_KEY_CORNER_POINT);
            node.Add(pointGroup);

            pointGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                pointGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Start Angle
            var angleGroup = new Model.GroupTreeNode(StringRes.PCD_START_ANGLE, IMGKeyResource.IMG_KEY_START_ANG);
            node.Add(angleGroup);

            // Both the start angle and the corner angle are formatted with ConvertType.Angle,
            // while the corner point above is passed as a point object.
            angleGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalAngleStart.ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                angleGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualAngleStart.ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Corner Angle
            var cornerAngleGroup = new Model.GroupTreeNode(StringRes.PCD_CORNER_ANGLE, IMGKeyResource.IMG_KEY_INCLUDE_ANG);
            node.Add(cornerAngleGroup);

            cornerAngleGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalAngle.ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                cornerAngleGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualAngle.ToString(ConvertType.Angle), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            cmd.InsertAsSubNodes(node);
            return node;
        }
    }
}
