/*
 * Runs the teach-and-measure cycle for a circular feature that is either a bore or a boss. The
 * constructor picks the teach prompts for the command type. LearnMeasure turns the two taught
 * points into a learn centre, a learn radius and, for a boss, a safe height. It then starts the
 * Learn step machine, which queues move and probe requests on the execute manager. Compute is
 * called after each batch of hits and advances the step; once the chain reaches a
 * move-to-next-position step it fits a circle through every accumulated hit. BuildExecutionQueue
 * plans a later run from the nominal geometry, Save and Load persist settings to XML, and
 * BuildReportParameters and XmlOutput report deviations.
 */
using System;
using System.Xml;
using System.ComponentModel;
using Garrolor.Software.NCGage.HelperLib; 
using System.Windows.Forms;

using GlobalResource;
using Utilities;
using Utility.NC.Metrology;
using CtrlrInterface;
using Kinematics;
using HelperLib;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands
{
    /// <summary>
    /// The expandable converter lets a property grid open this command's nested properties.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class CommandCircle : CommandFeature
    {
        /// <summary>
        /// Centre in part coordinates. For a bore it is the first taught point; for a boss it is
        /// derived from the top point and the safe height. It is the origin passed to
        /// BuildFeatureTransform, so Learn targets around the feature origin sit around this point.
        /// </summary>
        private double[] m_learnCenter = new double[3];
        /// <summary>
        /// Boss top point, taken from buffer index 1; it also sets the fallback clearance height in
        /// SetLearnClearancePlane.
        /// </summary>
        private double[] m_bossTop = new double[3];
        /// <summary>
        /// Boss edge point at the measuring level, taken from buffer index 0.
        /// </summary>
        private double[] m_bossLevel = new double[3];
        /// <summary>
        /// Radius of the circle the learn targets are placed on: the search distance for a bore, or
        /// the edge point's distance from the centre axis for a boss, widened in manual point mode.
        /// </summary>
        private double m_learnRadius = 0;
        /// <summary>
        /// Boss height of the top above the level point along the probe normal; Learn travels at
        /// this feature Z and probes at Z 0, and Save writes it only for bosses.
        /// </summary>
        private double m_safeHeight = 0;
        /// <summary>
        /// Taught bore edge point in feature coordinates with Z forced to 0; it anchors the
        /// three-hit edge-based learn path.
        /// </summary>
        private double[] m_boreSidePointInFeature = new double[3];

        // constructors
        public CommandCircle(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip) : base(ref executeManager, commandID, tip)
        {
            m_categoryType = CommandType.Category_Circle;
            m_createdType = CommandType.CreatedEntityType_Circle;
            m_nominal = new FeatureCircle();
            m_actual = new FeatureCircle();
            m_commandType = ctype;
            m_formErrorName = StringRes.FORM_Roundness;
            // Four hits on one level by default; TestParameters and BuildExecutionQueue both
            // reject fewer than three.
            m_numPointsToMeasure = 4;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 4;
            m_numLevels = 1;
            // -1 means no taught point is pending. Compute returns early while this is 0 or more,
            // so taught points are not treated as feature hits.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            // A bore is taught with a centre position and then an optional edge position; the
            // second prompt also offers to execute straight away.
            if (m_commandType == CommandType.F2DTypeCircleBore)
            {
                m_learningMessages = new string[2];
                m_learnPointType = new LearnPointType[2];
                m_learningMessages[0] = StringRes.MSG_CIRCLE_BORE_POSITION_CENTER;
                m_learnPointType[0] = LearnPointType.Discrete;
                m_learningMessages[1] = StringRes.MSG_CIRCLE_BORE_POSITION_EDGE_OR_EXECUTE;
                m_learnPointType[1] = LearnPointType.Discrete;

                // Bore learn targets lie this far from the taught centre. The global value is
                // captured at creation and Load may overwrite it.
                m_searchDistance = Core.GlobalManager.SearchDistance;
                m_useAxisMeasurement = true;
            }
            else
            {
                m_learningMessages = new string[2];
                m_learnPointType = new LearnPointType[2];

                // In manual point mode the boss edge is taken as a continuous measurement;
                // otherwise it is a discretely positioned point. The top is always discrete.
                if (Core.ManualPoints())
                {
                    m_learningMessages[0] = StringRes.MSG_CIRCLE_BOSS_MEASURE_EDGE;
                    m_learnPointType[0] = LearnPointType.Continuous;
                }
                else
                {
                    m_learningMessages[0] = StringRes.MSG_CIRCLE_BOSS_POSITION_EDGE;
                    m_learnPointType[0] = LearnPointType.Discrete;
                }

                m_learningMessages[1] = StringRes.MSG_CIRCLE_BOSS_MEASURE_TOP;
                m_learnPointType[1] = LearnPointType.Discrete;
            }
        }

        public override bool StartLearn()
        {
            // The learn offset and common learn setup run before the counters are reset below.
            GetLearnOffset();
            CommonStartLearn();

            if (m_commandType == CommandType.F2DTypeCircleBore)
            {
                // Both types expect two taught points; index 0 is the first prompt.
                m_currentLearnPoint = 0;
                m_totalLearnPoints = 2;
            }
            else
            {
                m_currentLearnPoint = 0;
                m_totalLearnPoints = 2;
                // In manual point mode a manual measure request is started at once so the operator
                // can take the boss edge hit.
                if (m_manualPoints)
                {
                    int moveID = CreateManualMeasureRequest(false);
                    m_executeManager.Execute(moveID, moveID);
                }
            }
            TriggerUI();
            return true;
        }

        public override bool ShowStartMeasureButton
        {
            get
            {
                // For a bore, the measure button appears once the centre has been taught (index 1
                // or later), so the edge point can be skipped.
                if (m_commandType == CommandType.F2DTypeCircleBore)
                {
                    return ((m_currentLearnPoint >= 1) ? (true) : (false));
                }
                else
                {
                    return base.ShowStartMeasureButton;
                }
            }
        }
        public override bool LearnMeasure()
        {
            // This must be read before m_currentLearnPoint is reset below. A value of 2 means both
            // centre and edge were taught, which selects the edge-based bore path.
            bool calcBoreRadius = ((m_currentLearnPoint == 2) && (m_commandType == CommandType.F2DTypeCircleBore));
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            if (m_commandType == CommandType.F2DTypeCircleBore)
            {
                // Bore: buffer index 0 is the centre, and the search distance becomes the learn
                // radius.
                m_pointBuffer.GetUncompedPoint(0, ref m_learnCenter);
                m_learnRadius = m_searchDistance;
                BuildFeatureTransform(m_learnCenter);
                // The learn centre's height plus tip diameter plus prehit must not exceed the
                // program's clearance plane; on failure the command is already marked Failed.
                if (!ClearanceHeightOkay(true))
                    return false;
                SetLearnClearancePlane();
                if (calcBoreRadius)
                {
                    double[] sidePoint = new double[3];
                    m_pointBuffer.GetUncompedPoint(1, ref sidePoint);
                    // An edge point equal to the centre carries no direction, so the four-hit
                    // search pattern is used instead.
                    if (MathRoutines.NCMath.arrayEquals(sidePoint, m_learnCenter))
                    {
                        Learn((int)LearningState.Bore_Start1);
                    }
                    else
                    {
                        // The edge is moved into the feature frame and flattened to Z 0 so that
                        // the directions derived from it in Learn lie in the feature plane.
                        PartToFeature(true, sidePoint, ref m_boreSidePointInFeature);
                        m_boreSidePointInFeature[2] = 0;
                        Learn((int)LearningState.BoreComplete_MXOnly);
                    }
                }
                else
                {
                    Learn((int)LearningState.Bore_Start1);
                }
            }
            else
            {
                m_pointBuffer.GetUncompedPoint(0, ref m_bossLevel);
                m_pointBuffer.GetUncompedPoint(1, ref m_bossTop);
                // The probe normal is converted from machine to part coordinates in place, since
                // the same array is both input and output.
                double[] vZ = m_tip.NormalVector; MachineToPart(false, vZ, ref vZ);
                double projTop = MathRoutines.NCMath.dot(3, vZ, m_bossTop);
                double projBottom = MathRoutines.NCMath.dot(3, vZ, m_bossLevel);
                // Height of the top above the level point along vZ. Example: with vZ (0,0,1), top
                // z 20 and level z 5, the safe height is 15.
                m_safeHeight = (projTop - projBottom);
                double[] v = m_bossTop;
                // The centre is offset from the top point by the negated safe height along vZ, so
                // it sits at the level point's height under the top.
                MathRoutines.NCMath.delta(v, -m_safeHeight, vZ, ref m_learnCenter);
                BuildFeatureTransform(m_learnCenter);
                double[] footPoint = new double[3];
                // The learn radius is the level point's distance from the axis through the centre
                // along vZ. Example: centre (0,0,5) and level point (12,0,5) give 12.
                m_learnRadius = MathRoutines.NCMath.PointLineDistance(m_learnCenter, vZ, m_bossLevel, ref footPoint);
                if (Core.ManualPoints())
                {
                    // The manual edge hit lies on the boss, so the radius is pushed out by the tip
                    // radius plus a margin of a quarter of the radius, capped at twice the prehit.
                    // Example: radius 12, prehit 2, tip radius 1 gives D = 3 and a radius of 16.
                    double D = 0.25 * m_learnRadius;
                    if (D > 2 * m_motion.m_prehit)
                        D = 2 * m_motion.m_prehit;
                    m_learnRadius += (m_tip.Radius_Measured + D);
                }
                // The nominal centre is set here so that GetSafeHeight and the non-learning
                // clearance check read the learned value.
                m_nominal.Position = m_learnCenter;

                if (!ClearanceHeightOkay(true))
                    return false;
                SetLearnClearancePlane();
                Learn((int)LearningState.Boss_Start1);
            }
            TriggerUI();
            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Checks run in a fixed order and the first failing one is returned, so this order
            // decides which failure the user sees.
            if (m_numPointsToMeasure < 3)
                return CommandTestFailure.BadUserMeasurementSettings;
            else if (m_commandType == CommandType.F2DTypeCircleBore && m_searchDistance <= 0)
                return CommandTestFailure.BadSearchDistance;
            else if (!SweepAnglesOkay())
                return CommandTestFailure.NegRangeNotSupported;

            if (stage == CommandTestStage.Test_AfterLearning)
            {
                if (m_commandType == CommandType.F2DTypeCircleBoss)
                {
                    double[] vb = new double[3], vt = new double[3];
                    m_pointBuffer.GetUncompedPoint(0, ref vb);
                    m_pointBuffer.GetUncompedPoint(1, ref vt);
                    // After learning, the boss level and top points must be at least 0.1 apart as
                    // measured by PointPointDistance2D; otherwise they give no usable radius.
                    if (MathRoutines.NCMath.PointPointDistance2D(2, vb, vt) < 0.1)
                        return CommandTestFailure.TooClose;
                }
            }
            if (stage == CommandTestStage.Test_BeforeExecution || stage == CommandTestStage.Test_BeforeExecution_Finding)
            {
                if (m_commandType == CommandType.F2DTypeCircleBore)
                {
                    // A bore must be wider than 1.2 tip diameters. Example: a 2.0 tip needs a
                    // nominal diameter above 2.4.
                    if (m_nominal.Diameter <= 1.2 * m_tip.Diameter_Measured)
                        return CommandTestFailure.TooSmall;
                }
                else
                {
                    if (m_nominal.Diameter <= 0)
                        return CommandTestFailure.TooSmall;
                }
            }
            // If both shared tests pass, ret holds NoFailure and the final return reports success.
            CommandTestFailure ret;
            if ((ret = TestPrehit()) != CommandTestFailure.NoFailure)
                return ret;
            if ((ret = TestClearancePlane(stage)) != CommandTestFailure.NoFailure)
                return ret;

            return ret;
        }

        public override double GetSafeHeight()
        {
            // Height of the nominal centre along the part-frame probe normal, plus tip diameter
            // and prehit. Example: centre height 10, tip diameter 2, prehit 1 gives 13.
            double[] vZ = m_tip.NormalVector; MachineToPart(false, vZ, ref vZ);
            return MathRoutines.NCMath.dot(3, vZ, m_nominal.Position) + m_tip.Diameter_Measured + m_motion.m_prehit;
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            // Uses the same height formula as GetSafeHeight, but while learning it uses the learn
            // centre because the nominal may not be set yet.
            double[] vZ = m_tip.NormalVector; MachineToPart(false, vZ, ref vZ);
            double h = 0;
            if (learning)
                h = MathRoutines.NCMath.dot(3, vZ, m_learnCenter);
            else
                h = MathRoutines.NCMath.dot(3, vZ, m_nominal.Position);
            h += (m_tip.Diameter_Measured + m_motion.m_prehit);

            FeaturePlane prog_plane = new FeaturePlane();
            ProgramsManager programsMgr = Core.ProgramsManager;
            programsMgr.ClearancePlaneForCommand(this, ref prog_plane);
            // A height above the program's clearance plane fails the command with a fatal error
            // instead of moving the probe through the plane.
            if (h > prog_plane.Height)
            {
                m_status = CommandStatus.Failed;
                AddError(ErrorLevel.Fatal, FailureReason.ClearancePlaneNotSet);
                return false;
            }
            return true;
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager programsMgr = Core.ProgramsManager;
            // The command's clearance plane is filled from the program. When the program does not
            // use one, a height is derived here from the learned geometry.
            programsMgr.ClearancePlaneForCommand(this, ref m_clearancePlane);
            if (m_clearancePlane.ClearancePlaneUse == false)
            {
                double[] ijk = m_tip.NormalVector;
                // Bore: the learn centre height plus three prehits. Boss: the taught top height
                // plus one prehit, so travel clears the top of the boss.
                if (m_IDOD == DiameterType.Bore)
                    m_clearancePlane.Height = MathRoutines.NCMath.dot(3, ijk, m_learnCenter) + 3 * m_motion.m_prehit;
                else
                    m_clearancePlane.Height = MathRoutines.NCMath.dot(3, ijk, m_bossTop) + m_motion.m_prehit;
            }
            // Learn moves use the clearance plane in both cases.
            m_useClearancePlane = true;
        }

        public override Command Clone()
        {
            ProgramsManager programsMgr = Core.ProgramsManager;
            // A new command of the same type and tip is created through the programs manager, and
            // then the common and circle settings are copied onto it.
            CommandFeature clone = (programsMgr.CreateCommand(Type, false, false, m_tip)) as CommandFeature;
            CloneCommand(clone);

            // clone settings
            clone.IDOD = IDOD;
            clone.PointsToMeasure = PointsToMeasure;
            clone.NominalDiameter = NominalDiameter;
            clone.NominalMeasurePoint = NominalMeasurePoint;
            clone.NominalNormal = NominalNormal;
            clone.Sweeps = Sweeps;
            // Actual results are copied only after execution, so an unexecuted clone carries
            // nominal settings alone.
            if (IsExecuted)
            {
                clone.ActualDiameter = ActualDiameter;
                clone.ActualMeasurePoint = ActualMeasurePoint;
                clone.ActualNormal = ActualNormal;
            }

            clone.CloneReport(m_report);
            CloneCommonProperties(clone);
            return clone;
        }

        public override bool Learn(int step)
        {
            // The step is stored before anything is queued; Compute reads m_learningStep to choose
            // the next step.
            m_learningStep = step;
            m_status = CommandStatus.Executing;
            double[] p2 = new double[3], mCenter = new double[3];
            double[] cMeasPt = new double[3], cPointMeas = new double[3], cSafePt = new double[3], m = new double[3];
            double tipRadius = m_tip.Radius_Measured;
            int moveID = 0, measID = 0;
            // The sweep comes from the stored start and end angles, in degrees as used by DCos and
            // DSin.
            double startAngle = m_sweeps[0];
            double endAngle = m_sweeps[1];

            double deltaAngle = 0;
            // Learn always lays out four hits, whatever PointsToMeasure holds.
            int numPointsToMeasure = 4;

            // Equal angles or a 360 span within 0.001 mean a full circle: hits 90 degrees apart,
            // with the end at start plus 270. Otherwise the sweep is split into three gaps; for
            // example, 0 to 90 gives hits at 0, 30, 60 and 90.
            if (Math.Abs(endAngle - startAngle) < 0.001 || Math.Abs(Math.Abs(endAngle - startAngle) - 360) < 0.001)
            {
                deltaAngle = 360.0 / numPointsToMeasure;
                endAngle = startAngle + (numPointsToMeasure - 1) * deltaAngle;
            }
            else
            {
                deltaAngle = (endAngle - startAngle) / (numPointsToMeasure - 1);
            }

            // The feature origin, which is the learn centre after BuildFeatureTransform; bore
            // probes start here.
            double[] nullV = new double[3] { 0, 0, 0 };
            switch (step)
            {
                case (int)LearningState.Bore_Start1:
                    {
                        // The first step clears the buffer so only this cycle's hits accumulate
                        // for the fit.
                        m_numPointsInBuffer = 0;
                        m_pointBuffer.Reset();
                        // The first bore probe runs from the centre toward the point at the learn
                        // radius and start angle.
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(nullV, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.Bore_Start2:
                    {
                        // startAngle is recomputed on each call, so step k adds k times deltaAngle
                        // to the stored start angle.
                        startAngle += deltaAngle;
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(nullV, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.Bore_Start3:
                    {
                        startAngle += 2 * deltaAngle;
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(nullV, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.Bore_Start4:
                    {
                        startAngle += 3 * deltaAngle;
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(nullV, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.BoreComplete_MXOnly:
                    {
                        // The edge-based path also starts from an empty buffer.
                        m_numPointsInBuffer = 0;
                        m_pointBuffer.Reset();

                        double[] vDir = new double[3];
                        // vDir is the unit direction from the taught edge toward the centre. The
                        // target is the learn radius beyond the edge in that direction. Example:
                        // edge (10,0,0) and radius 5 give vDir (-1,0,0) and target (5,0,0).
                        MathRoutines.NCMath.vminus(3, nullV, m_boreSidePointInFeature, ref vDir);
                        MathRoutines.NCMath.normalize(3, ref vDir);
                        p2[0] = m_boreSidePointInFeature[0] + m_learnRadius * vDir[0];
                        p2[1] = m_boreSidePointInFeature[1] + m_learnRadius * vDir[1];
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(m_boreSidePointInFeature, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.BoreMeasure_MXOnly1:
                    {
                        double[] vDir = new double[3];
                        MathRoutines.NCMath.vminus(3, nullV, m_boreSidePointInFeature, ref vDir);
                        MathRoutines.NCMath.normalize(3, ref vDir);
                        double[] vDirPerp = new double[3];
                        // Crossing with feature Z gives an in-plane direction at right angles to
                        // vDir. This hit and the next one probe either side of the edge point, for
                        // example to (10,±5,0) in the example above.
                        MathRoutines.NCMath.cross(vDir, new double[3] { 0, 0, 1 }, ref vDirPerp);
                        MathRoutines.NCMath.normalize(3, ref vDirPerp);
                        p2[0] = m_boreSidePointInFeature[0] + m_learnRadius * vDirPerp[0];
                        p2[1] = m_boreSidePointInFeature[1] + m_learnRadius * vDirPerp[1];
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(m_boreSidePointInFeature, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.BoreMeasure_MXOnly2:
                    {
                        double[] vDir = new double[3];
                        MathRoutines.NCMath.vminus(3, nullV, m_boreSidePointInFeature, ref vDir);
                        MathRoutines.NCMath.normalize(3, ref vDir);
                        double[] vDirPerp = new double[3];
                        MathRoutines.NCMath.cross(vDir, new double[3] { 0, 0, 1 }, ref vDirPerp);
                        MathRoutines.NCMath.normalize(3, ref vDirPerp);
                        // This is the mirror of the previous step, using the opposite
                        // perpendicular direction.
                        p2[0] = m_boreSidePointInFeature[0] - m_learnRadius * vDirPerp[0];
                        p2[1] = m_boreSidePointInFeature[1] - m_learnRadius * vDirPerp[1];
                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(m_boreSidePointInFeature, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(measID, measID);
                        break;
                    }
                case (int)LearningState.Bore_MoveToNextPosition:
                    {
                        // In learn mode the run pauses after the bore hits. Otherwise nothing is
                        // queued, and Compute goes straight to the fit.
                        if (m_measMode == MeasurementMode.Learn)
                        {
                            moveID = measID = CreateSuspendRequest();
                            m_executeManager.Execute(moveID, measID);
                        }
                        break;
                    }


                // These two steps queue nothing.
                case (int)LearningState.BossLevel:
                    {
                        break;
                    }
                case (int)LearningState.BossTop:
                    {
                        break;
                    }
                case (int)LearningState.Boss_Start1:
                    {
                        m_numPointsInBuffer = 0;
                        m_pointBuffer.Reset();
                        // The current position is read only for its height; cSafePt is overwritten
                        // below.
                        GetCurrentPosition(ref mCenter, ref cSafePt);
                        moveID = -1;
                        // If the probe is below the safe height it first lifts vertically, so the
                        // move to the start angle clears the boss.
                        if (mCenter[2] < m_safeHeight)
                        {
                            mCenter[2] = m_safeHeight;
                            moveID = CreateMoveRequest(mCenter, string.Empty, string.Empty);
                        }

                        // The travel target is the start angle at the learn radius and at safe
                        // height.
                        cSafePt[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        cSafePt[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        cSafePt[2] = m_safeHeight;
                        int ttmoveID = CreateMoveRequest(cSafePt, string.Empty, string.Empty);

                        // If no lift was queued, execution begins at the travel move; otherwise it
                        // begins at the lift.
                        if (moveID < 0)
                            moveID = ttmoveID;

                        // The probe drops to Z 0 and heads toward p2, which is still all zeros, so
                        // it approaches the feature origin.
                        cSafePt[2] = 0;
                        measID = CreatePrehitMeasureRequest(cSafePt, p2, false, string.Empty, string.Empty);
                        m_executeManager.Execute(moveID, measID);
                        break;
                    }
                case (int)LearningState.Boss_Start2:
                    {
                        // Boss steps first retract above the previous hit, then travel at safe
                        // height to the next angle.
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = m_safeHeight;
                        moveID = CreateMoveRequest(p2, string.Empty, string.Empty);

                        startAngle += deltaAngle;
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = m_safeHeight;
                        CreateMoveRequest(p2, string.Empty, string.Empty);

                        p2[2] = 0;
                        // cSafePt is a new zero array on this call, so each probe runs from the
                        // new angle toward the feature origin.
                        measID = CreatePrehitMeasureRequest(p2, cSafePt, false, string.Empty, string.Empty);
                        m_executeManager.Execute(moveID, measID);
                        break;
                    }
                case (int)LearningState.Boss_Start3:
                    {
                        // Steps 3 and 4 retract above the hit at start plus (k-1) gaps before
                        // travelling to start plus k gaps.
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle + deltaAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle + deltaAngle);
                        p2[2] = m_safeHeight;
                        moveID = CreateMoveRequest(p2, string.Empty, string.Empty);

                        startAngle += 2 * deltaAngle;
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = m_safeHeight;
                        CreateMoveRequest(p2, string.Empty, string.Empty);

                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(p2, cSafePt, false, string.Empty, string.Empty);
                        m_executeManager.Execute(moveID, measID);
                        break;
                    }
                case (int)LearningState.Boss_Start4:
                    {
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle + 2 * deltaAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle + 2 * deltaAngle);
                        p2[2] = m_safeHeight;
                        moveID = CreateMoveRequest(p2, string.Empty, string.Empty);

                        startAngle += 3 * deltaAngle;
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle);
                        p2[2] = m_safeHeight;
                        CreateMoveRequest(p2, string.Empty, string.Empty);

                        p2[2] = 0;
                        measID = CreatePrehitMeasureRequest(p2, cSafePt, false, string.Empty, string.Empty);
                        m_executeManager.Execute(moveID, measID);
                        break;
                    }
                case (int)LearningState.Boss_MoveToNextPosition:
                    {
                        // The probe retracts above the last hit. In learn mode the run then
                        // suspends; otherwise the run ends on that move.
                        p2[0] = m_learnRadius * MathRoutines.NCMath.DCos(startAngle + 3 * deltaAngle);
                        p2[1] = m_learnRadius * MathRoutines.NCMath.DSin(startAngle + 3 * deltaAngle);
                        p2[2] = m_safeHeight;
                        moveID = CreateMoveRequest(p2, string.Empty, string.Empty);
                        if (m_measMode == MeasurementMode.Learn)
                            measID = CreateSuspendRequest();
                        else
                            measID = moveID;
                        m_executeManager.Execute(moveID, measID);
                        break;
                    }
            }
            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // Each value is passed through the snap helpers, so the nominal takes the snapped
            // fitted values rather than the raw ones.
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Diameter = getSnapValue(m_actual.Diameter);
            m_nominal.Normal = getSnapVectorValue(m_actual.Normal);
        }

        public override bool ComputeGeometry(bool learning)
        {
            int i = 0;
            double[] p = new double[3], v = new double[3], uv = new double[3];
            double f0 = 0, f1 = 0, radius = 0, formError = 0;
            // The first pass fits raw, uncompensated points; FitCircle returns non-zero on
            // failure.
            m_pointBuffer.TransferBuffer2D(false, 0, 1, 2);

            if ((NCMath.FitCircle(out f0, out f1, out radius, out formError)) != 0)
            {
                AddError(ErrorLevel.Fatal, FailureReason.ComputationError);
                return false;
            }
            Console.WriteLine("First Circle Fit " + f0 + " " + f1);
            // Each hit gets a unit in-plane direction: for a bore from the point toward the
            // first-fit centre, for a boss outward from it. CompensatePoint applies that direction
            // to the point.
            for (i = 0; i < m_numPointsInBuffer; i++)
            {
                m_pointBuffer.GetUncompedPoint(i, ref p);
                if (m_IDOD == DiameterType.Bore)
                {
                    v[0] = f0 - p[0];
                    v[1] = f1 - p[1];
                }
                else
                {
                    v[0] = p[0] - f0;
                    v[1] = p[1] - f1;
                }
                v[2] = 0;
                NCMath.normalize(3, ref v);
                m_pointBuffer.CompensatePoint(i, v);
            }
            // The second pass fits the compensated points, and its centre, radius and form error
            // are the results.
            m_pointBuffer.TransferBuffer2D(true, 0, 1, 2);
            if ((NCMath.FitCircle(out f0, out f1, out radius, out formError)) != 0)
            {
                AddError(ErrorLevel.Fatal, FailureReason.ComputationError);
                return false;
            }

            p[0] = f0; p[1] = f1; p[2] = 0;
            double[] nn = new double[3] { 0, 0, 1 };
            FeatureToPart(false, nn, ref nn);
            // The centre is fitted in the feature frame at Z 0 and is moved back to part
            // coordinates before it is stored.
            FeatureToPart(true, p, ref p);
            m_actual.Position = p;
            m_actual.Radius = radius;
            m_actual.Normal = GetProbeVectorInPartCoordinates();
            m_formError = formError;
            m_numPointsMeasured = m_numPointsInBuffer;
            // Learn fits do not mark the feature as measured; only execution runs do.
            if (!learning)
                m_isMeasured = true;
            return true;
        }
        public override bool Compute(bool learning)
        {
            // check to make sure that a new level is not learning
            if (m_currentLearnPoint >= 0)
            {
                // A taught point is still pending, so the buffer holds teach points rather than
                // hits.
                return true;
            }
            if (m_numPointsInBuffer < 1)
                return false;

            if (learning)
            {
                // Learn sets m_learningStep, so after each call below the check at the end of this
                // block sees the new step. The chains are bore 1 to 4, edge path complete to MX1
                // to MX2, and boss 1 to 4, each ending at a move-to-next-position step.
                switch (m_learningStep)
                {
                    case (int)LearningState.Bore_Start1:
                        {
                            Learn((int)LearningState.Bore_Start2);
                            break;
                        }
                    case (int)LearningState.Bore_Start2:
                        {
                            Learn((int)LearningState.Bore_Start3);
                            break;
                        }
                    case (int)LearningState.Bore_Start3:
                        {
                            Learn((int)LearningState.Bore_Start4);
                            break;
                        }
                    case (int)LearningState.Bore_Start4:
                        {
                            Learn((int)LearningState.Bore_MoveToNextPosition);
                            break;
                        }
                    case (int)LearningState.BoreComplete_MXOnly:
                        {
                            Learn((int)LearningState.BoreMeasure_MXOnly1);
                            break;
                        }
                    case (int)LearningState.BoreMeasure_MXOnly1:
                        {
                            Learn((int)LearningState.BoreMeasure_MXOnly2);
                            break;
                        }
                    case (int)LearningState.BoreMeasure_MXOnly2:
                        {
                            Learn((int)LearningState.Bore_MoveToNextPosition);
                            break;
                        }


                    case (int)LearningState.Boss_Start1:
                        {
                            Learn((int)LearningState.Boss_Start2);
                            break;
                        }
                    case (int)LearningState.Boss_Start2:
                        {
                            Learn((int)LearningState.Boss_Start3);
                            break;
                        }
                    case (int)LearningState.Boss_Start3:
                        {
                            Learn((int)LearningState.Boss_Start4);
                            break;
                        }
                    case (int)LearningState.Boss_Start4:
                        {
                            Learn((int)LearningState.Boss_MoveToNextPosition);
                            break;
                        }
                    default:
                        break;
                }
                // Until a move-to-next-position step has been queued, this returns without
                // resetting the buffer, so hits from every step accumulate for one fit.
                if (m_learningStep != (int)LearningState.Bore_MoveToNextPosition && m_learningStep != (int)LearningState.Boss_MoveToNextPosition)
                    return true;
            }
            bool ret = ComputeGeometry(learning);
            // Executing means a learn cycle just finished. On success the learned fit becomes the
            // nominal, and continuous mode chains straight into an execution run as Executing2.
            if (m_status == CommandStatus.Executing)
            {
                if (!ret)
                    m_status = CommandStatus.Failed;
                else
                {
                    CopyLearnedToNominal();
                    if (m_measMode == MeasurementMode.Continuous)
                    {
                        m_status = CommandStatus.Executing2;
                        BuildExecutionQueue(true, false);
                    }
                    else
                    {
                        m_status = CommandStatus.Complete;
                    }
                }
            }
            else
            {
                if (!ret)
                    m_status = CommandStatus.Failed;
                else
                {
                    // The execution run ends here. Continuous mode also refreshes the nominal from
                    // this fit.
                    if (m_measMode == MeasurementMode.Continuous)
                    {
                        CopyLearnedToNominal();
                    }
                    m_status = CommandStatus.Complete;
                }
            }

            if (m_status == CommandStatus.Complete) {
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(DebugLevels.Verbose_Log_Output, "----------Output Measured positions of the command {0} --------------", DisplayName);
				// On completion the compensated hits are fetched, and each one's part-frame
				// position is stored back on the point and written to the verbose log.
				m_pointBuffer.getPoints(true,out m_hitPoints);
				int j = 0;
				foreach (MeasuredPoint point in m_hitPoints)
				{
					double[] arrPoint = new double[3];
					FeatureToPart(true, point.CompedPoint, ref arrPoint);
					point.UncompedPoint = arrPoint;

					string pointStr = string.Format("({0}, {1}, {2})",arrPoint[0], arrPoint[1], arrPoint[2]);
					Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(DebugLevels.Verbose_Log_Output, "Comped {0} - {1}", j, pointStr);
					j++;
				}
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(DebugLevels.Verbose_Log_Output, "----------End of Output for the command {0} --------------", DisplayName);
            }

            // The buffer is emptied after every fit, successful or not, so the next run starts
            // clean.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            return ret;
        }

        protected bool BuildExecutionQueueBore(bool suspendAfter, bool finding)
        {
            int firstID = 0;
            int lastID = 0;
            double radius = m_tip.Radius_Measured;
            double[] mPt = new double[3];
            // The nominal measure point is moved into the feature frame and lifted along feature Z
            // by the measurement height before the one-level bore pattern is queued.
            PartToFeature(true, NominalMeasurePoint, ref mPt);
            double[] nn = new double[3] { 0, 0, 1 };
            MathRoutines.NCMath.delta(mPt, m_MeasurementHeight, nn, ref mPt);
            MeasureOneLevelBore(mPt, m_numPointsToMeasure, radius, 0, ref firstID, ref lastID, false, finding, m_featureTransform);
            m_currentLearnPoint = -1;

            // When suspending, the queue's last ID becomes a suspend request.
            if (suspendAfter)
                lastID = CreateSuspendRequest();
            ExecuteQueue(firstID, lastID, CommandStatus.Executing2, true);
            return true;
        }

        protected bool BuildExecutionQueueBoss(bool suspendAfter, bool finding)
        {
            double[] pTop = new double[3];
            double[] mPt = new double[3];
            double radius = m_tip.Radius_Measured;
            int firstID = 0;
            int lastID = 0;
            // The boss pattern is centred on the feature origin (mPt stays zero) and uses the
            // learned safe height.
            MeasureOneLevelBoss(mPt, m_numPointsToMeasure, m_safeHeight, 0, ref firstID, ref lastID, ref pTop, finding);
            m_currentLearnPoint = -1;
            if (suspendAfter)
                lastID = CreateSuspendRequest();
            ExecuteQueue(firstID, lastID, CommandStatus.Executing2, true);
            return true;
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // State is reset first so hits from an earlier run cannot enter this run's fit.
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;
            m_numPointsInBuffer = 0;

            m_pointBuffer.Reset();
            // Finding runs skip the clearance check.
            if (!finding && !ClearanceHeightOkay(false))
                return false;

            double tipRadius = m_tip.Radius_Measured;
            // A bore under 1.2 tip radii is refused without an error. Example: tip radius 1 and
            // nominal radius 1.1 is refused.
            if (m_nominal.Radius < 1.2 * tipRadius && m_IDOD == DiameterType.Bore)
                return false;

            if (m_numPointsToMeasure < 3)
            {
                AddError(ErrorLevel.Fatal, FailureReason.TooFewPoints);
                return false;
            }

            // The part transform and then the feature transform at the nominal centre must be
            // built before queuing, because the queue builders work in the feature frame.
            SetPartTransform();
            BuildFeatureTransform(m_nominal.Position);

            if (m_IDOD == DiameterType.Bore)
                return BuildExecutionQueueBore(suspendAfter, finding);
            return BuildExecutionQueueBoss(suspendAfter, finding);
        }

        public override bool Execute(bool suspend)
        {
            // The learn offset is refreshed only for suspended runs, and the mode becomes Execute
            // before the queue is built.
            if (suspend)
                GetLearnOffset();
            m_measMode = MeasurementMode.Execute;
            return BuildExecutionQueue(suspend, false);
        }

        public override bool IsFeature()
        {
            return true;
        }

        public override bool MeasuredUsableX()
        {
            // Each axis counts as usable only when its report flag is set; XmlOutput writes
            // per-axis locations only for these axes.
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

        public override bool DefinesPointInFace(MeasurementFace face)
        {
            return true;
        }

        public override bool DefinesLineInFace(MeasurementFace face)
        {
            return false;
        }

        // sets up parameters
        protected override void BuildReportParameters()
        {
            // X, Y and Z are evaluated in order, and their deviations are collected into pos for
            // the position check. Diameter and then form follow. The base parameters are built
            // first.
            double[] NR = NominalReportPoint;
            double[] AR = ActualReportPoint;
            double[] pos = new double[3];
            base.BuildReportParameters();
            EvaluationStruct ev = m_report.getX();
            EvaluateParameter(ref ev, NR[0], AR[0], true);
            pos[0] = ev.m_deviation;

            ev = m_report.getY();
            EvaluateParameter(ref ev, NR[1], AR[1], true);
            pos[1] = ev.m_deviation;

            ev = m_report.getZ();
            EvaluateParameter(ref ev, NR[2], AR[2], true);
            pos[2] = ev.m_deviation;

            ev = m_report.getD();
            EvaluateParameter(ref ev, NominalDiameter, ActualDiameter, true);
            EvaluatePositionParameter(pos);
            EvaluateFormParameter();
        }

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Common data comes first, then centre, diameter, point count and sweep angles. Boss
            // adds safe height; report parameters and the bore search distance are version-gated.
            SaveCommons(xmlDoc, xmlParent);
            XmlElement mNode = null;
            mNode = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(mNode);
            XMLUtilities.AddAttribute(xmlDoc, mNode, "Nominal", m_nominal.Position, true, 3);
            mNode = xmlDoc.CreateElement("Diameter");
            xmlParent.AppendChild(mNode);
            XMLUtilities.AddAttribute(xmlDoc, mNode, "Nominal", m_nominal.Diameter, true);
            mNode = xmlDoc.CreateElement("PointsToMeasure");
            xmlParent.AppendChild(mNode);
            XMLUtilities.AddAttribute(xmlDoc, mNode, "Value", PointsToMeasure, true);
            mNode = xmlDoc.CreateElement("Angles");
            xmlParent.AppendChild(mNode);
            Save2DAngle(xmlDoc, mNode, "StartAngle", Sweeps[0]);
            Save2DAngle(xmlDoc, mNode, "EndAngle", Sweeps[1]);

            if (m_commandType == CommandType.F2DTypeCircleBoss)
            {
                mNode = xmlDoc.CreateElement("Height");
                xmlParent.AppendChild(mNode);
                XMLUtilities.AddAttribute(xmlDoc, mNode, "Safe", m_safeHeight, true);
            }
            if (ProgramsManager.FileVersion > 0)
            {
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }
            if (Type == CommandType.F2DTypeCircleBore)
            {
                if (ProgramsManager.FileVersion > 8)
                {
                    mNode = xmlDoc.CreateElement("Search");
                    xmlParent.AppendChild(mNode);
                    XMLUtilities.AddAttribute(xmlDoc, mNode, "Distance", m_searchDistance, true);
                }
            }
        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double ToF = 0;
            XmlElement xe = null;
            // Each value is applied only when its element is found, so a missing element keeps the
            // current setting.
            LoadCommons(xmlDoc, xmlParent);
            double[] arr = new double[3];

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", ref arr))
                m_nominal.Position = arr;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Diameter", "Nominal", out ToF))
                m_nominal.Diameter = ToF;
            int numofPts = 0;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", "Value", out numofPts))
                PointsToMeasure = numofPts;
            double[] tmpSweepAngles = new double[2];
            xe = XMLUtilities.GetElement(xmlDoc, xmlParent, "Angles");
            if (xe != null)
            {
                Load2DAngle(xmlDoc, xe, "StartAngle", ref tmpSweepAngles[0]);
                Load2DAngle(xmlDoc, xe, "EndAngle", ref tmpSweepAngles[1]);
                // Start and end within 2.5 degrees are read as a full circle. Example: 10 and 11
                // become 10 and 370.
                if (Math.Abs(tmpSweepAngles[1] - tmpSweepAngles[0]) < 2.5)
                    tmpSweepAngles[1] = tmpSweepAngles[0] + 360;
                Sweeps = tmpSweepAngles;
            }

            // Safe height is read for every type except bore, which mirrors Save writing it only
            // for bosses.
            if (m_commandType != CommandType.F2DTypeCircleBore)
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Height", "Safe", out ToF))
                    m_safeHeight = ToF;
            }

            LoadReportParameters(xmlDoc, xmlParent);
            if (Type == CommandType.F2DTypeCircleBore)
            {
                // Older files keep the search distance captured from the global setting in the
                // constructor.
                if (ProgramsManager.LoadedFileVersion > 8)
                {
                    XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Search", "Distance", out m_searchDistance);
                }
            }
        }

        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            // The feature is written with inch-converted centroids and its nominal normal,
            // followed by per-axis location outputs for the usable axes.
            XmlElement feat = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.PCD_PT_CIRCLE);
            XMLUtilities.AddProperty(xmlDoc, feat, "ID", DisplayName);
            XMLUtilities.CreateElementXYZ(xmlDoc, feat, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, feat, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, feat, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));
            if (MeasuredUsableX())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PT_X_Location, "X", DisplayName,
                          m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            }
            if (MeasuredUsableY())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PT_Y_Location, "Y", DisplayName,
                       m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            }
            if (MeasuredUsableZ())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PT_Z_Location, "Z", DisplayName,
                      m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            }

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PT_Diameter_Loc, "D", DisplayName,
                m_nominal.Diameter, m_actual.Diameter, m_report.getD().m_plusTol, m_report.getD().m_minusTol, DisplayName);
            // Roundness and position are errors, so their nominal is 0 and the measured value is
            // the computed error.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PT_Circularity_Err, "Roundness", DisplayName,
                0, FormError, m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PT_Circularity_Err, "Position", DisplayName,
               0, PositionError, m_report.getPosition().m_plusTol, m_report.getPosition().m_minusTol, DisplayName);
        }

        public override bool NeedReported()
        {
            return true;
        }
    }
}
