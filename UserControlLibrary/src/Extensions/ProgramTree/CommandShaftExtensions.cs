/*
 * Builds the program-tree node for a shaft command. The node has a centre group and a diameter
 * group, each with the theoretical value and, only when IsMeasured is true, the actual value. Any
 * sub-nodes the command inserts itself follow.
 */
using System.Windows;

using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandShaftExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandShaft cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());
            GroupTreeNode measuredPointGroupNode = new GroupTreeNode(StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            cmdNode.Add(measuredPointGroupNode);

            measuredPointGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                measuredPointGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            GroupTreeNode diaGroupNode = new GroupTreeNode(StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            cmdNode.Add(diaGroupNode);

            // The diameter is formatted with ConvertType.Value, the length format, while the
            // centre is passed as a point.
            diaGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalDiameter.ToString(ConvertType.Value), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                diaGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualDiameter.ToString(ConvertType.Value), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
            
            // Runs only after both groups are attached to cmdNode.
            cmd.InsertAsSubNodes(cmdNode);

            return cmdNode;
        }
    }
}
