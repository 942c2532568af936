/*
 * Builds the detail rows shown under a command's node in the program tree view, one static class
 * per command type, each with an InsertSubNodes extension method. Every method takes the command,
 * the ProgramViewManager and the command's root TreeNode, then calls CreateSubNode to add grouping
 * nodes and AddProperty to attach value rows to the root or to those nodes. Most groups show a
 * nominal (THEO) row at all times and an actual row only once the command is measured. The line,
 * plane, pocket and point builders end by passing the same root to
 * CommandFeatureNodeExtensions.InsertSubNodes, so its rows come after their own. Some rows depend
 * on global state rather than on the command: the OEM type in NCGUtility and, for the rotary-axes
 * move, the machine's current spindle.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ImageResource;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    /// <summary>
    /// Shows a G68 command as up to three axis groups (major, minor, rotation), each wrapping a
    /// node for the command it references, followed by a work plane node.
    /// </summary>
    public static class CommandG68Extensions
    {
        // work plane string
        private static string getWorkPlaneText(MeasurementFace plane)
        {
            // Maps the G68 work plane to its two-letter label. Any face other than the three
            // planes leaves the empty string as the label.
            string strPlane = string.Empty;

            switch (plane)
            {
                case MeasurementFace.YZ_PLANE:
                    strPlane = "YZ";
                    break;

                case MeasurementFace.ZX_PLANE:
                    strPlane = "ZX";
                    break;

                case MeasurementFace.XY_PLANE:
                    strPlane = "XY";
                    break;
            }

            return strPlane;
        }

        // work plane image id
        private static string getWorkPlaneImageId(MeasurementFace plane)
        {
            // Gives the image key for a work plane as the name of the matching FaceAlign member.
            // Planes outside the three cases get the empty string.
            string strPlane = string.Empty;

            switch (plane)
            {
                case MeasurementFace.YZ_PLANE:
                    strPlane = FaceAlign.YZ.ToString();
                    break;

                case MeasurementFace.ZX_PLANE:
                    strPlane = FaceAlign.ZX.ToString();
                    break;

                case MeasurementFace.XY_PLANE:
                    strPlane = FaceAlign.XY.ToString();
                    break;
            }

            return strPlane;
        }

        /// <summary>
        /// Each axis group is added only when its referenced command is set, so a G68 with only a
        /// rotation shows just the rotation group and the work plane node.
        /// </summary>
        public static void InsertSubNodes(this CommandG68 cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // A null command adds nothing, not even the work plane node, because the rest of the
            // method depends on this check.
            if (cmd != null)
            {
                
                TreeNode child;

                int major, minor, normal;
                // DetermineAxes turns the work plane into axis indices. The major and minor
                // indices are passed to GetCommandValue so each value is read along the matching
                // axis of that plane.
                AxesUtility.DetermineAxes(cmd.G68WorkPlane, out major, out minor, out normal);

                double val, offset;

                // Major Axis
                if (cmd.MajorCommand != null)
                {
                    // Two levels are built: a labelled group node under the root, then a node for
                    // the referenced command under it, named by its DisplayName and iconed by its
                    // command type. The value rows hang on the inner node.
                    child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_NODE_MAJOR, IMGKeyResource.IMG_KEY_POSITION);
                    // GetCommandValue fills both val and offset, and the row below shows the
                    // offset output with linear conversion.
                    cmd.GetCommandValue(cmd.G68WorkPlane, major, cmd.MajorCommand, out val, out offset);

                    // Sub node
                    child = programViewObj.CreateSubNode(child, cmd.MajorCommand.DisplayName, Global.get_CommandImageKey(cmd.MajorCommand.Type));

                    programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_NODE_MAJOR, offset, IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.LINEAR_DIS);
                    // OffsetValues is indexed by role: 0 for major, 1 for minor, 2 for rotation.
                    // An offset row appears only when that entry exists and is flagged Used.
                    if (cmd.OffsetValues[0] != null && cmd.OffsetValues[0].Used)
                        programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_NODE_OFFSET, cmd.OffsetValues[0].Val, IMGKeyResource.IMG_KEY_OFFSET, ConvertType.LINEAR_DIS);
                }

                // Minor Axis
                if (cmd.MinorCommand != null)
                {
                    child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_NODE_MINOR, IMGKeyResource.IMG_KEY_POSITION);
                    cmd.GetCommandValue(cmd.G68WorkPlane, minor, cmd.MinorCommand, out val, out offset);

                    child = programViewObj.CreateSubNode(child, cmd.MinorCommand.DisplayName, Global.get_CommandImageKey(cmd.MinorCommand.Type));

                    // Same layout as the major group, reading the minor axis index and
                    // OffsetValues[1].
                    programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_NODE_MINOR, offset, IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.LINEAR_DIS);
                    if (cmd.OffsetValues[1] != null && cmd.OffsetValues[1].Used)
                        programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_NODE_OFFSET, cmd.OffsetValues[1].Val, IMGKeyResource.IMG_KEY_OFFSET, ConvertType.LINEAR_DIS);
                }

                if (cmd.RotateCommand != null)
                {
                    child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_NODE_ROTATION, IMGKeyResource.IMG_KEY_START_ANG);
                    // Rotation passes -1 where the axis groups pass an axis index, and its rows
                    // use angular conversion instead of linear.
                    cmd.GetCommandValue(cmd.G68WorkPlane, -1, cmd.RotateCommand, out val, out offset);

                    // Sub node
                    child = programViewObj.CreateSubNode(child, cmd.RotateCommand.DisplayName, Global.get_CommandImageKey(cmd.RotateCommand.Type));

                    programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_NODE_ROTATION, offset, IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
                    if (cmd.OffsetValues[2] != null && cmd.OffsetValues[2].Used)
                        programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_NODE_OFFSET, cmd.OffsetValues[2].Val, IMGKeyResource.IMG_KEY_OFFSET, ConvertType.ANGULAR_DIS);
                }

                // The work plane node is created last, after whichever axis groups were added. It
                // uses the label and image key from the two helpers above.
                if (cmd != null)
                {
                    // Work plane
                    programViewObj.CreateSubNode(root, getWorkPlaneText(cmd.G68WorkPlane), getWorkPlaneImageId(cmd.G68WorkPlane));
                }
            }
        }
    }

    /// <summary>
    /// Shows one angle group with the nominal angle, plus the actual angle once the key command is
    /// measured. Both rows use angular conversion.
    /// </summary>
    public static class CommandKeyNodeExtensions
    {
        public static void InsertSubNodes(this CommandKey cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode child =
                programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_ANGLE,
                                             IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);

            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalAngle,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);

            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualAngle,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }
        }
    }

    /// <summary>
    /// Builds the same angle group as the key command, with the nominal angle always shown and the
    /// actual angle added only after measuring.
    /// </summary>
    public static class CommandKeywayNodeExtensions
    {
        public static void InsertSubNodes(this CommandKeyway cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode child =
                programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_ANGLE,
                                             IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);

            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalAngle,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);

            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualAngle,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }
        }
    }

    public static class CommandLineNodeExtensions
    {
        /// <summary>
        /// Adds a start-point group and an angle-to-X group, each with nominal and measured rows.
        /// The point rows pass no ConvertType, while the direction angle rows convert as angles.
        /// </summary>
        public static void InsertSubNodes(this CommandLine cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode child;

            // Nominal point
            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_LINE_START,
                                                 IMGKeyResource.IMG_KEY_LINE_START);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_ANGLE_TO_X,
                                                 IMGKeyResource.IMG_KEY_ANGLE1);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.Nominal2DDirectionAngle,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.Actual2DDirectionAngle,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }

            // Runs after the line's own groups, so the shared rows appear below the start point
            // and angle.
            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }

    public static class CommandMovePointNodeExtensions
    {
        /// <summary>
        /// Adds one position row directly on the root, with no grouping node and no measured value.
        /// </summary>
        public static void InsertSubNodes(this NCLiteCore.Commands.Move.CommandMovePoint cmd, ProgramViewManager programViewObj,
                                          TreeNode root)
        {
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_MSG_POSITION, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_POSITION);
        }
    }

    public static class CommandMoveRotaryAxesNodeExtensions
    {
        /// <summary>
        /// Rows go straight onto the root in this order: safe position, one angle row per rotary
        /// axis, the optional W row, then the primary direction row.
        /// </summary>
        public static void InsertSubNodes(this NCLiteCore.Commands.CommandMoveRotaryAxes cmd, ProgramViewManager programViewObj,
                                          TreeNode root)
        {
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_MSG_SAFE_POSITION, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_POSITION);

            // Rotary axes
            List<RotaryAxisData> axesList;
            // GetAxesList hands back the axis list through an out parameter. The loop below adds
            // one row per entry in list order, so an empty list adds no axis rows.
            cmd.GetAxesList(out axesList);

            foreach (RotaryAxisData data in axesList)
            {
                // Each axis row is labelled with the axis's own DisplayName and shows its
                // TargetValue converted as an angle.
                programViewObj.AddProperty(root, data.DisplayName, data.TargetValue, IMGKeyResource.IMG_KEY_ANGLE1, ConvertType.ANGULAR_DIS);
            }
            
            // W-axis
            var core = Core.MachineManager;
            // The W stroke-end row appears only for the DRALAVIA OEM, and only while the machine's
            // current spindle is the sub spindle, not the spindle stored in this command.
            if (NCGUtility.OEM == eOEMType.DRALAVIA && core.GetMachineSpindle() == Kinematics.eSpindleType.SubSpindle)
            {
                programViewObj.AddProperty(root, @"W", cmd.StrokeEndPosition, IMGKeyResource.IMG_KEY_POSITION,
                    ConvertType.LINEAR_POS);
            }
            
            // Primary Direction
            if (NCGUtility.OEM != eOEMType.MELDETRA)
            {
                // The label comes from the PrimaryDirectionToString lookup keyed by the enum
                // value. The enum's name is passed in the slot where other calls pass an image
                // key. MELDETRA machines get no primary direction row.
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_MSG_PRIMARY_DIRECTION,
                    GlobalEnumToString.PrimaryDirectionToString[cmd.PrimaryDirection],
                    cmd.PrimaryDirection.ToString());
            }
        }
    }

    public static class CommandMoveRotaryTableNodeExtensions
    {
        /// <summary>
        /// Shows the safe position and the rotation angles as two rows on the root. No measured
        /// values are shown.
        /// </summary>
        public static void InsertSubNodes(this NCLiteCore.Commands.Move.CommandMoveRotaryTable cmd,
                                          ProgramViewManager programViewObj, TreeNode root)
        {
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_MSG_SAFE_POSITION, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_POSITION);

            // RotAngles is shown as one property, converted as angles like the rotary-axes move.
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_ANGLE, cmd.RotAngles,
                                       IMGKeyResource.IMG_KEY_ANGLE1, ConvertType.ANGULAR_DIS);
        }
    }

    public static class CommandNodeExtensions
    {
        /// <summary>
        /// The overload for the base Command type adds nothing. Extension methods are chosen from
        /// the static type at compile time, so a call through a variable typed as Command lands
        /// here even when the object is a more specific command.
        /// </summary>
        public static void InsertSubNodes(this Command cmd, ProgramViewManager programViewObj, TreeNode root)
        {
        }
    }

    public static class CommandPlaneNodeExtensions
    {
        /// <summary>
        /// Adds a point group and two normal-angle groups, each with a nominal row and, once
        /// measured, an actual row. After that, the shared feature rows are added.
        /// </summary>
        public static void InsertSubNodes(this CommandPlane cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Nominal point
            TreeNode child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_MSG_POINT,
                                                          IMGKeyResource.IMG_KEY_CENTER_POINT);

            // Nominal values
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            // Actual values
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // keyNames[0] and keyNames[1] label the groups for NominalVectorAngles[0] and [1]. The
            // matching indices keep each label paired with its angle.
            var keyNames = new string[] { GlobalResource.StringRes.PCD_NORMAL_ANGLE1, GlobalResource.StringRes.PCD_NORMAL_ANGLE2 };

            // Vector angles
            child = programViewObj.CreateSubNode(root, keyNames[0], IMGKeyResource.IMG_KEY_ANGLE1);

            // Nominal values
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalVectorAngles[0],
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);

            // Actual values
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0],
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }

            // Vector angles
            child = programViewObj.CreateSubNode(root, keyNames[1], IMGKeyResource.IMG_KEY_ANGLE2);

            // Nominal values
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalVectorAngles[1],
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);

            // Actual values
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1],
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }

            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }

    public static class CommandPocketNodeExtensions
    {
        /// <summary>
        /// Adds a center group, an angle-to-X group and a width group, each with a nominal row and
        /// an actual row once measured. Then the shared feature rows follow.
        /// </summary>
        public static void InsertSubNodes(this CommandPocket cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode child;

            // Nominal point
            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_MSG_CENTER,
                                                 IMGKeyResource.IMG_KEY_CENTER_POINT);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Angle
            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_ANGLE_TO_X,
                                                 IMGKeyResource.IMG_KEY_ANGLE1);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.Nominal2DDirectionAngle,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.Actual2DDirectionAngle,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }

            // Width
            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_WIDTH,
                                                 IMGKeyResource.IMG_KEY_POCKET_WIDTH);
            // Width rows pass no ConvertType, like the point rows, while only the angle rows ask
            // for angular conversion.
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalWidth,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualWidth,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            // Sub nodes
            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }

    public static class CommandPointNodeExtensions
    {
        public static void InsertSubNodes(this CommandPoint cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // The work face row sits directly on the root. Its label comes from the
            // MeasureFaceToString lookup, and the face enum's name fills the image key slot.
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_WORK_FACE,
                                       GlobalEnumToString.MeasureFaceToString[cmd.Face], cmd.Face.ToString());

            // Nominal point
            TreeNode child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_LOCATION,
                                                          IMGKeyResource.IMG_KEY_POSITION);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }
    }

    public static class CommandReadVariableNodeExtensions
    {
        /// <summary>
        /// Insert sub-node for reading variables.
        /// </summary>
        public static void InsertSubNodes(this NCLiteCore.Commands.SetMachine.CommandReadVariable cmd, ProgramViewManager programViewObj,
                                          TreeNode root)
        {
            // A null command adds nothing. Otherwise each macro variable becomes one row on the
            // root, in list order.
            if (cmd != null)
            {
                cmd.MacroVariables.ForEach(c =>
                                               {
                                                   // The row label is "#" followed by the address, for
                                                   // example address 100 becomes "#100". The value is
                                                   // shown through its ToString text without unit
                                                   // conversion.
                                                   programViewObj.AddProperty(root,
                                                                              string.Format("#{0}",
                                                                                            c.MacroVariableAddress),
                                                                              c.MacroVariableValue.ToString(), IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                                               });
            }
        }
    }

    public static class CommandRotateHeadNodeExtensions
    {
        /// <summary>
        /// Same two rows as the rotary table move: the safe position, then the rotation angles
        /// converted as angles.
        /// </summary>
        public static void InsertSubNodes(this CommandRotateHead cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_MSG_SAFE_POSITION, cmd.NominalMeasurePoint,
                                       IMGKeyResource.IMG_KEY_POSITION);

            // RotAngles is shown as one property, converted as angles like the rotary-axes move.
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_ANGLE, cmd.RotAngles,
                                       IMGKeyResource.IMG_KEY_ANGLE1, ConvertType.ANGULAR_DIS);
        }
    }

    public static class CommandSelectProbeNodeExtensions
    {
        /// <summary>
        /// Shows the full calibrated data when the probe has a calibrated tip. Otherwise it falls
        /// back to the probe's defined length and tip size, marking the pocket row with the
        /// not-available icon.
        /// </summary>
        public static void InsertSubNodes(this CommandSelectProbe cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Without a probe object only the command node itself is shown.
            if (cmd.ProbeObject == null)
                return;

            // Get the calibrated tip
            var tip = cmd.ProbeObject.GetCalibratedTip();

            // IF tip is valid.
            if (tip != null)
            {
                TreeNode child;

                // Pocket number
                string pocket = cmd.ProbeObject.PocketNumber.ToString();
                // The pocket, file name, calibration time and length rows go straight onto the
                // root. Only the tip diameter and offset get grouping nodes.
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_PROBE_POCKET, pocket, IMGKeyResource.IMG_KEY_PROBE);

                // File Name
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_PROBE_FILE_NAME, cmd.ProbeObject.FileName,
                                           IMGKeyResource.IMG_KEY_PROBE);

                // Calibration time
                programViewObj.AddProperty(root, GlobalResource.StringRes.MSG_CALIBRATE_ON, tip.CalibrationTime.ToString(),
                                           IMGKeyResource.IMG_KEY_PROBE);

                // Length
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_TOOL_LENGTH,
                                           Core.GlobalManager.FormatValue(tip.TipLengthCenter, true),
                                           IMGKeyResource.IMG_KEY_PROBE);

                //---- Tip characteristics ----
                // Actual values diameter
                child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_TIP_DIAMETER,
                                                     IMGKeyResource.IMG_KEY_TIP_DIAMETER);
                // Only a measured diameter row is shown, with no nominal row, and it is formatted
                // through GlobalManager.FormatValue.
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL,
                                           Core.GlobalManager.FormatValue(tip.Diameter_Measured, true),
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);

                // Offset
                child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_TIP_OFFSET,
                                                     IMGKeyResource.IMG_KEY_OFFSET);

                // The measured offset is copied into a new three-element array, which is then
                // passed as the row value. If the source has fewer than three entries, the
                // remaining slots stay 0.
                double[] measOffset = new double[3];
                tip.Probe_Offset_Measured.CopyTo(measOffset, 0);

                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, measOffset,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
            else
            {
                // Only display basic information
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_PROBE_POCKET,
                                           cmd.ProbeObject.PocketNumber.ToString(),
                                           IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE);

                // File Name
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_PROBE_FILE_NAME,
                                           cmd.ProbeObject.FileName, IMGKeyResource.IMG_KEY_PROBE);

                // Without a calibrated tip, the length comes from the probe's DefinedLength rather
                // than the tip's center length.
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_TOOL_LENGTH,
                                                   Core.GlobalManager.FormatValue(cmd.ProbeObject.DefinedLength, true),
                                                   IMGKeyResource.IMG_KEY_PROBE);

                // Default diameter
                var measOffset = cmd.ProbeObject.DefinedTipRadius*2;
                // The diameter is computed as twice the defined tip radius, for example a radius
                // of 1.5 gives 3. It is shown as a plain row on the root, not as a group.
                programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_TIP_DIAMETER,
                    Core.GlobalManager.FormatValue(measOffset, true),
                                           IMGKeyResource.IMG_KEY_TIP_DIAMETER);
            }
        }
    }

    public static class CommandSelectSpindleNodeExtensions
    {
        /// <summary>
        /// Adds one node naming the selected spindle. The wording depends on the OEM and the icon
        /// on the spindle type.
        /// </summary>
        public static void InsertSubNodes(this CommandSelectSpindle cmd, ProgramViewManager programViewObj, TreeNode root)
        {
             var type = cmd.SelectedSpindle;

            // Spindle name
            string mainSpindle, subSpindle;

            // MELDETRA uses first/second spindle wording; all other OEMs use main/sub.
            if (NCGUtility.OEM == eOEMType.MELDETRA)
            {
                mainSpindle = GlobalResource.StringRes.PCD_TYPE_FIRST_SPINDLE;
                subSpindle = GlobalResource.StringRes.PCD_TYPE_SECOND_SPINDLE;
            }
            else
            {
                mainSpindle = GlobalResource.StringRes.PCD_TYPE_MAIN_SPINDLE;
                subSpindle = GlobalResource.StringRes.PCD_TYPE_SUB_SPINDLE;
            }

            TreeNode child;
            // Only MainSpindle gets the main label. Any other spindle type is shown with the
            // sub-spindle label and icon.
            if( type == Kinematics.eSpindleType.MainSpindle )
            {
                child = programViewObj.CreateSubNode(root, mainSpindle,
                                                   IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN);
            }
            else
            {
                child = programViewObj.CreateSubNode(root, subSpindle,
                                                   IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB);
            }
        }
    }

    public static class CommandParallelismNodeExtensions
    {
        /// <summary>
        /// Shows the two referenced commands as nodes, then an angle group and a parallelism group,
        /// each with a nominal row and an actual row once measured.
        /// </summary>
        public static void InsertSubNodes(this CommandParallelism cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // These reference nodes carry only the command's display name and type icon. Both
            // FirstCommand and SecondCommand are dereferenced without a null check.
            programViewObj.CreateSubNode(root, cmd.FirstCommand.DisplayName, Global.get_CommandImageKey(cmd.FirstCommand.Type));
            programViewObj.CreateSubNode(root, cmd.SecondCommand.DisplayName, Global.get_CommandImageKey(cmd.SecondCommand.Type));

            // Nominal angle between
            TreeNode child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_ANGLE,
                                                          IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalAngleBetween,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);

            // Actual rows here depend on Status being Measured, not on IsMeasured as in the
            // feature builders above.
            if (cmd.Status == CommandStatus.Measured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualAngleBetween,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }

            // Parallelism
            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_MSG_PARALLELISM,
                                                 IMGKeyResource.IMG_KEY_DIMENSION_PARALLELISM);
            // The parallelism rows pass no ConvertType, while the angle-between rows use angular
            // conversion.
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalParallelism,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.Status == CommandStatus.Measured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualParallelism,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
        }
    }

    public static class CommandPerpendicularityNodeExtensions
    {
        /// <summary>
        /// Same layout as the parallelism builder: two reference command nodes, then an angle group
        /// and a perpendicularity group, with actual rows gated on Status being Measured.
        /// </summary>
        public static void InsertSubNodes(this CommandPerpendicularity cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            programViewObj.CreateSubNode(root, cmd.FirstCommand.DisplayName, Global.get_CommandImageKey(cmd.FirstCommand.Type));
            programViewObj.CreateSubNode(root, cmd.SecondCommand.DisplayName, Global.get_CommandImageKey(cmd.SecondCommand.Type));

            // Nominal angle between
            TreeNode child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_ANGLE,
                                                          IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalAngleBetween,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.ANGULAR_DIS);

            if (cmd.Status == CommandStatus.Measured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualAngleBetween,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.ANGULAR_DIS);
            }

            // Perpendicularity
            child = programViewObj.CreateSubNode(root, GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY,
                                                 IMGKeyResource.IMG_KEY_DIMENSION_PERPENDICULARITY);
            // The perpendicularity rows pass no ConvertType, while the angle-between rows above
            // use angular conversion.
            programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_THEO, cmd.NominalPerpendicularity,
                                       IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            if (cmd.Status == CommandStatus.Measured)
            {
                programViewObj.AddProperty(child, GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualPerpendicularity,
                                           IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }
        }
    }
}
