/*
 * Builds the program-tree display for a point command. The command node gets a work-face property,
 * then a location group with the theoretical point and, once measured, the actual point. The
 * command's own sub-nodes are inserted at the end.
 */
using System.Windows;

using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandPointExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandPoint cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());
            // The face's text is looked up through MeasureFaceToString for display, while the
            // face's enum name serves directly as the image key.
            cmdNode.AddProperty(StringRes.PCD_WORK_FACE, GlobalEnumToString.MeasureFaceToString[cmd.Face], cmd.Face.ToString());

            GroupTreeNode measuredPointGroupNode = new GroupTreeNode(StringRes.PCD_LOCATION, IMGKeyResource.IMG_KEY_POSITION);
            cmdNode.Add(measuredPointGroupNode);

            measuredPointGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                measuredPointGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            cmd.InsertAsSubNodes(cmdNode);

            return cmdNode;
        }
    }
}
