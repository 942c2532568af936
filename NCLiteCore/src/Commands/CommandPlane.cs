/*
 * Measures a plane. It learns a rough plane from two or three taught points, queues probe moves
 * over a grid or a circle, fits a plane to the probed points, and stores the fitted position,
 * normal and RMS flatness. Learning runs StartLearn, then LearnMeasure, which estimates the
 * nominal geometry and calls BuildExecutionQueue in finding mode, then Compute, which fits the
 * points and moves the command status on. BuildExecutionQueue sets
 * m_planeNormalCoordinatesTransform, and ComputeGeometry reads it to orient the fitted normal, so
 * a queue must be built before geometry is computed. Save and Load move the nominal settings to
 * and from XML, and XmlOutput writes report values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility.NC.Metrology;
using Utilities;
using GlobalResource;
using NCLiteCore.MathRoutines;
using NCLiteCore.Features;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

namespace NCLiteCore.Commands
{
    /// <summary>
    /// Plane-specific command. Its setup and report settings are shared with the other feature
    /// commands through the CommandFeature base.
    /// </summary>
    public class CommandPlane : CommandFeature
    {
        /// <summary>
        /// Chooses between the grid and circular probe patterns. Learning messages, parameter
        /// tests, queue building, size estimation and Save/Load all branch on it.
        /// </summary>
        public PlaneMeasureMethod m_measurepattern = PlaneMeasureMethod.m_Grid;
        /// <summary>
        /// True only when Face is set to Skewed. It switches learning to three points and uses the
        /// skewed estimate instead of the general one.
        /// </summary>
        protected bool m_SkewedLearning = false;
        /// <summary>
        /// In-plane length direction in part coordinates. In grid mode, BuildExecutionQueue treats
        /// an all-zero vector as unset and rebuilds it from the normal.
        /// </summary>
        protected double[] m_lengthVector = new double[3];
        /// <summary>
        /// Frame of the plane itself: its axes are the length axis, the width axis and the normal,
        /// and its origin is zero. aaback maps points laid out in this frame into positions for
        /// move requests. aaforw maps fitted normals into it, so ComputeGeometry can test their
        /// sign.
        /// </summary>
        NCLiteCore.MathRoutines.Transform m_planeNormalCoordinatesTransform = new MathRoutines.Transform();

        #region Constructor and accessors
        /// <summary>
        /// A current learn point of -1 means no learn point is in progress, which Compute checks
        /// first. The defaults are a 2 x 2 grid or 4 circle points, and each probed point is
        /// created as a Surface_Point command.
        /// </summary>
        public CommandPlane(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {            
            m_nominal = new FeaturePlane();
            m_actual = new FeaturePlane();
            m_commandType = ctype;
            m_formErrorName = StringRes.FORM_Flatness;
            m_useAxisMeasurement = false;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 2;
            m_numLevels = 2;
            m_numPointsToMeasure = 4;
            m_createdType = CommandType.Surface_Point;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
        }

        /// <summary>
        /// Sizes the learn arrays to three steps for skewed faces and two otherwise. In
        /// manual-points mode every step gets the Non learn-point type; in all other cases every
        /// step gets AtFeature.
        /// </summary>
        public void SetLearningSteps()
        {
            int learnSteps = 2;
            if (m_SkewedLearning)
                learnSteps = 3;

            m_totalLearnPoints = learnSteps;

            m_learningMessages = new string[learnSteps];
            m_learnPointType = new LearnPointType[learnSteps];

            LearnPointType type = LearnPointType.AtFeature;
            if (Core.ManualPoints())
            {
                type = LearnPointType.Non;
            }
            for (int i = 0; i < learnSteps; ++i)
            {
                m_learnPointType[i] = type;
            }
        }
        public PlaneMeasureMethod MeasureMethod
        { 
            get { return m_measurepattern; }
            set { m_measurepattern = value; }
        }
        #endregion

        #region Method for learning mode.
        /// <summary>
        /// Update learning messages
        /// </summary>
        public override void UpdateLearningMessages()
        {
            // The array is rebuilt on every call, so its length always matches the current skewed
            // flag before any message is written. The text is picked by pattern (grid or circle)
            // and by manual mode (measure or position).
            m_learningMessages = new string[2];
            if (m_SkewedLearning)
                m_learningMessages = new string[3];

            if (MeasureMethod == PlaneMeasureMethod.m_Grid)
            {
                if (Core.ManualPoints())
                {
                    m_learningMessages[0] = StringRes.MSG_PLANE_MEASURE_FIRST_GRID;
                    m_learningMessages[1] = StringRes.MSG_PLANE_MEASURE_SECOND_GRID;
                    if (m_SkewedLearning)
                        m_learningMessages[2] = StringRes.MSG_PLANE_MEASURE_THIRD_GRID;
                }
                else
                {
                    m_learningMessages[0] = StringRes.MSG_PLANE_POSITION_FIRST_GRID;
                    m_learningMessages[1] = StringRes.MSG_PLANE_POSITION_SECOND_GRID;
                    if (m_SkewedLearning)
                        m_learningMessages[2] = StringRes.MSG_PLANE_POSITION_THIRD_GRID;
                }
            }
            else
            {
                if (Core.ManualPoints())
                {
                    m_learningMessages[0] = StringRes.MSG_PLANE_MEASURE_FIRST_PNT_ON_CIRCLE;
                    m_learningMessages[1] = StringRes.MSG_PLANE_MEASURE_OPPOSITE_PNT_ON_CIRCLE;
                    // With three circle points the second slot becomes the second-point message,
                    // and the opposite-point message moves to the third slot. The opposite point
                    // stays last either way.
                    if (m_SkewedLearning)
                    {
                        m_learningMessages[1] = StringRes.MSG_PLANE_MEASURE_SECOND_PNT_ON_CIRCLE;
                        m_learningMessages[2] = StringRes.MSG_PLANE_MEASURE_OPPOSITE_PNT_ON_CIRCLE;
                    }
                }
                else
                {
                    m_learningMessages[0] = StringRes.MSG_PLANE_POSITION_FIRST_PNT_ON_CIRCLE;
                    m_learningMessages[1] = StringRes.MSG_PLANE_POSITION_OPPOSITE_PNT_ON_CIRCLE;
                    if (m_SkewedLearning)
                    {
                        m_learningMessages[1] = StringRes.MSG_PLANE_POSITION_SECOND_PNT_ON_CIRCLE;
                        m_learningMessages[2] = StringRes.MSG_PLANE_POSITION_OPPOSITE_PNT_ON_CIRCLE;
                    }
                }
            }            
        }
        /// <summary>
        /// Order matters here: the learn offset and common start come first, then the first learn
        /// point is marked active and the feature transform is built from zero angles. In manual
        /// mode a measure request is queued and run at once, with one signal as both start and end.
        /// </summary>
        public override bool StartLearn()
        {
            GetLearnOffset();
            CommonStartLearn();

            m_currentLearnPoint = 0;
            double[] angleVector = new double[3];
            BuildFeatureTransform(angleVector);

            if (m_manualPoints)
            {
                int finishSignal = CreateManualMeasureRequest(false);
                m_executeManager.Execute(finishSignal, finishSignal);
            }
            TriggerUI();
            return true;
        }
        /// <summary>
        /// Returns the sign of the last component whose magnitude is at least 0.01, and 1 when all
        /// three are smaller. Example: (0, -1, 0) gives -1, and (0.7, 0, -0.7) also gives -1
        /// because the Z component is checked last.
        /// </summary>
        int GetNormalSign(double[] normal)
        {
            int normalSign = 1;
            for (int i = 0; i < 3; ++i)
            {
                if (Math.Abs(normal[i]) < 0.01)
                    continue;

                normalSign = normal[i] > 0.0 ? 1 : -1;
            }
            return normalSign;
        }
        /// <summary>
        /// Builds axis-aligned length and width directions from the normal's near-zero components.
        /// The first such component becomes the length axis and the second the width axis, both
        /// signed by GetNormalSign. Example: (0, 0, 1) gives length (1, 0, 0) and width (0, 1, 0).
        /// For a skewed normal with fewer than two near-zero components, one or both outputs stay
        /// zero vectors.
        /// </summary>
        protected void GetOtherAxes(double[] normal, ref double[] lengthVector, ref double[] widthVector)
        {
            // Fresh arrays are bound to the ref parameters, so the caller's variables end up
            // pointing at new arrays rather than having their old contents overwritten. This
            // includes m_lengthVector when it is passed in.
            lengthVector = new double[3];
            widthVector = new double[3];
            bool bLengthVector = true;
            bool bWidthVector = true;
            int normalSign = 1;
            normalSign = GetNormalSign(normal);

            int i = 0, nLoop = 0;
            for (i = 0; i < 3; ++i)
            {
                if (Math.Abs(normal[i]) < 0.01)
                {
                    if (bLengthVector)
                    {
                        lengthVector[i] = normalSign;
                        bLengthVector = false;
                    }
                    else
                    {
                        widthVector[i] = normalSign;
                        bWidthVector = false;
                    }

                }
                else
                {
                    // Remembers the index of the last significant component, which decides the
                    // swap below.
                    nLoop = i;
                }
            }

            if (!bLengthVector && !bWidthVector)
            {
                // A normal along Y has its two spare axes filled in the order X then Z, so they
                // are swapped. Example: (0, -1, 0) first gives length (-1, 0, 0) and width (0, 0,
                // -1); after the swap the length is (0, 0, -1) and the width is (-1, 0, 0).
                if (1 == nLoop)
                {
                    double[] temp = lengthVector;
                    lengthVector = widthVector;
                    widthVector = temp;
                }
            }

        }
        /// <summary>
        /// This method to compute normal for skewed work face.
        /// </summary>
        /// <returns></returns>
        private double[] ComputeNormalForSkewedFaceInFeature()
        {
            // Fits a plane to the uncompensated buffered points. The second FitPlane output, which
            // ComputeGeometry uses as the normal, is the one returned; the first output is
            // discarded.
            double[] normalInPart = new double[3];
            double[] normalInFeature = new double[3];
            double rmsError = 0;

            m_pointBuffer.TransferBuffer3D(false);
            //在Feature坐标下的平面法矢量
            if (0 != NCMath.FitPlane(ref normalInFeature, ref normalInPart, out rmsError))
            {
                // A failed fit is only logged, and the method still returns the normal array as it
                // stands.
                Console.WriteLine("Compute Normal error in NCLiteCore.Commands.CommandPlane.ComputeNormalForSkewedFace()");
            }

            // Flips the normal so its Z component is not negative, giving callers one consistent
            // side of the plane.
            if (normalInPart[2] < 0)
                NCMath.dscale(3, -1, ref normalInPart);

            return normalInPart;
        }

        /// <summary>
        /// Estimate the normal vector for skewed work face.
        /// </summary>
        private void EstimatePlaneForSkewedWorkFace()
        {
            // Skewed estimate. The fitted normal compensates the three learned points, the
            // midpoint of points 0 and 2 becomes the nominal position, and the normal becomes the
            // nominal normal. Points 0 and 2 are the first and last learned points (the opposite
            // point on a circle).
            double[] normalPart = new double[3];
            // The array allocated on the line above is replaced by the returned one.
            normalPart = ComputeNormalForSkewedFaceInFeature();

            m_pointBuffer.CompensatePoint(0, normalPart);
            m_pointBuffer.CompensatePoint(1, normalPart);
            m_pointBuffer.CompensatePoint(2, normalPart);

            //计算新的中心点
            double[] centerOfLinePre = new double[3];
            double[] centerOfLinePost = new double[3];
            double[] centerOfLineTheo = new double[3];

            m_pointBuffer.GetCompedPoint(0, ref centerOfLinePre);
            m_pointBuffer.GetCompedPoint(2, ref centerOfLinePost);

            // Example: compensated points (0, 0, 0) and (10, 4, 0) give the center (5, 2, 0).
            centerOfLineTheo[0] = (centerOfLinePre[0] + centerOfLinePost[0]) / 2;
            centerOfLineTheo[1] = (centerOfLinePre[1] + centerOfLinePost[1]) / 2;
            centerOfLineTheo[2] = (centerOfLinePre[2] + centerOfLinePost[2]) / 2;

            //根据当前的采点点数和关系确定平面特征的长度
            EstimateProbingAreaBased3Points();

            // The center is converted with the flag true and the normal with false; this file uses
            // true for points and false for directions.
            FeatureToPart(true, centerOfLineTheo, ref centerOfLineTheo);
            m_nominal.Position = centerOfLineTheo;

            FeatureToPart(false, normalPart, ref normalPart);
            NominalNormal = normalPart;
        }

        /// <summary>
        /// Estimate the normal vector for general work face.
        /// </summary>
        private void EstimatePlaneForGeneralWorkFace()
        {
            // General estimate for axis-aligned faces. Length and width directions come from the
            // face-snapped nominal normal. The two learned points are compensated, and their
            // spread along the major and minor axes gives the grid size, or their in-plane
            // distance gives the circle diameter. Their midpoint becomes the nominal position.
            double[] eulerAngle = new double[3];
            double[] lengthVector = new double[3];
            double[] widthVector = new double[3];
            double[] nominalNormal = new double[3];

            Transform transform = new Transform();

            // compute feature to machine coordinate transformation matrix
            nominalNormal = NormaltoWorkFace(NominalNormal);//Roll the vector to left face if the vector is parallel to right hand.
            BuildFeatureTransform(eulerAngle);
            GetOtherAxes(nominalNormal, ref lengthVector, ref widthVector);
            // Both direction vectors are passed through the machine transform and normalized
            // again, so the stored length and width vectors stay unit length after the coordinate
            // changes.
            BuildTransformOnMachine(ref transform);
            transform.aaback(false, lengthVector, ref lengthVector);
            transform.aaback(false, widthVector, ref widthVector);

            NCMath.normalize(3, ref lengthVector);
            NCMath.normalize(3, ref widthVector);
            // eulerAngle receives the nominal normal in feature coordinates, and that vector is
            // then the compensation direction for points 0 and 1.
            PartToFeature(false, NominalNormal, ref eulerAngle);
            MachineToFeature(false, lengthVector, ref lengthVector);
            MachineToFeature(false, widthVector, ref widthVector);

            FeatureToPart(false, lengthVector, ref m_lengthVector);
            FeatureToPart(false, widthVector, ref m_widthVector);

            double[] StartPoint = new double[3];
            double[] EndPoint = new double[3];
            double[] CenterPoint = new double[3];

            m_pointBuffer.CompensatePoint(0, eulerAngle);
            m_pointBuffer.CompensatePoint(1, eulerAngle);

            m_pointBuffer.GetCompedPoint(0, ref StartPoint);
            m_pointBuffer.GetCompedPoint(1, ref EndPoint);

            double[] m_StartMachine = new double[3];
            double[] m_EndMachine = new double[3];

            FeatureToMachine(true, StartPoint, ref m_StartMachine);
            FeatureToMachine(true, EndPoint, ref m_EndMachine);

            // The compensated points are expressed in the transformed machine frame, so
            // DetermineAxes' major and minor indices pick plain coordinate differences.
            transform.aaforw(true, m_StartMachine, ref m_StartMachine);
            transform.aaforw(true, m_EndMachine, ref m_EndMachine);
            DetermineAxes();
            if (m_measurepattern == PlaneMeasureMethod.m_Grid)
            {
                // Example: a start of (10, 20, 5) and an end of (60, 50, 5), with major 0 and
                // minor 1, give length 50 and width 30. The results are signed, so TestParameters
                // compares their absolute values.
                m_length = m_EndMachine[m_major] - m_StartMachine[m_major];
                m_width = m_EndMachine[m_minor] - m_StartMachine[m_minor];
            }
            else
            {
                // For a circle the two learned points lie across the diameter, so their 2D
                // distance, ignoring the m_third axis, is taken as the diameter.
                m_nominal.Diameter = NCMath.PointPointDistance2D(m_third, m_StartMachine, m_EndMachine);
            }

            // Averaging of corresponding points

            CenterPoint[0] = (StartPoint[0] + EndPoint[0]) / 2;
            CenterPoint[1] = (StartPoint[1] + EndPoint[1]) / 2;
            CenterPoint[2] = (StartPoint[2] + EndPoint[2]) / 2;

            // transform from feature to part coordinate

            FeatureToPart(true, CenterPoint, ref CenterPoint);

            m_nominal.Position = CenterPoint;
        }
        /// <summary>
        /// Ends the learn-point phase and estimates nominal geometry from the buffered learn
        /// points. It then queues a finding pass, suspended unless in measurement mode, and marks
        /// the command beingLearned so Compute knows to promote the result.
        /// </summary>
        public override bool LearnMeasure()
        {
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            if (m_SkewedLearning)
                EstimatePlaneForSkewedWorkFace();
            else
                EstimatePlaneForGeneralWorkFace();

            // The learn clearance plane is set after the estimate because GetSafeHeight uses
            // NominalMeasurePoint.
            SetLearnClearancePlane();

            bool suspend = true;
            if (m_measMode == MeasurementMode.measurement)
                suspend = false;

            m_learningStep = 1;

            BuildExecutionQueue(suspend, true);

            m_status = CommandStatus.beingLearned;
            TriggerUI();
            return true;
        }
        /// <summary>
        /// Test the parameters of the plane feature
        /// </summary>
        /// <returns></returns>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Checks run in order, and the first failure is returned: point counts, then the sizes
            // (evaluate stage only), then prehit, then clearance plane, then the probe angle
            // (skewed only).
            if (MeasureMethod == PlaneMeasureMethod.m_Grid)
            {
                if (m_pointsPerLevel < 2 || m_numLevels < 2)
                    return CommandTestFailure.invalidParameter;
            }
            else
            {
                if (m_numPointsToMeasure < 3)
                    return CommandTestFailure.invalidParameter;
            }

            if (stage == CommandTestStage.evaluate)
            {
                // Running the estimate here also rewrites the nominal position, normal and sizes
                // from the current point buffer.
                if (m_SkewedLearning)
                    EstimatePlaneForSkewedWorkFace();
                else
                    EstimatePlaneForGeneralWorkFace();

                if (m_measurepattern == PlaneMeasureMethod.m_Grid)
                {
                    // A grid needs both spans to be at least 0.5 in magnitude. A circle needs a
                    // diameter of at least 0.5 and a length vector of length at least 0.1.
                    if ((Math.Abs(m_length) < 0.5) || (Math.Abs(m_width) < 0.5))
                        return CommandTestFailure.invalidPlaneSize;
                }
                else
                {
                    if ((m_nominal.Diameter < 0.5) || (NCMath.Length(3, m_lengthVector) < 0.1))
                        return CommandTestFailure.invalidApproach;
                }
            }

            CommandTestFailure failure = TestPrehit();
            if (failure != CommandTestFailure.notFailure) return failure;

            failure = TestClearancePlane(stage);
            if (failure != CommandTestFailure.notFailure) return failure;
            if (m_SkewedLearning)
            {
                // A probe direction within 20 units of 90 from the normal is rejected. Example: 90
                // and 100 fail; 45 and 180 pass.
                double nAngle = ComputeAngleBetweenNormalAndProbeVector();
                double nAbsAngle = Math.Abs(nAngle);
                if ((nAbsAngle < 110.0) && (nAbsAngle > 70.0))
                    return CommandTestFailure.invalidProbeTipRelationWithPlane;
            }
            return failure;
        }

        /// <summary>
        /// Compute the angle between normal and probe vector in current coordinate of work face.
        /// </summary>
        /// <returns></returns>
        private double ComputeAngleBetweenNormalAndProbeVector()
        {
            double[] feaNormalInPart = new double[3];
            double[] yProbeTipInPart = GetProbeVectorInPartCoordinates();

            // The nominal normal is copied into a fresh array before the angle is computed, and
            // the result is rounded to 7 decimal places.
            NominalNormal.CopyTo(feaNormalInPart, 0);
            double angle2PlaneAndProbeDirection = NCMath.AngleBetween3D(feaNormalInPart, yProbeTipInPart);
            angle2PlaneAndProbeDirection = Math.Round(angle2PlaneAndProbeDirection, 7);
            return angle2PlaneAndProbeDirection;
        }

        /// <summary>
        /// Determine the safe height of the plane from the probe direction.
        /// </summary>
        /// <returns></returns>
        public override double GetSafeHeight()
        {
            // The safe height is the probe-direction component of the nominal measure point, plus
            // the measured tip radius and the prehit distance. Example: direction (0, 0, 1), point
            // (5, 5, 10), radius 1 and prehit 2 give 13.
            double[] tipDirection = m_tip.NormalVector;
            MachineToPart(false, tipDirection, ref tipDirection);

            //干涉后安全高度的几何意义：球心在等效平面上的投影到参考点的距离             
            double safeHeight = NCMath.dot(3, tipDirection, this.NominalMeasurePoint);
            safeHeight += m_tip.Radius_Measured + m_motion.m_prehit;
            return safeHeight;
        }
        /// <summary>
        /// When no clearance plane is in use, the check always passes. Otherwise a safe height
        /// above the command's clearance plane height records a fatal clearance error and puts the
        /// command in the error state.
        /// </summary>
        public override bool ClearanceHeightOkay(bool learning)
        {
            if (!m_useClearancePlane)
                return true;

            double safeHeight = 0.0;
            safeHeight = GetSafeHeight();
            FeaturePlane plane = new FeaturePlane();

            ProgramsManager manager = Core.get_ProgramsManager();
            manager.ClearancePlaneForCommand(this, ref plane);

            if (safeHeight > plane.Height)
            {
                m_status = CommandStatus.errors;
                AddError(ErrorLevel.errorFatal, FailureReason.failureClearanceHeight);
                return false;
            }

            return true;
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager manager = Core.get_ProgramsManager();
            // Takes the command's clearance plane from the programs manager. If that plane is not
            // in use, its height is replaced with this command's own safe height. The flag is then
            // set in every case.
            manager.ClearancePlaneForCommand(this, ref m_clearancePlane);

            if (!m_clearancePlane.ClearancePlaneUse)
            {
                m_clearancePlane.Height = GetSafeHeight();
            }
            m_useClearancePlane = true;
        }
        #endregion

        #region Method for operation
        /// <summary>
        /// Clone this command
        /// </summary>
        /// <returns></returns>
        public override Command Clone()
        {
            // The copy is created through the programs manager with the same type and tip, then
            // cast to CommandPlane. The nominal geometry, pattern and length vector are copied,
            // and actual values are copied only when this command has executed.
            ProgramsManager manager = Core.get_ProgramsManager();
            CommandFeature command = manager.CreateCommand(Type, false, false, m_tip) as CommandFeature;
            CommandPlane commandPlane = (CommandPlane)command;

            CloneCommand(command);

            commandPlane.NominalMeasurePoint = NominalMeasurePoint;
            commandPlane.PatternLength = PatternLength;
            commandPlane.PatternWidth = PatternWidth;
            commandPlane.m_measurepattern = m_measurepattern;
            commandPlane.NominalNormal = NominalNormal;
            // The contents are copied into the clone's own array, so the two commands do not share
            // one length vector.
            m_lengthVector.CopyTo(commandPlane.m_lengthVector, 0);

            if (IsExecuted)
            {
                commandPlane.ActualMeasurePoint = ActualMeasurePoint;
                commandPlane.ActualNormal = ActualNormal;
            }

            command.CloneReport(m_report);

            CloneCommonProperties(command);

            return command;
        }

        /// <summary>
        /// Per-step learning does no work here; the plane is learned through StartLearn,
        /// LearnMeasure and Compute.
        /// </summary>
        public override bool Learn(int step)
        {
            return true;
        }
        /// <summary>
        /// This method calculate actual parameters of a plane feature and save result in actual object
        /// </summary>
        /// <param name="learning"></param>
        /// <returns></returns>
        public override bool ComputeGeometry(bool learning)
        {
            // compute plane equation [p,n] = [cos(alpha), cos(beta), cos(gamma)], where alpha, beta, gamma angles of normal to x, y, z axes
            double[] PointPosition = new double[3];
            double[] NormalVector = new double[3];
            double RMSError;

            // transform buffer to feature coordinates and deal with 2 situations
            // 1. one learn command include less than 3 feature, so the minor axes coordinate of normal is not 0
            // 2. one learn command include more than 3 feature, so the normal shoule transform to XY 3D meet the requirement of the learnt plane
            m_pointBuffer.TransferBuffer3D(false);

            // Our patched normal
            if (0 != NCMath.FitPlane(ref PointPosition, ref NormalVector, out RMSError))
            {
                AddError(ErrorLevel.errorFatal, FailureReason.failureComputationError);
                return false;
            }
            else
            {
                double[] normalInFeature = new double[3];
                m_planeNormalCoordinatesTransform.aaforw(false, NormalVector, ref normalInFeature);
                // Orients the normal so its component along the plane frame's own normal is not
                // negative; the same fitted plane would otherwise come out with either sign.
                if (normalInFeature[2] < 0)
                    NCMath.dscale(3, -1, ref NormalVector);
                // Every buffered point is compensated along the first-pass normal, and the buffer
                // is then transferred with compensation so the second fit sees the corrected
                // points.
                for (int i = 0; i < m_numPointsInBuffer; i++)
                    m_pointBuffer.CompensatePoint(i, NormalVector);
                m_pointBuffer.TransferBuffer3D(true);
            }

            // Here we go again
            if (0 != NCMath.FitPlane(ref PointPosition, ref NormalVector, out RMSError))
            {
                AddError(ErrorLevel.errorFatal, FailureReason.failureComputationError);
                return false;
            }
            else
            {
                NCMath.normalize(3, ref NormalVector);

                double[] normalInFeature = new double[3];
                m_planeNormalCoordinatesTransform.aaforw(false, NormalVector, ref normalInFeature);
                if (normalInFeature[2] < 0)
                    NCMath.dscale(3, -1, ref NormalVector);

                double[] temp1 = new double[3];
                PartToFeature(true, NominalMeasurePoint, ref temp1);
                double[] temp2 = new double[3];
                PartToMachine(true, NominalMeasurePoint, ref temp2);


                Console.WriteLine("Plane NominalMeasurePoint under machine coordinate is ({0}, {1}, {2})", temp2[0], temp2[1], temp2[2]);

                // The reported position is the nominal measure point projected onto the fitted
                // plane, not the centroid of the points. Example: a plane through (0, 0, 2) with
                // normal (0, 0, 1) projects (5, 5, 0) to (5, 5, 2).
                NCMath.PointProjectPlane(PointPosition, NormalVector, temp1, ref PointPosition);
                FeatureToMachine(true, PointPosition, ref temp2);

                Console.WriteLine("Plane Center under machine coordinate is ({0}, {1}, {2})", temp2[0], temp2[1], temp2[2]);
                FeatureToPart(true, PointPosition, ref PointPosition);
                Console.WriteLine("Plane normal under part coordinate is ({0}, {1}, {2})", PointPosition[0], PointPosition[1], PointPosition[2]);
                FeatureToMachine(false, NormalVector, ref temp2);               
                Console.WriteLine("Plane normal under machine coordinate is ({0}, {1}, {2})", temp2[0], temp2[1], temp2[2]);
                FeatureToPart(false, NormalVector, ref NormalVector);
                Console.WriteLine("Plane normal under part coordinate is ({0}, {1}, {2})", NormalVector[0], NormalVector[1], NormalVector[2]);
                NCMath.normalize(3, ref NormalVector);

                // Axis and Normal both get the same part-coordinate unit normal.
                m_actual.Axis = NormalVector;
                m_actual.Normal = NormalVector;
                m_actual.Position = PointPosition;
                m_formError = RMSError;

                // A learning pass fills in actual values but does not mark the command as
                // measured.
                if (!learning)
                    m_isMeasured = true;

                return true;
            }
        }
        /// <summary>
        /// Uses the first three uncompensated buffered points. Grid: length is the distance from
        /// point 0 to point 1 and width is the distance from point 1 to point 2. Circle: the
        /// diameter is the distance from point 0 to point 2, set only when bChangeDiameter is true.
        /// Example: (0, 0, 0), (40, 0, 0) and (40, 30, 0) give length 40, width 30 and length
        /// direction (-1, 0, 0).
        /// </summary>
        protected void EstimateProbingAreaBased3Points(bool bChangeDiameter = true)
        {
            double[] PointStartInPart = new double[3];
            double[] PointEndInPart = new double[3];
            double[] PointCenterInPart = new double[3];
            m_pointBuffer.GetUncompedPoint(0, ref PointStartInPart);
            m_pointBuffer.GetUncompedPoint(1, ref PointEndInPart);
            m_pointBuffer.GetUncompedPoint(2, ref PointCenterInPart);
            if (m_measurepattern == PlaneMeasureMethod.m_Grid)
            {
                m_length = NCMath.PointPointDistance(PointStartInPart, PointEndInPart);
                m_width = NCMath.PointPointDistance(PointEndInPart, PointCenterInPart);
            }
            else
            {
                if (bChangeDiameter)
                {
                    m_nominal.Diameter = NCMath.PointPointDistance(PointStartInPart, PointCenterInPart);
                }

            }

            double[] normalizedVector = new double[3];
            // The length direction runs from point 1 toward point 0. It is normalized, then stored
            // in part coordinates as a direction.
            NCMath.vminus(3, PointStartInPart, PointEndInPart, ref normalizedVector);
            NCMath.normalize(3, ref normalizedVector);
            FeatureToPart(false, normalizedVector, ref m_lengthVector);
        }
        /// <summary>
        /// Returns true without work while a learn point is still active. With an empty buffer it
        /// returns false before any fit is tried.
        /// </summary>
        public override bool Compute(bool learning)
        {
            if (m_currentLearnPoint >= 0)
                return true;

            if (m_numPointsInBuffer < 1)
                return false;

            bool passed = ComputeGeometry(learning);

            if (m_status == CommandStatus.beingLearned)
            {
                // The first buffered points refresh the length vector (and the grid size) without
                // changing the circle diameter.
                EstimateProbingAreaBased3Points(false);

                if (!passed)
                    m_status = CommandStatus.errors;
                else
                {
                    // After a successful learn the fitted plane becomes the nominal. Measurement
                    // mode then queues the real, unsuspended-finding pass at once, using the
                    // configured counts.
                    CopyLearnedToNominal();

                    if (m_measMode == MeasurementMode.measurement)
                    {
                        m_status = CommandStatus.beingMeasured;
                        BuildExecutionQueue(true, false);
                    }
                    else
                    {
                        m_status = CommandStatus.learned;
                    }
                }
            }
            else
            {
                if (!passed)
                    m_status = CommandStatus.errors;
                else
                {
                    if (m_measMode == MeasurementMode.measurement)
                    {
                        // Outside learning, the result is copied to the nominal only in
                        // measurement mode. A successful pass always leaves the command learned.
                        CopyLearnedToNominal();
                    }

                    m_status = CommandStatus.learned;
                }
            }

            return passed;
        }
        public override void CopyLearnedToNominal()
        {
            // Position and normal are snapped, and NominalDirection and NominalNormal get the same
            // snapped vector. The cached angles are then read back from NominalVectorAngles, which
            // derives them from NominalDirection.
            m_nominal.Position = this.getSnapValue(m_actual.Position);
            NominalDirection = NominalNormal = this.getSnapVectorValue(ActualNormal);
            m_NominalVectorAngles = NominalVectorAngles;
        }
        /// <summary>
        /// Overridable point counts for the finding pass. Here the pass always uses a 2 x 2 grid,
        /// whatever counts are configured.
        /// </summary>
        protected virtual void SetLearningPointNumbers(ref int numLevels, ref int pointsPerLevel)
        {
            numLevels = 2;
            pointsPerLevel = 2;
        }

        /// <summary>
        /// Build execution queue to measure plane
        /// </summary>
        /// <param name="suspendAfter"></param>
        /// <param name="finding"></param>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // Builds the whole probe sequence in the plane's own frame. It checks clearance
            // (except when finding) and the point counts, then sets up the plane frame, lays out
            // grid or circle points at safe and search heights, and adds a final retract. The
            // queue is then run from the start move's signal to the end signal.
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;
            if (!finding && !ClearanceHeightOkay(false))
                return false;   // Don't execute when this fails

            if (MeasureMethod == PlaneMeasureMethod.m_Grid)
            {
                if (m_pointsPerLevel < 2 || m_numLevels < 2)
                    return false;
            }
            else
            {
                if (m_numPointsToMeasure < 3)
                    return false;
            }

            if (finding)
            {
                m_learningStep = 1;
            }

            SetPartTransform();

            // The feature transform is centered on the nominal position, so the plane frame's
            // origin lies on the nominal plane.
            BuildFeatureTransform(m_nominal.Position);
            double[] cl = new double[3];
            double[] cw = new double[3];
            double[] normalInFeature = new double[3];

            double[] origin = new double[3];

            // transform normal to standard feature and retriving length or width vector
            // every operation is for original nominal normal
            PartToFeature(false, NominalNormal, ref normalInFeature);
            NCMath.normalize(3, ref normalInFeature);

            if (MeasureMethod == PlaneMeasureMethod.m_Grid)
            {
                //cl & cw 特征坐标下长和宽的方向
                if (Math.Abs(m_lengthVector[0] - 0) < 1E-5 && Math.Abs(m_lengthVector[1] - 0) < 1E-5 && Math.Abs(m_lengthVector[2] - 0) < 1E-5)
                {
                    GetOtherAxes(NominalNormal, ref m_lengthVector, ref cw);
                }
                PartToFeature(false, m_lengthVector, ref cl);
            }
            else
            {
                GetOtherAxes(normalInFeature, ref cl, ref cw);
                FeatureToPart(false, cl, ref m_lengthVector);
            }

            if (finding && MeasureMethod == PlaneMeasureMethod.m_Grid)
            {
                // The finding grid runs with the length axis reversed. Because the width axis is
                // derived from it below, the width axis is reversed too.
                NCMath.dscale(3, -1, ref cl);
            }

            // Crossing the normal with the length axis gives a width axis that makes a
            // right-handed frame. Example: normal (0, 0, 1) and length (1, 0, 0) give width (0, 1,
            // 0).
            NCMath.cross(normalInFeature, cl, ref cw);//z叉乘x得到y轴方向

            // set coordinate transformation for canonical world coordinate of plane 
            m_planeNormalCoordinatesTransform.Set(origin, cl, cw, normalInFeature);

            // set constant
            double tipRadius = m_tip.Radius_Measured;
           
            int numberOfLevels = m_numLevels;
            int pointsPerLevel = m_pointsPerLevel;
            // The safe height is tip radius plus prehit above the plane, and the search height is
            // searchDistance below it. Example: radius 1 and prehit 3 give safe 4 and search -2 in
            // normal passes.
            double searchDistance = m_motion.m_prehit - tipRadius;
            if (finding)
            {
                SetLearningPointNumbers(ref numberOfLevels, ref pointsPerLevel);
                searchDistance = SearchDistance;
            }
            if (MeasureMethod == PlaneMeasureMethod.m_Grid)
                m_numPointsToMeasure = pointsPerLevel * numberOfLevels;
            double safeHeight = origin[2] + (tipRadius + m_motion.m_prehit);
            double searchHeight = origin[2] + (-1 * searchDistance);
            // The origin's height is raised to the safe height before the grid start is copied
            // from it, so every approach position starts at that height.
            origin[2] = safeHeight;
            
            int startMoveSignal = 0;
            int endMoveSignal = 0;            
            
            int firstFinishSignal = 0;
            int prehitFinishSignal = 0;   

            int i, j;
            int index;
            // initialize variables
            double[] gridStartInFeature = new double[3];
            double[] PositionInFeature = new double[3];
            double[] pre = new double[3];
            double[] preMachine;
            double[] postMachine;

            if (MeasureMethod == PlaneMeasureMethod.m_Grid)
            {
                double gridWidth;
                double gridLength;

                // compute grid point in feature coordinate
                origin.CopyTo(gridStartInFeature, 0);
                // The grid is centered on the origin: its first corner sits at minus half the
                // length and minus half the width.
                gridStartInFeature[0] -= m_length / 2.0;
                gridStartInFeature[1] -= m_width / 2.0;
                double[] positionInMachine = new double[3];
                m_planeNormalCoordinatesTransform.aaback(true, gridStartInFeature, ref positionInMachine);
                StartMove(positionInMachine, ref startMoveSignal);
                // The count check above keeps both divisors at least 1. Example: 3 points per
                // level, 2 levels, length 40 and width 20 give steps of 20 and 20.
                gridLength = m_length / (pointsPerLevel - 1);
                gridWidth = m_width / (numberOfLevels - 1);
                for (i = 0; i < numberOfLevels; i++)
                {
                    for (j = 0; j < pointsPerLevel; j++)
                    {
                        // compute grid start and end point
                        if (i % 2 == 0)
                            index = j;
                        else
                            index = (pointsPerLevel - 1) - j;


                        PositionInFeature[0] = pre[0] = gridStartInFeature[0] + index * gridLength;
                        PositionInFeature[1] = pre[1] = gridStartInFeature[1] + i * gridWidth;

                        PositionInFeature[2] = safeHeight;
                        pre[2] = searchHeight;
                        preMachine = new double[3];
                        m_planeNormalCoordinatesTransform.aaback(true, PositionInFeature, ref preMachine);
                        postMachine = new double[3];
                        m_planeNormalCoordinatesTransform.aaback(true, pre, ref postMachine);

                        // The first point gets a direct prehit measure request after the start
                        // move. Every later point moves to its approach position and then
                        // measures.
                        if (index == 0 && i == 0)
                            CreatePrehitMeasureRequest(preMachine, postMachine, false, "", "");
                        else
                            MoveToPrehitAndMeasure(preMachine, postMachine, ref firstFinishSignal, ref prehitFinishSignal, false);
                    }
                }
            }
            else
            {
                double[] PostionXY = new double[3];
                double[] PostionOnCircleXY = new double[3];

                // Points are spaced evenly around a circle of half the nominal diameter. The step
                // is 360 / n, advanced through NCMath.DCos and DSin. Example: 4 points and
                // diameter 20 give (10, 0), (0, 10), (-10, 0) and (0, -10).
                double delta_angle = 360.0 / m_numPointsToMeasure;
                double angle = 0;
                for (int i_point = 0; i_point < m_numPointsToMeasure; ++i_point)
                {
                    PostionOnCircleXY[0] = NCMath.DCos(angle);
                    PostionOnCircleXY[1] = NCMath.DSin(angle);
                    PostionOnCircleXY[2] = 0;
                    angle += delta_angle;
                    NCMath.delta(origin, m_nominal.Diameter / 2, PostionOnCircleXY, ref PostionXY);
                    PositionInFeature[0] = pre[0] = PostionXY[0];
                    PositionInFeature[1] = pre[1] = PostionXY[1];

                    PositionInFeature[2] = safeHeight;
                    pre[2] = searchHeight;
                    preMachine = new double[3];
                    m_planeNormalCoordinatesTransform.aaback(true, PositionInFeature, ref preMachine);
                    postMachine = new double[3];
                    m_planeNormalCoordinatesTransform.aaback(true, pre, ref postMachine);
                    if (i_point == 0)
                    {
                        StartMove(preMachine, ref startMoveSignal);
                        CreatePrehitMeasureRequest(preMachine, postMachine, false, "", "");
                    }
                    else
                        MoveToPrehitAndMeasure(preMachine, postMachine, ref firstFinishSignal, ref prehitFinishSignal, false);
                }
            }

            // The retract goes straight up to the safe height above the last probed point.
            PositionInFeature[2] = safeHeight;

            double[] safeInMachine = new double[3];
            m_planeNormalCoordinatesTransform.aaback(true, PositionInFeature, ref safeInMachine);

            EndMove(safeInMachine, ref endMoveSignal);

            m_currentLearnPoint = -1;
            // A suspend request, when asked for, becomes the queue's end signal, so execution
            // pauses after the retract.
            if (suspendAfter)
                endMoveSignal = CreateSuspendRequest();

            ExecuteQueue(startMoveSignal, endMoveSignal, CommandStatus.beingMeasured, true);
            
            return true;
        }

        /// <summary>
        /// execute command
        /// </summary>
        /// <param name="suspend"></param>
        /// <returns></returns>
        public override bool Execute(bool suspend)
        {
            // Switches to execution mode and builds a normal (not finding) queue, so the clearance
            // height check applies. A suspended run also reloads the learn offset first.
            if (suspend)
                GetLearnOffset();

            m_measMode = MeasurementMode.execution;

            return BuildExecutionQueue(suspend, false);
        }

        #endregion

        #region Method for inspector

        /// <summary>
        /// Return is feature
        /// </summary>
        /// <returns></returns>
        public override bool IsFeature()
        {
            return true;
        }

        /// <summary>
        /// Check if measured X is valid
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableX()
        {
            // The position along the plane's normal axis (m_third) is always usable; the other two
            // follow the report's axis flags.
            DetermineAxes();
            if (m_third == 0)
                return true;
            else
                return m_report.ReportAxis.ReportX;
        }
        /// <summary>
        /// Check if measured Y is valid
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableY()
        {
            DetermineAxes();
            if (m_third == 1)
                return true;
            else
                return m_report.ReportAxis.ReportY;

        }
        /// <summary>
        /// Check if measured Z is valid
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableZ()
        {
            DetermineAxes();
            if (m_third == 2)
                return true;
            else
                return m_report.ReportAxis.ReportZ;
        }

        /// <summary>
        /// Check if angle to X is valid
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableA()
        {
            // angle to x are based upon the normal measured, so as long as
            //  the normal is usable, we can give an angle to x

            DetermineAxes();
            // Angle-to-axis values are usable for every axis except the plane's normal axis.
            if (m_third != 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Check if angle to y is valid
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableB()
        {
            // angle to x are based upon the normal measured, so as long as
            //  the normal is usable, we can give an angle to x

            DetermineAxes();
            if (m_third != 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Check if angle to Z is valid
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableC()
        {
            // angle to x are based upon the normal measured, so as long as
            //  the normal is usable, we can give an angle to x

            DetermineAxes();
            if (m_third != 2)
                return true;
            else
                return false;
        }
        public override bool DefinesPointInFace(MeasurementFace face)
        {
            DetermineAxes();
            // The face's integer value modulo 3 is compared as an axis index against the plane's
            // normal axis.
            int faceInt = (int)face % 3;
            if (m_third == faceInt)
                return true;
            else
                return false;
        }
        public override bool DefinesLineInFace(MeasurementFace face)
        {
            return false;
        }
        /// <summary>
        /// Calculate the work face with the 2d vector in part coordinates, measured or taught
        /// </summary>
        public override MeasurementFace CaculateWorkFaceInPartForReport()
        {
            // The work face used for the report is derived from the third axis of the normalized
            // nominal normal.
            double[] normalDirection = NominalNormal;
            NCMath.normalize(3, ref normalDirection);
            return CaculateWorkFaceByThirdAxis(normalDirection);
        }

        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
            // The X, Y and Z locations each compare the nominal report point with the actual
            // report point.
            double[] nominalPosition = NominalReportPoint;
            double[] actualPosition = ActualReportPoint;

            //Build location parameters
            EvaluationStruct location = m_report.getX();
            EvaluateParameter(ref location, nominalPosition[0], actualPosition[0]);

            location = m_report.getY();
            EvaluateParameter(ref location, nominalPosition[1], actualPosition[1]);

            location = m_report.getZ();
            EvaluateParameter(ref location, nominalPosition[2], actualPosition[2]);


            //Build Angle Parameter
            Face = Face;
            int firstAxis, secondAxis, thirdAxis;
            AxesUtility.DetermineAxes(Face, out firstAxis, out secondAxis, out thirdAxis);


            double[] nominalAngles = new double[3];
            // The two stored vector angles are placed at the third-axis and first-axis indices,
            // and the second-axis index stays 0.
            nominalAngles[thirdAxis] = NominalVectorAngles[0];
            nominalAngles[firstAxis] = NominalVectorAngles[1];

            double[] ActualAngles = new double[3];
            ActualAngles[thirdAxis] = ActualVectorAngles[0];
            ActualAngles[firstAxis] = ActualVectorAngles[1];

            EvaluationStruct angle = m_report.getAngleToX();
            // Each actual angle is first brought close to its nominal value. The final flag is
            // false only for the second-axis index.
            ActualAngles[0] = NCConvert.ConvertReportAngleClose(nominalAngles[0], ActualAngles[0]);
            EvaluateParameter(ref angle, nominalAngles[0], ActualAngles[0], (secondAxis != 0));

            angle = m_report.getAngleToY();
            ActualAngles[1] = NCConvert.ConvertReportAngleClose(nominalAngles[1], ActualAngles[1]);
            EvaluateParameter(ref angle, nominalAngles[1], ActualAngles[1], (1 != secondAxis));

            angle = m_report.getAngleToZ();
            ActualAngles[2] = NCConvert.ConvertReportAngleClose(nominalAngles[2], ActualAngles[2]);
            EvaluateParameter(ref angle, nominalAngles[2], ActualAngles[2], (2 != secondAxis));

            //Build form parameter
            EvaluateFormParameter();
        }
        #endregion

        #region Method for file manage

        /// <summary>
        /// This method saving commonproperties of all features manage the saving of diameter property of Plane feature
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        public override void Save(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            // Writes the common data, then position, length vector, pattern and nominal direction,
            // then either the grid or the circular settings, and finally the report parameters
            // when FileVersion is above 0. Element and attribute names must match what Load reads.
            System.Xml.XmlElement elemen = null;

            SaveCommons(xmlDoc, xmlParent);

            // Position
            elemen = xmlDoc.CreateElement("Position");
            xmlParent.AppendChild(elemen);
            XMLUtilities.AddAttribute(xmlDoc, elemen, "Location", m_nominal.Position, true, 3);

            // Plane LengthVector
            elemen = xmlDoc.CreateElement("LengthVector");
            xmlParent.AppendChild(elemen);
            XMLUtilities.AddAttribute(xmlDoc, elemen, "Value", m_lengthVector, true, 3);

            //  Measure mothod
            elemen = xmlDoc.CreateElement("MeasrePattern");
            xmlParent.AppendChild(elemen);
            XMLUtilities.AddAttribute(xmlDoc, elemen, "PatternType", m_measurepattern.ToString(), true);

            // Plane normal vector
            elemen = xmlDoc.CreateElement("NominalDirection");
            xmlParent.AppendChild(elemen);
            XMLUtilities.AddAttribute(xmlDoc, elemen, "Value", NominalDirection, true, 3);
            
           // grid Point
            if (m_measurepattern == PlaneMeasureMethod.m_Grid)
            {
                elemen = xmlDoc.CreateElement("Grid");
                xmlParent.AppendChild(elemen);

                XMLUtilities.AddAttribute(xmlDoc, elemen, "Length", m_length, true);
                XMLUtilities.AddAttribute(xmlDoc, elemen, "Width", m_width, true);
                XMLUtilities.AddAttribute(xmlDoc, elemen, "NumLevels", NumberLevels, true);
                XMLUtilities.AddAttribute(xmlDoc, elemen, "PointsPerLevel", PointsPerLevel, true);
            }
            else
            {
                // Circular
                elemen = xmlDoc.CreateElement("Circular");
                xmlParent.AppendChild(elemen);

                XMLUtilities.AddAttribute(xmlDoc, elemen, "NumberOfPoints", m_numPointsToMeasure, true);
                XMLUtilities.AddAttribute(xmlDoc, elemen, "Diameter", m_nominal.Diameter, true);                
            }

            if (ProgramsManager.FileVersion > 0)
            {
                this.SaveReportParameters(xmlDoc, xmlParent as System.Xml.XmlElement);
            }
        }
        /// <summary>
        /// This method loading commonproperties of all features and manage the loading of Plane feature parameters.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        public override void Load(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlParent)
        {
            // Each element is read only when the loaded file version is above its threshold, so
            // older files keep the defaults for fields they lack.
            LoadCommons(xmlDoc, xmlParent);

            double[] position = new double[3];
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Position", "Location", out position))
                m_nominal.Position = position;

            if (ProgramsManager.LoadedFileVersion > 232)
            {
                XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LengthVector", "Value", out m_lengthVector);
            }

            if (ProgramsManager.LoadedFileVersion > 233)
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "NominalVectorAngles", "Value", out m_NominalVectorAngles))
                {
                }
            }
            // A stored direction replaces the angles read just above, because the angles are then
            // recomputed from it.
            if (ProgramsManager.LoadedFileVersion > 244)
            {
                double[] direction;
                bool bRst = XMLUtilities.GetElementValue(xmlDoc, xmlParent, "NominalDirection", "Value", out direction, 3);
                if (bRst)
                {
                    NominalDirection = direction;
                    m_NominalVectorAngles = NominalVectorAngles;
                }
            }

            if (ProgramsManager.LoadedFileVersion > 218)
            {
                string planeMethodStr = "";
                bool bRst = XMLUtilities.GetElementValue(xmlDoc, xmlParent, "MeasrePattern", "PatternType", out planeMethodStr);
                // Enum.Parse throws on a name that PlaneMeasureMethod does not contain. When the
                // element is absent, the current pattern (grid by default) is kept.
                if (bRst)
                    m_measurepattern = (PlaneMeasureMethod)Enum.Parse(typeof(PlaneMeasureMethod), planeMethodStr);
            }
            if (ProgramsManager.LoadedFileVersion > 218)
            {
                // The pattern is read before this block, so only the block matching the loaded
                // pattern is read.
                if (m_measurepattern == PlaneMeasureMethod.m_Grid)
                {
                    XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "Length", out m_length);
                    XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "Width", out m_width);
                    XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "NumLevels", out m_numLevels);
                    XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "PointsPerLevel", out m_pointsPerLevel);
                }
                else
                {
                    double dataDouble = 0;
                    XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Circular", "NumberOfPoints", out m_numPointsToMeasure);
                    if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Circular", "Diameter", out dataDouble))
                        m_nominal.Diameter = dataDouble;
                }
            }           

            // The part transform and the cached face are refreshed from the loaded values before
            // the report parameters are loaded.
            SetPartTransform();
            m_face = Face;

            LoadReportParameters(xmlDoc, xmlParent);
        }

        /// <summary>
        /// This method  save information to Plane PCM which include direction infomation apart from points information and tolerance information.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlNode"></param>
        public override void XmlOutput(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode)
        {
            // The feature element holds the theoretical centroid in inch units, the theoretical
            // vector and the measured centroid. The per-axis location results and the flatness are
            // appended to xmlNode beside it.
            System.Xml.XmlElement elemen = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.retPCD_CMD_FEATURE);
            XMLUtilities.AddProperty(xmlDoc, elemen, "ID", DisplayName);

            XMLUtilities.CreateElementXYZ(xmlDoc, elemen, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));         
            XMLUtilities.CreateElementIJK(xmlDoc, elemen, "TheoVector", NominalNormal);
            
            XMLUtilities.CreateElementXYZ(xmlDoc, elemen, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));            



            if (MeasuredUsableX())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.retPCD_COORD_X, "X", DisplayName, m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            }
            if (MeasuredUsableY())
            {
               XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.retPCD_COORD_Y, "Y", DisplayName, m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            }
            if (MeasuredUsableZ())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.retPCD_COORD_Z, "Z", DisplayName, m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            }
            // Flatness is written with a nominal of 0 and the RMS form error as the actual value.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.retPCD_COORD_FLATNESS, "Flatness", DisplayName, 0, FormError, m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName);
        }
        public override bool NeedReported()
        {
            return true;
        }
        #endregion

        #region public Properities
        /// <summary>
        /// Get the measurement of feature
        /// </summary>
        /// <returns></returns>
        public override MeasurementFace Face
        {
            get
            {
                // The face is recomputed from the face-snapped nominal normal on every read, and
                // the result is cached in m_face.
                double[] normal = new double[3];
                normal = NormaltoWorkFace(NominalNormal);
                m_face = WorkFaceUtility.GetFace(normal);
                return m_face;
            }
            set
            {
                // For any face other than Skewed, setting the face also replaces the nominal
                // normal with that face's standard normal.
                m_face = value;
                if (value == MeasurementFace.Skewed)
                    m_SkewedLearning = true;
                else
                    m_SkewedLearning = false;

                if (!m_SkewedLearning)
                {
                    double[] faceVector = WorkFaceUtility.GetFaceVector(value);
                    NominalNormal = WorkFacetoNormal(faceVector);
                }
            }
        }
        public override double[] NominalVectorAngles
        {
            get
            {
                // Returns two angles derived from a copy of NominalDirection, and the setter
                // converts two angles back into that direction.
                double[] angles = new double[2];
                double[] normalNominal = new double[3];
                this.NominalDirection.CopyTo(normalNominal, 0);
                Convert3DVectorToAngles(normalNominal, ref angles);
                return angles;
            }
            set
            {
                double[] normalNominal = new double[3];
                ConvertAnglesTo3DVector(value, ref normalNominal);
                NominalDirection = normalNominal;
            }
        }
        public override double[] ActualVectorAngles
        {
            get
            {
                // The same two-angle conversion, applied to a copy of the actual direction.
                double[] angles = new double[2];
                double[] normalActual = new double[3];
                this.ActualDirection.CopyTo(normalActual, 0);
                Convert3DVectorToAngles(normalActual, ref angles);
                return angles;
            }
        }
        public override double[] Actual2DVector
        {
            // Returns the actual normal.
            get { return m_actual.Normal; }
        }
        public override double[] Nominal2DVector
        {
            // Returns the nominal normal.
            get { return NominalNormal; }
        }
        #endregion        
    }

}
