/*
 * Measures a pocket or slot by probing three points in the XY plane: two along the first wall and
 * one on the opposite wall. StartLearn and LearnMeasure turn three taught points into a nominal
 * centre, axis, width and the lengths m_length and m_length2. BuildExecutionQueue then turns those
 * values into a queued probe path. Compute runs ComputeGeometry on the measured buffer to fill the
 * actual feature, copies it into the nominal when learning or in measure mode, and empties the
 * buffer. The nominal and actual features, m_widthVector, m_length and m_length2 are shared by
 * every stage, and Save, Load, Clone and XmlOutput persist or report them.
 */
using System;
using System.Linq;
using System.Xml;
using NCLiteCore.MathRoutines;
using Utilities;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Features;

namespace NCLiteCore.Commands
{
    public class CommandPocket : CommandFeature
    {
        //public constructor
        public CommandPocket(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager,
                            int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            // Nominal and actual are separate FeaturePocket instances, so measuring fills m_actual
            // and leaves the programmed nominal alone until CopyLearnedToNominal runs.
            m_nominal = new FeaturePocket();
            m_actual = new FeaturePocket();
            m_commandType = ctype;
            m_createdType = CommandType.TYPE_POCKET;

            m_numPointsInBuffer = 0;
            // A single measuring level is used; every probe point in BuildExecutionQueue is placed
            // at one measure height.
            m_numLevels = 1;

            // -1 means no learn point is pending; Compute returns early while this is zero or
            // more.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            // Three prompts and three learn types, one per taught point: first wall first point,
            // first wall second point, opposite wall.
            m_learningMessages = new string[3];
            m_learnPointType = new LearnPointType[3];
            // With manual points the operator measures each point (LEARN_MEASURE); otherwise the
            // operator jogs to each point (LEARN_JOG).
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = GlobalResource.StringRes.MSG_WEB_MEASURE_FIRST_SIDE_FIRST_POINT;
                m_learningMessages[1] = GlobalResource.StringRes.MSG_MEASURE_FIRST_SIDE_SECOND_POINT;
                m_learningMessages[2] = GlobalResource.StringRes.MSG_WEB_MEASURE_SECOND_SIDE;
                m_learnPointType[0] = LearnPointType.LEARN_MEASURE;
                m_learnPointType[1] = LearnPointType.LEARN_MEASURE;
                m_learnPointType[2] = LearnPointType.LEARN_MEASURE;
            }
            else
            {
                m_learningMessages[0] = GlobalResource.StringRes.MSG_WEB_POSITION_FIRST_SIDE_FIRST_POINT;
                m_learningMessages[1] = GlobalResource.StringRes.MSG_POCKET_POSITION_FIRST_SIDE_SECOND_POINT;
                m_learningMessages[2] = GlobalResource.StringRes.MSG_WEB_POSITION_SECOND_SIDE;
                m_learnPointType[0] = LearnPointType.LEARN_JOG;
                m_learnPointType[1] = LearnPointType.LEARN_JOG;
                m_learnPointType[2] = LearnPointType.LEARN_JOG;
            }
        }

        // public member functions
        public override bool StartLearn()
        {
            // The learn offset and the common learn state are set up before the point count is
            // fixed at three.
            GetLearnOffset();
            CommonStartLearn();
            m_totalLearnPoints = 3; 
            
            double[] vector = new double[3];
            // A zero vector puts the feature frame origin at the part origin while points are
            // being taught.
            BuildFeatureTransform(vector);

            if (m_manualPoints)
            {
                // With manual points a single manual measure request is queued and run at once,
                // using the same id as both queue start and end.
                int id = CreateManualMeasureRequest(false);
                m_executeManager.Execute(id, id);
            }
            TriggerUI();
            return true;
        }

        //@############################################################################
        //@ Compute nominal from at least two or three points.
        //@ Nominal Axis
        //@   |    /
        //@   |   / Theo Vector
        //@   |--o
        //@   Position
        //@  
        //@ Return: TRUE iff computation successful. Data is stored in Nominal structure.
        //@############################################################################
        public override bool LearnMeasure()
        {
            // Clearing the learn counters here lets the next Compute run ComputeGeometry instead
            // of returning early.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            DetermineAxes();

            double[] axis  = new double[3];
            double[] vector = new double[3];
            double[] tempPoint1 = new double[3];
            double[] tempPoint2 = new double[3];
            double[] tempPoint3 = new double[3];

            double[] planeVector = new double[3] { 0, 0, 1 };
            double[] width = new double[3];

            double radius = m_tip.Radius_Measured;

            // Raw probe-centre points are used, so the tip radius is added back into the width
            // further down.
            m_pointBuffer.GetUncompedPoint(0, ref tempPoint1);
            m_pointBuffer.GetUncompedPoint(1, ref tempPoint2);
            m_pointBuffer.GetUncompedPoint(2, ref tempPoint3);

            // The axis runs from point 2 to point 1 and is flattened to XY before normalizing, so
            // a height difference between the two taught points does not tilt it.
            NCMath.vminus(3, tempPoint1, tempPoint2, ref axis);
            axis[2] = 0;
            NCMath.normalize(3, ref axis);

            // Example: points at (0,0) and (10,0) give m_length = 10, the spacing later used
            // between the two first-wall probes.
            m_length = NCMath.PointPointDistance2D(2, tempPoint1, tempPoint2);

            // Two first-wall points closer than 0.005 cannot define a direction, so learning fails
            // before any nominal is changed.
            if (m_length < 0.005) //if < 0.005, incorrectly computed nominal
                return false;

            double[] tempVector = new double[3];
            // tempVector is the in-plane normal to the wall; it is flipped so that it points away
            // from the third point, which is on the opposite wall.
            NCMath.cross(axis, planeVector, ref tempVector);
            NCMath.vminus(3, tempPoint3, tempPoint1, ref vector);
            if (NCMath.dot(3, vector, tempVector) > 0)
                NCMath.dscale(3, -1, ref tempVector);

            // The probe centres stay one radius inside each wall, so the pocket width is the
            // centre-to-line distance plus the diameter. Example: third point 6 from the line with
            // radius 1 gives width 8.
            m_nominal.Width = NCMath.PointLineDistance2D(2,tempPoint1,axis,tempPoint3, ref width) + 2 * radius;

            // The point is moved across by half the width less one radius and then along the axis
            // by half the length, which places it mid-pocket and mid-span in feature coordinates;
            // the result is reused as the nominal position.
            NCMath.delta(tempPoint1, 0.5 * m_nominal.Width - radius, tempVector, ref width);
            NCMath.delta(width, 0.5 * m_length, axis, ref width);
            // m_length2 is how far along the axis the third point lies from that centre;
            // BuildExecutionQueue uses it to place the opposite-wall probe.
            m_length2 = NCMath.ProjectedDistance2D(2, width, axis, tempPoint3, ref vector);

            // Axis and width vector are stored as directions (false) and the position as a point
            // (true) in part coordinates.
            FeatureToPart(false, axis, ref axis);
            m_nominal.Axis = axis;
            FeatureToPart(false, tempVector, ref m_widthVector);
            FeatureToPart(true, width, ref width);
            m_nominal.Position = width;

            // A clearance plane too low for this feature stops learning; ClearanceHeightOkay has
            // already set the error status.
            if (!ClearanceHeightOkay(true))
                return false;

            SetLearnClearancePlane();

            bool	learnBounceBack = true, findPlane = true;

            // In measure mode findPlane is false. The two flags are passed positionally to
            // BuildExecutionQueue(suspendAfter, finding), so findPlane becomes suspendAfter and
            // learnBounceBack becomes finding.
            if ( m_measMode == MeasurementMode.MODE_MEASURE )
                findPlane = false;

            if (Convert.ToBoolean(Core.ManualPoints()))
                learnBounceBack = false;

            m_learningStep = 1;
            BuildExecutionQueue(findPlane, learnBounceBack);

            m_status = CommandStatus.STATUS_EXECUTE;
            TriggerUI();
            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure failure;

            // The learn-stage check uses the same three raw points as LearnMeasure. Example: first
            // two points 0.4 apart return FAILURE_POINT_DISTANCE before the third point is looked
            // at.
            if (stage == CommandTestStage.STAGE_LEARN)
            {
                double[] axis = new double[3];
                double[] vector = new double[3];
                double[] tempPoint1 = new double[3];
                double[] tempPoint2 = new double[3];
                double[] tempPoint3 = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref tempPoint1);
                m_pointBuffer.GetUncompedPoint(1, ref tempPoint2);
                m_pointBuffer.GetUncompedPoint(2, ref tempPoint3);

                NCMath.vminus(3, tempPoint1, tempPoint2, ref axis);
                axis[2] = 0;
                // Zeroing the third point's Z keeps the line distance purely in XY, to match the
                // flattened axis.
                tempPoint3[2] = 0;
                double dist1 = NCMath.normalize(3, ref axis);
                double dist2 = NCMath.PointLineDistance2D(2, tempPoint1, axis, tempPoint3, ref vector);

                if (dist1 <= 0.5) return CommandTestFailure.FAILURE_POINT_DISTANCE; //0.5
                if (dist2 <= 0.5) return CommandTestFailure.FAILURE_POINT_LINEDISTANCE; //0.5
            }

            if (stage == CommandTestStage.STAGE_EXECUTE || stage == CommandTestStage.STAGE_EDIT)
            {
                // A pocket that is not wider than the nominal tip diameter cannot take the tip, so
                // execute and edit are refused.
                if (m_nominal.Width <= m_tip.Diameter_Nominal)
                    return CommandTestFailure.FAILURE_NOMINAL_OVERSIZED;
            }

            // Prehit and clearance-plane checks run for every stage; the first failure found is
            // returned.
            failure = TestPrehit();
            if (failure != CommandTestFailure.FAILURE_NONE)
                return failure;

            failure = TestClearancePlane(stage);
            if (failure != CommandTestFailure.FAILURE_NONE)
                return failure;

            return failure;
        }

        public override double GetSafeHeight()
        {
            // Height is the nominal measure point projected on the tip normal in part coordinates,
            // plus tip diameter and prehit. Example: normal (0,0,1), point Z 5, diameter 2, prehit
            // 1 gives 8.
            double[] compedNormal = m_tip.NormalVector;

            MachineToPart(false, compedNormal, ref compedNormal);

            double SafeHeight;

            SafeHeight = NCMath.dot(3, compedNormal, NominalMeasurePoint);
            SafeHeight += m_tip.Diameter_Measured + m_motion.m_prehit; // tip's diameter

            return SafeHeight;
        }

        /// <summary>
        /// Override of CommandFeature.ClearanceHeightOkay
        /// </summary>
        /// <param name="learning">used by some geometries</param>
        /// <returns>true if clearance okay</returns>
        public override bool ClearanceHeightOkay(bool learning)
        {
            // With no clearance plane in use there is nothing to collide with, so the check
            // passes.
            if (m_useClearancePlane == false)
                return true;

            double[] compedNormal = m_tip.NormalVector;

            MachineToPart(false, compedNormal, ref compedNormal);

            double SafeHeight;

            // Same height formula as GetSafeHeight; the two must be kept in step.
            SafeHeight = NCMath.dot(3, compedNormal, NominalMeasurePoint);
            SafeHeight += m_tip.Diameter_Measured + m_motion.m_prehit;	// tip's diameter

            // verify that clearance plane is okay
            FeaturePlane ClearancePlane = new FeaturePlane();
            ProgramsManager pDataLib = Core.get_ProgramsManager();
            pDataLib.ClearancePlaneForCommand(this, ref ClearancePlane);

            // Example: needed height 8 above a plane at 7 marks the command STATUS_ERROR with a
            // critical FEATUREBOUNCEBACK error and returns false.
            if (SafeHeight > ClearancePlane.Height)
            {
                m_status = CommandStatus.STATUS_ERROR;
                AddError(ErrorLevel.ERROR_LEVEL_CRITICAL, FailureReason.FEATUREBOUNCEBACK);
                return false;
            }

            return true;
        }

        //	Enable error backoff if clearance plane is not active
        public override void SetLearnClearancePlane()
        {
            // Get the existing plane
            ProgramsManager pDataLib = Core.get_ProgramsManager();

            // Fills m_clearancePlane from the programs manager; the height is changed below only
            // when that plane is not in use.
            pDataLib.ClearancePlaneForCommand(this, ref m_clearancePlane);

            if (m_clearancePlane.ClearancePlaneUse == false)
            {
                double[] normal = m_tip.NormalVector;

                // We're adding an offset here for the approach and retreat of the
                // main measurement 
                MachineToPart(false, normal, ref normal);
                double need = NCMath.dot(3, normal, NominalMeasurePoint);

                // Example: measure point at height 5 along the normal with prehit 1 gives a learn
                // clearance height of 8.
                m_clearancePlane.Height = need + 3 * m_motion.m_prehit;
                m_clearAxis = Kinematics.MachineAxesEnum.Z; ;				// since it's used, must be valid
            }

            // The clearance plane is switched on in every case, so later ClearanceHeightOkay calls
            // do perform the height check.
            m_useClearancePlane = true;
        }
        
        /// <summary>
        /// Steps need no per-point work here; the geometry is computed all at once in Compute.
        /// </summary>
        public override bool Learn(int step)
        {
            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // Actual values are snapped before they become nominal, so learned numbers land on the
            // snap grid.
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Width = getSnapValue(m_actual.Width);
            m_nominal.Axis = getSnapVectorValue(m_actual.Axis);
        }

        //@############################################################################
        //@ Geometry function.
        //@ Nominal Axis
        //@   |    /
        //@   |   / Theo Vector
        //@   |--o
        //@  
        //@ Compute actual position and orientation from point buffer. Actual is stored in
        //@ Actual structure. Compensate all point in point buffer by computed actual axis.
        //@############################################################################
        public override bool ComputeGeometry(bool learning)
        {
            double[] position = new double[3];
            double[] tempPoint1 = new double[3];
            double[] tempPoint2 = new double[3];
            double[] tempPoint3 = new double[3];
            double[] tempVector = new double[3];
            double[] vector = new double[3];
            double[] delta = new double[3];
            double[] tempAxis = new double[3];

            // Compensation below works on these raw centres, and the compensated copies are read
            // back afterwards.
            m_pointBuffer.GetUncompedPoint(0, ref tempPoint1);
            m_pointBuffer.GetUncompedPoint(1, ref tempPoint2);
            m_pointBuffer.GetUncompedPoint(2, ref tempPoint3);

            // Define the measured values
            m_formError = 0.0;

            // Only XY is used: delta is the wall direction from point 2 to point 1 with Z cleared.
            NCMath.vminus(3, tempPoint1, tempPoint2, ref delta);
            delta[2] = tempAxis[2] = 0;

            // tempAxis is delta turned a quarter turn in XY. Example: delta (-10,0) gives (0,10),
            // normalized (0,1); with the third point at (2,6) from point 1 the dot product is
            // positive, so it flips to (0,-1), away from the opposite wall.
            tempAxis[0] = delta[1];
            tempAxis[1] = -delta[0];
            
            NCMath.vminus(3, tempPoint3, tempPoint1, ref tempVector);

            NCMath.normalize(3, ref tempAxis);
            NCMath.normalize(3, ref tempVector);

            if (NCMath.dot(3, tempVector, tempAxis) > 0)
                NCMath.dscale(3, -1, ref tempAxis);

            // Only learning redefines the width vector and m_length; in execution the programmed
            // length is kept and delta is just normalized.
            if (learning)
            {
                FeatureToPart(false, tempAxis, ref m_widthVector);
                m_length = NCMath.normalize(3, ref delta);
            }
            else
                NCMath.normalize(3, ref delta);

            // The two first-wall points are compensated along tempAxis. The vector is then
            // reversed for the third point because it touched the wall facing the other way.
            m_pointBuffer.CompensatePoint(0, tempAxis);	//Need to compensate first 2 points for proper width calculation
            m_pointBuffer.CompensatePoint(1, tempAxis);	//Third point is in the opposite direction not in same line

            NCMath.dscale(3, -1, ref tempAxis);
            m_pointBuffer.CompensatePoint(2, tempAxis);

            m_pointBuffer.GetCompedPoint(0, ref tempPoint1);
            m_pointBuffer.GetCompedPoint(1, ref tempPoint2);
            m_pointBuffer.GetCompedPoint(2, ref tempPoint3);

            // width = distance from third point to line through first and second points
            m_actual.Width = NCMath.PointLineDistance2D(2, tempPoint1, delta, tempPoint3, ref tempVector);

            // In execution the measured axis is turned to match the sign of the programmed axis,
            // so a pocket measured from either end reports the same direction.
            if (!learning)
            {
                // select direction that most closely matches programmed direction
                double[] actualNom = new double[3];
                PartToFeature(false, m_nominal.Axis, ref actualNom);

                if (NCMath.dot(3, delta, actualNom) < 0)
                    NCMath.dscale(3, -1, ref delta);
            }

            // position at one end of line,adjusted by width,adjusted by length
            NCMath.delta(tempPoint1, -0.5 * m_actual.Width, tempAxis, ref position);
            NCMath.delta(position, 0.5 * m_length, delta, ref position);
            position[2] = 0.0;

            FeatureToPart(true, position, ref position);
            FeatureToPart(false, delta, ref delta);
            m_actual.Axis = delta;
            m_actual.Position = position;

            // m_isMeasured is set only by a real execution, not while learning.
            if (!learning)
                m_isMeasured = true;

            return true;
        }

        public override bool Compute(bool learning)
        {
            // A learn point is still pending, so there is nothing new to compute yet and this
            // reports success.
            if (m_currentLearnPoint >= 0)
            {
                return true; //no new point was measured 
            }

            // An empty buffer cannot be evaluated; the buffer is not reset on this path.
            if (m_numPointsInBuffer < 1)
                return false;

            bool computeOK = ComputeGeometry(learning);

            if (learning)
            {
                if (!computeOK)
                    m_status = CommandStatus.STATUS_ERROR;
                else
                {
                    // After a successful learn in measure mode the command becomes STATUS_CHECK
                    // and a new queue is built with suspendAfter true and finding false, so the
                    // learned nominal is probed again before completion.
                    CopyLearnedToNominal();
                    if (m_measMode == MeasurementMode.MODE_MEASURE)
                    {
                        m_status = CommandStatus.STATUS_CHECK;
                        BuildExecutionQueue(true, false); //switch from finding to measuring
                    }
                    else
                    {
                        m_status = CommandStatus.STATUS_COMPLETE;
                    }
                }
            }
            else //Execute mode
            {
                if (!computeOK)
                    m_status = CommandStatus.STATUS_ERROR;
                else
                {
                    // In measure mode each execution also overwrites the nominal with the snapped
                    // actual values.
                    if (m_measMode == MeasurementMode.MODE_MEASURE)
                    {
                        CopyLearnedToNominal();
                    }
                    m_status = CommandStatus.STATUS_COMPLETE;
                }
            }
            
            // The buffer is cleared on every path that reaches ComputeGeometry, so the next run
            // starts from an empty buffer.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return computeOK;
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
			// since done first, must init last position if we're suspending
			if (suspendAfter) InitializeLastPosition();

            // m_widthVector must be valid before it is turned into feature coordinates below.
            CheckWidthVector();

            m_isMeasured = false;

            double radius = m_tip.Radius_Measured;

            // A clearance check failing here stops queue building; when finding, the check is
            // skipped.
            if (!finding && !ClearanceHeightOkay(false)) return false;

            if (finding)
            {
                m_learningStep = 1; //learn		
            }
            SetPartTransform();
            // The feature frame is centred on the nominal position, so origin (all zeros) below is
            // the pocket centre.
            BuildFeatureTransform(m_nominal.Position);

            double[] widthVector = new double[3];
            PartToFeature(false, m_widthVector, ref widthVector);
            double[] axis = new double[3];
            PartToFeature(false, m_nominal.Axis, ref axis);

            int queueBegin = 0, queueEnd = 0;

            double[] origin = new double[3];
            double[] prehit = new double[3];
            double[] target = new double[3];
            double measureHeight = 0.0;

            // when finding, search beyond the nominal width
            double width = m_nominal.Width;
            // Example: width 20, prehit 2, radius 1 and not finding gives approach 1, targetOffset
            // 11 and prehitOffset 7.
            double approach = m_motion.m_prehit - radius;
            // When finding without manual points, probes start a prehit further out on each side
            // and search for SearchDistance. Example: width 20 becomes 24, with prehitOffset 9 and
            // targetOffset 12 plus SearchDistance.
            if (finding && !Core.ManualPoints())
            {
                width += 2 * m_motion.m_prehit;
                approach = SearchDistance;
            }

            double targetOffset = 0.5 * width + approach;
            double prehitOffset = 0.5 * width - m_motion.m_prehit - radius;
            // A narrow pocket can give a negative offset, for example width 4, prehit 2, radius 1
            // gives -1; it is held at 0 so the prehit point never crosses the centre line.
            if (prehitOffset < 0)
                prehitOffset = 0;

            int moveBegin = 0, moveEnd = 0;
            double clearanceHeight = GetClearanceHeightInFeatureCoord();

            // first side, first point
            NCMath.delta(origin, -prehitOffset, widthVector, ref prehit);
            NCMath.delta(prehit, -0.5 * m_length, axis, ref prehit);
            prehit[2] = clearanceHeight;
            StartMove(prehit, ref queueBegin);
            prehit[2] = measureHeight;

            NCMath.delta(origin, -0.5 * m_length, axis, ref target);
            NCMath.delta(target, -1 * targetOffset, widthVector, ref target);
            CreatePrehitMeasureRequest(prehit, target, false, "", "");

            // first side, second point
            NCMath.delta(prehit, m_length, axis, ref prehit);
            NCMath.delta(target, m_length, axis, ref target);
            MoveToPrehitAndMeasure(prehit, target, ref moveBegin, ref moveEnd, false);

            // second side
            NCMath.delta(origin, prehitOffset, widthVector, ref prehit);
            NCMath.delta(prehit, m_length2, axis, ref prehit);
            prehit[2] = measureHeight;

            NCMath.delta(origin, m_length2, axis, ref target);
            NCMath.delta(target, targetOffset, widthVector, ref target);
            MoveToPrehitAndMeasure(prehit, target, ref moveBegin, ref moveEnd, false);

            // The path ends by retreating to clearance height from the last prehit.
            prehit[2] = clearanceHeight;
            EndMove(prehit, ref queueEnd);

            m_currentLearnPoint = -1;

            // When suspending, the queue end moves to a suspend request appended after the
            // retreat.
            if (suspendAfter)
                queueEnd = CreateSuspendRequest();

            ExecuteQueue(queueBegin, queueEnd, CommandStatus.STATUS_CHECK, true);

            return true; //Execute OK
        }

        public override bool Execute(bool suspend)
        {
            if (suspend) 
                GetLearnOffset();

            // Execution always runs in position mode, so Compute in execute mode does not copy
            // actuals into the nominal.
            m_measMode = MeasurementMode.MODE_POSITION;
            return BuildExecutionQueue(suspend, false);
        }

        public override bool IsFeature()
        {
            return true;
        }

        public override Command Clone()
        {
            ProgramsManager pDataLib = Core.get_ProgramsManager();
            // A fresh command of the same type and tip is created; nominal geometry and the width
            // vector are always copied.
            CommandFeature cloneCmd = pDataLib.CreateCommand(Type, false, false, m_tip) as CommandFeature;

            CloneCommand(cloneCmd);

            cloneCmd.IDOD = this.IDOD;

            cloneCmd.NominalMeasurePoint = this.NominalMeasurePoint;
            cloneCmd.NominalWidth = this.NominalWidth;
            cloneCmd.NominalDirection = this.NominalDirection;
            cloneCmd.WidthVector = this.WidthVector;

            // Actual results are copied only once this command has executed.
            if (this.IsExecuted)
            {
                cloneCmd.ActualMeasurePoint = this.ActualMeasurePoint;
                cloneCmd.ActualWidth = this.ActualWidth;
                cloneCmd.ActualDirection = this.ActualDirection;
            }

            cloneCmd.CloneReport(m_report);
            CloneCommonProperties(cloneCmd);

            return cloneCmd;
        }

        private void DetermineAxes2()
        {
            double[] vector = new double[3];
            double[] finalVector = new double[3];
            double[] planeNormal = new double[3];
            MeasurementFace workVector;

            // Uses a zero vector for the feature transform, then maps the feature Z axis into part
            // coordinates to pick the working face whose axes the 2D angle is measured in.
            BuildFeatureTransform(vector);

            finalVector[0] = finalVector[1] = 0.0;
            finalVector[2] = 1.0;
            FeatureToPart(false, finalVector, ref planeNormal);

            workVector = CaculateWorkFaceByThirdAxis(planeNormal);

            DetermineAxes(workVector);
        }

        // Get Nominal2DDirectionAngle,2d angle between x-axis and nominal vector with normal as third axis
        public override double Nominal2DDirectionAngle
        {
            get
            {
                // Axes are worked out again on each get and set, so the angle follows the current
                // feature transform.
                DetermineAxes2();
                return Convert2DVectorToAngle(m_nominal.Axis);
            }
            set
            {
                DetermineAxes2();
                double[] convertValue = new double[3];
                ConvertAngleTo2DVector(value, ref convertValue);
                m_nominal.Axis = convertValue;
            }
        }

        public override bool MeasuredUsableX()
        {
            // X, Y and Z usability follow the report flags; rotary axes are never reported for
            // this feature.
            return m_report.ReportAxis.ReportX;
        }

        public override bool MeasuredUsableY()
        {
            return m_report.ReportAxis.ReportY;
        }

        public override bool MeasuredUsableZ()
        {
            return m_report.ReportAxis.ReportZ;
        }

        public override bool MeasuredUsableA()
        {
            return false;
        }

        public override bool MeasuredUsableB()
        {
            return false;
        }

        public override bool MeasuredUsableC()
        {
            return false;
        }

        public override bool DefinesPointInFace(MeasurementFace face)
        {
            return false;
        }

        public override bool DefinesLineInFace(MeasurementFace face)
        {
            // A line is defined only in faces whose enum value mod 3 is 2. Example: value 5
            // returns true and value 4 returns false.
            int dummy = (int)face % 3;
            if (dummy == 2) // always measure in XY plane
                return true;
            return false;
        }

        protected override void BuildReportParameters()
        {
            double[] nominalPoint, actualPoint;
            // Report points are read before base.BuildReportParameters runs; then X, Y, Z, width
            // and 2D angle are each evaluated as nominal against actual.
            nominalPoint = NominalReportPoint;
            actualPoint = ActualReportPoint;

            base.BuildReportParameters();

            EvaluationStruct evaluate = m_report.getX(); //X 
            EvaluateParameter(ref evaluate, nominalPoint[0], actualPoint[0], true);

            evaluate = m_report.getY();
            EvaluateParameter(ref evaluate, nominalPoint[1], actualPoint[1], true);

            evaluate = m_report.getZ();
            EvaluateParameter(ref evaluate, nominalPoint[2], actualPoint[2], true);

            EvaluationStruct evaluate2 = m_report.getWidth();
            EvaluateParameter(ref evaluate2, NominalWidth, ActualWidth, true);

            EvaluationStruct evaluate3 = m_report.getAngle();
            EvaluateParameter(ref evaluate3, Nominal2DDirectionAngle, Actual2DDirectionAngle, true);
        }

        //@#########################################################################
        //@ XML Saving function.
        //@ Return: None.
        //@#########################################################################
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlElement = null;
            // Elements are appended straight under xmlParent next to the common data; Load reads
            // them back by the same element and attribute names.
            SaveCommons(xmlDoc, xmlParent);

            xmlElement = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Nominal", m_nominal.Position, true, 3);

            xmlElement = xmlDoc.CreateElement("Direction");
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "AxisVector", NominalDirection, true, 3);

            // The width vector is checked before saving so a usable vector is written.
            CheckWidthVector();
            xmlElement = xmlDoc.CreateElement("WidthVector");
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Vector", m_widthVector, true, 3);

            xmlElement = xmlDoc.CreateElement("Width");
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Nominal", m_nominal.Width, true);

            // One Length element carries both the Length and Length2 attributes, which Load reads
            // from that single element.
            xmlElement = xmlDoc.CreateElement("Length");
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Length", m_length, true);
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Length2", m_length2, true);

            xmlElement = xmlDoc.CreateElement("PointsToMeasure");
            xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Value", PointsToMeasure, true);

            // Report parameters are written only when the file version is above zero.
            if (ProgramsManager.FileVersion > 0)
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
        }

        //@#########################################################################
        //@ XML Loading function.
        //@ Return: None.
        //@#########################################################################
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double val = 0.0;
            double[] vector = new double[3];

            LoadCommons(xmlDoc, xmlParent);

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", ref vector))
                m_nominal.Position = vector;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Direction", "AxisVector", ref vector))
                NominalDirection = vector;

            // Files with version 217 or lower have no WidthVector element, so the vector is
            // rebuilt as the cross product of the nominal direction and the third axis.
            if (ProgramsManager.LoadedFileVersion > 217)
                XMLUtilities.GetElementValue(xmlDoc, xmlParent, "WidthVector", "Vector", ref m_widthVector);
            else
            {
                NCMath.cross(NominalDirection, m_thirdAxis, ref m_widthVector);
            }

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Width", "Nominal", out val))
                m_nominal.Width = val;
            // Length, Length2 and the point count are read without a success check.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Length", "Length", out m_length);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Length", "Length2", out m_length2);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", "Value", out m_numPointsToMeasure);

            LoadReportParameters(xmlDoc, xmlParent);
        }

        //@##########################################################
        //@ XML output function with DMIS COMMAND as the tag.
        //@##########################################################
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            XmlElement xmlElement;

            xmlElement = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.TypeFEATURE_CMD);
            XMLUtilities.AddProperty(xmlDoc, xmlElement, "ID", DisplayName);
            // Centroids are written through ArrayToInchUnit, while the normal vector is written as
            // given.
            XMLUtilities.CreateElementXYZ(xmlDoc, xmlElement, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, xmlElement, "TheoVector", m_nominal.Normal);

            XMLUtilities.CreateElementXYZ(xmlDoc, xmlElement, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

            // X, Y and Z location results are written only when the report flags allow them; angle
            // and width results are always written.
            if (MeasuredUsableX()) //Dim
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.TypeLOCATION_X, "X", DisplayName,
                    m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            }

            if (MeasuredUsableY()) //Dim
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.TypeLOCATION_Y, "Y", DisplayName,
                    m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            }

            if (MeasuredUsableZ()) //Dim
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.TypeLOCATION_Z, "Z", DisplayName,
                    m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            }

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.TypeLOCATION_ANGLE, "Angle", DisplayName,
                    Nominal2DDirectionAngle, Actual2DDirectionAngle, m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, DisplayName);

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.TypeLOCATION_WIDTH, "Width", DisplayName,
                    m_nominal.Width, m_actual.Width, m_report.getWidth().m_plusTol, m_report.getWidth().m_minusTol, DisplayName);
        }

        public override bool NeedReported()
        {
            return true;
        }
    }//end class
}//end namespace
