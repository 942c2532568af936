/*
 * Builds the program-tree node for a sphere command, with a diameter group first and a centre
 * group second. This is the reverse of the shaft tree, where the centre comes first. Each group
 * holds the theoretical value and, only once measured, the actual value.
 */
using System.Windows;

using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;


namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandSphereExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandSphere cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());
            GroupTreeNode diaGroupNode = new GroupTreeNode(StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_SPHERE_DIAM);
            cmdNode.Add(diaGroupNode);

            // The diameter uses ConvertType.Value, the same length format as the shaft tree.
            diaGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalDiameter.ToString(ConvertType.Value), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                diaGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualDiameter.ToString(ConvertType.Value), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            GroupTreeNode centerGroupNode = new GroupTreeNode(StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_SPHERE_CENTER);
            cmdNode.Add(centerGroupNode);

            centerGroupNode.AddProperty(StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                centerGroupNode.AddProperty(StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Runs after both groups exist, so it sees cmdNode with the diameter and centre groups
            // attached.
            cmd.InsertAsSubNodes( cmdNode );

            return cmdNode;
        }
    }
}
