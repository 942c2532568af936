/*
 * Builds the tree rows for a tool-length update command and for the feature it references.
 * InsertSubNodes writes the tool source (macro variable or tool pocket), the tool table when a
 * control manufacturer is set, and the offset type. If the selected command is a CommandFeature,
 * it then adds a sub-node for it. Diameter-like features, found through IsDiameterFeature and
 * GetFeatureDiameter, show a single nominal and actual number; any other feature shows its nominal
 * and actual measure points.
 */
using GlobalResource;
using ImageResource;
using Utility.NC.Metrology;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;
using Utilities;
using System.Windows.Forms;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandUpdateToolLengthNodeExtensions
    {
        /// <summary>
        /// Groups features whose size is shown as one number: the circle, cylinder and cone
        /// categories, plus the inner sphere, outer sphere, slot and hole types. A command matched
        /// here but not handled in GetFeatureDiameter is shown as 0.
        /// </summary>
        private static bool IsDiameterFeature(Command cmd)
        {
            if (cmd.CategoryType == CommandType.CIRCLE ||
                 cmd.Type == CommandType.COMMAND_TYPE_SPHERE_INNER ||
                 cmd.Type == CommandType.COMMAND_TYPE_SPHERE_OUTER ||
                 cmd.Type == CommandType.COMMAND_TYPE_SLOT ||
                 cmd.CategoryType == CommandType.CYLINDER || 
                 cmd.CategoryType == CommandType.CONE||
                 cmd.Type == CommandType.COMMAND_TYPE_HOLE)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Both outputs start at 0, so an unmatched command, or a slot that is not a
        /// CommandDistance, reports 0 for both. Spheres report their width values, and slots report
        /// the distance between.
        /// </summary>
        private static void GetFeatureDiameter(Command cmd, out double nomD, out double actD)
        {
            nomD = 0;
            actD = 0;

			if (cmd.CategoryType == CommandType.CIRCLE ||
				cmd.CategoryType == CommandType.CYLINDER ||
				cmd.CategoryType == CommandType.CONE ||
                cmd.Type == CommandType.COMMAND_TYPE_HOLE)
			{
				nomD = cmd.NominalDiameter;
				actD = cmd.ActualDiameter;
			}
			else if (cmd.Type == CommandType.COMMAND_TYPE_SPHERE_INNER ||
					cmd.Type == CommandType.COMMAND_TYPE_SPHERE_OUTER)
			{
				nomD = cmd.NominalWidth;
				actD = cmd.ActualWidth;
			}
			else if (cmd.Type == CommandType.COMMAND_TYPE_SLOT)
			{
				CommandDistance temp = cmd as CommandDistance;
				if (temp != null)
				{
					nomD = temp.NominalDistanceBetween;
					actD = temp.ActualDistanceBetween;
				}
			}
		}
        public static void InsertSubNodes(this CommandUpdateToolLength cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // An extension method can be called on a null reference; a null command adds no rows.
            if (cmd != null)
            {
                if (cmd.IsUseVariable)
                {
                    programViewObj.AddProperty(root, StringRes.PCD_MACRO_VARIABLE, cmd.VariableValue.ToString(), IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);
                }
                else
                {
                    programViewObj.AddProperty(root, StringRes.PCD_NODE_TOOL_POCKET, cmd.ToolNumber.ToString(), IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);
                }
                MachineManager machineManager = Core.MachineManager;
                // When no control manufacturer is set, the tool-table row is left out.
                if (machineManager.CtrlManufacturer != eControlModel.None)
                {
                    programViewObj.AddProperty(root, StringRes.PCD_NODE_TOOL_TABLE, GlobalEnumToString.ToolTableTypeToString[cmd.ToolTableType], IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);
                }
                programViewObj.AddProperty(root, StringRes.PCD_NODE_TOOL_OFFSET_TYPE, GlobalEnumToString.ToolOffsetTypeMap[cmd.OffsetType], IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN);

                if (cmd.SelectedCommand != null)
                {
                    CommandFeature cmdFeat = cmd.SelectedCommand as CommandFeature;

                    // A selected command that is not a CommandFeature ends the method here; the
                    // tool rows already written stay, but no feature sub-node is added.
                    if (cmdFeat == null) return;

                    bool isDiameterFeature = IsDiameterFeature(cmd.SelectedCommand);
                    // create command node
                    TreeNode commandNode = programViewObj.CreateSubNode(root, cmdFeat.DisplayName, Global.get_CommandImageKey(cmd.SelectedCommand.Type));

                    // put node text theo and actual
                    double cmdNomD = 0;
                    double cmdActD = 0;
                    if (isDiameterFeature)
                    {
                        GetFeatureDiameter(cmd.SelectedCommand, out cmdNomD, out cmdActD);
                    }

                    // Diameter features show the number as plain text under the Diameter label,
                    // while other features show the nominal point under the nominal label.
                    if (isDiameterFeature)
                    {
                        programViewObj.AddProperty(commandNode, StringRes.PCD_MSG_DIAMETER, cmdNomD.ToString(), IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
                    }
                    else
                    {
                        programViewObj.AddProperty(commandNode, StringRes.PCD_THEO, cmdFeat.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
                    }

                    // The actual row depends on the referenced feature's own IsMeasured, not on
                    // the tool-length command.
                    if (cmdFeat.IsMeasured)
                    {
                        if (isDiameterFeature)
                        {
                            programViewObj.AddProperty(commandNode, StringRes.PCD_ACTUAL, cmdActD.ToString(), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                        }
                        else
                        {
                            programViewObj.AddProperty(commandNode, StringRes.PCD_ACTUAL, cmdFeat.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                        }
                    }
                }
            }
        }
    }
}
