/*
 * Describes a clearance-plane command as a tree node with two direct properties and no groups. The
 * first is the plane height, formatted with the default ConvertType, and the second is the work
 * face.
 */
using Utilities;
using NCLiteCore.Commands.Move;
using ImageResource;
using GlobalResource;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandClearancePlaneExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandClearancePlane cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            node.AddProperty(StringRes.PCD_MSG_PLANE_HEIGHT, cmd.ClearancePlaneHeight.ToString(default(ConvertType)), IMGKeyResource.IMG_KEY_HEIGHT);
            // The face label is read from the MeasureFaceToString dictionary by cmd.Face, and the
            // face enum's name serves as the image key.
            node.AddProperty(StringRes.PCD_WORK_FACE, Utilities.GlobalEnumToString.MeasureFaceToString[cmd.Face], cmd.Face.ToString());

            return node;
        }
    }
}
