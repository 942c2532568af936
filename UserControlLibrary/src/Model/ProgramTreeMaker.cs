/*
 * Builds the display tree for the current program: a collection of root nodes holding a program
 * node, a setup node and one node per command, in command order. Each command becomes a node
 * through the ToTreeNode extension for its concrete class, chosen by a switch on its Type.
 * Commands that follow a move-rotary-axes command are nested under that command's node until the
 * next such command starts a new group. The program and the global manager are captured when the
 * maker is constructed, and each call to Create returns a fresh collection.
 */
using System.Collections.ObjectModel;
using UserControlLibrary.Extensions.ProgramTree;
using UserControlLibrary.Model.ProgramTree;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.External;
using NCLiteCore.Commands.Move;
using NCLiteCore.Commands.SetMachine;
using System;
using Utilities;
using Utility.NC.Metrology;

namespace UserControlLibrary.Model
{
    public class ProgramTreeMaker
    {
        /// <summary>
        /// Captured once at construction, so if another program becomes current later, Create still
        /// builds from this one until a new maker is made.
        /// </summary>
        private Program _currentProgram;
        private GlobalManager _gm;
        public ProgramTreeMaker()
        {
            _currentProgram = ProgramsManager.GetCurrentProgram();
            _gm = Core.GlobalManager;
        }

        /// <summary>
        /// Example: for commands Point, Rotary A, Circle, Plane, Rotary B, Line, the roots are
        /// Program, Setup, Point, A and B, with Circle and Plane under A, Line under B, and A and B
        /// expanded.
        /// </summary>
        public ObservableCollection<ProgramTreeNode> Create()
        {
            var rootNodes = new ObservableCollection<ProgramTreeNode>();

            rootNodes.Add(CreateProgramNode());

            // The setup node always comes second, before any command node.
            rootNodes.Add(_gm.CreateStepupNode());

            // Current rotary group: null until the first move-rotary-axes command, so any commands
            // before it are added as roots.
            CommandTreeNode lastTreeNode = null;
            // The loop also stops as soon as NCGUtility.ApplicationRunning turns false, and the
            // tree built up to that point is returned.
            for (int i = 0; i < _currentProgram.CommandsCount && NCGUtility.ApplicationRunning; i++)
            {
                var command = _currentProgram.GetCommand(i);

                var node = CreateCommandNode(command);
                if (command.Type == CommandType.CommandIdMoveRotaryAxes)
                {
                    // The rotary-axes node must be a CommandTreeNode, the type whose Add takes the
                    // following commands; it replaces any previous group and is expanded so its
                    // children show.
                    lastTreeNode = node as CommandTreeNode;
                    rootNodes.Add(lastTreeNode);
                    lastTreeNode.IsExpanded = true;
                }
                else
                {
                    if (lastTreeNode != null)
                        lastTreeNode.Add(node);
                    else
                        rootNodes.Add(node);
                }
            }


            return rootNodes;

        }

        /// <summary>
        /// A group node named after the program, with the program icon. A non-empty comment becomes
        /// one property child with an empty value and the setup icon; a null or empty comment
        /// leaves the node without children.
        /// </summary>
        private ProgramTreeNode CreateProgramNode()
        {
            var program = new GroupTreeNode(_currentProgram.Name, ImageResource.IMGKeyResource.IMG_KEY_PROGRAM);

            if (!string.IsNullOrEmpty(_currentProgram.Comment))
            {
                var prop = new PropertyTreeNode(_currentProgram.Comment, string.Empty, ImageResource.IMGKeyResource.IMG_KEY_SETUP);
                program.Add(prop);
            }
            return program;
        }


        /// <summary>
        /// The casts matter because ToTreeNode is an extension method, and C# chooses an extension
        /// overload from the static type at compile time. Casting to the concrete command class
        /// selects that class's own overload, while a call on the base Command reaches the generic
        /// one used in the default branch. Each cast assumes the Type value matches the object's
        /// runtime class, or InvalidCastException is thrown.
        /// </summary>
        private ProgramTreeNode CreateCommandNode(Command cmd)
        {
            ProgramTreeNode node = null;
            switch (cmd.Type)
            {
                case CommandType.CommandIdCircleBore:
                case CommandType.CommandIdCircleBoss:
                    node = ((CommandCircle)cmd).ToTreeNode();
                    break;
                case CommandType.CommandShaft:
                    node = (((NCLiteCore.Commands.CommandShaft)cmd).ToTreeNode());
                    break;
                case CommandType.CommandIdPlane:
                    node = ((CommandPlane)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdPoint:
                // A startup point is built by the same CommandPoint overload as an ordinary point.
                case CommandType.CommandStartupPoint:
                    node = ((CommandPoint)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdLine:
                    node = ((CommandLine)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdCylinderBore:
                case CommandType.CommandIdCylinderBoss:
                    node = ((CommandCylinder)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdConeBore:
                case CommandType.CommandIdConeBoss:
                    node = ((CommandCone)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdWeb:
                    node = ((CommandWeb)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdPocket:
                    node = ((CommandPocket)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdCornerOutside:
                case CommandType.CommandIdCornerInside:
                    node = ((CommandCorner)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdSphere:
                    node = ((CommandSphere)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdKeyway:
                    node = ((CommandKeyway)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdKey:
                    node = ((CommandKey)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdFlat:
                    node =  ((CommandFlat)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdMeasure3DCurve:
                    node = ((Measure3DCurveCommand)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdMovePoint:
                    node = ((CommandMovePoint)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdClearancePlane:
                    node = ((CommandClearancePlane)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdOffsetSelect:
                    node = ((CommandSelectWorkOffset)cmd).ToTreeNode();
                    break;
                case CommandType.CommandProbeSelect:
                    node = ((CommandSelectProbe)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdConstructPoint:
                    node = ((CommandConstructPoint)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdConstructLine:
                    node = ((CommandConstructLine)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdConstructCircle:
                    node = ((CommandConstructCircle)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdConstructCylinder:
                    node = ((CommandConstructCylinder)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdLocationAngle:
                    node = ((CommandAngleBetween)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdParallelism:
                    node = ((CommandParallelism)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdPerpendicularity:
                    node = ((CommandPerpendicularity)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdDimensionDistance:
                    node = ((CommandDistance)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdLocationConcentricity:
                    node = ((CommandConcentricity)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdWorkoffsetUpdate:
                    node = ((CommandUpdateWorkOffset)cmd).ToTreeNode();
                    break;
                case CommandType.CommandG68:
                    node = ((CommandG68)cmd).ToTreeNode();
                    break;
                case CommandType.COMMANDIDWritetoUserVariable:
                    node = ((CommandWriteVariable)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdReadVariable:
                    node = ((CommandReadVariable)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdUpdateCuttingToolLen:
                    node = ((CommandUpdateToolLength)cmd).ToTreeNode();
                    break;
                // This node is the one that Create turns into a group root.
                case CommandType.CommandIdMoveRotaryAxes:
                    node = ((CommandMoveRotaryAxes)cmd).ToTreeNode();
                    break;
                case CommandType.CommandIdBeginBodySelect:
                    node = ((CommandSelectSpindle)cmd).ToTreeNode();
                    break;
                default:
                    // Any type without a case of its own gets the generic overload for the base
                    // Command class.
                    node = cmd.ToTreeNode();
                    break;
            }
            return node;
        }
    }
}
