/*
 * Computes new work offset values from measured features and sends them to the machine as an
 * update request. initCommand builds an axis map from the active kinematics model, and each mapped
 * axis gets one feature slot and one stored-offset slot at the same index. Construct (via Execute)
 * checks that every assigned feature is measured, then reads a machine-coordinate value for each
 * axis. Linear axes use the measured point; rotary axes use a rotary measure or an angle derived
 * from the feature's direction vector. The stored offset is subtracted from each value, and
 * UpdateWorkOffset queues the request through the execute manager, then writes the result into the
 * current program and, if the names match, the active work offset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Kinematics;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteCore.InterfaceObject;
using NCLiteCore.ExecuteManager;
using System.Linq;

namespace NCLiteCore.Commands.SetMachine
{
    public class CommandUpdateWorkOffset : ConstructCommandFeature
    {
        #region Member variables
        /// <summary>
        /// Only gName is used here: it names the work offset that is updated, and it is saved and
        /// loaded with the command.
        /// </summary>
        private WorkOffsets _updatedWko = new WorkOffsets();
        /// <summary>
        /// Same execute manager the constructor was given; ExecuteUpdateWorkOffset creates, lists
        /// and runs the update request through it.
        /// </summary>
        private ExecuteManagerClass m_execManager;
        /// <summary>
        /// Request object created by ExecuteUpdateWorkOffset; it stays null until the command first
        /// runs, and IsExecuted, Construct and CheckForThingsToDo read its Status.
        /// </summary>
        private UpdateWorkOffsetInterfaceObject m_updateWksObj;
        /// <summary>
        /// Machine axis for each slot; index i here matches index i in m_Features, m_offsetValue
        /// and m_values.
        /// </summary>
        private List<MachineAxesEnum> m_axisMap = new List<MachineAxesEnum>();
        /// <summary>
        /// Filled only by Load, with the first feature found for each axis; nothing else here reads
        /// it.
        /// </summary>
        private Dictionary<MachineAxesEnum, Command> _AxisFeature = new Dictionary<MachineAxesEnum, Command>();
        /// <summary>
        /// Stored offset per axis slot; when Used, it is subtracted from the measured machine value
        /// before the update is sent.
        /// </summary>
        private defdouble[] m_offsetValue;
        /// <summary>
        /// Values built by each Construct call and passed to UpdateWorkOffset; slots whose feature
        /// is null stay not Used.
        /// </summary>
        private defdouble[] m_values;
        /// <summary>
        /// Slot count, from the axis map in initCommand or from the NumAxes attribute in Load.
        /// </summary>
        private int m_numAxes;
        #endregion

        #region Properties
        public List<MachineAxesEnum> AxisMap
        {
            get { return m_axisMap; }
        }

        public Dictionary<MachineAxesEnum, Command> m_axisFeature
        {
            get { return _AxisFeature; }
            set { _AxisFeature = value; }
        }

        public string UpdatedWkoName
        {
            get { return _updatedWko.gName; }
            set { _updatedWko.gName = value; }
        }

        public defdouble[] Offset
        {
            // Returns a new array of m_numAxes entries, so resizing the returned array does not
            // change the command's own array.
            get { defdouble[] temp = new defdouble[m_numAxes]; m_offsetValue.CopyTo(temp, 0); return temp; }
            // Copies into the existing array, so the incoming array must be no longer than
            // m_numAxes or Array.CopyTo throws.
            set { value.CopyTo(m_offsetValue, 0); }
        }
        #endregion

        /// <summary>
        /// The active machine model must be available here, because initCommand reads it to size
        /// all per-axis arrays.
        /// </summary>
        public CommandUpdateWorkOffset(ref ExecuteManagerClass executeManager, int commandID, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_execManager = executeManager;
            m_commandType = CommandType.UPDATE_WORK_OFFSET;
            initCommand();
        }

        /// <summary>
        /// Enabled axes are mapped except spindles, undefined axes and linear axes whose
        /// GroupedPart is Part; for example, enabled X, Y, Z, B, C and a spindle give five slots.
        /// </summary>
        private void initCommand()
        {
            KinematicsModel kmodel = Core.MachineManager.GetActiveModel();
            foreach (AxisDef axis in kmodel.KinematicsAxes)
            {
                if (axis.AxisEnabled)
                {
                    if (axis.KinematicsType == AxisType.Spindle || axis.KinematicsType == AxisType.Undefined)
                        continue;
                    if (axis.KinematicsType == AxisType.Linear && axis.GroupedPart == eConnectType.Part)
                        continue;
                    m_axisMap.Add(axis.MaptoNCGAxisID);
                }
            }

            // Every slot starts with a null feature and an unused offset, so Construct skips it
            // until a feature is assigned.
            m_numAxes = m_axisMap.Count;
            m_Features = new List<Command>(m_numAxes);
            m_offsetValue = new defdouble[m_numAxes];
            for (int i = 0; i < m_numAxes; i++)
            {
                m_Features.Add(null);
                m_offsetValue[i] = new defdouble();
            }
        }

        /// <summary>
        /// Puts the slot lists back to m_numAxes empty entries; the axis map and work offset name
        /// are kept.
        /// </summary>
        public override void ClearFeatures()
        {
            m_Features.Clear();
            m_Features = new List<Command>(m_numAxes);
            m_offsetValue = new defdouble[m_numAxes];
            for (int i = 0; i < m_numAxes; i++)
            {
                m_Features.Add(null);
                m_offsetValue[i] = new defdouble();
            }
        }

        /// <summary>
        /// Does nothing unless the target is a CommandUpdateWorkOffset.
        /// </summary>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd != null && featCmd is CommandUpdateWorkOffset)
            {
                CommandUpdateWorkOffset target = featCmd as CommandUpdateWorkOffset;
                // ClearFeatures gives the target a fresh offset array of its own m_numAxes, which
                // the Offset setter fills below.
                target.ClearFeatures();
                target.UpdatedWkoName = _updatedWko.gName;
                // Removes the null slots that ClearFeatures just added, so the copied features
                // keep their indexes; the target gets the same Command references, not copies.
                target.Features.Clear();
                foreach (Command cmd in m_Features)
                {
                    target.Features.Add(cmd);
                }
                target.Offset = m_offsetValue;
                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// A new command of the same type is created through ProgramsManager, and CopyTo then fills
        /// in the name, features, offsets and base state.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager progManager = Core.ProgramsManager;
            CommandUpdateWorkOffset newCmd = progManager.CreateCommand(Type, false, false, m_tip) as CommandUpdateWorkOffset;
            newCmd.Comment = Comment;
            Command copy = newCmd;
            CopyTo(ref copy);
            return newCmd;
        }

        /// <summary>
        /// True only when every assigned feature is executed and, once a request exists, that
        /// request has status Complete.
        /// </summary>
        public override bool IsExecuted
        {
            get
            {
                bool executed = FeaturesMeasured();
                if (m_updateWksObj != null && executed)
                {
                    if (m_updateWksObj.Status != InterfaceObjectStatus.Complete)
                        executed = false;
                }
                return executed;
            }
        }

        public override void Abort()
        {
        }

        /// <summary>
        /// Gets a rotary axis angle for a machine with two stacked table rotaries: the dominant
        /// axis (lower) and the other table axis (upper). It returns false, with angle 0, if there
        /// is no other table axis. Otherwise it returns true, with the angle mapped into the axis
        /// range; when isTargetMachine is false, the current work offset angle is subtracted first.
        /// </summary>
        protected bool GetWorkOffsetRotaryUpdateAngleByStackedAxes2(MachineAxesEnum axisId, CommandMoveRotaryAxes rotaryCmd, bool isTargetMachine, double[] normal, out double angle)
        {
            angle = 0.0;

            MachineManager activemanager = Core.MachineManager;
            var kmodel = activemanager.GetActiveModel();

            var baseMachineAxisID = activemanager.MachineDominantAxis;
            var mixAxis = MachineAxesEnum.MACH_AXIS_UNDEFINED;
            bool bOtherRotary = kmodel.GetOtherTableAxis(baseMachineAxisID, ref mixAxis);

            if (!bOtherRotary)
            {
                return false;
            }

            MachineAxes rotationAxes = new MachineAxes();
            double WYZangle = 0, lowerAngle = 0, upperAngle = 0;
            // With no rotary command, both table angles stay 0 and the rotation in rotationAxes
            // stays zero.
            if (rotaryCmd != null)
            {
                rotaryCmd.getRotaryAngleByAxis(axisId, out WYZangle);

                // Effective table rotation is the rotary command's angle plus the current work
                // offset's rotary value for each of A, B and C.
                rotationAxes.ABC = new double[3]{rotaryCmd.RotAngles[0] + m_workOffset.gAxes.ABC[0],
                                     rotaryCmd.RotAngles[1] + m_workOffset.gAxes.ABC[1],
                                     rotaryCmd.RotAngles[2] + m_workOffset.gAxes.ABC[2]};

                Console.WriteLine("<Update work offset> MoveRotaryAxes angle is {0}", WYZangle);

                // An axis's distance from MACH_AXIS_X in the enum is used as its slot index in
                // MachineAxes.
                rotationAxes.GetAxis((int)baseMachineAxisID - (int)MachineAxesEnum.MACH_AXIS_X, ref lowerAngle);
                rotationAxes.GetAxis((int)mixAxis - (int)MachineAxesEnum.MACH_AXIS_X, ref upperAngle);
            }

            Bugout.WriteFile(DebugLevels.Norm, "[SetWOPlane] Machine lower Angle: {0}, uppler Angle:{1}", lowerAngle, upperAngle);
            double rotLowerAngle = lowerAngle;
            double rotUpperAngle = upperAngle;

            // A single +360 turns a negative angle into its 0-360 equivalent, for example -30
            // becomes 330; these copies are the starting angles for CaculateTheAngles2.
            if (rotLowerAngle < 0)
                rotLowerAngle += 360;
            if (rotUpperAngle < 0)
                rotUpperAngle += 360;

            // If the arc cosine of the normal's m_third component is under 0.001 (for a unit
            // normal, the normal is along that axis), the current table angles are kept and only
            // mapped into range.
            if (NCMath.DAcos(normal[m_third]) < 0.001)
            {
                MapOffsetToRange(ref lowerAngle, baseMachineAxisID);
                MapOffsetToRange(ref upperAngle, mixAxis);

                Bugout.WriteFile(DebugLevels.Norm, "[SetWOPlane] Return Mapped lower Angle: {0}, uppler Angle:{1}", lowerAngle, upperAngle);
            }
            else
            {
                MachineAxes zeroPosAxes = new MachineAxes();
                // The normal is passed in the linear slots together with the current rotary
                // angles, so ConvertCNCToZero can give the same direction in machine coordinates.
                MachineAxes linearZero = new MachineAxes(normal[0], normal[1], normal[2], rotationAxes.A, rotationAxes.B, rotationAxes.C, 0.0, 0.0, 0.0);
                MachineAxes machinePlane = new MachineAxes();

                kmodel.ConvertCNCToZero(linearZero, zeroPosAxes, false, ref machinePlane);// Get the plane vector under machine coordinates

                Bugout.WriteFile(DebugLevels.Norm, "[SetWOPlane]Plane vector under machine coordinates:{0}", machinePlane.XYZ);
                double[] pivot1_axis = new double[3];
                double[] pivot2_axis = new double[3];
                double[] X_base = { 1.0, 0.0, 0.0 };
                double[] Y_base = { 0.0, 1.0, 0.0 };
                double[] Z_base = { 0.0, 0.0, 1.0 };

                double[] targetVector = new double[3];
                kmodel.GetRotaryAxisPivotXYZ(mixAxis, ref pivot1_axis);
                kmodel.GetRotaryAxisPivotXYZ(baseMachineAxisID, ref pivot2_axis);

                // Frame at the upper axis pivot, with the standard X, Y and Z bases; aaback turns
                // the machine-coordinate plane vector into targetVector in this frame.
                Transform system = new Transform();
                system.Set(pivot1_axis, X_base, Y_base, Z_base);
                system.aaback(false, machinePlane.XYZ, ref targetVector);

                // New upper and lower table angles are worked out from targetVector, starting from
                // the 0-360 copies of the current angles.
                CommandSetAngleFromPlane.CaculateTheAngles2(targetVector, mixAxis, baseMachineAxisID, ref rotUpperAngle, ref rotLowerAngle);

                lowerAngle = rotLowerAngle;
                upperAngle = rotUpperAngle;

                Bugout.WriteFile(DebugLevels.Norm, "[SetWOPlane] Adjusted -> lower Angle: {0}, uppler Angle:{1}", lowerAngle, upperAngle);

                MapOffsetToRange(ref lowerAngle, baseMachineAxisID);
                MapOffsetToRange(ref upperAngle, mixAxis);
            }

            // The result is picked by axis; if axisId is neither table axis, angle stays 0.
            if (axisId == mixAxis)
                angle = upperAngle;
            if (axisId == baseMachineAxisID)
                angle = lowerAngle;

            double woAngle = 0.0;

            // The part-side value is the machine angle minus the current work offset angle, for
            // example 95 - 5 = 90.
            if (!isTargetMachine)//part
            {
                WorkOffset.gAxes.GetAxis(axisId, ref woAngle);
                angle = angle - woAngle;
            }

            MapOffsetToRange(ref angle, axisId);

            return true;
        }

        /// <summary>
        /// Sets the plane's part transform before PartToMachine so the conversion uses it; isPoint
        /// false converts a direction, not a position. It always returns true.
        /// </summary>
        protected bool Transform2Machine2(CommandPlane plane, bool isPoint, double[] inPoint, ref double[] outPoint)
        {
            plane.SetPartTransform();
            plane.PartToMachine(isPoint, inPoint, ref outPoint);
            return true;
        }

        /// <summary>
        /// Reads one axis value from a feature in both part and machine coordinates; both start at
        /// -1e+20, which marks no value. X, Y and Z read coordinate 0, 1 or 2 of the measure point.
        /// A, B and C use the UP, RIGHT or FRONT face, or a rotary measure that targets the axis.
        /// The actual values are used once the feature is executed, the nominal ones before that.
        /// </summary>
        public bool GetCommandValue(MachineAxesEnum axisId, Command cmd, out double axisPartValue, out double axisMachValue)
        {
            bool valueUsed = false;
            axisPartValue = axisMachValue = -1e+20;
            int axisNum = -1;
            MeasurementFace face = (MeasurementFace)(-1);

            switch (axisId)
            {
                case MachineAxesEnum.MACH_AXIS_X:
                    axisNum = 0; break;
                case MachineAxesEnum.MACH_AXIS_Y:
                    axisNum = 1; break;
                case MachineAxesEnum.MACH_AXIS_Z:
                    axisNum = 2; break;
                case MachineAxesEnum.MACH_AXIS_A:
                    face = MeasurementFace.FACE_UP; break;
                case MachineAxesEnum.MACH_AXIS_B:
                    face = MeasurementFace.FACE_RIGHT; break;
                case MachineAxesEnum.MACH_AXIS_C:
                    face = MeasurementFace.FACE_FRONT; break;
            }

            bool rotaryUsed = false;
            // A rotary measure that targets this axis supplies its angle directly; its machine
            // value adds the work offset angle, wraps to 0-360 and is then mapped into the axis
            // range, for example 350 + 20 gives 10.
            if (cmd is AbstractCommandRotaryMeasure)
            {
                var templCmd = cmd as AbstractCommandRotaryMeasure;
                if (templCmd.TargetRotaryAxis == axisId)
                {
                    double p = 0;
                    templCmd.WorkOffset.gAxes.GetAxis(axisId, ref p);
                    axisPartValue = cmd.IsExecuted ? templCmd.ActualAngle : templCmd.NominalAngle;
                    axisMachValue = MathRoutines.NCMath.MapAngle0To360(axisPartValue + p);
                    MapOffsetToRange(ref axisMachValue, axisId);
                    rotaryUsed = true;
                }
            }

            if (axisNum >= 0)
            {
                double[] pt = cmd.IsExecuted ? cmd.ActualMeasurePoint : cmd.NominalMeasurePoint;
                // For a sphere, the executed value comes from the report point instead of the
                // measure point.
                if (cmd.Type == CommandType.SPHERE_MEASURE)
                {
                    pt = cmd.IsExecuted ? cmd.ActualReportPoint : cmd.NominalMeasurePoint;
                }

                axisPartValue = pt[axisNum];
                // pt is overwritten with its machine-coordinate form, so the part value has to be
                // read first.
                Transform2Machine(ref cmd, true, pt, ref pt);
                axisMachValue = pt[axisNum];
                valueUsed = true;
            }

            if (face != (MeasurementFace)(-1) && !rotaryUsed)
            {
                double[] actual = new double[3];
                double[] nominal = new double[3];

                Bugout.WriteFile(DebugLevels.Norm, "---------------Update work offset - Selected Feature:{0}---------------", cmd.DisplayName);
                // The rotary-axes command that applies to this feature provides the table angles
                // for the stacked-axes calculation.
                CommandMoveRotaryAxes rotaryCmd = ProgramsManager.GetCurrentProgram().getRotaryAxesDefByCommand(cmd);
                if (cmd.IsExecuted)
                {
                    // Line, circle, unbound plane and 3D line use their 2D vector as the
                    // direction; a plane uses its normal. For executed features, if either
                    // stacked-axes call fails, both outputs go back to -1e+20 and the method
                    // returns false.
                    if (cmd.Type == CommandType.LINE_MEASURE ||
                        cmd.Type == CommandType.CIRCLE_MEASURE ||
                        cmd.Type == CommandType.UNBOUND_PLANE_MEASURE ||
                        cmd.Type == CommandType.LINEIN3D_MEASURE)
                    {
                        Transform2Machine(ref cmd, false, cmd.Actual2DVector, ref actual);                       
                        if (!GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, false, actual, out axisPartValue) ||
                            !GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, true, actual, out axisMachValue))
                        {
                            axisPartValue = axisMachValue = -1e+20;
                            return false;
                        }
                    }
                    else if (cmd.Type == CommandType.PLANE_MEASURE)
                    {
                        Transform2Machine2(cmd as CommandPlane, false, cmd.ActualNormal, ref actual);                        
                        if (!GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, false, actual, out axisPartValue) ||
                            !GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, true, actual, out axisMachValue))
                        {
                            axisPartValue = axisMachValue = -1e+20;
                            return false;
                        }
                    }
                    else
                    {
                        // Other feature types go through GetWorkOffsetRotaryUpdateAngle, and its
                        // result is not checked.
                        Transform2Machine(ref cmd, false, cmd.Actual2DVector, ref actual);
                        GetWorkOffsetRotaryUpdateAngle(axisId, rotaryCmd, false, actual, out axisPartValue);
                        GetWorkOffsetRotaryUpdateAngle(axisId, rotaryCmd, true, actual, out axisMachValue);
                    }                   
                }
                else
                {
                    // Nominal values use the same path split by feature type, but the stacked-axes
                    // results are not checked here.
                    if (cmd.Type == CommandType.LINE_MEASURE ||
                        cmd.Type == CommandType.CIRCLE_MEASURE ||
                        cmd.Type == CommandType.UNBOUND_PLANE_MEASURE ||
                        cmd.Type == CommandType.LINEIN3D_MEASURE)
                    {
                        Transform2Machine(ref cmd, false, cmd.Nominal2DVector, ref nominal);                       
                        GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, false, nominal, out axisPartValue);
                        GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, true, nominal, out axisMachValue);
                    }
                    else if (cmd.Type == CommandType.PLANE_MEASURE)
                    {
                        Transform2Machine2(cmd as CommandPlane, false, cmd.NominalNormal, ref nominal);
                        GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, false, nominal, out axisPartValue);
                        GetWorkOffsetRotaryUpdateAngleByStackedAxes2(axisId, rotaryCmd, true, nominal, out axisMachValue);
                    }
                    else
                    {
                        Transform2Machine(ref cmd, false, cmd.Nominal2DVector, ref nominal);
                        GetWorkOffsetRotaryUpdateAngle(axisId, rotaryCmd, false, nominal, out axisPartValue);
                        GetWorkOffsetRotaryUpdateAngle(axisId, rotaryCmd, true, nominal, out axisMachValue);
                    }
                }

                // Whatever path was taken, the machine angle is wrapped to 0-360 and then mapped
                // into the axis range.
                axisMachValue = NCMath.MapAngle0To360(axisMachValue);
                MapOffsetToRange(ref axisMachValue, axisId);
                valueUsed = true;
            }
            return valueUsed;
        }

        /// <summary>
        /// Moves slots 3 and 4 of m_values in steps of 180 until they are within 180 of their
        /// stored offsets; for example, a value of 350 with an offset of 10 becomes 170. It needs
        /// at least five slots and a built m_values.
        /// </summary>
        public void AdjustValues()
        {
            if (m_offsetValue[3].Used)
            {
                while (m_values[3].Val - m_offsetValue[3].Val >= 180)
                    m_values[3].Val = m_values[3].Val - 180;
                while (m_values[3].Val - m_offsetValue[3].Val <= -180)
                    m_values[3].Val = m_values[3].Val + 180;
            }
            if (m_offsetValue[4].Used)
            {
                while (m_values[4].Val - m_offsetValue[4].Val >= 180)
                    m_values[4].Val = m_values[4].Val - 180;
                while (m_values[4].Val - m_offsetValue[4].Val <= -180)
                    m_values[4].Val = m_values[4].Val + 180;
            }
        }

        /// <summary>
        /// Appends after the existing slots; Construct and FeaturesMeasured only read the first
        /// m_numAxes entries, which are indexed like m_axisMap.
        /// </summary>
        public override void AddFeature(string dispName)
        {
            Program prog = ProgramsManager.GetCurrentProgram();
            Command cmd = prog.GetCommand(dispName);
            m_Features.Add(cmd);
        }

        /// <summary>
        /// index is an axis slot, matching AxisMap; it must already exist in m_Features.
        /// </summary>
        public void SetFeature(int index, string cmdText)
        {
            Program prog = ProgramsManager.GetCurrentProgram();
            Command cmd = prog.GetCommand(cmdText);
            m_Features[index] = cmd;
        }

        /// <summary>
        /// Sends the given per-slot values as an update to work offset gName. Slots without a Used
        /// value carry -1e+20. Both wof and the axis map may hold at most five entries, because
        /// offset has five slots.
        /// </summary>
        public bool UpdateWorkOffset(string gName, defdouble[] wof)
        {
            double[] offset = { -1e+20, -1e+20, -1e+20, -1e+20, -1e+20 };

            for (int i = 0; i < wof.Length; i++)
                if (wof[i].Used)
                    offset[i] = wof[i].Val;

            MachineAxes offsetVals = new MachineAxes(-1e+20, -1e+20, -1e+20,
                -1e+20, -1e+20, -1e+20, -1e+20, -1e+20, -1e+20);
            // Each slot's value goes into the MachineAxes entry given by its axis enum value; for
            // example, map [X, Y, Z, B, C] with only X Used at 1.5 sets X to 1.5 and leaves the
            // rest at -1e+20.
            for (int i = 0; i < m_numAxes; i++)
            {
                offsetVals.SetAxis((int)m_axisMap[i], offset[i]);
            }

            WorkOffsets wksOffset = new WorkOffsets();
            wksOffset.gName = gName;
            offsetVals.CopyTo(ref wksOffset.gAxes);

            Bugout.WriteFile(DebugLevels.Norm, "<Update work offset> - {0} - ", gName);
            Bugout.WriteFile(DebugLevels.Norm, "<Update work offset> - XYZ: {0} ", wksOffset.gAxes.XYZ);
            Bugout.WriteFile(DebugLevels.Norm, "<Update work offset> - ABC: {0} ", wksOffset.gAxes.ABC);
            // Creates the request and stores it in m_updateWksObj, which Construct reads straight
            // after this call returns.
            ErrorCode ecd = ExecuteUpdateWorkOffset(gName, wksOffset);

            // USER_DEF_1 is the queued code (adding_to_queue), which ExecuteUpdateWorkOffset also
            // stamps on the request before it runs. Getting it back still counts as success, so the
            // program copy and the active copy are updated even while the request is still pending.
            if ((ecd == ErrorCode.OK) || (ecd == ErrorCode.USER_DEF_1))
            {
                Bugout.WriteFile(DebugLevels.Norm, "<Update work offset> - Result : OK ", false);

                //updated offset.
                WorkOffsets wks = new WorkOffsets();
                wks.gName = gName;
                wks.gAxes = offsetVals;

                Program prog = ProgramsManager.GetCurrentProgram();
                // The program's copy of the offset is updated with the same values, sentinels
                // included.
                prog.UpdateWorkOffset(wks);

                // Apply the updated active work offset
                var gm = Core.GlobalManager;
                // The active offset is replaced only when it is the offset named gName.
                if (gm.ActiveWorkOffset != null && gName == gm.ActiveWorkOffset.gName)
                {
                    gm.ChangeActiveWorkOffset(wks);
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// True if at least one slot has a feature; false when all are null or the list is empty.
        /// </summary>
        public bool FeatureOK()
        {
            bool retCode = false;
            foreach (Command cmd in m_Features)
            {
                if (cmd != null)
                {
                    retCode = true;
                    break;
                }
            }

            return retCode;
        }

        /// <summary>
        /// True unless some assigned feature in the first m_numAxes slots is not executed; if every
        /// slot is null, the result is true.
        /// </summary>
        public bool FeaturesMeasured()
        {
            bool retCode = true;

            for (int i = 0; i < m_numAxes; i++)
            {
                Command tmpCmd = m_Features[i];
                if (tmpCmd != null && tmpCmd.IsExecuted == false)
                {
                    retCode = false;
                    break;
                }
            }
            return retCode;
        }

        /// <summary>
        /// Needs every assigned feature measured; otherwise it sets ERROR and returns false without
        /// sending anything. overrideNominal is not used.
        /// </summary>
        public override bool Construct(bool overrideNominal)
        {
            bool retCode = FeaturesMeasured();
            if (!retCode)
            {
                m_status = CommandStatus.ERROR;
                return retCode;
            }

            // Fresh values each run, so a slot with no feature reaches UpdateWorkOffset as not
            // Used.
            m_values = new defdouble[m_numAxes];
            for (int i = 0; i < m_numAxes; i++)
                m_values[i] = new defdouble();

            for (int i = 0; i < m_numAxes; i++)
            {
                if (m_Features[i] != null)
                {
                    MachineAxesEnum axisId = m_axisMap[i];
                    Command feature = Features[i];
                    switch (axisId)
                    {
                        case MachineAxesEnum.MACH_AXIS_X:
                        case MachineAxesEnum.MACH_AXIS_Y:
                        case MachineAxesEnum.MACH_AXIS_Z:
                            ParseCommandforLinearAxis(feature, axisId);
                            break;
                        case MachineAxesEnum.MACH_AXIS_A:
                        case MachineAxesEnum.MACH_AXIS_B:
                        case MachineAxesEnum.MACH_AXIS_C:
                            ParseCommandforRotaryAxis(feature, axisId);
                            break;
                    }
                }
            }

            // Whether the update succeeded is the return value; COMPLETE is set only if the
            // request has already finished, and otherwise CheckForThingsToDo updates the status
            // later.
            retCode = UpdateWorkOffset(_updatedWko.gName, m_values);
            if (m_updateWksObj.Status == InterfaceObjectStatus.Complete)
                m_status = CommandStatus.COMPLETE;

            return retCode;
        }

        /// <summary>
        /// Only executed features give a value; the slot then holds the machine value minus the
        /// stored offset when that offset is Used, for example 102.5 - 2.5 = 100.0.
        /// </summary>
        private void ParseCommandforLinearAxis(Command cmd, MachineAxesEnum axisId)
        {
            if (cmd.IsExecuted)
            {
                double machValue = 0.0;
                double partValue = 0.0;
                bool used = GetCommandValue(axisId, cmd, out partValue, out machValue);
                int index = AxisIDtoArrayIndex(axisId);
                m_values[index] = new defdouble(machValue);
                m_values[index].Used = used;
                if (m_offsetValue[index].Used)
                    m_values[index].Val -= m_offsetValue[index].Val;
            }
        }

        /// <summary>
        /// The slot is left as it was when the machine has no rotary data for this axis.
        /// </summary>
        private void ParseCommandforRotaryAxis(Command cmd, MachineAxesEnum axisId)
        {
            MachineManager manager = Core.MachineManager;
            RotaryAxisData rotaryAxis = manager.GetRotaryAxisFromMachine(axisId);
            if (rotaryAxis != null)
            {
                double machValue = 0.0;
                double partValue = 0.0;
                bool used = GetCommandValue(axisId, cmd, out partValue, out machValue);
                int index = AxisIDtoArrayIndex(axisId);
                // The rotary slot takes the machine angle. When a stored offset is Used, the
                // value becomes the machine angle minus that offset.
                m_values[index].Used = used;
                m_values[index].Val = machValue;
                if (m_offsetValue[index].Used)
                {
                    m_values[index].Val = machValue - m_offsetValue[index].Val;
                }

                Console.WriteLine("[Update Work Offset] Update the value {0} to the work offset axis {1}. m_values[index]=(index={2}, value={3})",
                    machValue, axisId.ToString(), index, m_values[index].Val);
                Bugout.WriteFile(DebugLevels.Norm, "[Update Work Offset] Update the value {0} to the work offset axis {1}. m_values[index]={2}",
                    machValue, axisId.ToString(), m_values[index].Val);
            }
        }

        /// <summary>
        /// Returns the slot of the first match. If there is no match, the loop ends at
        /// m_axisMap.Count, so the result is the list length; -1 is returned only for an empty map.
        /// For example, map [X, Y, Z, B, C] gives 3 for B and 5 for A.
        /// </summary>
        public int AxisIDtoArrayIndex(MachineAxesEnum axisId)
        {
            int index = -1;
            if (m_axisMap.Count > 0)
            {
                for (index = 0; index < m_axisMap.Count; index++)
                {
                    if (m_axisMap[index] == axisId)
                        break;
                }
            }
            return index;
        }

        /// <summary>
        /// suspendAfter is not used; running means building and sending the update.
        /// </summary>
        public override bool Execute(bool suspendAfter)
        {
            return Construct(false);
        }

        /// <summary>
        /// Creates the request, marks it with USER_DEF_1 and sets the command to EXECUTING, then
        /// adds it to the manager's list and runs it as a range holding only this request id. The
        /// ErrorCode from Execute is returned.
        /// </summary>
        protected ErrorCode ExecuteUpdateWorkOffset(string gcode, WorkOffsets axesOffsets)
        {
            int requestId = m_execManager.CreateUpdateWorkOffsetRequest(out m_updateWksObj, gcode, m_tip, axesOffsets, m_transform);
            m_updateWksObj.ecd = ErrorCode.USER_DEF_1;
            m_status = CommandStatus.EXECUTING;
            m_execManager.AddToList(m_updateWksObj);
            ErrorCode ecd = m_execManager.Execute(requestId, requestId);
            Bugout.WriteFile(DebugLevels.Norm, "CreateUpdateWorkOffsetObj For " + m_dispName + " " + requestId.ToString(), false);
            return ecd;
        }

        /// <summary>
        /// Keeps the command status in step with the request; with no request, the command counts
        /// as COMPLETE.
        /// </summary>
        public override void CheckForThingsToDo()
        {
            if (m_updateWksObj != null)
            {
                if (m_updateWksObj.Status == InterfaceObjectStatus.Complete)
                    m_status = CommandStatus.COMPLETE;
                else if (m_updateWksObj.Status == InterfaceObjectStatus.Error)
                    m_status = CommandStatus.ERROR;
                else
                    m_status = CommandStatus.EXECUTING;
            }
            else
                m_status = CommandStatus.COMPLETE;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            return CommandTestFailure.NONE;
        }

        public override string ReportCommandName
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// Turns on the update-WO report section, then sets ReportName and marks the update-WO line
        /// as used.
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
            m_report.ReportAxis.ReportUpdateWO = true;
            EvaluateUpdateWOParameter();
        }

        protected void EvaluateUpdateWOParameter()
        {
            StringBuilder sb = new StringBuilder();
            // ReportName becomes the work offset label, a colon, the work offset name and a
            // newline.
            sb.Append(string.Format("{0} : {1}", GlobalResource.StringRes.PCD_WORK_OFFSET, UpdatedWkoName));
            sb.Append("\n");
            ReportName = sb.ToString();
            EvaluationStruct updateWOLine = m_report.getUpdateWOLine();
            updateWOLine.m_usedforcmd = true;
        }

        /// <summary>
        /// Writes NumAxes on the parent and adds child elements: WorkOffset with the name, then
        /// Axis0, Axis1 and so on, each with the axis type, the feature display name (empty when
        /// null) and the offset (0.0 when not Used). Load reads the same names.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement element = null;
            SaveCommons(xmlDoc, xmlParent);
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "NumAxes", m_numAxes, true);

            element = xmlDoc.CreateElement("WorkOffset");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Name", _updatedWko.gName, true);

            for (int i = 0; i < m_numAxes; i++)
            {
                string axisTag = string.Format("Axis{0}", i);
                element = xmlDoc.CreateElement(axisTag);
                xmlParent.AppendChild(element);
                XMLUtilities.AddAttribute(xmlDoc, element, "AxisType", AxisMap[i].ToString(), true);
                Command feature = Features[i];
                XMLUtilities.AddAttribute(xmlDoc, element, "Feature", feature == null ? string.Empty : feature.DisplayName, true);
                XMLUtilities.AddAttribute(xmlDoc, element, "Offset",
                    (m_offsetValue[i] != null && m_offsetValue[i].Used) ? m_offsetValue[i].Val : 0.0, true);
            }
        }

        /// <summary>
        /// Uses the axis's displayed name from the active model, or the enum name if there is no
        /// model or no matching axis.
        /// </summary>
        public string GetDisplayNameFromNCGAxis(MachineAxesEnum ncgAxis)
        {
            MachineManager manager = Core.MachineManager;
            KinematicsModel kmodel = manager.GetActiveModel();
            AxisDef axisDef;
            if (kmodel != null && kmodel.GetKinematicAxisby(ncgAxis, out axisDef))
                return axisDef.DisplayedName;
            else
                return ncgAxis.ToString();
        }

        /// <summary>
        /// Rebuilds the axis map, features and offsets from the elements Save wrote. Feature names
        /// are looked up in the current program, so those commands must already be loaded.
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double offset = 0.0;
            Program prog = ProgramsManager.GetCurrentProgram();
            string value = string.Empty;

            LoadCommons(xmlDoc, xmlParent);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "NumAxes", out m_numAxes);

            m_offsetValue = new defdouble[m_numAxes];
            for (int i = 0; i < m_numAxes; i++)
                m_offsetValue[i] = new defdouble();

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "WorkOffset", "Name", out _updatedWko.gName);

            m_Features = new List<Command>();
            m_axisMap = new List<MachineAxesEnum>();
            // If an Axis element has no AxisType, the axis from the previous element (X at first)
            // is used for m_axisFeature.
            MachineAxesEnum axisId = MachineAxesEnum.MACH_AXIS_X;

            for (int i = 0; i < m_numAxes; i++)
            {
                string axisTag = string.Format("Axis{0}", i);
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, axisTag, "AxisType", out value))
                {
                    // Enum.Parse throws if the saved text is not a MachineAxesEnum member name.
                    axisId = (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), value);
                    m_axisMap.Add(axisId);
                }

                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, axisTag, "Feature", out value))
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        Command cmd = prog.GetCommand(value);
                        m_Features.Add(cmd);
                        // Only the first feature for each axis is kept in m_axisFeature.
                        if (!m_axisFeature.ContainsKey(axisId))
                        {
                            m_axisFeature.Add(axisId, cmd);
                        }

                        // An offset is read only for slots that have a feature; the others keep a
                        // new defdouble.
                        if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, axisTag, "Offset", out offset))
                            m_offsetValue[i].Val = offset;
                    }
                    else
                        m_Features.Add(null);
                }
            }
        }

        public override bool IsFeature()
        {
            return false;
        }

        public override bool IsReportOK()
        {
            return false;
        }

        /// <summary>
        /// Only UPDATEWO entries in typeList add lines, taken from m_updateWOInfoList; the result
        /// is always true.
        /// </summary>
        protected override bool GenReportAxes(ReportParameters report, ref List<LineInfo> lineInfoList, ExpressionType[] typeList, ReportTitle[] titleList, int width)
        {
            for (int i = 0; i < typeList.Length; i++)
            {
                if (typeList[i] == ExpressionType.UPDATEWO)
                {
                    AddUpdateWOInfoList(lineInfoList, m_updateWOInfoList, width);
                }
            }
            return true;
        }

        /// <summary>
        /// For each report type it adds an axis header and a ReportName comment line, plus the
        /// update-WO info for UPDATEWO. Exceptions are logged and not rethrown, and the result is
        /// always true.
        /// </summary>
        public override bool ReportAxes(ReportParameters report, ref List<ReportLine> lines, ReportTitle[] titleList)
        {
            try
            {
                ExpressionType[] types = report.ReportAxis.getAllReportType().ToArray();
                for (int i = 0; i < types.Length; i++)
                {
                    GlobalUtility.CreateAxis(lines, types[i], titleList, report);
                    GlobalUtility.CreateLine(lines, FeatureReportLineType.COMMENT, new string[] { ReportName });
                    if (types[i] == ExpressionType.UPDATEWO)
                    {
                        GlobalUtility.CreateUpdateWOInfo(lines, m_updateWOInfoList);
                    }
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
            }
            return true;
        }

        public override bool IsGeneralHeader()
        {
            return false;
        }

        /// <summary>
        /// As IsReportOK is written in this class, the else branch runs: it returns a single
        /// default-valued line and true.
        /// </summary>
        public override bool GenerateReportLines(out LineInfo[] lines, int width)
        {
            bool retCode = false;
            if (IsReportOK())
            {
                BuildReportParameters();
                ReportParameters report = new ReportParameters();
                report.Clone(m_report);

                // Enum values are made distinct and turned back into ReportTitle values by name
                // for the title list.
                string[] titleNames = Enum.GetValues(typeof(ReportTitle)).Cast<ReportTitle>().Distinct().Select(t => t.ToString()).ToArray();
                ReportTitle[] titleList = new ReportTitle[titleNames.Length];
                for (int i = 0; i < titleNames.Length; i++)
                {
                    titleList[i] = (ReportTitle)Enum.Parse(typeof(ReportTitle), titleNames[i]);
                }

                List<ExpressionType> types = new List<ExpressionType>();
                if (m_report != null)
                {
                    if (m_report.ReportAxis.ReportX) types.Add(ExpressionType.X);
                    if (m_report.ReportAxis.ReportY) types.Add(ExpressionType.Y);
                    if (m_report.ReportAxis.ReportZ) types.Add(ExpressionType.Z);
                    if (m_report.ReportAxis.ReportD) types.Add(ExpressionType.D);
                    if (m_report.ReportAxis.ReportALIGN) types.Add(ExpressionType.ALIGN);
                    if (m_report.ReportAxis.ReportSTARTANGLE) types.Add(ExpressionType.STARTANGLE);
                    if (m_report.ReportAxis.ReportANGLE) types.Add(ExpressionType.ANGLE);
                    if (m_report.ReportAxis.ReportWIDTH) types.Add(ExpressionType.WIDTH);
                    if (m_report.ReportAxis.ReportDISTBETWEEN) types.Add(ExpressionType.DISTBETWEEN);
                    if (m_report.ReportAxis.ReportFORM) types.Add(ExpressionType.FORM);
                    if (m_report.ReportAxis.ReportAngleToX) types.Add(ExpressionType.ANGLETOX);
                    if (m_report.ReportAxis.ReportAngleToY) types.Add(ExpressionType.ANGLETOY);
                    if (m_report.ReportAxis.ReportAngleToZ) types.Add(ExpressionType.ANGLETOZ);
                    if (m_report.ReportAxis.ReportPOSITION) types.Add(ExpressionType.POSITION);
                    if (m_report.ReportAxis.ReportPARALLELISM) types.Add(ExpressionType.PARALLELISM);
                    if (m_report.ReportAxis.ReportPERPENDICULARITY) types.Add(ExpressionType.PERPENDICULARITY);
                    if (m_report.ReportAxis.ReportCONCENTRICITY) types.Add(ExpressionType.CONCENTRICITY);
                    if (m_report.ReportAxis.ReportRunoutCenterline) types.Add(ExpressionType.RUNOUTCENTERLINE);
                    if (m_report.ReportAxis.ReportCylindricity) types.Add(ExpressionType.CYLINDRICITY);
                    if (m_report.ReportAxis.ReportUpdateWO) types.Add(ExpressionType.UPDATEWO);
                    if (m_report.ReportAxis.ReportWriteVariable) types.Add(ExpressionType.WRITEVARIABLE);
                    if (m_report.ReportAxis.ReportReadVariable) types.Add(ExpressionType.READVARIABLE);
                }
                ExpressionType[] typeList = types.ToArray();

                List<LineInfo> lineInfoList = new List<LineInfo>();
                string featureName = DisplayName;
                lineInfoList.Add(GlobalUtility.Add_FeatureInfo(featureName));
                if (!string.IsNullOrEmpty(Comment))
                    lineInfoList.Add(GlobalUtility.Add_FeatureComment(Comment));
                lineInfoList.Add(GlobalUtility.Add_FeatureComment(ReportName));

                retCode = GenReportAxes(report, ref lineInfoList, typeList, titleList, width);

                // One extra slot beyond the collected lines; InitializeArray fills it before the
                // collected lines are copied in from index 0.
                lines = new LineInfo[lineInfoList.Count + 1];
                InitializeArray(ref lines);
                lineInfoList.ToArray().CopyTo(lines, 0);
            }
            else
            {
                lines = new LineInfo[1];
                retCode = true;
            }
            return retCode;
        }
    }
}
