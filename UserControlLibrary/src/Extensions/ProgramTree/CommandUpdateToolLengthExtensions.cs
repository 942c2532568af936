/*
 * Builds the program-tree node for an update-tool-length command. The node shows where the tool
 * comes from, the tool table, the offset type, and a group for the selected feature command.
 * IsDiameterFeature decides whether that group shows size values from GetFeatureDiameter or the
 * feature's measure points. The controller type from Core.MachineManager decides whether the tool
 * table line appears at all.
 */
using System.Windows;

using GlobalResource;

using Kinematics;

using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;

using Utilities;
using Utility.NC.Metrology;

using UserControlLibrary.Model;

using ImageResource;


namespace UserControlLibrary.Extensions.ProgramTree
{        
    public static class CommandUpdateToolLengthExtensions
    {
        /// <summary>
        /// Returns nominal and actual size for a feature. Cylinders, circles, spheres and diameter
        /// features give their diameter, slots and ridges give their width, and a two-command
        /// distance gives its distance between. Anything else, or a TwoCmdDistance that is not a
        /// CommandDistance, leaves both outputs at zero.
        /// </summary>
        private static void GetFeatureDiameter( Command cmd, out double nomD, out double actD )
        {
            nomD = 0;
            actD = 0;

            // CYLINDER, CIRCLE and SPHERE are tested on CategoryType, while the other kinds are
            // tested on Type.
            if ( cmd.CategoryType == CommandType.CYLINDER ||
                    cmd.CategoryType == CommandType.CIRCLE ||
                    cmd.CategoryType == CommandType.SPHERE ||
                    cmd.Type == CommandType.DiameterFeature )
            {
                nomD = cmd.NominalDiameter;
                actD = cmd.ActualDiameter;
            }
            else if ( cmd.Type == CommandType.GeneralSlot ||
                     cmd.Type == CommandType.Ridge )
            {
                nomD = cmd.NominalWidth;
                actD = cmd.ActualWidth;
            }
            else if ( cmd.Type == CommandType.TwoCmdDistance )
            {
                // If the cast fails, both values stay at the zero set above.
                CommandDistance cmdD = cmd as CommandDistance;

                if ( cmdD != null )
                {
                    nomD = cmdD.NominalDistanceBetween;
                    actD = cmdD.ActualDistanceBetween;
                }
            }
        }

        /// <summary>
        /// Lists exactly the command kinds GetFeatureDiameter handles, so a true result always
        /// reaches one of its branches. The two lists must be changed together.
        /// </summary>
        private static bool IsDiameterFeature(Command cmd)
        {
            if (cmd.CategoryType == CommandType.CYLINDER ||
                cmd.Type == CommandType.GeneralSlot ||
                cmd.Type == CommandType.Ridge ||
                cmd.Type == CommandType.TwoCmdDistance ||
                cmd.CategoryType == CommandType.CIRCLE ||
                cmd.CategoryType == CommandType.SPHERE ||
                cmd.Type == CommandType.DiameterFeature )
                return true;
            else
                return false;
        }


        public static ProgramTreeNode ToTreeNode(this CommandUpdateToolLength cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            // When a macro variable is used, its value is shown instead of the tool pocket number.
            if (cmd.IsUseVariable)
            {
                cmdNode.AddProperty(StringRes.PCD_MACRO_VARIABLE, cmd.VariableValue.ToString(), IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);
            }
            else
            {
                cmdNode.AddProperty(StringRes.PCD_NODE_TOOL_POCKET, cmd.ToolNumber.ToString(), IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);
            }

            MachineManager mgr = Core.MachineManager;
            // Controllers reported as eControlModel.Heidenhain get no tool table line; all others
            // show the table type.
            if (mgr.CtrlManufacturer != eControlModel.Heidenhain)
            {
                cmdNode.AddProperty(StringRes.PCD_NODE_TOOL_TABLE, GlobalEnumToString.ToolTableTypeToString[cmd.ToolTableType], IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);
            }

            cmdNode.AddProperty(StringRes.PCD_NODE_TOOL_OFFSET_TYPE, GlobalEnumToString.ToolOffsetTypeMap[cmd.OffsetType], IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);

            if (cmd.SelectedCommand != null)
            {
                // A selected command that is not a CommandFeature adds no group at all.
                CommandFeature cf = cmd.SelectedCommand as CommandFeature;

                if (cf != null)
                {
                    bool bDiam = IsDiameterFeature(cmd.SelectedCommand);

                    GroupTreeNode gpnode = new GroupTreeNode(cf.DisplayName, cf.GetImageKey());

                    cmdNode.Add(gpnode);

                    double nomD = 0, actD = 0;

                    if (bDiam)
                    {
                        // For size-type features, nomD and actD come from GetFeatureDiameter;
                        // otherwise they stay at zero and are not shown.
                        GetFeatureDiameter(cmd.SelectedCommand, out nomD, out actD);
                    }
                    if (bDiam)
                    {
                        // The size is shown with plain ToString rather than a ConvertType format,
                        // under the diameter label, even for widths and distances.
                        gpnode.AddProperty(StringRes.PCD_MSG_DIAMETER, nomD.ToString(), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
                    }
                    else
                    {
                        gpnode.AddProperty(StringRes.PCD_THEO, cf.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
                    }

                    // The actual line depends on whether the selected feature is measured, not on
                    // the update command itself.
                    if (cf.IsMeasured)
                    {
                        if (bDiam)
                        {
                            gpnode.AddProperty(StringRes.PCD_ACTUAL, actD.ToString(), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                        }
                        else
                        {
                            gpnode.AddProperty(StringRes.PCD_ACTUAL, cf.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                        }
                    }
                }
            }

            return cmdNode;
        }
    }
}
