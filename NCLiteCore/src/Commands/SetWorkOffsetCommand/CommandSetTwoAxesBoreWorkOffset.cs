/*
 * Sets a two-axis work offset from the center of a circular bore. Teaching starts at the bore
 * center, with an optional second point near the wall. LearnMeasure chooses the path, Learn issues
 * one probing step at a time, and Compute moves to the next step after each hit until there are
 * enough points for a circle fit. The single-point path probes +X, -X, +Y and -Y from a center
 * that is re-centered between axes; the two-point path probes three directions from the wall
 * point. A successful teaching fit becomes the nominal circle, and BuildExecutionQueue then queues
 * the real measurement, whose tip-compensated fit sets the status; in one-sided mode that
 * measurement runs twice.
 */
using System;
using Utilities;
using NCLiteCore.MathRoutines;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;
using Utility.NC.Metrology;

namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
    public class CommandSetTwoAxesBoreWorkOffset : CommandBaseFeatureForNotInProgram
    {
        // Learn Values
        private double m_learnRadius;
        /// <summary>
        /// Uncompensated position of the first taught point. The feature frame is built on it, and
        /// m_learnRadius holds the search distance used as the probing reach.
        /// </summary>
        private double[] m_learnCenter = new double[3];

        /// <summary>
        /// Running estimate of the bore center in the feature frame. It starts at the origin and
        /// receives the X midpoint and then the Y midpoint during teaching.
        /// </summary>
        private double[] m_centerInFeatureCoord = new double[3];
        /// <summary>
        /// Second taught point in the feature frame, flattened to Z 0.
        /// </summary>
        private double[] m_boreSidePointInFeature = new double[3];
        /// <summary>
        /// True only when two points were taught and they differ.
        /// </summary>
        private bool m_bTwoLearnPoints = false;
        /// <summary>
        /// Marks that the first one-sided pass has already been repeated. It is reset after the
        /// second fit or after any failed fit.
        /// </summary>
        private bool m_bOneSidedRemeasured = false;

        // Teach steps, in the order Compute chains them; above 0, which means no teaching.
        private const int LEARN_POS_Y_MINUS = 1;
        /// <summary>
        /// Steps 1 to 5 make up the single-point path and steps 6 to 9 the two-point path; Compute
        /// never moves on to step 10.
        /// </summary>
        private const int LEARN_SECOND_POINT_X_PLUS = 2;
        private const int LEARN_POS_Y_PLUS = 3;
        private const int LEARN_NEG_Y_MINUS = 4;
        private const int LEARN_EXPLORE_XPLUS_YPLUS = 5;
        private const int LEARN_SECOND_POINT_X_PLUS_MINUS = 6;
        private const int LEARN_SECOND_POINT_X_PLUS_PLUS = 7;
        private const int LEARN_SECOND_POINT_Y_PLUS_MINUS = 8;
        private const int LEARN_THREE_POINTS_FINISH = 9;
        private const int LEARN_MEASURECIRCLE = 10;

        /// <summary>
        /// Four points on one level, and two prompts: first the center position, then the wall
        /// position or execute.
        /// </summary>
        public CommandSetTwoAxesBoreWorkOffset(ref ExecuteManagerClass executeManager,
                                        int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeatureCircle();
            m_actual = new FeatureCircle();
            m_commandType = ctype;
            m_numPointsToMeasure = 4;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 4;
            m_numLevels = 1;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];

            m_learningMessages[0] = GlobalResource.StringRes.MSG_CIRCLE_BORE_POSITION_CENTER;
            m_learnPointType[0] = LearnPointType.Positioning;

            m_learningMessages[1] = GlobalResource.StringRes.MSG_CIRCLE_BORE_WORK_OFFSET_EDGE_OR_EXECUTE;
            m_learnPointType[1] = LearnPointType.Positioning;

        }

        public override bool StartLearn()
        {
            base.StartLearn();
            // Two learn points are set; no measure request is issued at this stage.
            m_totalLearnPoints = 2;

            TriggerUI();
            return (true);
        }

        public override bool ShowStartMeasureButton
        {
            get
            {
                // True once m_currentLearnPoint is 1 or more, so the start button shows from then
                // on.
                return m_currentLearnPoint >= 1;
            }
        }

        public override bool LearnMeasure()
        {
            // The point count is read before the counters are reset; a count of 2 means a wall
            // point was taught as well.
            m_bTwoLearnPoints = (m_currentLearnPoint == 2);
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            
            m_pointBuffer.GetUncompedPoint(0, ref m_learnCenter);
            // The search distance becomes the probing reach for every teach step.
            m_learnRadius = m_searchDistance;

            BuildFeatureTransform(m_learnCenter);

            // The frame is built on the learn center, so the center estimate starts at the feature
            // origin.
            m_centerInFeatureCoord = new double[3];
            SetLearnClearancePlane();

            if (m_bTwoLearnPoints)
            {
                double[] boreSidePoint = new double[3];
                m_pointBuffer.GetUncompedPoint(1, ref boreSidePoint);

                // A wall point identical to the center falls back to the single-point path.
                if (NCMath.arrayEquals(boreSidePoint, m_learnCenter))
                {
                    m_bTwoLearnPoints = false;
                    Learn(LEARN_POS_Y_MINUS);
                }
                else
                {
                    PartToFeature(TRANSFORM, boreSidePoint, ref m_boreSidePointInFeature);
                    // Z is set to zero so the wall point lies in the feature plane through the
                    // center.
                    m_boreSidePointInFeature[2] = 0;

                    Learn(LEARN_SECOND_POINT_X_PLUS_MINUS);

                }
            }
            else
            {
                Learn(LEARN_POS_Y_MINUS);
            }

            TriggerUI();
            return (true);
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // test probe tip parameters specific for this command 
            CommandTestFailure returnVal = base.TestParameters(stage);
            if (returnVal != CommandTestFailure.kTestPassed)
            {
                return returnVal;
            }
            if (m_searchDistance <= 0.0)
                return CommandTestFailure.kBadSearchDistance;

            if (m_motion.m_prehit <= 0.0)
                return CommandTestFailure.kBadPrehit;

            return (CommandTestFailure.kTestPassed);

        }

        public override bool Learn(int step)
        {
            m_learningStep = step;

            // Every call marks the command as kPreexecuting, which Compute uses to tell a teaching
            // fit from an execution fit.
            m_status = CommandStatus.kPreexecuting;

            double[] retPos = new double[3];
            double[] firstPoint = new double[3];
            double[] secondPoint = new double[3];
            double[] dir = new double[3];
            double radius = m_tip.Radius_Measured;

            int actionID = 0;
            int nextActionID = 0;

            double[] featureCenter = new double[3];

            switch (step)
            {
                case LEARN_POS_Y_MINUS:
                    dir[0] = 1;
                    dir[1] = 0;
                    dir[2] = 0;
                    // Probes from the current center estimate m_learnRadius along +X.
                    NCMath.delta(m_centerInFeatureCoord, m_learnRadius, dir, ref retPos);

                    nextActionID = actionID = CreatePrehitMeasureRequest(m_centerInFeatureCoord, retPos, false, "", "");
                    ExecuteQueue(nextActionID, actionID, m_status, true);
                    break;

                case LEARN_SECOND_POINT_X_PLUS:
                    dir[0] = -1;
                    dir[1] = 0;
                    dir[2] = 0;
                    // The same probe along -X gives the opposite wall hit as point 1.
                    NCMath.delta(m_centerInFeatureCoord, m_learnRadius, dir, ref retPos);

                    nextActionID = actionID = CreatePrehitMeasureRequest(m_centerInFeatureCoord, retPos, false, "", "");
                    ExecuteQueue(nextActionID, actionID,m_status, false);
                    break;

                case LEARN_POS_Y_PLUS:
                    {
                        m_pointBuffer.GetUncompedPoint(0, ref firstPoint);
                        m_pointBuffer.GetUncompedPoint(1, ref secondPoint);
                        // The center's X becomes the midpoint of the two X hits; e.g. 12 and -8
                        // give 2. The Y probes start from there.
                        m_centerInFeatureCoord[0] = (secondPoint[0] + firstPoint[0]) * 0.5;

                        dir[0] = 0;
                        dir[1] = 1;
                        dir[2] = 0;
                        NCMath.delta(m_centerInFeatureCoord, m_learnRadius, dir, ref retPos);

                        nextActionID = actionID = CreatePrehitMeasureRequest(m_centerInFeatureCoord, retPos, false, "", "");
                        ExecuteQueue(nextActionID, actionID, m_status, false);
                    }
                    break;

                case LEARN_NEG_Y_MINUS:
                    dir[0] = 0;
                    dir[1] = -1;
                    dir[2] = 0;
                    // Probes along -Y, so points 2 and 3 now hold the two Y hits.
                    NCMath.delta(m_centerInFeatureCoord, m_learnRadius, dir, ref retPos);

                    nextActionID = actionID = CreatePrehitMeasureRequest(m_centerInFeatureCoord, retPos, false, "", "");
                    ExecuteQueue(nextActionID, actionID, m_status,false);
                    break;

                case LEARN_SECOND_POINT_X_PLUS_MINUS:
                    // The taught points are dropped, so the buffer holds only the three wall
                    // probes.
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();

                    double[] direction = new double[3];
                    // featureCenter is all zeros, so direction points from the wall point toward
                    // the feature origin; e.g. wall point (10,0,0) with reach 25 targets
                    // (-15,0,0).
                    NCMath.vminus(3, featureCenter, m_boreSidePointInFeature, ref direction);
                    NCMath.normalize(3, ref direction);

                    retPos[0] = m_boreSidePointInFeature[0] + m_learnRadius * direction[0];
                    retPos[1] = m_boreSidePointInFeature[1] + m_learnRadius * direction[1];
                    retPos[2] = 0.0;
 
                    actionID = CreatePrehitMeasureRequest(m_boreSidePointInFeature, retPos, false, "", "");
                    
                    // Steps 6 to 8 run their request directly through m_executeManager.Execute
                    // instead of ExecuteQueue.
                    m_executeManager.Execute(actionID, actionID);
                    break;

                case LEARN_SECOND_POINT_X_PLUS_PLUS:
                    {
                        double[] bsdirection = new double[3];
                        NCMath.vminus(3, featureCenter, m_boreSidePointInFeature, ref bsdirection);
                        NCMath.normalize(3, ref bsdirection);

                        double[] perpVector = new double[3];

                        // The cross product with feature Z gives a direction in the feature plane
                        // that is perpendicular to the line toward the center; this step probes
                        // along it.
                        NCMath.cross(bsdirection, new double[] { 0, 0, 1 }, ref perpVector);
                        NCMath.normalize(3, ref perpVector);
                        retPos[0] = m_boreSidePointInFeature[0] + m_learnRadius * perpVector[0];
                        retPos[1] = m_boreSidePointInFeature[1] + m_learnRadius * perpVector[1];
                        retPos[2] = 0.0;
                        actionID = CreatePrehitMeasureRequest(m_boreSidePointInFeature, retPos, false, "", "");
                        m_executeManager.Execute(actionID, actionID);
                    }
                    break;

                case LEARN_SECOND_POINT_Y_PLUS_MINUS:
                    {
                        double[] bsdirection = new double[3];
                        NCMath.vminus(3, featureCenter, m_boreSidePointInFeature, ref bsdirection);
                        NCMath.normalize(3, ref bsdirection);

                        double[] perpVector = new double[3];

                        NCMath.cross(bsdirection, new double[] { 0, 0, 1 }, ref perpVector);
                        NCMath.normalize(3, ref perpVector);
                        // This step probes along the opposite perpendicular, which gives the third
                        // wall point.
                        retPos[0] = m_boreSidePointInFeature[0] - m_learnRadius * perpVector[0];
                        retPos[1] = m_boreSidePointInFeature[1] - m_learnRadius * perpVector[1];
                        retPos[2] = 0.0;

                        actionID = CreatePrehitMeasureRequest(m_boreSidePointInFeature, retPos, false, "", "");
                        m_executeManager.Execute(actionID, actionID);
                    }
                    break;

                case LEARN_THREE_POINTS_FINISH:
                    if(m_measMode == MeasurementMode.kMeasurementModeTwoSided)
                    {
                    }
                    break;

                case LEARN_EXPLORE_XPLUS_YPLUS:
                    m_pointBuffer.GetUncompedPoint(2, ref firstPoint);
                    m_pointBuffer.GetUncompedPoint(3, ref secondPoint);
                    // The center's Y becomes the midpoint of the two Y hits, and the probe then
                    // moves to the updated center.
                    m_centerInFeatureCoord[1] = (secondPoint[1] + firstPoint[1]) * 0.5;

                    nextActionID = actionID = CreateMoveRequest(m_centerInFeatureCoord, "", "");
                    ExecuteQueue(nextActionID, actionID, m_status, false);

                    break;

                case LEARN_MEASURECIRCLE:
                    break;

                default:
                    break;
            }
            return true;
        }

        public override bool Compute(bool learning)
        {
            // Nothing is computed while a teach point is still pending, and an empty buffer
            // returns false.
            if (m_currentLearnPoint >= 0)
                return (true);

            if (m_numPointsInBuffer < 1)
                return (false);

            if (learning == true)
            {
                // Each finished probe starts the next teach step. Learn updates m_learningStep, so
                // the check below sees the new step.
                switch (m_learningStep)
                {
                    case LEARN_POS_Y_MINUS:
                        Learn(LEARN_SECOND_POINT_X_PLUS);
                        break;

                    case LEARN_SECOND_POINT_X_PLUS:
                        Learn(LEARN_POS_Y_PLUS);
                        break;

                    case LEARN_POS_Y_PLUS:
                        Learn(LEARN_NEG_Y_MINUS);
                        break;

                    case LEARN_NEG_Y_MINUS:
                        Learn(LEARN_EXPLORE_XPLUS_YPLUS);
                        break;
                    case LEARN_SECOND_POINT_X_PLUS_MINUS:
                        Learn(LEARN_SECOND_POINT_X_PLUS_PLUS);
                        break;
                    case LEARN_SECOND_POINT_X_PLUS_PLUS:
                        Learn(LEARN_SECOND_POINT_Y_PLUS_MINUS);
                        break;

                    case LEARN_SECOND_POINT_Y_PLUS_MINUS:
                        Learn(LEARN_THREE_POINTS_FINISH);
                        break;
                   
                    default:
                        break;
                }
                // Only steps 5 and 9 go on to a fit: after step 4 the buffer holds the four axis
                // hits, and after step 8 the three wall hits. Every other step returns true and
                // waits for its probe.
                if (m_learningStep != LEARN_THREE_POINTS_FINISH && m_learningStep != LEARN_EXPLORE_XPLUS_YPLUS)
                    return (true);
            }

            bool result = ComputeGeometry(learning);

            // kPreexecuting means this fit came from teaching. On success it becomes the nominal
            // circle and the execution measurement is queued; on failure the status becomes
            // CalcOutOfTol.
            if (m_status == CommandStatus.kPreexecuting)
            {
                if (result == false)
                {
                    m_status = CommandStatus.CalcOutOfTol;
                }
                else
                {
                    CopyLearnedToNominal();
                    m_status = CommandStatus.InProgress;
                    BuildExecutionQueue(true, false);
                }
            }
            else
            {
                if (result == false)
                {
                    m_bOneSidedRemeasured = false;
                    m_status = CommandStatus.CalcOutOfTol;
                }
                else
                {
                    // In one-sided mode the first fitted result is copied to nominal and the
                    // measurement is queued once more. The second fit sets CalcInTol.
                    if (m_measMode == MeasurementMode.kMeasurementModeOneSided && !m_bOneSidedRemeasured)
                    {
                        m_bOneSidedRemeasured = true;
                        CopyLearnedToNominal();
                        m_status = CommandStatus.InProgress;
                        BuildExecutionQueue(true, false);
                    }
                    else
                    {
                        m_bOneSidedRemeasured = false;
                        m_status = CommandStatus.CalcInTol;
                    }
                }
            }

            // The buffer is cleared after every fit, and the fit result is returned.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return (result);
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // The last position is initialized only when a suspend follows.
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            // The clearance check is skipped while finding.
            if (!finding && !ClearanceHeightOkay(false))
                return (false);

            double radius = m_tip.Radius_Measured;
            // An inside bore must be wider than the tip; e.g. a tip radius of 1 needs a nominal
            // radius of at least 1.2. A smaller bore returns false without adding an error.
            if (m_nominal.Radius < 1.2 * radius && m_IDOD == DiameterType.kInside)
                return false;

            // A circle needs at least three points; fewer terminate the command with kNoResult.
            if (m_numPointsToMeasure < 3)
            {
                AddError(ErrorLevel.kCommandTerminating, FailureReason.kNoResult);
                return (false);
            }

            // The transforms are rebuilt on the nominal position, so the bore is measured in a
            // frame centered on it.
            SetPartTransform();
            BuildFeatureTransform(m_nominal.Position);
            
            return BuildExecutionQueueBore(suspendAfter, finding);
        }

        protected bool BuildExecutionQueueBore(bool suspendAfter, bool finding)
        {
            int actionID = 0;
            int nextActionID = 0;
            double radius = m_tip.Radius_Measured;
            double[] startPos = new double[3];
            // The start point is the nominal measure point in the feature frame, raised by
            // m_MeasurementHeight along feature Z.
            PartToFeature(TRANSFORM, NominalMeasurePoint, ref startPos);

            //measurement in feature frame, probe normal needs to transform
            double[] n = new double[3] { 0.0, 0.0, 1.0 };
            NCMath.delta(startPos, m_MeasurementHeight, n, ref startPos);

            // Measures one level of m_numPointsToMeasure points; actionID and nextActionID come
            // back as the two ends of the queue.
            MeasureOneLevelBore(startPos, m_numPointsToMeasure, radius, 0, ref actionID, ref nextActionID, false, finding, m_featureTransform);
            m_currentLearnPoint = -1;

            // Without suspendAfter, the queue ends at the last action that MeasureOneLevelBore
            // returned.
            if (suspendAfter)
                nextActionID = CreateSuspendRequest();
            ExecuteQueue(actionID, nextActionID, CommandStatus.InProgress,true);

            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // Nominal values are snapped with getSnapValue and getSnapVectorValue before they are
            // stored.
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Diameter = getSnapValue(m_actual.Diameter);
            m_nominal.Normal = getSnapVectorValue(m_actual.Normal);
        }

        public override bool ComputeGeometry(bool learning)
        {
            int i;
            double[] temp = new double[3];
            double[] temp2 = new double[3];
            double[] actual = new double[3];

            // The first fit uses uncompensated points and serves only to find the direction in
            // which to compensate each point.
            m_pointBuffer.TransferBuffer2D(NOTRANSFORM, 0, 1, 2);
            double xc, yc, radius, fitError;
            // A nonzero return from FitCircle is a failure and terminates the command with
            // kNoSolution.
            if (NCMath.FitCircle(out xc, out yc, out radius, out fitError) != 0)
            {
                AddError(ErrorLevel.kCommandTerminating, FailureReason.kNoSolution);
                return false;
            }

            Console.WriteLine("First Circle Fit " + xc + " " + yc);
            // Compensate for probe tip radius
            for (i = 0; i < m_numPointsInBuffer; i++)
            {
                m_pointBuffer.GetUncompedPoint(i, ref actual);
                // Inside bores are compensated toward the fitted center and outside ones away from
                // it; e.g. inside, center (0,0) and point (10,0) give (-1,0,0).
                if (m_IDOD == DiameterType.kInside)
                {
                    temp[0] = xc - actual[0];
                    temp[1] = yc - actual[1];
                }
                else
                {
                    temp[0] = actual[0] - xc;
                    temp[1] = actual[1] - yc;
                }
                temp[2] = 0;
                NCMath.normalize(3, ref temp);
                m_pointBuffer.CompensatePoint(i, temp);
            }

            // Refit circle with comped points
            m_pointBuffer.TransferBuffer2D(TRANSFORM, 0, 1, 2);
            // The second fit, on compensated points, gives the reported center, radius and form
            // error.
            if (NCMath.FitCircle(out xc, out yc, out radius, out fitError) != 0)
            {
                AddError(ErrorLevel.kCommandTerminating, FailureReason.kNoSolution);
                return false;
            }

            // The center is placed at Z 0 in the feature frame and then converted to part
            // coordinates.
            actual[0] = xc;
            actual[1] = yc;
            actual[2] = 0.0;

            double[] perpHeightFeatureCoor = new double[] { 0, 0, 1 };
            FeatureToPart(NOTRANSFORM, perpHeightFeatureCoor, ref perpHeightFeatureCoor);
 
            FeatureToPart(TRANSFORM, actual, ref actual);
             
            m_actual.Position = actual;
             
            m_actual.Radius = radius;
            m_actual.Normal = GetProbeVectorInPartCoordinates();//ProbeTip does not change
            m_formError = fitError;
            // The buffer size is stored as the number of measured points, and m_isMeasured is set
            // only outside teaching.
            m_numPointsMeasured = m_numPointsInBuffer;

            if (!learning)
                m_isMeasured = true;
            return true;
        }

        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            return UpdateWorkOffset2D(gName, wof);
        }

        public override string ExecuteMessage
        {
            get { return GlobalResource.StringRes.MSG_EXECUTING; }
        }

        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE; }
        }
    }
}
