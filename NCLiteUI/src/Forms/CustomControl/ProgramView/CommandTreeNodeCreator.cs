/*
 * Dispatches building of a command's tree children by its CommandType. Each case casts the base
 * Command to the concrete class tied to that type and calls that class's InsertSubNodes extension.
 * Each extension adds property and reference nodes under the given root through
 * ProgramViewManager's node helpers. Types with no case here fall back to the InsertSubNodes
 * member on the base Command type. ProgramViewManager calls this once per command while rebuilding
 * the tree, when adding a command that has a feature, and again after clearing a node's children
 * on update.
 */
namespace NCLiteUI.Forms.CustomControl.ProgramView
{
    using ImageResource;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using NCLiteCore.Commands.External;
    using NCLiteCore.Commands.Move;
    using NCLiteCore.Commands.ConstructedFeature;
    using NCLiteCore.Commands.SetMachine;
    using System.Windows.Forms;
    using NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions;
    using global::Utility.NC.Metrology;
    public class CommandTreeNodeCreator
    {
        // Insert the node building for individual command. 
        public static void InsertSubNodes(Command cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Every case relies on the command object really being of the class named in its cast.
            // If the object is of another class, `as` yields null and the extension receives a
            // null command.
            switch (cmd.Type)
            {
                // The plain and plus circle variants share one class and one child layout.
                case CommandType.CIRCLE:
                case CommandType.CIRCLE_PLUS:
                    (cmd as CommandCircle).InsertSubNodes(programViewObj, root);
                    break;
                // Cylinder shafts get their own builder, separate from the internal and external
                // cylinder types below.
                case CommandType.CYLINDER_SHAFT:
                    (cmd as CommandShaft).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.PLANE:
                    (cmd as CommandPlane).InsertSubNodes(programViewObj, root);
                    break;
                // Both round-point variants, including the three-axis one, are shown through the
                // CommandPoint builder.
                case CommandType.ROUND_POINT:
                case CommandType.ROUND_POINT_3_AXES:
                    (cmd as CommandPoint).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.LINE:
                    (cmd as CommandLine).InsertSubNodes(programViewObj, root);
                    break;
                // Internal and external cylinders differ only by type value and share the
                // CommandCylinder layout. The cone and corner pairs below follow the same pattern.
                case CommandType.CYLINDER_INTERNAL:
                case CommandType.CYLINDER_EXTERNAL:
                    (cmd as CommandCylinder).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.CONE_INTERNAL:
                case CommandType.CONE_EXTERNAL:
                    (cmd as CommandCone).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.WEB:
                    (cmd as CommandWeb).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.POCKET:
                    (cmd as CommandPocket).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.CORNER_IN:
                case CommandType.CORNER_OUT:
                    (cmd as CommandCorner).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.SPHERE:
                    (cmd as CommandSphere).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.KEY_WAY:
                    (cmd as CommandKeyway).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.KEY:
                    (cmd as CommandKey).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.FLAT:
                    (cmd as CommandFlat).InsertSubNodes(programViewObj, root);
                    break;
                // The MEASURE3D type maps to Measure3DCurveCommand, whose class name does not
                // follow the Command prefix used by the other cases.
                case CommandType.MEASURE3D:
                    (cmd as Measure3DCurveCommand).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.MOVE_POINT:
                    (cmd as CommandMovePoint).InsertSubNodes(programViewObj, root);
                    break;
                // Machine-setup commands such as clearance plane, work offset and probe selection
                // also get children here, even though UpdateProgramTreeView gives some of them
                // special top-level handling.
                case CommandType.CLEARANCE_PLANE:
                    (cmd as CommandClearancePlane).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.WORK_OFFSET:
                    (cmd as CommandSelectWorkOffset).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.PROBE_SELECT:
                    (cmd as CommandSelectProbe).InsertSubNodes(programViewObj, root);
                    break;
                // Constructed features and the relation checks that follow, such as angle between,
                // concentricity and distance, list their source commands as child nodes in their
                // builders.
                case CommandType.CONSTRUCT_POINT:
                    (cmd as CommandConstructPoint).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.CONSTRUCT_LINE:
                    (cmd as CommandConstructLine).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.CONSTRUCT_CIRCLE:
                    (cmd as CommandConstructCircle).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.CONSTRUCT_CYLINDER:
                    (cmd as CommandConstructCylinder).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.ANGLE_BETWEEN:
                    (cmd as CommandAngleBetween).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.PARALLELISM:
                    (cmd as CommandParallelism).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.PERPENDICULARITY:
                    (cmd as CommandPerpendicularity).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.DISTANCE:
                    (cmd as CommandDistance).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.CONCENTRICITY:
                    (cmd as CommandConcentricity).InsertSubNodes(programViewObj, root);
                    break;
                // Variable, tool compensation, rotary axes and spindle commands are set-machine or
                // external commands. They are dispatched the same way as the measured features.
                case CommandType.UPDATE_WORK_OFFSET:
                    (cmd as CommandUpdateWorkOffset).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.G68:
                    (cmd as CommandG68).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.WRITE_VARIABLE:
                    (cmd as CommandWriteVariable).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.READ_VARIABLE:
                    (cmd as CommandReadVariable).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.TOOL_COMP:
                    (cmd as CommandUpdateToolLength).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.MOVE_ROTARY_AXES:
                    (cmd as CommandMoveRotaryAxes).InsertSubNodes(programViewObj, root);
                    break;
                case CommandType.SELECT_SPINDLE:
                    (cmd as CommandSelectSpindle).InsertSubNodes(programViewObj, root);
                    break;
                // Any type without a case here, including any new CommandType, uses the base
                // Command's member. Adding a specific layout for a type therefore needs both a
                // class-specific builder and a case here.
                default:
                    cmd.InsertSubNodes(programViewObj, root);
                    break;
            };
        }
    }

}
