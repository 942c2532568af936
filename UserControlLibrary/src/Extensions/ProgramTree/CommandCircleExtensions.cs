/*
 * Turns a circle command into a program-tree node with a center group and a diameter group. Each
 * group shows the nominal value and, when IsMeasured holds, the actual value. InsertAsSubNodes
 * runs after both groups, so any children it adds appear below center and diameter.
 */
using Utilities;
using NCLiteCore.Commands;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandCircleExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandCircle cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Center
            var centerGroup = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_MSG_CENTER, ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            node.Add(centerGroup);

            // The center point goes to AddProperty as the point object itself, not as a formatted
            // string.
            centerGroup.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.NominalMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                centerGroup.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            //Diameter
            var diamGroup = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_MSG_DIAMETER, ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            node.Add(diamGroup);

            // The diameter is formatted with the default ConvertType member, whereas angle values
            // in these builders pass ConvertType.Angle.
            diamGroup.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.NominalDiameter.ToString(default(ConvertType)), ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                diamGroup.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualDiameter.ToString(default(ConvertType)), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            cmd.InsertAsSubNodes(node);
            return node;
        }
    }
}
