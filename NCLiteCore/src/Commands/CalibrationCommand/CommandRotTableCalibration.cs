/*
 * Calibrates one rotary table axis with a sphere artifact. The table is turned to several evenly
 * spread angles and the sphere is probed a set number of times at each angle. A sphere is fitted
 * for each angle, a plane through those sphere centers gives the table axis direction, and a
 * circle in that plane gives the table center and radius. Execute loads the work offset and calls
 * BuildExecutionQueue, which queues all moves and touches, fills column 0 of m_sphereData and sets
 * m_rangeAngle. Compute then waits for a full point buffer and runs ComputeGeometry, which calls
 * ComputeSphereCenters and then ComputeTableVectorAndCenter, both reading that shared state, so
 * the queue must be built before geometry is computed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;
using NCLiteCore.Features;
using NCLiteCore.ExecuteManager;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using GlobalResource;

namespace NCLiteCore.Commands.CalibrationCommand
{
    /// <summary>
    /// two axis, 180 degree rotary table, axis10 or axis11 
    ///  SphereToolVector - sphere tool stem vector in machine coordinate
    ///  SphereToolCenter - sphere tool "center" in machine corrdinate
    ///  SphereToolTableAngle - rotaryPositions in the calibration command in machine coordinate
    ///     e.g. the SphereToolVector for axis 10am is (0,0,-1)
    /// </summary>
    public class CommandRotTableCalibration : CommandFeature
    {
        private Double[] m_learnCenter = new Double[3];

        private Double[] m_topCenterPt = new Double[3];

        /// <summary>
        /// Rows are allocated in BuildExecutionQueue, one per table position, and column 0 (the
        /// commanded table angle) is filled there; ComputeSphereCenters fills columns 1 to 5 for
        /// the same row index.
        /// </summary>
        public Double[,] m_sphereData = null;// m_sphereData(numPositions, 6); for each position: table angle, sphere center XYZ, radius, std dev
 
        /// <summary>
        /// pointBuffer output circle center XYZ
        /// X, Y calculated from fitting, Z from circle plane
        /// </summary>
        public Double[] m_circleCenter = new Double[3];

        /// <summary>
        /// pointBuffer output planeNormal from plane fit
        /// This vector is measured against rout_axis, which is a reference axis of even number to the measurement axis, 
        /// such as axis10 for axis11, axis8 for axis13
        /// </summary>
        public Double[] m_planeNormal = new Double[3];

        /// <summary>
        /// Receives the second output of NCMath.LineLineIntersect3D between this table's fitted
        /// axis line and the other table's defined axis; it is written only when the active model
        /// has two tables.
        /// </summary>
        public Double[] m_otherCenter = new Double[3];//point measured in other table's coordinate system

        /// <summary>
        /// calibration time
        /// </summary>
        private DateTime m_caliTime = DefaultValues.DateTime_InitCalibration;

        /// <summary>
        /// Signed span from the first to the last commanded table angle, set in
        /// BuildExecutionQueue; e.g. sweeps -45 to 45 give 90, and a full-circle sweep with 4
        /// positions gives 270. ComputeTableVectorAndCenter uses its absolute value to choose
        /// between a radius-seeded and a free circle fit.
        /// </summary>
        private Double m_rangeAngle = 0;

        /////////////////////////
        // SectionMachineModel //
        /////////////////////////

        /// <summary>
        /// the point on the ball closest to rot axis in the Calibration Command Learn Phase,
        /// stored in machine coordinate
        /// </summary>
        protected Double[] m_sphereCenter = new Double[3];

        /// <summary>
        /// in machine coordinate, in the direction from the tip position w.r.t. the sphere center
        /// </summary>
        protected Double[] m_sphereVector = new Double[3];

        /// <summary>
        /// the angle of sphere position on rot_axis in machine coordiante
        /// </summary>
        protected Double[] m_sphereTableAngle = new Double[3];

        /// <summary>
        /// used for TOD, and celebration, defined only along rot_axis
        /// </summary>
        protected Double m_sphereRadius = 0; // default is 0

        /// <summary>
        /// Number of positions ball is located and each sphere will be measured.
        /// </summary>
        private int m_numPositions = 4;

        /// <summary>
        /// Each sphere will be measured numPointsPerSphere times
        /// </summary>
        private int m_numPointsPerSphere = 5;


        /// <summary>
        /// TableAngle - will rotate the table around this axis to different sphere tableAngles
        /// stores for later use
        /// </summary>
        private MachineAxesEnum m_axisID = MachineAxesEnum.None;

        /// <summary>
        /// Nominal and actual are ring features, so the fitted table center, axis normal and circle
        /// radius are stored in them.
        /// </summary>
        public CommandRotTableCalibration(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            // The nominal ring's Position is the fallback table pivot used by
            // GetMeasuredRotaryCenter before any calibration time is set.
            m_nominal = new FeatureRing();
            m_actual = new FeatureRing();
            m_commandType = ctype;

            // instance variable
            m_numPointsInBuffer = 0;                                 //No Points in Buffer
            m_IDOD = DiameterType.ID;  //default inside
            m_currentLearnPoint = 0;           //Step in Learn Process
            m_totalLearnPoints = 0;           // No points in list to learn
            m_useClearancePlane = true;            //Use Clearance Height User Input

        }

        /// <summary>
        /// establish current machine position as origin
        /// </summary>
        /// <returns></returns>
        public override bool StartLearn()
        {
            // Learn counters are reset after the common start so no earlier learn step carries
            // over.
            CommonStartLearn();

            m_currentLearnPoint = 0;
            m_totalLearnPoints = 0;

            // set clerance plane from default Settings
            SetLearnClearancePlane();

            // The tip is taken from the current orientation; the tip direction, radius and length
            // stored here drive the clearance checks and the tip position read in
            // BuildExecutionQueue.
            m_tip = Core.get_TipManager().GetCurrentOrientationTip();

            return true;
        }

        /// <summary>
        /// move the machine from the current machine position, the origin for cirbrartion in ac table case
        /// </summary>
        /// <returns></returns>
        public override bool LearnMeasure()
        {
            // Learning runs the same full measurement as execution, with suspend set, so a suspend
            // request is appended after the last move.
            Execute(true);
            return true;
        }


        /// <summary>
        /// move the calculated geometry values to the nominal ones
        /// not applicable
        /// </summary>
        public override void CopyLearnedToNominal()
        {

        }


        /// <summary>
        /// prehit clearance height test in learing/execute stage
        /// </summary>
        /// <param name="stage"></param>
        /// <returns></returns>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // in remeasuregeometry, none happens, skip test
            if (stage == CommandTestStage.Remeasure)
                return 0;
            // The prehit test runs first and any failure is returned at once; the clearance plane
            // is tested only when the prehit test passes.
            CommandTestFailure result;
            result = TestPrehit();
            if (result != 0)
                return result;
            result = TestClearancePlane(stage);
            if (result != 0)
                return result;

            // Both tests returned zero to get here, so this returns zero (no failure).
            return result;
        }

        /// <summary>
        /// relocating the clearance plane on top of the rotary table surface
        /// </summary>
        public override void SetLearnClearancePlane()
        {
            // Only the flag is set; the height used later comes from m_clearancePlane.
            m_useClearancePlane = true;          //default is use clearance Routine
        }

        public override void SetPartTransform()
        {
            // No part transform is applied, so artifact positions are taken in machine
            // coordinates, shifted only by the work offset in GetCurrentTipPosition.
            SetPartTransformAsNone();
        }

        public override void SetProbeTipInWristAngle()
        {
            SetProbeTipInCurrentWristAngle();
        }

        /// <param name="step"></param>
        /// <returns></returns>
        public override bool Learn(int step)
        {


            // Returns false for every step.
            return false;
        }

        /// <param name="learning"></param>
        /// <returns></returns>
        public override bool Compute(bool learning)
        {
            Boolean ok = false;

            // While measuring, the fit waits until every touch has arrived: NumPositions times
            // NumSpherePoints, e.g. 4 × 5 = 20 points. With fewer points this returns false with
            // the status and buffer left as they are.
            if (m_status == CommandStatus.Measuring)
            {
                if (m_numPointsInBuffer < m_numPointsPerSphere * m_numPositions)
                    return false;
            }


            // The status becomes Failed or Passed from the geometry result alone.
            ok = ComputeGeometry(learning);

            // If computing the geometry failed we don't want to transfer buffer to features.
            if (!ok)
                m_status = CommandStatus.Failed;
            else
            {
                // This branch is reached only when ok is true, so the status ends as Passed.
                if (!ok)
                    m_status = CommandStatus.Failed;
                else
                    m_status = CommandStatus.Passed;
            }

            // The buffer is emptied after a pass or a fail so the next run's point indices start
            // at 0, which ComputeSphereCenters relies on when slicing by position.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return ok;
        }

        /// <summary>
        /// TransformTo00Position for calibration command's SphereToolCenter and SphereToolVector
        /// </summary>
        /// <param name="sphereCenter"> point embedded in sphere closest to the rot axis</param>
        /// <param name="stemVector">vector of "sphereCenter" to the sphere center</param>
        private void TransformTo00Position(ref double[] sphereCenter, ref double[] stemVector)
        {
            // Both ref arrays are rotated in place about each enabled rotary axis pivot by minus
            // or plus that axis's stored table angle, bringing the artifact to where it sits with
            // the tables at their zero positions.
            MachineManager mMgr = Core.get_MachineManager();
            AxisDef[] axes = mMgr.Axes;
            double[] tablePivotXYZ = new double[3];

            //Rotate Point to the (0,0,0) Point to the current 00 position
            MachineAxesEnum machineDominantEnum = mMgr.MachineDominantAxis;
            // The dominant rotary axis is processed first and every other enabled rotary axis
            // afterwards, so the rotations are applied in that order.
            if (machineDominantEnum != MachineAxesEnum.None)//call method to get the dominant axis id
            {
                foreach (AxisDef axis in axes)
                {
                    if (axis.AxisEnabled)
                    {
                        if (axis.MaptoNCGAxisID == machineDominantEnum)
                        {

                            //Always assume table 1 isn't used or is 0,0,0;
                            if (axis.KinematicsType == AxisType.Rotary)
                            {
                                MachineAxesEnum id = axis.MaptoNCGAxisID;
                                axis.PivotXYZ.CopyTo(tablePivotXYZ, 0);
                                // The axis enum minus Axis10 gives the index used both as the
                                // rotation-plane selector for RotatePoint2D and as the slot in
                                // SphereToolTableAngle; e.g. Axis11 gives 1.
                                int rotAxisIdx = (int)id - (int)MachineAxesEnum.Axis10;

                                // Clockwise axes rotate by the positive stored angle here, the
                                // opposite sign to RotTheOtherTable2SphereToolPosition, so that
                                // method turns the point back toward the stored angle.
                                int direction = (axis.RotateDirection == RotaryDirection.Clockwise) ? 1 : (-1);
                                NCMath.RotatePoint2D(rotAxisIdx, tablePivotXYZ, sphereCenter, direction * SphereToolTableAngle[rotAxisIdx], ref sphereCenter);
                                NCMath.RotatePoint2D(rotAxisIdx, tablePivotXYZ, stemVector, direction * SphereToolTableAngle[rotAxisIdx], ref stemVector);
                            }
                        }
                    }
                }
            }
            foreach (AxisDef axis in axes)
            {
                if (axis.AxisEnabled)
                {

                    // Every enabled rotary axis other than the dominant one is handled in this
                    // second pass, which includes the axis being calibrated.
                    if (!(axis.MaptoNCGAxisID == machineDominantEnum))
                    {

                        //Always assume table 1 isn't used or is 0,0,0;
                        if (axis.KinematicsType == AxisType.Rotary)
                        {
                            MachineAxesEnum id = axis.MaptoNCGAxisID;

                            axis.PivotXYZ.CopyTo(tablePivotXYZ, 0);
                            int rotAxisIdx = (int)id - (int)MachineAxesEnum.Axis10;

                            int direction = (axis.RotateDirection == RotaryDirection.Clockwise) ? 1 : (-1);
                            NCMath.RotatePoint2D(rotAxisIdx, tablePivotXYZ, sphereCenter, direction * SphereToolTableAngle[rotAxisIdx], ref sphereCenter);
                            NCMath.RotatePoint2D(rotAxisIdx, tablePivotXYZ, stemVector, direction * SphereToolTableAngle[rotAxisIdx], ref stemVector);
                        }

                    }
                }
            }
            
           
        }

        private void GetCurrentRotaryOriginalData(ref double[] rotPivot, ref double[] rotVector)
        {
            MachineManager mMgr = Core.get_MachineManager();
            // Searches DefinedAxes and takes the first enabled rotary axis mapped to m_axisID.
            // When none matches, the ref arrays are left exactly as passed in, which is all zeros
            // for the fresh arrays the callers pass.
            AxisDef[] axes = mMgr.DefinedAxes;
            foreach (AxisDef axis in axes)
            {
                if (axis.AxisEnabled &&
                    axis.KinematicsType == AxisType.Rotary &&
                    axis.MaptoNCGAxisID == this.m_axisID)
                {
                    axis.PivotXYZ.CopyTo(rotPivot, 0);
                    axis.RotationIJK.CopyTo(rotVector, 0);
                    // The axis vector is normalized so later 3D rotations use a unit direction.
                    NCMath.normalize(3, ref rotVector);
                    break;
                }
            }
        }
        private bool IsTableRotAroundMachineAxis()
        {
            bool rotAxisIsStraight = false;
            Double[] rotPivotXYZ = new Double[3];
            Double[] rotVectorIJK = new Double[3];

            GetCurrentRotaryOriginalData(ref rotPivotXYZ, ref rotVectorIJK);

            NCMath.normalize(3, ref rotVectorIJK);
            for (int i = 0; i < 3; i++)
            {
                // Exact equality to 1, so only an axis lying exactly along a positive machine
                // direction counts; e.g. (0,1,0) returns true, while (0,-1,0) or (0, 0.99999,
                // 0.0045) return false and send callers down the 3D rotation path.
                if (rotVectorIJK[i] == 1)
                    return true;
            }

            return rotAxisIsStraight;
        }
        private int RotTheOtherTable2SphereToolPosition(ref Double[] sphereCenter, ref Double[] stemVector)
        {
            // Stays -1 when no enabled rotary axis other than m_axisID exists; BuildExecutionQueue
            // reads a negative value as "no move queued yet".
            int executePoint = -1;
            MachineManager mMgr = Core.get_MachineManager();
            AxisDef[] axes = mMgr.Axes;
            double[] tablePivotXYZ = new double[3];

            //Rotate Point to the (0,0,0) Point to the current 00 position
            MachineAxesEnum machineDominantEnum = mMgr.MachineDominantAxis;

            foreach (AxisDef axis in axes)
            {
                if (axis.AxisEnabled)
                {
                    // Only the other tables are moved here; the calibrated axis is turned later,
                    // once for each measurement position.
                    if (!(axis.MaptoNCGAxisID == this.m_axisID))
                    {

                        //Always assume table 1 isn't used or is 0,0,0;
                        if (axis.KinematicsType == AxisType.Rotary)
                        {
                            MachineAxesEnum id = axis.MaptoNCGAxisID;
                            int rotAxisIdx = (int)id - (int)MachineAxesEnum.Axis10;
                            // The dominant axis is sent to 0 and any other table to its stored
                            // artifact angle, and the artifact center and stem vector are rotated
                            // by the same angle so they match the table pose.
                            double rot_angle = (axis.MaptoNCGAxisID == machineDominantEnum) ? 0 : SphereToolTableAngle[rotAxisIdx];
                            // Each call queues a move and overwrites executePoint, so the value
                            // returned is the execute point of the last move queued.
                            executePoint = CreateMoveRotaryTableRequest(id, rot_angle, string.Empty, string.Empty);

                            axis.PivotXYZ.CopyTo(tablePivotXYZ, 0);
                            // Clockwise gives -1 here, the opposite of TransformTo00Position, so
                            // this rotation reverses the zero-position transform for non-dominant
                            // tables.
                            int direction = (axis.RotateDirection == RotaryDirection.Clockwise) ? (-1) : 1;
                            NCMath.RotatePoint2D(rotAxisIdx, tablePivotXYZ, sphereCenter, direction * rot_angle, ref sphereCenter);
                            NCMath.RotatePoint2D(rotAxisIdx, tablePivotXYZ, stemVector, direction * rot_angle, ref stemVector);

                        }

                    }
                }
            }
            return executePoint;
        }

        private bool GetCurrentTipPosition(ref double[] pos)
        {
            MachineManager machine = Core.get_MachineManager();
            // Without a machine connection no position can be read and BuildExecutionQueue returns
            // false before queuing anything.
            if (!machine.IsConnected())
                return false;

            MachineAxes counter = new MachineAxes();
            machine.GetCounters(ref counter);

            // The counter XYZ is combined with the tip's length center and direction to give the
            // tip position that is compared against the clearance plane.
            NCMath.delta(counter.XYZ, this.m_tip.TipLengthCenter, this.m_tip.TipDirection, ref pos);
            // With a work offset present, its XYZ is subtracted so the position is in the same
            // frame as the clearance plane height.
            if (this.m_workOffset != null)
            {
                pos[0] = pos[0] - this.m_workOffset.gAxes.X;
                pos[1] = pos[1] - this.m_workOffset.gAxes.Y;
                pos[2] = pos[2] - this.m_workOffset.gAxes.Z;
            }
            return true;
        }

        public override Boolean BuildExecutionQueue(Boolean suspendAfter, Boolean finding)
        {

            if (suspendAfter)
                InitializeLastPosition();

            Int32 executePointTableFirstMove = 0;
            Int32 executePointTableLastMove = 0;

            MachineManager mManager = Core.get_MachineManager();
            Int32 rotDegreeAxisIndex = 0;
            // When this reports index 1, each commanded table angle is rounded to a whole degree
            // below.
            mManager.GetRotaryAxisDegreeIndex(this.AxisID, out rotDegreeAxisIndex);

            //SphereCenter and SphereVector values will be computed by command.
            //caution: sphere center and vector are stored not in rot axis degree coordinate but real machine coordinates

            m_isClockwise = mManager.IsRotInClockWise(this.m_axisID);
            
            Bugout.WriteFile(DebugLevels.High,
                "Rotary table calibration <BuildExecutionQueue> ID: {0}, isClockwise: {1}", this.m_axisID, m_isClockwise);
            this.DetermineAxes();
            double[] rotateCenter;
            // This is the last actual pivot when CalibrateTime is later than the initial default,
            // otherwise the nominal pivot. It is used only for the axis-aligned 2D rotation path.
            GetMeasuredRotaryCenter(out rotateCenter);

            Bugout.WriteFile(DebugLevels.High,
                "Rotary table pivot XYZ (from GetMeasuredRotaryCenter): {0}", rotateCenter);
            double[] normalVector = m_tip.NormalVector;
            // +1 when the tip points toward the negative third axis; this sign decides which side
            // of the clearance plane counts as clear.
            int tipDirSign = m_tip.TipDirection[m_third] < 0 ? 1 : -1;

            double[] sphereToolCenter = new double[3];
            double[] sphereToolVector = new double[3];
            this.SphereToolVector.CopyTo(sphereToolVector, 0);
            NCMath.normalize(3, ref sphereToolVector);

            this.SphereToolCenter.CopyTo(sphereToolCenter, 0);
            // Working copies are moved to the tables' zero pose; the log line after the next one
            // prints the untransformed property value.
            this.TransformTo00Position(ref sphereToolCenter, ref sphereToolVector);
            Bugout.WriteFile(DebugLevels.High, "Artifact Sphere tool Vector: {0}", sphereToolVector);
            Bugout.WriteFile(DebugLevels.High, "Artifact Sphere tool Center position: {0}", this.SphereToolCenter);
            
            double[] tipComp = new double[3];//compensated center
            if (!GetCurrentTipPosition(ref tipComp))
                return false;

            // The clearance plane passes through the artifact's transformed XY at the user
            // clearance height, oriented by the tip's normal vector.
            double[] sphereCenterPoint2 = new double[3] { sphereToolCenter[0], sphereToolCenter[1], m_clearancePlane.Height };
            FeaturePlane clibPlane = new FeaturePlane();

            clibPlane.SetClearancePlane(true, sphereCenterPoint2, normalVector);

            // If the tip is already on the clear side of the plane, no retract is queued and the
            // other-table moves start the queue. Otherwise a retract to the plane is queued first
            // and becomes the queue start.
            if ((tipDirSign > 0) ?
                    tipComp[2] >= m_clearancePlane.Height : tipComp[2] <= m_clearancePlane.Height)
            {
                
                // This can return -1 with a single rotary table; the first table move in the loop
                // then becomes the queue start.
                executePointTableFirstMove = RotTheOtherTable2SphereToolPosition(ref sphereToolCenter, ref sphereToolVector);
            }
            else
            {

                clibPlane.GetClearanceMovePoint(tipComp, ref tipComp);
                executePointTableFirstMove = CreateMoveRequest(tipComp, string.Empty, string.Empty);

                RotTheOtherTable2SphereToolPosition(ref sphereToolCenter, ref sphereToolVector);
            }
            // rot table to sphereToolCenter, preparing SphereTool start measurement position 


            // mesure each table angle


            double end_angle = Sweeps[0];
            // The two sweep values are the start and end table angles in degrees.
            double next_angle = Sweeps[1];
            int numPos = m_numPositions;

            double ang_inc = 0;
            //check wheather numPos - 1 will give some rounding error of double calculating errror
            if (Math.Abs(next_angle - end_angle) < 0.001 ||
                Math.Abs(Math.Abs(next_angle - end_angle) - 360) < 0.001)
            {
                ang_inc = 360.0 / numPos;
                next_angle = end_angle + (numPos - 1) * ang_inc;
            }
            else
                ang_inc = (next_angle - end_angle) / (numPos - 1);

            m_rangeAngle = (next_angle - end_angle);
            double sphereRadius = this.m_sphereRadius;

            // This allocation is the one ComputeSphereCenters writes into, so the queue must be
            // built before geometry is computed.
            m_sphereData = new double[m_numPositions, 6];

            for (int position = 0; position < numPos; position++)
            {
                // Rotate Part Around Pivot to TableAngle, store the angle in m_sphereTable
                double check_angle = end_angle + ang_inc * position;
                if (rotDegreeAxisIndex == 1)
                    check_angle = Math.Round(check_angle);
                m_sphereData[position, 0] = check_angle;

                // Queues the rotation of the calibrated table to this position's angle.
                Int32 executePoint = CreateMoveRotaryTableRequest(this.AxisID, check_angle, string.Empty, string.Empty);

                if (executePointTableFirstMove < 0)
                {
                    executePointTableFirstMove = executePoint;
                }

                double[] sphereCenter = new double[3];
                double[] stemVector = new double[3];

                // Clockwise tables move the artifact by the negative angle in the predicted
                // geometry.
                double angleDirectionSign = m_isClockwise ? (-1.0) : 1.0;

                // An axis lying along a machine axis uses a 2D rotation about rotateCenter
                // (measured or nominal). Any other axis uses a 3D rotation about the defined pivot
                // and direction from GetCurrentRotaryOriginalData.
                if (IsTableRotAroundMachineAxis())
                {
                    Int32 rotAxisIdx = (int)this.m_axisID - (int)MachineAxesEnum.Axis10;
                    NCMath.RotatePoint2D(rotAxisIdx, rotateCenter, sphereToolCenter, check_angle * angleDirectionSign, ref sphereCenter);
                    NCMath.RotateVector2D(rotAxisIdx, sphereToolVector, check_angle * angleDirectionSign, ref stemVector);
                }
                else
                {
                    double[] rotPivotXYZ = new double[3];
                    double[] rotVectorIJK = new double[3];

                    GetCurrentRotaryOriginalData(ref rotPivotXYZ, ref rotVectorIJK);

                    double rotAngle = check_angle * angleDirectionSign;
                    NCMath.normalize(3, ref sphereToolVector);
                    NCMath.RotatePoint3D(rotPivotXYZ, rotVectorIJK, sphereToolCenter, rotAngle, ref sphereCenter);
                    NCMath.RotateVector3D(sphereToolVector, rotVectorIJK, rotAngle, ref stemVector);

                }
                executePoint = 0;

                double[] lastPoint = new double[3];
                // The sphere builder receives this by reference; the clearance retract below is
                // computed from its value after the touches are queued.
                lastPoint = this.GetLastMovePostionInFeature();

                Utilities.MachineDefinition.SphereTool sphereTool =
                    new Utilities.MachineDefinition.SphereTool(sphereCenter, stemVector, SphereToolRadius);

                // Queues NumSpherePoints touches on the predicted sphere; they land in the point
                // buffer as one consecutive block per position, in position order, which
                // ComputeSphereCenters slices by index.
                BuildExecutionQueueSphereForWristHeadCalibration(m_numPointsPerSphere, sphereTool, this.m_tip, ref lastPoint, false);


                double[] cleranceMovePoint = new double[3];
                clibPlane.GetClearanceMovePoint(lastPoint, ref cleranceMovePoint);

                // Each position ends with a retract to the clearance plane, and the queue end is
                // updated every iteration.
                executePointTableLastMove = CreateMoveRequest(cleranceMovePoint, string.Empty, string.Empty);

            }
            // When the sweep starts and ends on opposite sides of zero, or either end is zero, the
            // table is also returned to 0. E.g. 0 to 270 or -45 to 45 return; 30 to 90 does not.
            if (end_angle * next_angle <= 0)
                executePointTableLastMove = CreateMoveRotaryTableRequest(this.AxisID, 0, string.Empty, string.Empty);

            // Move Table to Start Position

            if (suspendAfter)
                executePointTableLastMove = CreateSuspendRequest();

            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            m_status = CommandStatus.Completed;
            // The queue runs from the first to the last recorded execute point with the status set
            // to Measuring, which makes Compute wait for the full point count.
            ExecuteQueue(executePointTableFirstMove, executePointTableLastMove, CommandStatus.Measuring, true);
            return true;
        }

        public override Boolean ClearanceHeightOkay(Boolean learning)
        {
            bool ok = false;

            double last_point_z = 0;
            double[] correction_ctr = new double[3];
            this.SphereToolCenter.CopyTo(correction_ctr, 0);

            TipObject tip = this.m_tip;

            // Same sign rule as tipDirSign in BuildExecutionQueue: +1 means the clear side is at
            // or below the plane height.
            int dir_normi = (tip.TipDirection[m_third] < 0) ? 1 : (-1);

            // For Axis13 the artifact only turns within its plane, so the highest point is its
            // stored center coordinate plus sphere radius, tip radius and prehit.
            if (this.m_axisID == MachineAxesEnum.Axis13)
            {
                //Sphere Tool center moves to (x,y) direction, not around AC axis
                last_point_z = correction_ctr[2] + dir_normi * (this.SphereToolRadius + tip.Radius_Measured + m_motion.m_prehit);
            }
            else
            {
                MachineManager mManager = Core.get_MachineManager();
                double sphere_direction = mManager.IsRotInClockWise(this.m_axisID) ? 1 : -1;

                int rotAxisIdx = (int)this.m_axisID - (int)MachineAxesEnum.Axis10;

                // Radius of the nominal measure point's circle about the artifact center, measured
                // in the plane selected by the calibrated axis.
                double m_sphere_max_r = NCMath.PointPointDistance2D(rotAxisIdx, correction_ctr, this.NominalMeasurePoint);

                double maxz = 0;
                double[] ptMinusCent = new double[3];
                NCMath.vminus(3, this.NominalMeasurePoint, correction_ctr, ref ptMinusCent);
                // Starting elevation angle of the measure point on that circle.
                double start_theta = Math.Asin(ptMinusCent[2] / m_sphere_max_r);

                double finalAng_sign = -1 * sphere_direction;
                double ang_ini = finalAng_sign * this.Sweeps[0] * Math.PI / 180 + start_theta;
                double ang_end = finalAng_sign * this.Sweeps[1] * Math.PI / 180 + start_theta;
                // When the arc between the two sweep angles passes the top of the circle, the full
                // radius is the peak; otherwise the larger endpoint sine is used. E.g.
                // counterclockwise, start_theta 0, sweeps 0 to 180: the ends are 0 and π, the
                // cosines have opposite signs and -1·(-1-1) > 0, so maxz = r.
                if ((Math.Cos(ang_ini) * Math.Cos(ang_end) < 0) &&
                    (sphere_direction * (Math.Cos(ang_end) - Math.Cos(ang_ini)) > 0))
                    maxz = m_sphere_max_r;
                else
                    maxz = m_sphere_max_r * (Math.Sin(ang_ini) > Math.Sin(ang_end) ? (Math.Sin(ang_ini)) : (Math.Sin(ang_end)));
                // The predicted highest touch adds the sphere radius, measured tip radius and
                // prehit on top of the arc peak.
                last_point_z = this.NominalMeasurePoint[2] + maxz +
                               this.SphereToolRadius + tip.Radius_Measured + m_motion.m_prehit;

            }

            // Passes only when the predicted highest point stays on the clear side of the
            // clearance plane height, with equality allowed.
            ok = (dir_normi > 0) ?
                    last_point_z <= m_clearancePlane.Height : last_point_z >= m_clearancePlane.Height;

            return ok;
        }

        private bool SetWorkFace(MachineAxesEnum axisID)
        {
            // Axes 10, 11 and 13 map to the plus circle faces; any other axis leaves m_face
            // unchanged, and the result is true in every case.
            switch (axisID)
            {
                case MachineAxesEnum.Axis10:
                    m_face = MeasurementFace.XCirePlus;
                    break;
                case MachineAxesEnum.Axis11:
                    m_face = MeasurementFace.YCirePlus;
                    break;
                case MachineAxesEnum.Axis13:
                    m_face = MeasurementFace.ZCirePlus;
                    break;
            }
            return true;
        }

        public override bool Execute(Boolean suspend)
        {
            MachineManager mManager = Core.get_MachineManager();

            // set work offset for measurement
            if (m_workOffset.gName == GlobalConstParameters.ConstCounter)
            {
                m_workOffset.gAxes.ZeroAll();
            }
            else if (m_workOffset.gName.Length > 1)
                mManager.GetMachineWorkOffset(m_workOffset.gName, ref m_workOffset.gAxes);
            else
                return false;

            
           return BuildExecutionQueue(suspend, false);

        }

        private bool ComputeTableVectorAndCenter(CommandPointBuffer centerPointBuffer)
        {
            double[] centerPt2 = new double[3];
            double fitError;
            // The previous circle center is passed as the plane-fit seed; FitPlane overwrites it
            // with a point on the fitted plane.
            m_circleCenter.CopyTo(centerPt2, 0);
            double[] testVector = new double[3];
            int rotAxisIdx = (int)m_axisID - (int)MachineAxesEnum.Axis10;
            // Unit vector along the calibrated axis, e.g. (0,1,0) for Axis11, negated for minus
            // faces; it only orients the fitted normal.
            testVector[rotAxisIdx] = 1.0;

            if (m_face == MeasurementFace.XCireMinus || m_face == MeasurementFace.YCireMinus ||
                m_face == MeasurementFace.ZCireMinus)
                testVector[rotAxisIdx] = (-1.0);

            
            // Loads the sphere centers into the fit arrays that FitPlane reads.
            centerPointBuffer.TransferBuffer3D(false);

            if (NCMath.FitPlane(ref centerPt2, ref m_planeNormal, out fitError) != NCMath.NCMathOk)
            {
                AddError(ErrorLevel.Severe, FailureReason.PlaneFitFailed);
                return false;
            }

            Console.WriteLine("Plane Fit IJK " + m_planeNormal[0] + " " + m_planeNormal[1] + " " + m_planeNormal[2]);
            Console.WriteLine("test IJK " + testVector[0] + " " + testVector[1] + " " + testVector[2]);
            // A negative dot product means the fit returned the opposite orientation, so the
            // normal is flipped to agree with testVector.
            if (NCMath.dot(3, testVector, m_planeNormal) < 0)
                NCMath.dscale(3, -1, ref m_planeNormal);
            Console.WriteLine("Plane Computed IJK " + m_planeNormal[0] + " " + m_planeNormal[1] + " " + m_planeNormal[2]);
            m_actual.Normal = m_planeNormal;


            Transform forwardTransform = new Transform();
            double[] vbase = new double[3];
            double[] ubase = new double[3];
            double[] kbase = new double[3];

            // Builds a frame with the normal as its k axis, m_majorAxis projected into the plane
            // as v, and their cross product as u. Centers mapped into it lie near local z = 0, so
            // a 2D circle fit on the first two columns is valid.
            m_planeNormal.CopyTo(kbase, 0);
            NCMath.VectorProjectPlane(kbase, m_majorAxis, ref vbase);
            NCMath.normalize(3, ref vbase);

            NCMath.cross(kbase, vbase, ref ubase);
            NCMath.normalize(3, ref ubase);

            forwardTransform.Set(centerPt2, vbase, ubase, kbase);

            CommandPointBuffer transformed2D = new CommandPointBuffer();

            double[] bfrPt = new double[3];
            double[] aftPt = new double[3];
            double[] noVect = new double[3];

            int nBuffPt = centerPointBuffer.NumberPoints;
            for (int ptCount = 0; ptCount < nBuffPt; ptCount++)
            {
                centerPointBuffer.GetUncompedPoint(ptCount, ref bfrPt);
                forwardTransform.aaforw(true, bfrPt, ref aftPt);
                transformed2D.AddPoint(aftPt, noVect, noVect, this.m_tip);

                Console.WriteLine("3D Point " + bfrPt[0] + " " + bfrPt[1] + " " + bfrPt[2]);
                Console.WriteLine("Xformed  " + aftPt[0] + " " + aftPt[1] + " " + aftPt[2]);
            }
            transformed2D.TransferBuffer2D(false, 0, 1, 2);

            double trans_XCenter, trans_YCenter, fitRadius;
            double circAngleSweep = 0.0;
            double absSweep = Math.Abs(m_rangeAngle);
            // For arcs under 180 degrees a free circle fit is poorly conditioned, so the radius is
            // seeded from the chord: first and last centers 141.42 apart over 90 degrees give
            // 141.42 / (2·sin 45°) = 100.
            if (absSweep < 180)
            {
                double[] centerPoint1 = new double[3];
                double[] centerPoint2 = new double[3];
                transformed2D.GetUncompedPoint(0, ref centerPoint1);
                transformed2D.GetUncompedPoint(nBuffPt - 1, ref centerPoint2);
                circAngleSweep = NCMath.Distance(centerPoint1, centerPoint2) / (2 * NCMath.DSin(absSweep / 2));
                fitRadius = circAngleSweep;
                if (NCMath.FitCircleR(out trans_XCenter, out trans_YCenter, ref fitRadius, out fitError) != NCMath.NCMathOk)
                {
                    AddError(ErrorLevel.Severe, FailureReason.PlaneFitFailed);
                    return false;
                }
            }
            else
            {
                // A full-circle sweep has m_rangeAngle 270 (with 4 positions), so it takes this
                // free fit.
                if (NCMath.FitCircle(out trans_XCenter, out trans_YCenter, out fitRadius, out fitError) != NCMath.NCMathOk)
                {
                    AddError(ErrorLevel.Severe, FailureReason.PlaneFitFailed);
                    return false;
                }
            }

            aftPt[0] = trans_XCenter;
            aftPt[1] = trans_YCenter;
            aftPt[2] = 0.0;

            Console.WriteLine("Xformed Table Center  " + aftPt[0] + " " + aftPt[1] + " " + aftPt[2]);
            Console.WriteLine("3D Center " + centerPt2[0] + " " + centerPt2[1] + " " + centerPt2[2]);

            // The circle center at local z = 0 maps back to a machine point lying on the fitted
            // plane.
            forwardTransform.aaback(true, aftPt, ref centerPt2);

            Console.WriteLine("Circle Computed XYZ " + centerPt2[0] + " " + centerPt2[1] + " " + centerPt2[2]);
            Console.WriteLine("Circle Computed Radius " + fitRadius);

            KinematicsModel model = Core.get_MachineManager().GetActiveModel();

            if (model.NumTables == 2)
            {
                MachineAxesEnum otherTableAxis = MachineAxesEnum.None;
                if (model.GetOtherTableAxis(this.AxisID, ref otherTableAxis))
                {
                    double[] otherPivotXYZ = new double[3];
                    double[] otherVectorIJK = new double[3];
                    if (model.GetRotaryAxisPivotXYZ(otherTableAxis, ref otherPivotXYZ))
                    {
                        if (model.GettRotaryAxisVector(otherTableAxis, ref otherVectorIJK))
                        {
                            double[] fitCircleCenter = new double[3];
                            // With two tables, the fitted axis line is intersected with the other
                            // table's defined axis line, and the coordinate along the calibrated
                            // axis is taken from that intersection.
                            NCMath.LineLineIntersect3D(centerPt2, m_planeNormal,
                                                       otherPivotXYZ, otherVectorIJK,
                                                       ref fitCircleCenter, ref m_otherCenter);                            
                            
                            centerPt2[rotAxisIdx] = fitCircleCenter[rotAxisIdx];

                            m_actual.Position = centerPt2;

                            // For an axis not lying along a machine axis, the stored circle center
                            // becomes the full intersection point instead.
                            if(!IsTableRotAroundMachineAxis())
                            {
                                fitCircleCenter.CopyTo(centerPt2, 0);                                
                            }
                        }
                    }
                }
            }
            else
            {
                double[] temp_point = new double[3];
                // With one table, only the component where the face vector equals 1 is taken from
                // the projected result; the other coordinates come from the fitted center.
                NCMath.ProjectedDistance(centerPt2, m_planeNormal, m_nominal.Position, ref temp_point);

                double[] tableAxis = WorkFaceUtility.GetFaceVector(m_face);
                for (int i = 0; i < 3; i++)
                    temp_point[i] = (tableAxis[i] == 1) ? (temp_point[i]) : centerPt2[i];
                m_actual.Position = temp_point;
            }

            // Stored as the seed for the next plane fit and as the reported circle center.
            centerPt2.CopyTo(m_circleCenter, 0);
            m_actual.Radius = fitRadius;

            return true;
        }

        private bool ComputeSphereCenters(ref CommandPointBuffer centerPointBuffer)
        {
            double avgRadius, stdDev;
            double[] sphereCenter = new double[3];

            // The caller's buffer is replaced, so on return it holds one center per position, in
            // position order.
            centerPointBuffer = new CommandPointBuffer();

            //The first loop computes the center of the sphere for the specified points being measured at the sphere table positions.
            for (int positionCount = 0; positionCount < m_numPositions; positionCount++)
            {
                // Selects this position's block of points: for position 2 with 5 points per
                // sphere, indices 10 to 14.
                m_pointBuffer.TransferBuffer3D(false,
                m_numPointsPerSphere * positionCount, m_numPointsPerSphere);

                // The first fit uses raw, uncompensated points to get an approximate center.
                if (NCMath.FitSphere(ref sphereCenter, out avgRadius, out stdDev) != NCMath.NCMathOk)
                {
                    AddError(ErrorLevel.Severe, FailureReason.PlaneFitFailed);
                    return false;
                }
                // With the Compensation first pass pull the points toward the calculated circle center.
                // Compensate the points for all measured points as the operator will be moving
                // all the points in the buffer for the sphere that is measured.
                double[] centerToPointVector = new double[3];
                double[] rawPoint = new double[3];
                for (int pointCount = 0; pointCount < m_numPointsPerSphere; pointCount++)
                {
                    int index = m_numPointsPerSphere * positionCount + pointCount;

                    m_pointBuffer.GetUncompedPoint(index, ref rawPoint);
                    // The normalized direction between each raw point and the first-pass center
                    // serves as its compensation direction.
                    NCMath.vminus(3, sphereCenter, rawPoint, ref centerToPointVector);
                    NCMath.normalize(3, ref centerToPointVector);
                    m_pointBuffer.CompensatePoint(index, centerToPointVector);
                }
                // After compensation or corrections to the points
                // move the compensated ponts into the 3D Data array.
                m_pointBuffer.TransferBuffer3D(true, m_numPointsPerSphere * positionCount, m_numPointsPerSphere);

                if (NCMath.FitSphere(ref sphereCenter, out avgRadius, out stdDev) != NCMath.NCMathOk)
                {
                    AddError(ErrorLevel.Severe, FailureReason.PlaneFitFailed);
                    return false;
                }

                m_sphereData[positionCount, 1] = sphereCenter[0];
                m_sphereData[positionCount, 2] = sphereCenter[1];
                m_sphereData[positionCount, 3] = sphereCenter[2];

                m_sphereData[positionCount, 4] = avgRadius;
                m_sphereData[positionCount, 5] = stdDev;

                double[] normalVect = new double[3];

                // Zero vectors are passed because only the center positions matter to the later
                // plane and circle fits.
                centerPointBuffer.AddPoint(sphereCenter, normalVect, normalVect, this.m_tip);
            }// the loop ends for mearure m_numPositions sphere positions on rot table

            return true;
        }

        public override bool ComputeGeometry(bool learning)
        {
            // In special debug mode the raw point buffer is written to a file before fitting.
            if (Core.SpecialDebug())
            {
                String sFileName = @"\TableCalibPts.txt";
                this.CreatePointBufferOutput(sFileName);
            }

            // Refreshes the axis selection before the fits that use the current axes.
            DetermineAxes();

            // ComputeSphereCenters() to compute the center of the each of the input spheres


            CommandPointBuffer centerPointBuffer = new CommandPointBuffer();
            if (!ComputeSphereCenters(ref centerPointBuffer))
                return false;



            return ComputeTableVectorAndCenter(centerPointBuffer);
        }

        public override Command Clone()
        {
            ProgramsManager programsManager = Core.get_ProgramsManager();
            // Only the type and tip are passed, so artifact center, angles and position counts are
            // not carried into the new command here.
            return programsManager.CreateCommand(this.Type, false, false, m_tip);
        }

        public Double[] SphereToolCenter
        {
            get
            {
                // Getters return a fresh copy, so changing the returned array does not touch the
                // stored value.
                Double[] copyArray = new Double[3];
                m_sphereCenter.CopyTo(copyArray, 0);
                return copyArray;
            }
            set
            {
                // The value is copied into the existing three-element array, so a longer array
                // throws and null throws.
                value.CopyTo(m_sphereCenter, 0);
            }
        }
        public Double[] SphereToolVector
        {
            get
            {
                Double[] copyArray = new Double[3];
                m_sphereVector.CopyTo(copyArray, 0);
                return copyArray;
            }
            set
            {
                value.CopyTo(m_sphereVector, 0);
            }
        }

        /// <summary>
        /// Indexed by axis enum minus Axis10; read by both table-pose methods for the
        /// non-calibrated tables.
        /// </summary>
        public Double[] SphereToolTableAngle
        {
            get
            {
                Double[] copyArray = new Double[3];
                m_sphereTableAngle.CopyTo(copyArray, 0);
                return copyArray;
            }
            set { value.CopyTo(m_sphereTableAngle, 0); }
        }

        public Double SphereToolRadius
        {
            get { return m_sphereRadius; }
            set { m_sphereRadius = value; }
        }

        /// <summary>
        /// Must be the same when the queue is built and when Compute runs, since the expected point
        /// count and the per-position slices both use it.
        /// </summary>
        public int NumPositions
        {
            get { return m_numPositions; }
            set { m_numPositions = value; }
        }

        /// <summary>
        /// Also used as the block size when slicing the point buffer by position.
        /// </summary>
        public int NumSpherePoints
        {
            get { return m_numPointsPerSphere; }
            set { m_numPointsPerSphere = value; }
        }
        public Kinematics.MachineAxesEnum AxisID
        {
            get
            {
                return m_axisID;
            }
            set
            {
                m_axisID = value;
            }
        }
        public DateTime CalibrateTime
        {
            // A value later than the initial default makes GetMeasuredRotaryCenter return the
            // actual pivot instead of the nominal one.
            get { return m_caliTime; }
            set { m_caliTime = value; }
        }
        public override String FinalGuideMessage
        {
            get
            {
                return (StringRes.MSG_GO_MEASURE_EXECUTE);
            }
        }

        private void CopyData(Double[,] source, int dim, int len, ref Double[] target)
        {
            for (int i = 0; i < len; i++)
            {
                // Copies the first len entries of row dim; target must hold at least len elements.
                target[i] = source[dim,i];
            }
        }

        /// <summary>
        /// return actual if calibration actual data exists
        /// otherwise return nominal
        /// </summary>
        /// <param name="actualCenter"></param>
        private bool GetMeasuredRotaryCenter( out Double[] actualCenter)
        {
            actualCenter = new Double[3];
            // CompareTo greater than zero means strictly later, so a time equal to the initial
            // default still falls through to nominal.
            if(( this.CalibrateTime).CompareTo(DefaultValues.DateTime_InitCalibration) >0)
            {
                m_actual.Position.CopyTo(actualCenter, 0);
                return true; // actual is valid
            }
            // calibration time not set, return nominal
            m_nominal.Position.CopyTo(actualCenter, 0);
            return false;
        }
    }
}
