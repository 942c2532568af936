/*
 * Probes two faces of a part along one chosen axis and takes the midpoint of the two touches as
 * the value for that axis of a work offset. A shape setting (web, pocket or step) decides how many
 * points are learned, how the approach normals are derived from them and which moves are queued.
 * In learning, ComputeGeometry turns the buffered raw points into backed-off targets and normals.
 * LearnMeasure then moves the normals into a feature frame built on the first target, and
 * BuildExecutionQueue queues the moves, two prehit measurements and a closing suspend. When the
 * measured points return, Compute compensates and averages them into ActualMeasurePoint, and
 * UpdateWorkOffset passes on only the chosen axis of the offset it is given.
 */
using System;
using Kinematics;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using Utilities;
using Utility.NC.Metrology;
using CtrlrInterface;
using NCLiteCore.ExecuteManager;
using GlobalResource;
using NCLiteCore.Errors;

namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
    /// <summary>
    /// ResetLearning sizes the learn state (point counts, prompts, learn point types) for the shape
    /// chosen through MidPointShape. The targets and normals kept here are reused by the queue
    /// builders and by the final midpoint computation, so ComputeGeometry must run in learning mode
    /// before BuildExecutionQueue.
    /// </summary>
    public class CommandSetOneAxisToMidPoint : CommandBaseFeatureForNotInProgram
    {
        /// <summary>
        /// Axis whose offset is set. It starts as None, and through AxisToSet it only takes values
        /// 0 to 2, with anything else becoming Z. It also picks the vector component used for
        /// normals and spacing checks.
        /// </summary>
        MachineAxesEnum m_axisToSet = MachineAxesEnum.None;
        /// <summary>
        /// Selects the learn, geometry and queue routines. Any value other than Web or Pocket
        /// follows the step routines in ResetLearning and ComputeGeometry, while
        /// BuildExecutionQueue builds moves only for Web, Pocket and Step. OddStep skips the axis
        /// test.
        /// </summary>
        eSetMidPointShape m_midPointShape = eSetMidPointShape.Step;

        /// <summary>
        /// First and second touch targets, held in part coordinates after learning with the prehit
        /// retract applied. The third point is read only for the web shape, where it is the safe
        /// point.
        /// </summary>
        double[] m_target1 = new double[3];
        double[] m_target2 = new double[3];
        double[] m_target3 = new double[3];
        /// <summary>
        /// Approach normals for the two touches. They are machine-axis unit vectors when derived,
        /// part coordinates after AdjustLearnPoints, and feature coordinates after LearnMeasure.
        /// </summary>
        double[] m_normal1 = new double[3];
        double[] m_normal2 = new double[3];

        /// <summary>
        /// Feature-frame Z of the learned safe point, set by BuildWeb and used for every lift
        /// between web touches.
        /// </summary>
        double m_safeHeight = 0.0;
        /// <summary>
        /// Distance each learned target is moved along its normal. It is replaced by the motion
        /// prehit during learning and, for a pocket, capped at half the wall spacing.
        /// </summary>
        double m_retractForPrehit = 7.0;

        /// <summary>
        /// Starts with a single learn point before a shape is chosen, and ResetLearning later
        /// resizes the arrays. In manual point mode the prompt asks for a measurement, otherwise
        /// for a positioning move. On a mill-turn machine the prompt is prefixed with the
        /// instruction to rotate the probe along a machine axis.
        /// </summary>
        public CommandSetOneAxisToMidPoint(ref ExecuteManagerClass executeManager,
            int commandID, CommandType ctype, TipObject tip) : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeaturePoint();
            m_actual = new FeaturePoint();

            m_commandType = ctype;

            m_numPointsToMeasure = 1;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 1;
            m_numLevels = 1;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            m_learningMessages = new string[1];
            m_learnPointType = new LearnPointType[1];

            MachineManager machineManager = Core.MachineManager;
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_POINT_MEASURE;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_POINT_MEASURE;
                }

                m_learnPointType[0] = LearnPointType.Measure;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_POINT_POSITION;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_POINT_POSITION;
                }

                m_learnPointType[0] = LearnPointType.Move;
            }
        }

        /// <summary>
        /// Clears the point buffer and rebuilds the learn prompts for the current shape, so it has
        /// to be called again after MidPointShape changes. The UI is refreshed last so that it
        /// shows the new point count.
        /// </summary>
        public void ResetLearning()
        {
            Clear();
            m_pointBuffer.Reset();
            m_numPointsInBuffer = 0;
            if (m_midPointShape == eSetMidPointShape.Web)
                ResetWeb();
            else if (m_midPointShape == eSetMidPointShape.Pocket)
                ResetPocket();
            else
                ResetStep();
            TriggerUI();
        }

        /// <summary>
        /// A web needs three points: one touch on each side plus a safe point. The safe point is a
        /// move in both modes, and its height later becomes the clearance plane.
        /// </summary>
        void ResetWeb()
        {
            m_numPointsToMeasure = 3;
            m_learningMessages = new string[3];
            m_learnPointType = new LearnPointType[3];

            MachineManager machineManager = Core.MachineManager;
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_LINE_MEASURE_FIRST;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_LINE_MEASURE_FIRST;
                }
                m_learningMessages[1] = StringRes.MSG_LINE_MEASURE_SECOND;
                m_learningMessages[2] = StringRes.MSG_LEARN_SAFE_POINT;
                m_learnPointType[0] = LearnPointType.Measure;
                m_learnPointType[1] = LearnPointType.Measure;
                m_learnPointType[2] = LearnPointType.Move;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_LINE_POSITION_FIRST;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_LINE_POSITION_FIRST;
                }
                m_learningMessages[1] = StringRes.MSG_LINE_POSITION_SECOND;
                m_learningMessages[2] = StringRes.MSG_LEARN_SAFE_POINT;
                m_learnPointType[0] = LearnPointType.Move;
                m_learnPointType[1] = LearnPointType.Move;
                m_learnPointType[2] = LearnPointType.Move;
            }
        }

        /// <summary>
        /// A pocket needs only the two wall touches. The probe stays at the first touch's height
        /// between them, so no safe point is learned.
        /// </summary>
        void ResetPocket()
        {
            m_numPointsToMeasure = 2;
            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];

            MachineManager machineManager = Core.MachineManager;
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_LINE_MEASURE_FIRST;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_LINE_MEASURE_FIRST;
                }
                m_learningMessages[1] = StringRes.MSG_LINE_MEASURE_SECOND;
                m_learnPointType[0] = LearnPointType.Measure;
                m_learnPointType[1] = LearnPointType.Measure;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_LINE_POSITION_FIRST;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_LINE_POSITION_FIRST;
                }
                m_learningMessages[1] = StringRes.MSG_LINE_POSITION_SECOND;
                m_learnPointType[0] = LearnPointType.Move;
                m_learnPointType[1] = LearnPointType.Move;
            }
        }

        /// <summary>
        /// In manual mode a step is two measured points, and its direction comes from the buffered
        /// vector of the first point. When positioning, a third position is learned, and the
        /// direction runs from that third position to the second.
        /// </summary>
        void ResetStep()
        {
            MachineManager machineManager = Core.MachineManager;

            if (Core.ManualPoints())
            {
                m_numPointsToMeasure = 2;
                m_learningMessages = new string[2];
                m_learnPointType = new LearnPointType[2];

                m_learningMessages[0] = StringRes.MSG_LINE_MEASURE_FIRST;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_LINE_MEASURE_FIRST;
                }
                m_learningMessages[1] = StringRes.MSG_LINE_MEASURE_SECOND;
                m_learnPointType[0] = LearnPointType.Measure;
                m_learnPointType[1] = LearnPointType.Measure;
            }
            else
            {
                m_numPointsToMeasure = 3;
                m_learningMessages = new string[3];
                m_learnPointType = new LearnPointType[3];

                m_learningMessages[0] = StringRes.MSG_LINE_POSITION_FIRST;
                if (machineManager.isMillTurn())
                {
                    m_learningMessages[0] = StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + StringRes.MSG_LINE_POSITION_FIRST;
                }
                m_learningMessages[1] = StringRes.MSG_LINE_POSITION_SECOND;
                m_learningMessages[2] = StringRes.MSG_LINE_POSITION_DIRECTION;
                m_learnPointType[0] = LearnPointType.Move;
                m_learnPointType[1] = LearnPointType.Move;
                m_learnPointType[2] = LearnPointType.Move;
            }
        }

        /// <summary>
        /// The learn point total is fixed from the count set by ResetLearning. In manual mode a
        /// manual measure request is executed at once, as both the first and the last command.
        /// </summary>
        public override bool StartLearn()
        {
            base.StartLearn();
            m_totalLearnPoints = m_numPointsToMeasure;
            if (m_manualPoints)
            {
                int cmd2 = CreateManualMeasureRequest(false);
                m_executeManager.Execute(cmd2, cmd2);
            }
            TriggerUI();
            return true;
        }

        /// <summary>
        /// Geometry is computed first, because the feature transform is built from target1 and the
        /// normals must exist before they are moved into that frame. The buffer is then emptied so
        /// that returning measured points start at index 0. If ComputeGeometry fails, nothing is
        /// queued.
        /// </summary>
        public override bool LearnMeasure()
        {
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            if (!ComputeGeometry(true))
                return false;
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            m_learningStep = 1;
            BuildFeatureTransform(m_target1);

            // AdjustLearnPoints left the normals in part coordinates, and the queue builders use
            // them in the feature frame.
            PartToFeature(false, m_normal1, ref m_normal1);
            PartToFeature(false, m_normal2, ref m_normal2);

            SetLearnClearancePlane();
            BuildExecutionQueue(true, true);
            TriggerUI();

            return true;
        }

        /// <summary>
        /// X1 and X2 map to X, Y1 and Y2 to Y, and every other face value maps to Z.
        /// </summary>
        MachineAxesEnum FaceToAxis(MeasurementFace face)
        {
            if (MeasurementFace.X2 == face || face == MeasurementFace.X1)
            {
                return MachineAxesEnum.X;
            }
            else if (MeasurementFace.Y2 == face || MeasurementFace.Y1 == face)
            {
                return MachineAxesEnum.Y;
            }
            else
            {
                return MachineAxesEnum.Z;
            }
        }

        /// <summary>
        /// Returns PointsAxisMismatch when the probe's direction axis equals the axis to set, and
        /// OddStep bypasses the test. On a mill-turn machine whose wrist angle is within
        /// doubleEqualResolution of plus or minus 90, a probe axis that differs from the wrist axis
        /// is replaced by the remaining third axis before the comparison.
        /// </summary>
        public CommandTestFailure TestAxisAndShapeCombination(CommandTestStage stage)
        {
            CommandTestFailure failure = CommandTestFailure.None;

            if (m_midPointShape == eSetMidPointShape.OddStep)
            {
                return failure;
            }

            MachineManager machineManager = Core.MachineManager;
            MeasurementFace face = machineManager.ProbeDirection;
            MachineAxesEnum axis = FaceToAxis(face);
            if (machineManager.isMillTurn())
            {
                MachineAxes counter = new MachineAxes();
                machineManager.GetCounters(ref counter);
                int wristIndex = machineManager.GetWristAxisIndex();
                double deg = 0;
                // Reads the counter at the wrist index plus 6 into deg, which the next test
                // compares with 90.
                counter.GetAxis((MachineAxesEnum)(wristIndex + 6), ref deg);
                if (Math.Abs(Math.Abs(deg) - 90) < Core.doubleEqualResolution)
                {
                    MachineAxesEnum axis1 = (MachineAxesEnum)wristIndex;
                    if (axis1 != axis)
                    {
                        // For two different indices in 0 to 2, three minus their sum gives the
                        // third index. For example, wrist 0 and probe 1 give 2, and wrist 2 and
                        // probe 0 give 1.
                        axis = (MachineAxesEnum)(3 - (int)axis1 - (int)axis);
                    }
                }
            }
            if (axis == m_axisToSet)
            {
                return CommandTestFailure.PointsAxisMismatch;
            }
            return failure;
        }

        /// <summary>
        /// Base checks run first. On mill-turn machines the wrist position is also checked at the
        /// first learn point, and any failure returns before the axis test. The spacing checks
        /// apply only at the LearnMeasureTest stage and read the uncompensated buffered points.
        /// </summary>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            MachineManager machineManager = Core.MachineManager;

            CommandTestFailure failure = base.TestParameters(stage);
            if (machineManager.isMillTurn())
            {
                if (failure == CommandTestFailure.None && stage == CommandTestStage.LearnPointTest && m_currentLearnPoint == 0)
                {
                    failure = TestWristPosition();
                }
                if (failure != CommandTestFailure.None)
                {
                    return failure;
                }
            }

            failure = TestAxisAndShapeCombination(stage);
            if (failure != CommandTestFailure.None)
                return failure;

            if (stage == CommandTestStage.LearnMeasureTest)
            {
                double[] pt1 = new double[3];
                double[] pt2 = new double[3];
                double[] pt3 = new double[3];
                if (m_midPointShape == eSetMidPointShape.Web)
                {
                    m_pointBuffer.GetUncompedPoint(0, ref pt1);
                    m_pointBuffer.GetUncompedPoint(1, ref pt2);
                    m_pointBuffer.GetUncompedPoint(2, ref pt3);
                    double dif = 0.0;
                    if (m_axisToSet == MachineAxesEnum.X)
                        dif = Math.Abs(pt1[0] - pt2[0]);
                    else if (m_axisToSet == MachineAxesEnum.Y)
                        dif = Math.Abs(pt1[1] - pt2[1]);
                    else
                        dif = Math.Abs(pt1[2] - pt2[2]);

                    // Two web sides closer than 0.5 along the set axis are rejected; for example,
                    // touches at X 10.2 and 10.6 differ by 0.4 and fail.
                    if (dif <= 0.5)
                        return CommandTestFailure.PointsPlanesTooClose;

                    // In a temporary feature frame the safe point must rise above the first touch
                    // by at least 1.5 measured tip diameters. With a diameter of 4, the safe point
                    // has to be 6 or more above the first point.
                    double[] origin = new double[3];
                    Transform T = new Transform();
                    BuildTmpFeatureTransformBasedMachineCoords(origin, ref T);
                    T.aaforw(true, pt1, ref pt1);
                    T.aaforw(true, pt3, ref pt3);
                    if (pt3[2] - pt1[2] < 1.5 * m_tip.Diameter_Measured)
                        return CommandTestFailure.ToolOffsetSmallCalcToolRadiusComp;

                }
                else if (m_midPointShape == eSetMidPointShape.Pocket)
                {
                    m_pointBuffer.GetUncompedPoint(0, ref pt1);
                    m_pointBuffer.GetUncompedPoint(1, ref pt2);
                    double dif = 0.0;
                    if (m_axisToSet == MachineAxesEnum.X)
                        dif = Math.Abs(pt1[0] - pt2[0]);
                    else if (m_axisToSet == MachineAxesEnum.Y)
                        dif = Math.Abs(pt1[1] - pt2[1]);
                    else
                        dif = Math.Abs(pt1[2] - pt2[2]);

                    // Pocket walls use the same 0.5 minimum spacing as the web.
                    if (dif <= 0.5)
                        return CommandTestFailure.PointsPlanesTooClose;
                }
                else
                {
                    m_pointBuffer.GetUncompedPoint(0, ref pt1);
                    m_pointBuffer.GetUncompedPoint(1, ref pt2);
                    double dif = 0.0;
                    if (m_axisToSet == MachineAxesEnum.X)
                        dif = Math.Abs(pt1[0] - pt2[0]);
                    else if (m_axisToSet == MachineAxesEnum.Y)
                        dif = Math.Abs(pt1[1] - pt2[1]);
                    else
                        dif = Math.Abs(pt1[2] - pt2[2]);
                    // A step only needs more than 0.1 between its two levels: 5.00 and 5.05 fail,
                    // while 5.00 and 5.20 pass.
                    if (dif <= 0.1)
                        return CommandTestFailure.PointsPlanesTooClose;

                    // For X or Y, the direction point must be more than 0.5 from the second point
                    // along the set axis, since that difference sets the sign of the normal in
                    // LearnStep. A Z step skips this test.
                    if (m_axisToSet != MachineAxesEnum.Z)
                    {
                        m_pointBuffer.GetUncompedPoint(2, ref pt3);
                        if (m_axisToSet == MachineAxesEnum.X)
                            dif = Math.Abs(pt2[0] - pt3[0]);
                        else
                            dif = Math.Abs(pt2[1] - pt3[1]);
                        if (dif <= 0.5)
                            return CommandTestFailure.ParallelAxes;
                    }
                }
            }
            return CommandTestFailure.None;
        }

        /// <summary>
        /// The clearance plane is set inside BuildWeb and BuildPocket instead.
        /// </summary>
        public override void SetLearnClearancePlane()
        {
        }

        public override Command Clone()
        {
            return null;
        }

        public override bool Learn(int step)
        {
            return true;
        }

        /// <summary>
        /// In learning mode this reads the two raw touches, derives the normals for the shape and
        /// backs both targets off by the prehit. Otherwise it compensates the two measured points
        /// with the stored normals and stores their midpoint, converted from feature to machine
        /// coordinates, as ActualMeasurePoint. It returns the shape routine's result when learning
        /// and true otherwise.
        /// </summary>
        public override bool ComputeGeometry(bool learning)
        {
            bool fixA = true;
            if (learning)
            {
                m_pointBuffer.GetUncompedPoint(0, ref m_target1);
                m_pointBuffer.GetUncompedPoint(1, ref m_target2);
                Console.WriteLine("Learned Target1: ({0}, {1}, {2})", m_target1[0], m_target1[1], m_target1[2]);
                Console.WriteLine("Learned Target2: ({0}, {1}, {2})", m_target2[0], m_target2[1], m_target2[2]);

                // The retract is set before the shape routine runs, because LearnPocket may shrink
                // it.
                m_retractForPrehit = m_motion.m_prehit;

                if (m_midPointShape == eSetMidPointShape.Web)
                    fixA = LearnWeb();
                else if (m_midPointShape == eSetMidPointShape.Pocket)
                    fixA = LearnPocket();
                else
                    fixA = LearnStep();

                // Runs after the shape routine, which leaves the normals as machine-axis vectors.
                // AdjustLearnPoints converts those vectors to part coordinates before it moves the
                // targets.
                AdjustLearnPoints();
            }
            else
            {
                // Each measured point is compensated using the normal of the touch that produced
                // it.
                m_pointBuffer.CompensatePoint(0, m_normal1);
                m_pointBuffer.CompensatePoint(1, m_normal2);
                m_pointBuffer.GetCompedPoint(0, ref m_target1);
                m_pointBuffer.GetCompedPoint(1, ref m_target2);
                double[] actualMeasurePoint = new double[3];
                // Midpoint of the two compensated touches; X 12.0 and 48.0 give 30.0. Coordinates
                // off the set axis are averaged the same way.
                actualMeasurePoint[0] = 0.5 * (m_target1[0] + m_target2[0]);
                actualMeasurePoint[1] = 0.5 * (m_target1[1] + m_target2[1]);
                actualMeasurePoint[2] = 0.5 * (m_target1[2] + m_target2[2]);

                FeatureToMachine(true, actualMeasurePoint, ref actualMeasurePoint);
                ActualMeasurePoint = actualMeasurePoint;
            }

            return fixA;
        }

        /// <summary>
        /// Converts both normals from machine to part coordinates. It then uses NCMath.delta to
        /// move each target by m_retractForPrehit along its own normal, so the learned points sit
        /// off the touched surfaces by the prehit distance.
        /// </summary>
        void AdjustLearnPoints()
        {
            Console.WriteLine("Machine Normal1: ({0}, {1}, {2})", m_normal1[0], m_normal1[1], m_normal1[2]);
            MachineToPart(false, m_normal1, ref m_normal1);
            Console.WriteLine("Part Normal1: ({0}, {1}, {2})", m_normal1[0], m_normal1[1], m_normal1[2]);
            Console.WriteLine("Machine Normal2: ({0}, {1}, {2})", m_normal2[0], m_normal2[1], m_normal2[2]);
            MachineToPart(false, m_normal2, ref m_normal2);
            Console.WriteLine("Part Normal2: ({0}, {1}, {2})", m_normal2[0], m_normal2[1], m_normal2[2]);

            NCMath.delta(m_target1, m_retractForPrehit, m_normal1, ref m_target1);
            NCMath.delta(m_target2, m_retractForPrehit, m_normal2, ref m_target2);
        }

        /// <summary>
        /// The set-axis unit vector is turned so that it has no positive component along target1
        /// minus target2 in machine coordinates. It therefore points from the first side toward the
        /// second, and the second touch uses the opposite vector. With axis X, target1 X 0 and
        /// target2 X 40 give -40, so normal1 stays (1,0,0) and normal2 becomes (-1,0,0).
        /// </summary>
        bool LearnWeb()
        {
            double[] delta = new double[3];

            // The third learned point is the safe point whose height BuildWeb uses for the lifts.
            m_pointBuffer.GetUncompedPoint(2, ref m_target3);

            NCMath.vminus(3, m_target1, m_target2, ref delta);
            m_normal1 = new double[3];
            // Index of the set axis component: X gives 0, Y gives 1, and anything else gives 2.
            if (m_axisToSet == MachineAxesEnum.X)
            {
                m_third = 0;
            }
            else if (m_axisToSet == MachineAxesEnum.Y)
            {
                m_third = 1;
            }
            else
            {
                m_third = 2;
            }
            m_normal1[m_third] = 1.0;
            PartToMachine(false, delta, ref delta);
            NCMath.normalize(3, ref delta);
            if (NCMath.dot(3, m_normal1, delta) > 0.0)
                NCMath.dscale(3, -1.0, ref m_normal1);

            // negate opposite direction normal for second touches
            m_normal1.CopyTo(m_normal2, 0);
            NCMath.dscale(3, -1.0, ref m_normal2);
            return true;
        }
        /// <summary>
        /// Unlike the web, normal1 is flipped when it points against target1 minus target2, so it
        /// points from the second wall toward the first. With axis X, target1 X 0 and target2 X 10
        /// give -10, so normal1 becomes (-1,0,0) and normal2 becomes (1,0,0).
        /// </summary>
        bool LearnPocket()
        {
            double[] delta = new double[3];

            NCMath.vminus(3, m_target1, m_target2, ref delta);
            m_normal1 = new double[3];
            if (m_axisToSet == MachineAxesEnum.X)
            {
                m_third = 0;
            }
            else if (m_axisToSet == MachineAxesEnum.Y)
            {
                m_third = 1;
            }
            else
            {
                m_third = 2;
            }
            m_normal1[m_third] = 1.0;
            PartToMachine(false, delta, ref delta);
            if (NCMath.dot(3, m_normal1, delta) < 0.0)
                NCMath.dscale(3, -1.0, ref m_normal1);

            // negate opposite direction normal for second touches
            m_normal1.CopyTo(m_normal2, 0);
            NCMath.dscale(3, -1.0, ref m_normal2);

            // target2 is rebuilt from target1 and keeps only its own set-axis coordinate, so both
            // touches lie on one line parallel to that axis. With axis X, target1 (0,3,-2) and
            // target2 (10,5,-1) give a new target2 of (10,3,-2).
            double[] oldTarget2 = new double[3];
            m_target2.CopyTo(oldTarget2, 0);
            m_target1.CopyTo(m_target2, 0);
            m_target2[m_third] = oldTarget2[m_third];

            // Caps the retract at half the wall spacing so that the two backed-off targets cannot
            // pass each other. Walls 10 apart give 5, so a prehit of 7 is reduced to 5.
            double offset = Math.Abs(m_target1[m_third] - m_target2[m_third]) / 2.0;
            if (m_retractForPrehit > offset)
                m_retractForPrehit = offset;

            return true;
        }
        /// <summary>
        /// On a step both touches face the same way, so normal2 is a copy of normal1 rather than
        /// its negation. The set-axis unit vector is flipped so that its dot product with the
        /// direction is not negative. With axis Z, target2 Z 10 and a direction point at Z 30 give
        /// a difference of -20, so the normal becomes (0,0,-1).
        /// </summary>
        bool LearnStep()
        {
            double[] delta = new double[3];

            if (Core.ManualPoints())
            {
                m_pointBuffer.GetVector(0, ref delta);
            }
            else
            {
                m_pointBuffer.GetUncompedPoint(2, ref delta);
                Console.WriteLine("Learned Target3: ({0}, {1}, {2})", delta[0], delta[1], delta[2]);
                NCMath.vminus(3, m_target2, delta, ref delta);
            }

            m_normal1 = new double[3];
            if (m_axisToSet == MachineAxesEnum.X)
            {
                m_third = 0;
            }
            else if (m_axisToSet == MachineAxesEnum.Y)
            {
                m_third = 1;
            }
            else
            {
                m_third = 2;
            }
            m_normal1[m_third] = 1.0;
            // The direction is moved into machine coordinates so that it can be compared with the
            // machine-axis unit vector.
            PartToMachine(false, delta, ref delta);
            NCMath.normalize(3, ref delta);
            if (NCMath.dot(3, delta, m_normal1) < 0.0)
            {
                NCMath.dscale(3, -1.0, ref m_normal1);
            }

            // Copy to m_normal2
            m_normal1.CopyTo(m_normal2, 0);

            return true;
        }

        /// <summary>
        /// Takes the first normal component whose magnitude is at least 0.8 as m_third, records its
        /// sign, and assigns the other two indices cyclically. A normal of (0,0,-1) gives m_third
        /// 2, sign -1, m_major 0 and m_minor 1. If no component reaches 0.8, m_third and
        /// m_thirdSign keep their previous values.
        /// </summary>
        void TransformAxis(double[] normal)
        {
            NCMath.normalize(3, ref normal);

            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(normal[i]) >= 0.8)
                {
                    m_third = i;
                    m_thirdSign = (normal[i] < 0.0) ? -1 : 1;
                    break;
                }
            }

            m_major = (m_third + 1) % 3;
            m_minor = (m_third + 2) % 3;
        }

        /// <summary>
        /// While a learn point is pending, m_currentLearnPoint is 0 or more and nothing is
        /// computed. With an empty buffer it returns false. Otherwise success or failure goes into
        /// m_status, the buffer is cleared, and true is returned either way.
        /// </summary>
        public override bool Compute(bool learning)
        {
            if (m_currentLearnPoint >= 0)
                return true;
            if (m_numPointsInBuffer < 1)
                return false;

            bool isok = ComputeGeometry(learning);
            if (!isok)
                m_status = CommandStatus.CommandError;
            else
                m_status = CommandStatus.CommandExecuted;

            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return true;
        }

        /// <summary>
        /// Writes only for an executed command. The set axis takes its value from wof and the other
        /// two entries get -1.0e20, so axis Y with wof (1, 2, 3) gives (-1.0e20, 2, -1.0e20).
        /// </summary>
        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            if (m_status == CommandStatus.CommandExecuted)
            {
                double v = -1.0e20;
                double[] offset = new double[3];
                offset[0] = ((int)m_axisToSet == 0) ? wof[0] : v;
                offset[1] = (m_axisToSet == MachineAxesEnum.Y) ? wof[1] : v;
                offset[2] = (m_axisToSet == MachineAxesEnum.Z) ? wof[2] : v;

                return UpdateWorkOffsetAction(gName, offset);
            }
            return false;
        }

        public override void CopyLearnedToNominal()
        {
        }

        /// <summary>
        /// Resets the last position and the learn point index, then builds the moves for the shape.
        /// It appends a suspend request and executes the queue from the first move's tag to the
        /// suspend. For a shape other than Web, Pocket or Step, the start tag stays -1.
        /// </summary>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            InitializeLastPosition();
            m_currentLearnPoint = -1;
            int cmd0 = -1;
            if (m_midPointShape == eSetMidPointShape.Web)
                cmd0 = BuildWeb();
            else if (m_midPointShape == eSetMidPointShape.Pocket)
                cmd0 = BuildPocket();
            else if (m_midPointShape == eSetMidPointShape.Step)
                cmd0 = BuildStep();

            int cmd1 = CreateSuspendRequest();
            ExecuteQueue(cmd0, cmd1, CommandStatus.SuspendCommands, true);
            return true;
        }

        /// <summary>
        /// Probes the first side, lifts to the safe height, crosses to above the second side,
        /// probes it and lifts again. The safe height is the feature-frame Z of the learned safe
        /// point, and it is also stored as the clearance plane height.
        /// </summary>
        int BuildWeb()
        {
            int firstTag = 0;
            double[] target3 = new double[] { m_target3[0], m_target3[1], m_target3[2] };
            PartToFeature(true, m_target3, ref target3);
            m_useClearancePlane = true;
            m_clearancePlane.Height = m_safeHeight = target3[2];

            // Each prehit runs from the target toward a point offset by -clearanceDist along the
            // normal. In manual mode that distance is twice the motion prehit instead of the
            // search distance.
            double clearanceDist = m_searchDistance;
            if (Core.ManualPoints())
            {
                clearanceDist = 2.0 * m_motion.m_prehit;
            }

            double[] target = new double[3];
            double[] retractTarget = new double[3];
            double[] normal1 = new double[3];
            double[] normal2 = new double[3];
            double[] t1 = new double[3];
            double[] t2 = new double[3];
            // Targets are converted from part to feature coordinates, while the normals are
            // already in the feature frame from LearnMeasure.
            m_normal1.CopyTo(normal1, 0);
            m_normal2.CopyTo(normal2, 0);
            PartToFeature(true, m_target1, ref t1);
            PartToFeature(true, m_target2, ref t2);

            t1.CopyTo(target, 0);
            NCMath.delta(target, -clearanceDist, normal1, ref retractTarget);
            StartMove(target, ref firstTag);
            CreatePrehitMeasureRequest(target, retractTarget, false);

            // Only Z changes, so the probe rises straight up from the first touch before it moves
            // across.
            target[2] = m_safeHeight;
            CreateMoveRequest(target);

            t2.CopyTo(target, 0);
            target[2] = m_safeHeight;
            CreateMoveRequest(target);

            t2.CopyTo(target, 0);
            NCMath.delta(target, -clearanceDist, normal2, ref retractTarget);
            CreatePrehitMeasureRequest(target, retractTarget, false);

            target[2] = m_safeHeight;
            CreateMoveRequest(target);

            return firstTag;
        }

        /// <summary>
        /// Both walls are probed at the first target's feature height with no lift in between, and
        /// the clearance plane is set to that height. The stored normals are referenced here rather
        /// than copied.
        /// </summary>
        int BuildPocket()
        {
            int firstTag = 0;

            double clearanceDist = m_searchDistance;
            if (Core.ManualPoints())
            {
                clearanceDist = 2.0 * m_motion.m_prehit;
            }

            double[] target = new double[3];
            double[] retractTarget = new double[3];
            double[] normal1 = m_normal1;
            double[] normal2 = m_normal2;
            double[] t1 = new double[3];
            double[] t2 = new double[3];
            PartToFeature(true, m_target1, ref t1);
            PartToFeature(true, m_target2, ref t2);
            m_useClearancePlane = true;
            m_clearancePlane.Height = t1[2];

            t1.CopyTo(target, 0);
            NCMath.delta(target, -clearanceDist, normal1, ref retractTarget);
            StartMove(target, ref firstTag);
            CreatePrehitMeasureRequest(target, retractTarget, false);

            t2.CopyTo(target, 0);
            NCMath.delta(target, -clearanceDist, normal2, ref retractTarget);
            CreatePrehitMeasureRequest(target, retractTarget, false);

            return firstTag;
        }

        /// <summary>
        /// Picks a start point from the current position and the first target along the axis that
        /// TransformAxis takes from the normal. It then probes the first level, moves toward the
        /// second level and probes it. When the controller is not connected, the current position
        /// stays at zero.
        /// </summary>
        int BuildStep()
        {
            int firstTag = 0;

            double[] normal1 = new double[3];
            double[] normal2 = new double[3];
            double[] t1 = new double[3];
            double[] t2 = new double[3];

            TransformAxis(m_normal1);
            m_normal1.CopyTo(normal1, 0);
            m_normal2.CopyTo(normal2, 0);
            PartToFeature(true, m_target1, ref t1);
            PartToFeature(true, m_target2, ref t2);
            Console.WriteLine("Transformed to Feature Target1: ({0}, {1}, {2})", t1[0], t1[1], t1[2]);
            Console.WriteLine("Transformed to Feature Target2: ({0}, {1}, {2})", t2[0], t2[1], t2[2]);
            double clearanceDist = m_searchDistance;
            if (Core.ManualPoints())
            {
                clearanceDist = 2.0 * m_motion.m_prehit;
            }

            double[] tmpTarget = new double[3];
            double[] target = new double[3];
            double[] retractTarget = new double[3];
            t1.CopyTo(tmpTarget, 0);
            NCMath.delta(tmpTarget, -clearanceDist, normal1, ref target);

            MachineManager machineManager = Core.MachineManager;
            double[] pos = new double[3];
            double[] wAxis = new double[3];
            if (machineManager.IsConnected())
            {
                GetCurrentPosition(ref pos, ref wAxis);
                Console.WriteLine("Get position: ({0}, {1}, {2})", pos[0], pos[1], pos[2]);

            }
            double[] startpos = new double[3];
            double moveDistance = 0;
            // moveDistance is whichever coordinate, current or first target, lies further in the
            // normal's sign direction: the smaller one for a negative sign, the larger one for a
            // positive sign.
            if (m_thirdSign < 0)
            {
                moveDistance = t1[m_third] < pos[m_third] ? t1[m_third] : pos[m_third];
            }
            else
            {
                moveDistance = t1[m_third] > pos[m_third] ? t1[m_third] : pos[m_third];
            }

            // If the probe is behind the first target along the signed axis, it first moves only
            // along that axis to the target's level; otherwise it stays at its level and moves
            // across to above the target. With sign +1 on Z and t1 at Z 20, a probe at Z 10 goes
            // to (pos X, pos Y, 20), while one at Z 50 goes to (t1 X, t1 Y, 50).
            if (((m_thirdSign < 0 && pos[m_third] > t1[m_third]) || (m_thirdSign > 0 && pos[m_third] < t1[m_third])))
            {
                pos.CopyTo(startpos, 0);
                startpos[m_third] = moveDistance;
                firstTag = CreateMoveRequest(startpos);
                Console.WriteLine("StartMove position: ({0}, {1}, {2}), Tag: {3}", startpos[0], startpos[1], startpos[2], firstTag);
            }
            else
            {
                t1.CopyTo(startpos, 0);
                startpos[m_third] = moveDistance;
                firstTag = CreateMoveRequest(startpos);
                Console.WriteLine("StartMove position: ({0}, {1}, {2}), Tag: {3}", startpos[0], startpos[1], startpos[2], firstTag);
            }
            CreatePrehitMeasureRequest(tmpTarget, target, false);
            Console.WriteLine("PrehitMove position: ({0}, {1}, {2})", tmpTarget[0], tmpTarget[1], tmpTarget[2]);
            Console.WriteLine("Target position: ({0}, {1}, {2})", target[0], target[1], target[2]);

            // If the second target lies behind the first along the signed axis, the probe moves
            // across at the first level to the second target's other two coordinates; otherwise it
            // first moves along the axis to the second level. With sign +1 and t1 at Z 20, a t2 at
            // Z 5 means moving across at Z 20, and a t2 at Z 35 means rising to Z 35 first.
            if (((m_thirdSign < 0 && t2[m_third] > t1[m_third]) || (m_thirdSign > 0 && t2[m_third] < t1[m_third])))
            {
                tmpTarget[m_major] = t2[m_major];
                tmpTarget[m_minor] = t2[m_minor];
                CreateMoveRequest(tmpTarget);
                Console.WriteLine("Move position: ({0}, {1}, {2})", tmpTarget[0], tmpTarget[1], tmpTarget[2]);
            }
            else
            {
                tmpTarget[m_third] = t2[m_third];
                CreateMoveRequest(tmpTarget);
                Console.WriteLine("Move position: ({0}, {1}, {2})", tmpTarget[0], tmpTarget[1], tmpTarget[2]);
            }

            // The second touch uses normal2, which for a step is a copy of normal1, so both
            // prehits approach in the same direction.
            t2.CopyTo(tmpTarget, 0);
            NCMath.delta(tmpTarget, -clearanceDist, normal2, ref target);
            CreatePrehitMeasureRequest(tmpTarget, target, false);
            Console.WriteLine("PrehitMove position: ({0}, {1}, {2})", tmpTarget[0], tmpTarget[1], tmpTarget[2]);
            Console.WriteLine("Target position: ({0}, {1}, {2})", target[0], target[1], target[2]);
            return firstTag;
        }

        /// <summary>
        /// Rebuilds the queue from the stored feature-frame targets and normals without learning
        /// again.
        /// </summary>
        public override bool Execute(bool suspend)
        {
            return BuildExecutionQueue(suspend, false);
        }

        //Handling axes
        public MachineAxesEnum AxisToSet
        {
            get { return m_axisToSet; }
            // Values 0 to 2 are stored as given, and any other value is stored as Z.
            set
            {
                if ((int)value >= 0 && (int)value <= 2)
                    m_axisToSet = value;
                else
                    m_axisToSet = MachineAxesEnum.Z;
            }
        }

        public eSetMidPointShape MidPointShape
        {
            get { return m_midPointShape; }
            set { m_midPointShape = value; }
        }

        /// <summary>
        /// Returns the height last written by BuildWeb or BuildPocket; BuildStep does not change
        /// it.
        /// </summary>
        protected override double GetClearanceHeightInFeatureCoord()
        {
            return m_clearancePlane.Height;
        }

        public override string FinalGuideMessage
        {
            get
            {
                return StringRes.MSG_GO_MEASURE_EXECUTE;
            }
        }
    }
}
