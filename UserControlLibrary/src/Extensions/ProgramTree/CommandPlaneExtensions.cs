/*
 * Builds the program-tree display for a plane command. The result is a command node with a point
 * group and two normal-angle groups. Each group holds the theoretical value, and the actual value
 * is added beside it only once the command is measured. The command then attaches its own
 * sub-nodes through InsertAsSubNodes, after all three groups are in place.
 */
using System.Windows;

using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandPlaneExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandPlane cmd)
        {
            // The command's own image key picks the icon, so the plane node's icon comes from the
            // same GetImageKey call as the other command nodes built here.
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());
            GroupTreeNode measuredPointGroupNode = new GroupTreeNode(StringRes.PCD_MSG_POINT, IMGKeyResource.IMG_KEY_CENTER_POINT);
            cmdNode.Add(measuredPointGroupNode);

            measuredPointGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                measuredPointGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Index 0 labels the group for NominalVectorAngles[0] and index 1 the group for
            // NominalVectorAngles[1]. The angle collections must therefore hold at least two
            // entries, or the indexing below fails.
            string[] group = new string[2]{StringRes.PCD_NORMAL_ANGLE1, StringRes.PCD_NORMAL_ANGLE2};
            GroupTreeNode p1GroupNode = new GroupTreeNode(group[0], IMGKeyResource.IMG_KEY_ANGLE1);
            cmdNode.Add(p1GroupNode);
            // Angles are formatted with ConvertType.Value2, while lengths elsewhere in these trees
            // use ConvertType.Value.
            p1GroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalVectorAngles[0].ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                p1GroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0].ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            GroupTreeNode p2GroupNode = new GroupTreeNode(group[1], IMGKeyResource.IMG_KEY_ANGLE2);
            cmdNode.Add(p2GroupNode);

            p2GroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalVectorAngles[1].ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                p2GroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1].ToString(ConvertType.Value2), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Runs only after the three groups are attached, so the command sees cmdNode with them
            // already in place.
            cmd.InsertAsSubNodes(cmdNode);

            return cmdNode;
        }
    }
}
