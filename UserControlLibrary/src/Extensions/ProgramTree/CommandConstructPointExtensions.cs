/*
 * Builds a tree node for a constructed point. It adds a group naming the construction type, groups
 * for the two source commands, and a location group. The location group holds the nominal point
 * and, when Status equals Measured, the actual point.
 */
using Utilities;
using GlobalResource;
using ImageResource;
using NCLiteCore.Commands.ConstructedFeature;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandConstructPointExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandConstructPoint cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Constructed point Type
            var nodeType = IMGKeyResource.IMG_KEY_BLANK;
            if (cmd.PointType == TypeOfPointConstruction.Intersect) nodeType = IMGKeyResource.IMG_KEY_INTERSECT_POINT;
            else if (cmd.PointType == TypeOfPointConstruction.Middle) nodeType = IMGKeyResource.IMG_KEY_MID_POINT;
            else if (cmd.PointType == TypeOfPointConstruction.Project) nodeType = IMGKeyResource.IMG_KEY_PROJECT_POINT;

            // The label is looked up in TypeOfPointToString by PointType, so each point type that
            // can occur needs a key there.
            var pointType = new Model.GroupTreeNode(GlobalEnumToString.TypeOfPointToString[cmd.PointType], nodeType);
            node.Add(pointType);

            //commandList
            node.Add(new Model.GroupTreeNode(cmd.FirstCommand.DisplayName, cmd.FirstCommand.GetImageKey()));
            node.Add(new Model.GroupTreeNode(cmd.SecondCommand.DisplayName, cmd.SecondCommand.GetImageKey()));

            //MesarePoint
            var centerGroup = new Model.GroupTreeNode(StringRes.PCD_LOCATION, IMGKeyResource.IMG_KEY_POSITION);
            node.Add(centerGroup);

            centerGroup.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                centerGroup.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            return node;
        }
    }
}
