/*
 * Builds the program-tree node for an update-work-offset command. The node shows the target work
 * offset name, then one group for each mapped axis that has a feature command. Each group shows
 * that feature, the actual value GetCommandValue derives for the axis and, when that axis's offset
 * entry is in use, the offset value. Rotary axes A, B and C take their label from the command and
 * use the Value2 format; other axes use the enum name and the Value format.
 */
using System.Windows;

using GlobalResource;

using Kinematics;

using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;



namespace UserControlLibrary.Extensions.ProgramTree
{        
    public static class CommandUpdateWorkOffsetExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandUpdateWorkOffset cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            cmdNode.AddProperty( StringRes.PCD_WORK_OFFSET, cmd.UpdatedWkoName, IMGKeyResource.IMG_KEY_WORKOFFSET_SET );

            double nom = 0, act = 0;
            string axis = string.Empty;
            string header;

            // AxisMap, Features and Offset are read by the same index, so Features and Offset need
            // at least AxisMap.Count entries. A null feature skips its axis entirely.
            for (int i = 0; i < cmd.AxisMap.Count; ++i)
            {
                Command child = cmd.Features[i];
                MachineAxesEnum axisName = cmd.AxisMap[i];

                if (child != null)
                {
                    bool isRotAxis = axisName == MachineAxesEnum.A ||
                                     axisName == MachineAxesEnum.B ||
                                     axisName == MachineAxesEnum.C;

                    // Example: axis X is labelled "X", while axis B is labelled with whatever
                    // GetDisplayNameFromNCGAxis returns for B.
                    axis = isRotAxis ? cmd.GetDisplayNameFromNCGAxis( axisName ) : axisName.ToString();

                    header = string.Format("{0} {1}", axis, StringRes.PCD_AXIS);

                    GroupTreeNode cnode = new GroupTreeNode(header, IMGKeyResource.IMG_KEY_OFFSET );

                    cmdNode.Add(cnode);

                    cnode.Add(new GroupTreeNode(child.DisplayName, child.GetImageKey()));

                    // GetCommandValue fills nom and act for this axis and feature; only act is
                    // displayed.
                    cmd.GetCommandValue(axisName, child, out nom, out act);

                    ConvertType cvtType = ConvertType.Value;

                    if (isRotAxis)
                        cvtType = ConvertType.Value2;

                    cnode.AddProperty(axis, act.ToString( cvtType ), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

                    // The offset line appears only for entries marked Used, formatted the same way
                    // as the actual value.
                    if (cmd.Offset[i].Used)
                    {
                        header = string.Format("{0} {1}", axis, StringRes.PCD_NODE_OFFSET);

                        cnode.AddProperty( header, cmd.Offset[i].Val.ToString( cvtType ), IMGKeyResource.IMG_KEY_OFFSET);
                    }
                }
            }

            return cmdNode;
        }
    }
}
