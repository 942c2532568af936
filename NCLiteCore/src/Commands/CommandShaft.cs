/*
 * Teaches, measures and reports a shaft as a circle feature in one of two ways: probing one fixed
 * spot while the rotary table turns the part between hits, or probing several spots around a shaft
 * that does not turn. StartLearn builds a feature frame on the table's rotation axis and sets the
 * teach steps, and Compute stores each teach point until those steps are done. LearnMeasure or
 * Execute then calls BuildExecutionQueue, which picks a rotation or no-rotation queue of moves and
 * hits. When enough hits are buffered, Compute runs ComputeGeometry to fit a circle, copies the
 * results to nominal while finding, sets the command status and clears the point buffer. The
 * probing vector, the taught jog, top, side and insert points, and the runout list are shared by
 * the queue builders, the compute paths and the report, so teaching must finish before the queues
 * that read them are built.
 */
using System;
using System.Collections.Generic;
using Utility.NC.Metrology;
using Utilities.EventArgs;
using System.Xml;
using HelperLib;
using NCLiteCore.MathRoutines;
using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using Kinematics;
using NCLiteCore;

namespace NCLiteCore.Commands
{
    ///<summary>
    /// This command provides the measuring routine and reporting capabilities for a shaft feature.
    ///</summary>
    public class CommandShaft : CommandFeature
    {
        // m_currentLearnPoint when no teach point is pending.
        private const int VALUE_NOT_INITIALIZED = -1;

        /// <summary>
        /// Rotation Method, tells whether the shaft is measured by rotating the table or without rotation.
        /// </summary>
        public Utilities.ShaftMeasureType RotationMethod
        {
            get
            {
                return m_rotationMethod;
            }
            set
            {
                // Only the stored value changes. SetLearningSteps, ComputeGeometry,
                // BuildExecutionQueue and BuildReportParameters read it each time they run, so a
                // switch takes effect at their next call, and StartLearn must run again for the
                // teach steps to match.
                m_rotationMethod = value;
            }
        }

        /// <summary>
        /// An internal representation of the center of the table stored in WCS coordinates.
        /// </summary>
        private double[] m_tableCenterInPart = new double[3];
        /// <summary>
        /// An ending safe point obtained during the training of this command.
        /// </summary>
        private double[] m_jogPoint = new double[3];
        /// <summary>
        /// Taught top point, filled from uncompensated hit 0 when the third teach point arrives in
        /// Compute; the no-rotation learning queue probes from here toward m_insertPoint.
        /// </summary>
        private double[] m_jogPointTop = new double[3];
        /// <summary>
        /// Taught side point, filled from uncompensated hit 1 at the third teach point and probed
        /// last in the no-rotation learning queue.
        /// </summary>
        private double[] m_jogPointSide = new double[3];
        /// <summary>
        /// An internal representation of a positioning point obtained during the training of this command.
        /// </summary>
        private double[] m_insertPoint = new double[3];
        /// <summary>
        /// An internal representation of the safe height above the feature stored in WCS coordinates.
        /// </summary>
        private double m_safeHeight = 0.0;
        /// <summary>
        /// An eight abc representation of the table axis
        /// </summary>
        private MachineAxesEnum eRotTable = MachineAxesEnum.A8;
        /// <summary>
        /// Index of the table rotary axis, taken from the machine manager. It selects the table
        /// angle in the work offset ABC values and is cast to the measurement face that fixes the
        /// feature frame axes. It stays 0 on a machine with three axes or fewer.
        /// </summary>
        private int m_tableIndex = 0;
        /// <summary>
        /// Index of the wrist rotary axis; Compute sets this component of a machine vector to 1 to
        /// get the wrist direction used for the insert point.
        /// </summary>
        private int m_wristIndex = 0;
        /// <summary>
        /// Pivot of the table rotary axis in machine coordinates, copied in the constructor.
        /// StartLearn converts it to part coordinates and uses it as the origin of the teaching
        /// frame. It stays all zeros unless the machine has more than three axes.
        /// </summary>
        private double[] m_tableCenterMCS = new double[3];
        /// <summary>
        /// This is the probing vector of last point in commands features coordinate system
        /// </summary>
        private double[] m_probingVectorInFCS = new double[3];

        /// <summary>
        /// This is the Runout  cemterline error
        /// RunoutCenterlineError= MaxDeviation - MinDeviation
        /// </summary>
        private double m_runoutCenterlineError = 0.0;


        /// <summary>
        /// The measuring method of the shaft, with or without table rotation.
        /// </summary>
        private Utilities.ShaftMeasureType m_rotationMethod = Utilities.ShaftMeasureType.Rotation;

        /// <summary>
        /// Default constructor.  It requires information about the NC lite data which does not exist yet.  Therefore
        /// you must test this on formal UI.
        /// </summary>
        public CommandShaft(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, Utility.NC.Metrology.CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            // The command is grouped with circle features, and both the nominal and the actual
            // geometry are circles, so position, diameter, normal and form all come from a circle
            // fit.
            m_categoryType = Utility.NC.Metrology.CommandType.FEATURE_CIRCLE;
            m_createdType = Utility.NC.Metrology.CommandType.ARC_SHAFT;
            m_nominal = new NCLiteCore.Features.FeatureCircle();
            m_actual = new NCLiteCore.Features.FeatureCircle();

            // The command type comes from the caller, while the created type is fixed to the shaft
            // arc type above.
            m_commandType = ctype;
            m_formErrorName = GlobalResource.StringRes.FORM_Roundness;
            // One point is the default. ComputeCircleShaftWithRoationMethod treats a count of 1 as
            // the single-point measurement, and TestParameters accepts only 1 or at least 3.
            m_numPointsToMeasure = 1;
            // No teach point is pending, so Compute takes its normal path until teaching sets a
            // count.
            m_currentLearnPoint = VALUE_NOT_INITIALIZED;

            m_searchDistance = Core.get_GlobalManager().SearchDistance;
            MachineManager machineManager = Core.get_MachineManager();
            // The table axis, the axis indices and the pivot are read only on machines with more
            // than three axes. Otherwise eRotTable stays A8, both indices stay 0 and the pivot
            // stays at the origin.
            if (machineManager.IsAxesMoreThan3Machine)
            {
                machineManager.GetTableAxis(ref eRotTable);
                m_wristIndex = machineManager.GetWristAxisIndex();
                m_tableIndex = machineManager.GetTableAxisIndex();
                Utilities.RotaryAxisData rotaData = machineManager.GetRotaryAxisFromMachine(eRotTable);
                rotaData.AxisDef.PivotXYZ.CopyTo(m_tableCenterMCS, 0);
            }

        }

        /// <summary>
        /// Set the learning steps.
        /// @
        ///     Set the messages and point numbers.
        /// </summary>
        public void SetLearningSteps()
        {

            // The rotation method needs one taught point, the position. The no-rotation method
            // needs three, taught in the order top, side, position. Compute reads the buffered
            // teach points by these same indices when the third arrives, so the message order must
            // match.
            var flag = m_rotationMethod == Utilities.ShaftMeasureType.Rotation;
            int num = flag ? 1 : 3;
            this.m_totalLearnPoints = num;
            this.m_learningMessages = new string[num];
            this.m_learnPointType = new Utilities.LearnPointType[num];
            Utilities.LearnPointType learnPointType = Utilities.LearnPointType.POINT_LEARNED;
            for (int i = 0; i < num; i++)
            {
                // Every step is an ordinary learned point.
                this.m_learnPointType[i] = learnPointType;
            }
            if (flag)
            {
                this.m_learningMessages[0] = StringRes.MSG_CIRCLE_SHAFT_POSITION;
            }
            else
            {
                this.m_learningMessages[0] = StringRes.MSG_CIRCLE_SHAFT_POSITION_TOP;
                this.m_learningMessages[1] = StringRes.MSG_CIRCLE_SHAFT_POSITION_SIDE;
                this.m_learningMessages[2] = StringRes.MSG_CIRCLE_SHAFT_POSITION;
            }
        }

        /// <summary>
        /// StartLearn is used to get offset and initialize the pointbuffer from command.
        /// </summary>
        /// <returns> value </returns>
        public override bool StartLearn()
        {
            // The learn offset is read before any transform is built from it.
            GetLearnOffset();

            CommonStartLearn();

            // Hits left from an earlier run are dropped so that teach point indices start at 0.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            // Rebuilt on every start so that the step count and messages follow the current
            // rotation method.
            SetLearningSteps();

            // The table pivot becomes the feature frame origin, so during teaching every feature
            // coordinate is measured from the table's rotation axis. The single-point computation
            // relies on this when it takes the XY length of a hit as the radius.
            MachineToPart(true, m_tableCenterMCS, ref m_tableCenterInPart);

            BuildFeatureTransform(m_tableCenterInPart);

            TriggerUI();

            return true;
        }

        /// <summary>
        /// Derives the probing direction, diameter, position and normal from the first buffered hit
        /// alone, taking the feature frame origin to lie on the shaft axis. Example: an
        /// uncompensated hit at (3, 4, -2) gives the probing vector (0.6, 0.8, 0) and a centre at
        /// (0, 0, -2); if compensation moves the hit to (3.6, 4.8, -2), the XY length of 6 gives a
        /// diameter of 12. It always returns true.
        /// </summary>
        private bool ComputeWithOnePointMeasurement()
        {
            double[] jogPointInFCS = new double[3];
            double[] tempPoint = new double[3];
            double[] pointInPCS = new double[3];

            // The raw hit kept in m_jogPoint is later flattened to Z 0 by the rotation-method
            // finding queue, which moves to it after its hit.
            m_pointBuffer.GetUncompedPoint(0, ref jogPointInFCS);
            //save first point for jog
            jogPointInFCS.CopyTo(m_jogPoint, 0);

            // Only the hit's height is kept, since pointInPCS starts at zero, so the centre lies
            // on the feature Z axis at the level of the hit.
            pointInPCS[2] = jogPointInFCS[2];
            FeatureToPart(true, pointInPCS, ref pointInPCS);

            //project this point onto the x-y plane
            jogPointInFCS.CopyTo(tempPoint, 0);
            // Dropping Z makes the probing vector radial, pointing from the axis to the hit in the
            // feature XY plane.
            tempPoint[2] = 0.0;

            NCMath.normalize(3, ref tempPoint);
            // The same vector is stored for later use: the multi-point rotation computation
            // compensates every hit along it, and Compute turns it into the nominal start angle.
            tempPoint.CopyTo(this.m_probingVectorInFCS, 0);
            m_pointBuffer.CompensatePoint(0, tempPoint);
            m_pointBuffer.GetCompedPoint(0, ref jogPointInFCS);

            jogPointInFCS.CopyTo(tempPoint, 0);
            tempPoint[2] = 0.0;

            // The radius is the XY distance of the compensated hit from the frame origin. Z is
            // zeroed first so that the hit's height does not add to it.
            double dist = NCMath.Length(3, tempPoint);

            m_actual.Diameter = dist * 2.0;
            m_actual.Position = pointInPCS;
            tempPoint = new double[] { 0.0, 0.0, 1.0 };

            // Flag false converts the feature Z axis as a direction, which gives the shaft axis in
            // part coordinates.
            FeatureToPart(false, tempPoint, ref tempPoint);
            m_actual.Normal = tempPoint;

            return true;
        }
        override public bool LearnMeasure()
        {
            // Clearing the teach counters makes Compute take its normal path for the hits this
            // queue produces, instead of the teach-point path.
            m_currentLearnPoint = VALUE_NOT_INITIALIZED;
            m_totalLearnPoints = 0;

            SetLearnClearancePlane();
            // The queue is built in finding mode and suspends afterwards, except in
            // AlignmentjointFind mode, where Compute goes straight on to a measuring queue after
            // the find.
            bool flag = this.m_measMode != MeasurementMode.AlignmentjointFind;
            this.BuildExecutionQueue(flag, true);
            this.TriggerUI();
            return true;
        }

        /// <summary>
        /// Check to see if the nominal values are also not zero.
        /// </summary>
        /// <param name="stage">stage</param>
        /// <returns>Utilities.CommandTestFailure value</returns>
        public override Utilities.CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            // Allowed counts are 1, which selects the single-point path, or 3 and more; 0, 2 and
            // negative counts fail. Example: 2 passes the first test but fails the second, so
            // PointsToMeasure is returned.
            if ((m_numPointsToMeasure != 1) && (m_numPointsToMeasure < 3) ) return (Utilities.CommandTestFailure.PointsToMeasure);

            if (stage == Utilities.CommandTestStage.BeforeTrain)
            {
                // Before training, the no-rotation method checks that the first three buffered
                // hits can define a circle. The two vectors from the middle hit to the others are
                // normalised. A returned length at or below 0.0001 means two hits coincide, and an
                // absolute dot product within 0.0001 of 1 means all three lie on a line. Example:
                // (0,0,0), (1,0,0) and (2,0,0) give the vectors (-1,0,0) and (1,0,0) with dot -1,
                // so NonHollowPoints is returned.
                if (Utilities.ShaftMeasureType.NoRotation == this.m_rotationMethod)
                {
                    double[] p1 = new double[3];
                    double[] p2 = new double[3];
                    double[] p3 = new double[3];
                    this.m_pointBuffer.GetUncompedPoint(0, ref p1);
                    this.m_pointBuffer.GetUncompedPoint(1, ref p2);
                    this.m_pointBuffer.GetUncompedPoint(2, ref p3);
                    double[] v1 = new double[3];
                    double[] v2 = new double[3];
                    NCMath.vminus(3, p1, p2, ref v1);
                    NCMath.vminus(3, p3, p2, ref v2);
                    double len1 = NCMath.normalize(3, ref v1);
                    double len2 = NCMath.normalize(3, ref v2);
                    double dot = NCMath.dot(3, v1, v2);
                    if (len1 <= 0.0001 || len2 <= 0.0001 || Math.Abs(Math.Abs(dot) - 1.0) <= 0.0001)
                    {
                        return (Utilities.CommandTestFailure.NonHollowPoints);
                    }
                }
            }

            if( (stage == Utilities.CommandTestStage.InTeach) ||
                (stage == Utilities.CommandTestStage.AfterTrain) )
            {

                // A positive nominal diameter is demanded only during and after teaching; before
                // training it may still be zero.
                if (m_nominal.Diameter <= 0.0)
                    return (Utilities.CommandTestFailure.Diameter);
            }

            Utilities.CommandTestFailure answer;

            // The remaining checks run in order and the first failure is returned. If both pass,
            // answer is None.
            answer = this.TestPrehit();
            if( answer != Utilities.CommandTestFailure.None ) return( answer );

            answer = this.TestClearancePlane(stage);
            if( answer != Utilities.CommandTestFailure.None ) return( answer );

            return( answer );

        }

        /// <summary>
        /// Returns height of toolcenter at the end of a move so that tool won't hit table at end of move.
        /// </summary>
        /// <returns>GetSafeHeight value</returns>
        public override double GetSafeHeight()
        {
            // The tool normal is turned into a part direction. The height is the projection of the
            // nominal centre on that direction, plus the measured tip diameter and the prehit
            // distance. Example: normal (0, 0, 1), centre Z 20, tip diameter 6 and prehit 2 give
            // 28.
            double[] norm = m_tip.NormalVector;
            MachineToPart(false, norm, ref norm);
            return NCMath.dot(3, norm, m_nominal.Position) + m_tip.Diameter_Measured + m_motion.m_prehit;
        }

        /// <summary>
        /// Function definition for
        /// </summary>
        /// <param name="learning">Learning bool</param>
        public override bool ClearanceHeightOkay(bool learning)
        {
            // Finding and teaching skip the check and always pass.
            if (learning) return true;
            //clearance height must be above maximum Z point out of all the features
            double tipHeight = GetSafeHeight();

            // The clearance plane configured for this command in the program is looked up on each
            // call.
            NCLiteCore.Features.FeaturePlane clearancePlane = new NCLiteCore.Features.FeaturePlane();
            ProgramsManager programs = Core.get_ProgramsManager();
            programs.ClearancePlaneForCommand(this, ref clearancePlane);

            // The check fails when the safe height lies above the plane height. A command whose
            // status is Ready keeps that status and any other becomes Error; in both cases the
            // error is recorded and false is returned.
            if (tipHeight > clearancePlane.Height)
            {
                if (m_status != Utilities.CommandStatus.Ready)
                {
                    m_status = Utilities.CommandStatus.Error;
                }
                AddError(Utilities.ErrorLevel.Error, Utilities.FailureReason.ClearanceHeight);
                return false;
            }

            return true;
        }

        override public void SetLearnClearancePlane()
        {
            ProgramsManager programs = Core.get_ProgramsManager();
            programs.ClearancePlaneForCommand(this, ref m_clearancePlane);
            // When the program's plane is not in use, its height is replaced by the safe height,
            // so a plane is always available. m_useClearancePlane is then set so that StartMove
            // and EndMove route moves through it.
            if (!m_clearancePlane.ClearancePlaneUse)
            {
                m_clearancePlane.Height = GetSafeHeight();
            }
            m_useClearancePlane = true;
        }

        /// <summary>
        /// Function definition for Clone
        /// </summary>
        /// <returns>value</returns>
        override public Command Clone()
        {
            ProgramsManager programsManager = Core.get_ProgramsManager();
            // A new command with the same type and tip is created through the programs manager.
            // CloneCommand and CloneCommonProperties copy the shared base state, while the
            // shaft-specific nominal settings, including the rotation method, are copied here.
            CommandShaft shaftCommand = programsManager.CreateCommand(this.Type, false, false, m_tip) as CommandShaft;
            CloneCommand(shaftCommand);
            shaftCommand.IDOD = this.IDOD;
            shaftCommand.PointsToMeasure = this.PointsToMeasure;
            shaftCommand.NominalDiameter = this.NominalDiameter;
            shaftCommand.NominalMeasurePoint = this.NominalMeasurePoint;
            shaftCommand.NominalNormal = this.NominalNormal;
            shaftCommand.NominalIncludeAngle = NominalIncludeAngle;
            shaftCommand.NominalAngleStart = NominalAngleStart;
            shaftCommand.RotationMethod = RotationMethod;
            // Actual results are copied only from an executed command; a clone of an unexecuted
            // command keeps the actuals it was created with.
            if (this.IsExecuted)
            {
                shaftCommand.ActualDiameter = this.ActualDiameter;
                shaftCommand.ActualMeasurePoint = this.ActualMeasurePoint;
                shaftCommand.ActualNormal = this.ActualNormal;
            }
            shaftCommand.CloneReport(m_report);
            CloneCommonProperties(shaftCommand);
            return shaftCommand;
        }

        /// <summary>
        /// Function definition for Learn
        /// </summary>
        /// <param name="step">Step int</param>
        /// <returns>value</returns>
        public override bool Learn(int step)
        {
            // Teach points are handled by Compute with m_currentLearnPoint set, not here, so this
            // always returns false.
            return false;
        }

        /// <summary>
        /// Function definition for CopyLearnedToNominal
        ///A function called to move the  learned feature parameters to the nominal feature parameters. It calls the functions getSnapValue and getSnapVectorValue for the point and normal respectively.
        /// </summary>
        override public void CopyLearnedToNominal()
        {
            // Compute calls this after a successful find and after the first teach point of the
            // rotation method.
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Diameter = getSnapValue(m_actual.Diameter);
            m_nominal.Normal = getSnapVectorValue(m_actual.Normal);
        }

        /// <summary>
        /// Function definition for ComputeGeometry
        /// </summary>
        /// <param name="learning">Learning bool</param>
        /// <returns>value</returns>
        override public bool ComputeGeometry(bool learning)
        {
            bool returnValue = false;
            // The rotation method fits the hits after undoing the table rotation; the no-rotation
            // method fits them as measured.
            if (RotationMethod == ShaftMeasureType.Rotation)
            {
                returnValue = ComputeCircleShaftWithRoationMethod(learning);
            }
            else
                returnValue = ComputeCircleShaftWithOutRoationMethod(learning);

            return returnValue;
        }

        /// <summary>
        /// Function definition for circle shaft rotation method
        /// </summary>
        /// <param name="learning">Learning bool</param>
        /// <returns>value</returns>
        private bool ComputeCircleShaftWithRoationMethod(bool learning)
        {
            bool passgut = true;

            // During teaching, or when only one point is measured, the single-point computation
            // gives the result. m_isMeasured is set only for a real one-point measurement, not
            // while learning.
            if (learning || m_numPointsToMeasure == 1)
            {
                passgut = ComputeWithOnePointMeasurement();
                if (!learning && m_numPointsToMeasure == 1)
                    m_isMeasured = true;
                return passgut;
            }
            //Only do this when there are multiple points
            int n;
            double[] point = new double[3];
            double[] normal = new double[3];
            double[] compedPoint = new double[3];
            double[] probeVector2D = new double[3];
            CommandPointBuffer compedPointBuffer = new CommandPointBuffer();
            double involvedAngle = NominalIncludeAngle;

            // A full circle of 360 degrees (within 0.0001) divides by the point count, so the last
            // hit does not repeat the first. Any other included angle divides by one less, so the
            // hits span both ends. Example: 360 degrees and 4 points give steps of 90; 180 degrees
            // and 4 points give steps of 60.
            double divisor = Math.Abs(Math.Abs(involvedAngle) - 360.0) <= 0.0001 ? (double)m_numPointsToMeasure : (double)(m_numPointsToMeasure - 1);
            //for the divisor >= 180, it always goes with anticlockwise direction, so change it from -divisor to divisor
            double detalAngle = involvedAngle / divisor * -1.0;
            RunoutInfo runoutInfo = null;
            double radius = 0;
            // The runout list is rebuilt from scratch for each computation.
            // CalculateRunoutCenterlineError, the report and GenerateRunoutInfoList read it
            // afterwards.
            m_runoutInfoList.Clear();

            for (n = 0; n < m_numPointsToMeasure; n++)
            {
                // Every hit is compensated along the same stored probing vector, because the table
                // turns the part under a probe that keeps one approach direction.
                m_pointBuffer.CompensatePoint(n, this.m_probingVectorInFCS);
                m_pointBuffer.GetCompedPoint(n, ref compedPoint);
                // The radius of each hit is its XY distance from the frame origin, which the
                // measuring queue places at the nominal measure point.
                radius=NCMath.Length(2, compedPoint);
                // This is the table angle of the hit for the runout record, net of the table angle
                // held in the work offset. Example: an included angle of 360 with 4 points makes
                // detalAngle -90, so with a zero offset the hit with n equal to 1 is recorded at
                // 90 degrees.
                double rotAngle= -1 * n * detalAngle - this.m_workOffset.gAxes.ABC[this.m_tableIndex];

                runoutInfo = new RunoutInfo(n + 1, rotAngle, m_nominal.Radius, radius);
                m_runoutInfoList.Add(runoutInfo);

                // Rotating hit n by n times detalAngle cancels the table turn that brought it
                // under the probe, which puts all hits on one circle in the feature frame.
                // Example: with detalAngle -90, the third hit (n equal to 2) is rotated by -180
                // degrees.
                NCMath.RotatePoint2D(2, probeVector2D, compedPoint, n * detalAngle, ref compedPoint);
                compedPointBuffer.AddPoint(compedPoint, point, normal, m_tip);
            }

            // Hit points for display are collected only when three or more hits are buffered.
            if (m_numPointsInBuffer > 2)
            {
                //Noted the uncompedPoints are already translated into MCS, so needs translate back into PCS
                compedPointBuffer.getPoints(true, out m_hitPoints);
                foreach (MeasuredPoint mp in m_hitPoints)
                {
                    double[] pointInPCS = new double[3];
                    FeatureToPart(true, mp.CompedPoint, ref pointInPCS);
                    mp.UncompedPoint = pointInPCS;
                } 
            }

            double centerX, centerY, radius2, formError;
            // FitCircle takes no buffer, so it works on the points this transfer hands over, and
            // the transfer must come right before the fit. A nonzero result from the fit is
            // recorded as an unknown fit and the computation fails.
            compedPointBuffer.TransferBuffer2D(false, 0, 1, 2);
            if (NCMath.FitCircle(out centerX, out centerY, out radius2, out formError) != 0)
            {
                AddError(Utilities.ErrorLevel.Error, Utilities.FailureReason.UnknownFit);
                return false;
            }

            System.Console.WriteLine("First Circle Fit " + centerX.ToString() + " " + centerY.ToString());

            // The fitted centre lies in the feature XY plane at Z 0. It is converted to part
            // coordinates, with the feature Z axis as the normal.
            compedPoint[0] = centerX;
            compedPoint[1] = centerY;
            compedPoint[2] = 0.0;
            normal = new double[] { 0.0, 0.0, 1.0 };

            FeatureToPart(false, normal, ref normal);
            FeatureToPart(true, compedPoint, ref compedPoint);

            m_actual.Position = compedPoint;
            m_actual.Radius = radius2;
            m_actual.Normal = normal;
            m_formError = formError;
            // The reported point count is the main buffer's count, not the size of the rotated
            // copy.
            m_numPointsMeasured = m_numPointsInBuffer;

            // The runout centerline error is the spread of the deviations in the runout records
            // built above.
            m_runoutCenterlineError = CalculateRunoutCenterlineError();

            if (!learning)
                m_isMeasured = true;

            return true;
        }
        /// <summary>
        /// Function definition for circle shaft no rotation method
        /// </summary>
        /// <param name="learning">Learning bool</param>
        /// <returns>value</returns>
        private bool ComputeCircleShaftWithOutRoationMethod(bool learning)
        {
            
            int n;
            double[] point = new double[3];
            double[] normal = new double[3];
            double[] inPoint = new double[3];

            // A first fit on the uncompensated hits gives a provisional centre, which is used only
            // to choose each hit's compensation direction.
            m_pointBuffer.TransferBuffer2D(false, 0, 1, 2);
            double centerX, centerY, radius2, formError;
            if (NCMath.FitCircle(out centerX, out centerY, out radius2, out formError) != 0)
            {
                AddError(Utilities.ErrorLevel.Error, Utilities.FailureReason.UnknownFit);
                return false;
            }
            for (n = 0; n < m_numPointsInBuffer; n++)
            {
                m_pointBuffer.GetUncompedPoint(n, ref inPoint);
                // For an inner diameter the direction runs from the hit toward the centre; for an
                // outer diameter it runs from the centre out through the hit. Z is zeroed so
                // compensation stays in the feature XY plane. Example: centre (0, 0) and hit (5,
                // 0) give (-1, 0, 0) for ID and (1, 0, 0) for OD.
                if ( m_IDOD == DiameterType.ID)
                {
                    normal[0] = centerX - inPoint[0];
                    normal[1] = centerY - inPoint[1];
                }
                else 
                {
                    normal[0] = inPoint[0] - centerX;
                    normal[1] = inPoint[1] - centerY;
                }
                normal[2] = 0.0;
                NCMath.normalize(3, ref normal);
                m_pointBuffer.CompensatePoint(n, normal);
            }

            // As in the rotation method, display points are gathered only when three or more hits
            // are buffered.
            if (m_numPointsInBuffer > 2)
            {
                //Noted the uncompedPoints are already translated into MCS, so needs translate back into PCS
                this.m_pointBuffer.getPoints(true, out m_hitPoints);
                foreach (MeasuredPoint mp in m_hitPoints)
                {
                    double[] pointInPCS = new double[3];
                    FeatureToPart(true, mp.CompedPoint, ref pointInPCS);
                    mp.UncompedPoint = pointInPCS;
                } 
            }

            // The second fit, on the compensated hits, gives the reported centre, radius and form
            // error.
            m_pointBuffer.TransferBuffer2D(true, 0, 1, 2);
            if (NCMath.FitCircle(out centerX, out centerY, out radius2, out formError) != 0)
            {
                AddError(Utilities.ErrorLevel.Error, Utilities.FailureReason.UnknownFit);
                return false;
            }
            inPoint[0] = centerX;
            inPoint[1] = centerY;
            // The Z value left in inPoint is that of the last hit read in the compensation loop,
            // so the centre sits at that hit's height.
            inPoint[2] = inPoint[2];

            if( learning )
            {
                // The nominal start and included angles are derived from the hits only while
                // learning; a measurement keeps the taught angles.
                CaculateTheStartAndIncludeAngles(inPoint);
            }
            
            normal = new double[] { 0.0, 0.0, 1.0 };

            FeatureToPart(false, normal, ref normal);
            FeatureToPart(true, inPoint, ref inPoint);

            m_actual.Position = inPoint;
            m_actual.Radius = radius2;
            m_actual.Normal = normal;
            m_formError = formError;
            m_numPointsMeasured = m_numPointsInBuffer;
            if (!learning)
                m_isMeasured = true;

            return true;
        }

        /// <summary>
        /// Holds the spread computed by the last multi-point rotation computation. The setter lets
        /// callers overwrite it directly.
        /// </summary>
        public double RunoutCenterlineError 
        {
            get { return this.m_runoutCenterlineError; }
            set { m_runoutCenterlineError = value; }
        } 
        /// <summary>
        /// Returns the largest deviation minus the smallest in the runout list, or 0 for an empty
        /// list; a single entry also gives 0. Example: deviations of 0.02, -0.01 and 0.03 give 0.03
        /// minus -0.01, which is 0.04.
        /// </summary>
        private double CalculateRunoutCenterlineError()
        {
            int len = m_runoutInfoList.Count;
            if (len == 0)
            {
                return 0;
            }
            double maxValue = m_runoutInfoList[0].deviation;
            double minValue = m_runoutInfoList[0].deviation;
            for (int i = 1; i < len; i++)
            {
                double curValue = m_runoutInfoList[i].deviation;
                if (curValue > maxValue)
                {
                    maxValue = curValue;
                }
                else if (curValue < minValue)
                {
                    minValue = curValue;
                }
            }
            return maxValue - minValue;
        }

        /// <summary>
        /// Derives the nominal start angle and the signed included angle from the second and third
        /// compensated hits around the given centre. Both vectors point from a hit to the centre.
        /// The angle between them is folded to at most 180 degrees, and the sign comes from testing
        /// whether turning the first angle forward by that amount lands on the second vector.
        /// Example: angles 30 and 90 give 60, and 30 plus 60 matches, so the result is +60; angles
        /// 90 and 30 give 60, but 150 points away from 30 (dot negative), so the result is -60.
        /// </summary>
        private void CaculateTheStartAndIncludeAngles(double[] center)
        {
            double[] circlePointFirst=new double[3];
            double[] vectorFirst=new double[3];
            double[] vectorSecond = new double[3];
            double[] vectorToCheck = new double[3];
            m_pointBuffer.GetCompedPoint(1, ref circlePointFirst);
            NCMath.vminus(3,center, circlePointFirst, ref vectorFirst);
            double angleFirst = ConvertFeatureVectorToAngle(vectorFirst);

            m_pointBuffer.GetCompedPoint(2, ref circlePointFirst);
            NCMath.vminus(3,center, circlePointFirst, ref vectorSecond);
            double angleSecond = ConvertFeatureVectorToAngle(vectorSecond);

            double angleDiff = angleSecond - angleFirst;
            angleDiff = Math.Abs(angleDiff);
            if (angleDiff >= 180)
            {
                angleDiff = 360 - angleDiff;
            }

            ConvertAngleToFeatureVector(angleFirst + angleDiff, ref vectorToCheck);
            double direction = NCMath.dot(3, vectorToCheck, vectorSecond) > 0 ? 1 : -1;

            NominalIncludeAngle = angleDiff * direction;
            NominalAngleStart = angleFirst;
        }

        /// <summary>
        /// Function definition for Compute
        /// </summary>
        /// <param name="learning">Learning bool</param>
        /// <returns>value</returns>
        override public bool Compute(bool learning)
        {
            //first handle special case
            if (m_currentLearnPoint >= 0)
            {
                // While learning, each teach point updates the nominal position to the newest
                // buffered hit, at index m_currentLearnPoint minus 1, converted to part
                // coordinates.
                if (learning)
                {
                    double[] inPoint = new double[3];
                    this.m_pointBuffer.GetUncompedPoint(m_currentLearnPoint - 1, ref inPoint);
                    FeatureToPart(true, inPoint, ref inPoint);
                    m_nominal.Position = inPoint;
                }

                // For the rotation method the first teach point is the whole teach. It is turned
                // into nominal geometry at once, and its probing direction becomes the nominal
                // start angle used by the measuring queue.
                if (RotationMethod == ShaftMeasureType.Rotation && m_currentLearnPoint == 1)
                {
                    ComputeWithOnePointMeasurement();
                    CopyLearnedToNominal();
                    NominalAngleStart = ConvertFeatureVectorToAngle(m_probingVectorInFCS);
                    CommandArgs args = new CommandArgs(CommandArgsType.TrailUpdate);
                    TriggerUIWithArgs(args);
                }
                else if (m_currentLearnPoint == 3)
                {
                    // The no-rotation method waits for its third teach point, then takes hits 0, 1
                    // and 2 as the top, side and position points, in the order SetLearningSteps
                    // asked for them.
                    this.m_pointBuffer.GetUncompedPoint(0, ref m_jogPointTop);
                    this.m_pointBuffer.GetUncompedPoint(1, ref m_jogPointSide);
                    this.m_pointBuffer.GetUncompedPoint(2, ref m_jogPoint);
                    //Start calculat Start location. Convert position for learning point to FCS
                    double[] nose = new double[3];
                    // A unit vector along the wrist axis in machine coordinates, converted as a
                    // direction into the feature frame.
                    nose[m_wristIndex] = 1;
                    MachineToFeature(false, nose, ref nose);

                    
                    //4 Calculate m_insertPoint
                    //The direction of line is axis direction of wrist A.
                    //The normal point is ytl position in FCS .
                    NCMath.PointProjectLine3D(m_jogPointSide, nose, m_jogPointTop, ref m_insertPoint);   
                }
                

                // Teach points return without clearing the buffer, so earlier teach hits stay at
                // their indices until the third one arrives.
                return true;
            }



            //handle normal case
            int numpoints;
            bool returnValue;

            // Finding needs one hit and measuring needs the configured count. With fewer buffered
            // hits the method returns true and keeps the buffer, so later hits add to it.
            numpoints = learning ? 1 : m_numPointsToMeasure;

            if (this.m_numPointsInBuffer < numpoints) return true; //not enough points

            returnValue = ComputeGeometry(learning);
            

            // After a successful find the results are copied to nominal. In AlignmentjointFind
            // mode the measuring queue is then built at once with a suspend afterwards; otherwise
            // the command becomes Ready. A failed find or a failed measurement sets Error.
            if ( m_status == Utilities.CommandStatus.Finding )
            {

                if( !returnValue ) m_status = Utilities.CommandStatus.Error;
                else
                {
                    CopyLearnedToNominal();

                    if( m_measMode == Utilities.MeasurementMode.AlignmentjointFind )
                    {
                        m_status = Utilities.CommandStatus.Measuring;
                        this.BuildExecutionQueue(true, false);
                    }
                    else
                    {
                        m_status = Utilities.CommandStatus.Ready;
                    }
                }

            }
            else
            {

                if (!returnValue)
                    m_status = Utilities.CommandStatus.Error;
                else
                {
                    m_status = Utilities.CommandStatus.Ready;
                }

            }

            // The buffer is cleared after every computation that reached the geometry step,
            // whether it succeeded or not.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            return returnValue;
        }

        /// <summary>
        /// Function definition for BuildExecutionQueue
        /// </summary>
        /// <param name="suspendAfter">Suspend bool.</param>
        /// <param name="finding">Finding bool.</param>
        /// <returns> Value </returns>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            bool isQueued=false;
            // InitializeLastPosition runs only when the queue will suspend after execution.
            if (suspendAfter) InitializeLastPosition();

            // The measured flag is cleared here and set again only when the geometry computation
            // for a measurement succeeds.
            m_isMeasured = false;
            SetPartTransform();

            // A failed clearance check can stop only a measuring queue, because finding always
            // passes it.
            if (!ClearanceHeightOkay(finding)) return false;
            if (RotationMethod == Utilities.ShaftMeasureType.Rotation)
                isQueued= BuildExecutionQueueWithTableRotation(suspendAfter, finding);
            else
                isQueued = BuildExecutionQueueWithOutTableRotation(suspendAfter, finding);
            return isQueued;
        }

        private bool BuildExecutionQueueWithOutTableRotation(bool suspendAfter, bool finding)
        {
            bool isQueued = false;
            // Finding uses the same table-centred frame as teaching, so the taught jog, top, side
            // and insert points keep their meaning. Measuring centres the frame on the nominal
            // measure point instead, where the nominal angles and radii apply.
            if (finding)
            {
                BuildFeatureTransform(m_tableCenterInPart);  
                isQueued = BuildLearningExecutionQueueWithOutTableRotation(suspendAfter, finding);
            }
            else
            { 
                BuildFeatureTransform(NominalMeasurePoint);
                isQueued = BuildMeasuringExecutionQueueWithOutTableRotation(suspendAfter, finding);
            }
            return isQueued;
        }

        /// <summary>
        /// Builds the three-hit find for the no-rotation method from the taught points. Each of
        /// m_jogPoint, m_jogPointTop and m_jogPointSide is approached from the clearance plane
        /// above it and probed toward m_insertPoint. The probe then leaves by way of the taught
        /// point and the point above it. The hits are queued in the order position, top, side.
        /// </summary>
        private bool BuildLearningExecutionQueueWithOutTableRotation(bool suspendAfter, bool finding)
        {
            // Repeats the initialisation and clearance check of BuildExecutionQueue; since finding
            // is true here, the check always passes.
            if (suspendAfter) InitializeLastPosition();

            m_isMeasured = false;

            if (!ClearanceHeightOkay(finding)) return false;
            m_learningStep = 1;
            m_currentLearnPoint = VALUE_NOT_INITIALIZED;
            CommandStatus status = Utilities.CommandStatus.Finding;

            int tag_start = 0, tag_end = 0;
            double[] point1 = new double[3];
            double[] point2 = new double[3];
            double[] point3 = new double[3];

            //The insert point is based on the first point that was learned
            m_insertPoint.CopyTo(point3, 0);
            m_jogPoint.CopyTo(point1, 0);
            // Each approach point is the taught point moved along the probe vector up to the
            // clearance plane.
            CaculateMoveToCLP(point1, ref point1);
            tag_start = CreateMoveRequest(point1);
            //It is learned in special way
            CreatePrehitMeasureRequest(m_jogPoint, point3, false);
            CreateMoveRequest(m_jogPoint);
            CreateMoveRequest(point1);

            m_jogPointTop.CopyTo(point1, 0);
            CaculateMoveToCLP(point1, ref point1);
            CreateMoveRequest(point1);

            //It is learned in special way
            CreatePrehitMeasureRequest(m_jogPointTop, point3, false);
            CreateMoveRequest(m_jogPointTop);

            CreateMoveRequest(point1);

            m_jogPointSide.CopyTo(point1, 0);
            CaculateMoveToCLP(point1, ref point1);
            CreateMoveRequest(point1);

            //It is learned in special way
            CreatePrehitMeasureRequest(m_jogPointSide, point3, false);
            CreateMoveRequest(m_jogPointSide);

            tag_end = CreateMoveRequest(point1);

            // With a suspend, the suspend request becomes the end tag instead of the last retract
            // move.
            if (suspendAfter) tag_end = CreateSuspendRequest();
            ExecuteQueue(tag_start, tag_end, status, true);
            return true;
        }

        private bool BuildMeasuringExecutionQueueWithOutTableRotation(bool suspendAfter, bool finding)
        {
            // Fewer than three points cannot define the circle without rotation, so the queue is
            // refused with a FewPoints error.
            if (m_numPointsToMeasure < 3)
            {
                AddError(Utilities.ErrorLevel.Error, Utilities.FailureReason.FewPoints);
                return false;
            }

            m_currentLearnPoint = VALUE_NOT_INITIALIZED;

            double radius_comp = this.m_tip.Radius_Measured;

                       
            // Each hit runs radially from prehit outside the nominal radius to prehit inside it,
            // with both ends offset outward by the tip radius so the values describe the tip
            // centre. Example: nominal radius 10, prehit 2 and tip radius 1 give a start at 13 and
            // an end at 9.
            double maxRadius = m_nominal.Radius + m_motion.m_prehit + radius_comp;
            double minRadius = m_nominal.Radius - m_motion.m_prehit + radius_comp;

            CommandStatus status = Utilities.CommandStatus.Measuring;

            int pointCount = m_numPointsToMeasure, i = pointCount;

            double[] point = new double[3];
            double[] pointBegin = new double[3];
            double[] pointEnd = new double[3];
            double[] normal = new double[3];

            // Hits start at the nominal start angle, with the begin and end points at the radii
            // above along that angle from the frame origin.
            double currentAngle = NominalAngleStart;
            ConvertAngleToFeatureVector(currentAngle, ref m_probingVectorInFCS);
            NCMath.delta(normal, maxRadius, m_probingVectorInFCS, ref pointBegin);
            NCMath.delta(normal, minRadius, m_probingVectorInFCS, ref pointEnd);

            int tag_start = 0, tag_end = 0;
            //move to nominal safe point
            CaculateMoveToCLP(pointBegin, ref point);
            StartMove(pointBegin, ref tag_start);

            //measure all points
            while (i > 0)
            {
                CreatePrehitMeasureRequest(pointBegin, pointEnd, false);
                CreateMoveRequest(point);
                // The angle advances by the included angle divided by count minus one for every
                // hit after the first, so the last hit lands on the start plus the included angle.
                // Example: start 0, included 90 and 4 points give hits at 0, 30, 60 and 90
                // degrees.
                if (--i > 0)
                {
                    double detalAngle = -1;
                    currentAngle -= detalAngle * NominalIncludeAngle / (m_numPointsToMeasure - 1);
                    ConvertAngleToFeatureVector(currentAngle, ref m_probingVectorInFCS);
                    NCMath.delta(normal, maxRadius, m_probingVectorInFCS, ref pointBegin);
                    NCMath.delta(normal, minRadius, m_probingVectorInFCS, ref pointEnd);

                    CaculateMoveToCLP(pointBegin, ref point);
                    CreateMoveRequest(point);
                }
            }

            EndMove(point, ref tag_end);

            if (suspendAfter) tag_end = CreateSuspendRequest();
            ExecuteQueue(tag_start, tag_end, status, true);
            return true;
        }

        private bool BuildExecutionQueueWithTableRotation(bool suspendAfter, bool finding)
        {
            // The frame is centred on the nominal measure point for both finding and measuring, so
            // the probe path is the same fixed radial line while the table turns.
            BuildFeatureTransform(NominalMeasurePoint);

            if (m_numPointsToMeasure < 1)
            {
                AddError(Utilities.ErrorLevel.Error, Utilities.FailureReason.FewPoints);
                return false;
            }

            double radius_comp = this.m_tip.Radius_Measured;

            double maxRadius = m_nominal.Radius + m_motion.m_prehit + radius_comp;
            double minRadius = m_nominal.Radius - m_motion.m_prehit + radius_comp;

            CommandStatus status = Utilities.CommandStatus.Measuring;

            int pointCount = m_numPointsToMeasure;
            m_currentLearnPoint = VALUE_NOT_INITIALIZED;
            // A find takes a single hit with Finding status. It starts at the nominal radius plus
            // the tip radius and runs in to the frame origin, with no prehit margin.
            if (finding)
            {

                m_learningStep = 1;
                pointCount = 1;
                status = Utilities.CommandStatus.Finding;
                maxRadius = m_nominal.Radius + radius_comp;
                minRadius = 0;

            }
            double[] pointBegin = new double[3];
            double[] pointEnd = new double[3];
            double[] normal = new double[3];

            double currentAngle = NominalAngleStart;
            ConvertAngleToFeatureVector(currentAngle, ref m_probingVectorInFCS);
            NCMath.delta(normal, maxRadius, m_probingVectorInFCS, ref pointBegin);
            NCMath.delta(normal, minRadius, m_probingVectorInFCS, ref pointEnd);

            int tag_start = 0, tag_end = 0;

            // When measuring, the probe first reaches the begin point through StartMove, and the
            // first hit is the end tag until more hits follow.
            if (!finding)
            {
                //move to nominal safe point
                StartMove(pointBegin, ref tag_start);


                //measure all points
                tag_end = CreatePrehitMeasureRequest(pointBegin, pointEnd, false);
            }
            else
            {
                // m_jogPoint itself is changed to Z 0 and used as the retract target after the
                // find hit.
                tag_start = CreatePrehitMeasureRequest(pointBegin, pointEnd, false);
                //Fix the point of clearance plane direction to middle of cylinder.
                m_jogPoint[2] = 0.0;
                tag_end = CreateMoveRequest(m_jogPoint);
            }

            int i = pointCount - 1;
            if (i > 0)
            {
                // The table step uses the same divisor rule as the computation, so both agree on
                // the angle of each hit. Example: 4 points over 360 degrees give steps of 90; from
                // a table angle of 15 in the work offset, the table goes to 105, 195 and 285 for
                // the three later hits, then back to 15.
                int divisor = Math.Abs(Math.Abs(NominalIncludeAngle) - 360.0) <= 0.0001 ? pointCount : pointCount - 1;
                double detalAngle = NominalIncludeAngle / (double)divisor;

                double[] workOffset = new double[6];
                workOffset = GetCurrentABCInWorkOffset();
                double dropAngle = workOffset[m_tableIndex];
                double currentTableRotation = dropAngle;
                // The loop runs pointCount minus one times, one hit for each table position after
                // the first.
                while (!(i-- < 1))
                {
                    currentTableRotation += detalAngle;
                    //Repositioning the inductor via a cylindrical CLP within the hit IDOD radii.   Perpendicular drop addresses
                    //two issues.
                    //1. In the case the rotary is a trunnion the path of rotation is a circle in space (YZ).  The plane is offset
                    // a distance equal to the toolcenter (nose to toolcenter distance).  In the current fusion for example, 
                    // if the table is not in zero position (local is not angular correlated with controller natively), then the
                    // orientation of this plane WILL also need to be kindly modified.
                    //2. The separation of x and x of the CLP relative to IDOD eigenvectors is handled.  This has the same result in all cases of feature diameter
                    // only necessarily for the IDOD=ID case.

                    MoveToHitClearancePlane();

                    // Before each table turn the probe is lifted to the local clearance plane;
                    // after the turn it probes the same begin and end points on the turned part.
                    CreateMoveRotaryTableRequest(eRotTable, currentTableRotation, "", "");
                    CreatePrehitMeasureRequest(pointBegin, pointEnd, false);
                }

                //Go back PBR position by cylindrical CLP
                MoveToHitClearancePlane();

                // Returning the table to its starting angle ends the queue, and that request's tag
                // is the end tag.
                tag_end = this.CreateMoveRotaryTableRequest(eRotTable, dropAngle, "", "");
            }

            if (!finding)
            {
                // Measuring ends by moving from the begin point up to the clearance plane.
                EndMove(pointBegin, ref tag_end);
            }

            if (suspendAfter) tag_end = CreateSuspendRequest();
            ExecuteQueue(tag_start, tag_end, status, true);
            return true;

        }
        /// <summary>
        /// Lifts a point to the program clearance plane, expressed in the feature frame.
        /// </summary>
        private bool CaculateMoveToCLP(double[] lastPoint, ref double[] pointInCLP)
        {
            double clearancePlaneHeight = GetClearanceHeightInFeatureCoord();
            return CaculateMoveToCLP(lastPoint, ref pointInCLP, clearancePlaneHeight);
        }
        /// <summary>
        /// Moves lastPoint along the probe vector, in feature coordinates, until its projection on
        /// that vector equals clpHeight, and returns whether it had to move. A point already at or
        /// above the height is returned unchanged, with false. Example: a height of 50 and a
        /// projection of 20 move the point 30 along the vector; a projection of 60 leaves it where
        /// it is.
        /// </summary>
        private bool CaculateMoveToCLP(double[] lastPoint, ref double[] pointInCLP, double clpHeight)
        {
            double height = 0;
            double dotProduct = 0;

            //FCS  Aux vector
            double[] aux2 = new double[3];
            aux2 = GetProbeVectorInPartCoordinates();
            this.PartToFeature(false, aux2, ref aux2);

            dotProduct = NCMath.dot(3, aux2, lastPoint);
            height = clpHeight - dotProduct;
            bool checkHeight = true;
            checkHeight = height >0 ;
            height = checkHeight ? height : 0;
            // A new array is assigned before writing, so a call that passes the same variable as
            // both arguments still reads the original point.
            pointInCLP = new double[3];
            NCMath.delta(lastPoint, height, aux2, ref pointInCLP);
            return checkHeight;
        }
        private void MoveToHitClearancePlane()
        {
            
            // A lift is added only when a local clearance plane is configured. It uses the last
            // queued position and the local height, and adds no move when that position is already
            // above the plane.
            bool checkInSafeScene = m_localClearancePlane;
            double[] lastPointInFCS = new double[3];
            double[] pointInCLP = new double[3];
            if (checkInSafeScene)
            {
                lastPointInFCS=GetLastMovePostionInFeature();
                bool afterCheck = CaculateMoveToCLP(lastPointInFCS, ref pointInCLP, m_localClearanceHeight);
                if (afterCheck)
                {
                    CreateMoveRequest(pointInCLP);
                }
            }
        }

        /// <summary>
        /// Function definition for Execute
        /// </summary>
        /// <param name="suspend">Suspend bool.</param>
        /// <returns>value</returns>
        override public bool Execute(bool suspend)
        {
            // A suspended run refreshes the learn offset. The mode becomes Revalidation and the
            // queue is built for measuring, not finding.
            if( suspend ) GetLearnOffset();
            m_measMode = Utilities.MeasurementMode.Revalidation;
            return( this.BuildExecutionQueue(suspend, false) );
        }

        /// <summary>
        /// Function definition for IsFeature
        /// </summary>
        /// <returns>value</returns>
        override public bool IsFeature()
        {
            return( true );
        }

        /// <summary>
        /// Function definition for Measured is Usable X
        /// </summary>
        /// <returns>value</returns>
        override public bool MeasuredUsableX()
        {
            // Each axis counts as usable exactly when the report marks it, and XmlOutput writes a
            // location output only for usable axes.
            return( m_report.ReportAxis.ReportX );
        }

        /// <summary>
        /// Function definition for Measured is Usable Y
        /// </summary>
        /// <returns>value</returns>
        override public bool MeasuredUsableY()
        {
            return( m_report.ReportAxis.ReportY );
        }

        /// <summary>
        /// Function definition for Measured is Usable Z
        /// </summary>
        /// <returns>value</returns>
        override public bool MeasuredUsableZ()
        {
            return( m_report.ReportAxis.ReportZ );
        }

        /// <summary>
        /// Function definition for Defines Point In Face
        /// </summary>
        /// <param name="face">face</param>
        /// <returns> Point in face </returns>
        override public bool DefinesPointInFace(Utilities.MeasurementFace face)
        {
            // Any face is accepted as defining a point, while no face defines a line.
            return true;
        }

        /// <summary>
        /// Function definition for Defines Line In Face
        /// </summary>
        /// <param name="face">face</param>
        /// <returns>Line in face </returns>
        override public bool DefinesLineInFace(Utilities.MeasurementFace face)
        {
            return false;
        }

        protected override void BuildReportParameters()
        {
            double[] nomPosition = NominalReportPoint;
            double[] actPosition = ActualReportPoint;
            double[] pData = new double[3];

            base.BuildReportParameters();

            // we need to evaluate each tolerance here
            m_report.ReportAxis.ReportRunoutCenterline = RotationMethod == ShaftMeasureType.Rotation;
            // Runout centerline reporting is turned on only for the rotation method. Each axis
            // deviation from EvaluateParameter is kept in pData so that EvaluatePositionParameter
            // can work from all three together, which is why the axis evaluations come first.
            EvaluationStruct eData = m_report.getX();
            EvaluateParameter(ref eData, nomPosition[0], actPosition[0], true);
            pData[0] = eData.m_deviation;

            eData = m_report.getY();
            EvaluateParameter(ref eData, nomPosition[1], actPosition[1], true);
            pData[1] = eData.m_deviation;

            eData = m_report.getZ();
            EvaluateParameter(ref eData, nomPosition[2], actPosition[2], true);
            pData[2] = eData.m_deviation;

            // The diameter is evaluated from the nominal and actual diameter properties.
            EvaluationStruct e = m_report.getD();
            EvaluateParameter(ref e, NominalDiameter, ActualDiameter, true);

            EvaluatePositionParameter(pData);
            EvaluateFormParameter();
            EvaluateRunoutCenterlineParameter();


        }

        protected void EvaluateRunoutCenterlineParameter()
        {
            EvaluationStruct eData = m_report.getRunoutCenterline();
            // For the rotation method the nominal runout is 0 and the actual is the spread from
            // the last measurement. The result joins the evaluation list, and it raises the
            // tolerance check count only when it is used, reported and has a positive plus
            // tolerance.
            if (RotationMethod == ShaftMeasureType.Rotation)
            {
                GlobalUtility.getEvaluation(ref eData, 0.0, m_runoutCenterlineError);
                m_evaluationParametersList.Add(eData);
                if (eData.m_usedforcmd == true && (eData.m_isReported == true && eData.m_plusTol > 0.0))
                {
                    IncreaseTolCheck(eData);
                }
            }
            else
                eData.m_usedforcmd = false;

        }

        public List<LineInfo> GenerateRunoutInfoList()
        {
            // A new list is filled from the runout records of the last multi-point rotation
            // computation.
            List<LineInfo> runoutInfoList = new List<LineInfo>();
            this.AddRunoutInfoList(runoutInfoList, m_runoutInfoList, 12);
            return runoutInfoList;
        }

        override public void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Common data is written first, then one child element per value: nominal centre and
            // diameter, point count, start and included angles, safe height, report parameters,
            // and the rotation method as a boolean that Load reads back.
            SaveCommons(xmlDoc, xmlParent);


            XmlElement xmlNewElement = null;
            xmlNewElement = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(xmlNewElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlNewElement, "Nominal", m_nominal.Position, true, 3);

                xmlNewElement = xmlDoc.CreateElement("Diameter");
                xmlParent.AppendChild(xmlNewElement);
                XMLUtilities.AddAttribute(xmlDoc, xmlNewElement, "Nominal", m_nominal.Diameter, true);

                xmlNewElement = xmlDoc.CreateElement("PointsToMeasure");
                xmlParent.AppendChild(xmlNewElement);
                XMLUtilities.AddAttribute(xmlDoc, xmlNewElement, "Value", PointsToMeasure, true);

                xmlNewElement = xmlDoc.CreateElement("Angles");
                xmlParent.AppendChild(xmlNewElement);
                Save2DAngle(xmlDoc, xmlNewElement, "StartAngle", NominalAngleStart);
                Save2DAngle(xmlDoc, xmlNewElement, "IncludedAngle", NominalIncludeAngle);

                xmlNewElement = xmlDoc.CreateElement("Height");
                xmlParent.AppendChild(xmlNewElement);
                XMLUtilities.AddAttribute(xmlDoc, xmlNewElement, "Safe", m_safeHeight, true);


                SaveReportParameters(xmlDoc, xmlParent as XmlElement);

                xmlNewElement = xmlDoc.CreateElement("RotationMethod");
                xmlParent.AppendChild(xmlNewElement);
                XMLUtilities.AddAttribute(xmlDoc, xmlNewElement, "Rotation", m_rotationMethod == ShaftMeasureType.Rotation, true);

        }

        override public void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double ddata = 0.0;
            XmlElement xmlThisElement = null;
            double[] dAry = new double[3];

            // Every element is optional, and a missing one leaves the current value, so a file
            // without RotationMethod keeps the method already set. Both angles are taken only when
            // the Angles element exists, and each falls back to 0 if Load2DAngle does not write
            // it.
            LoadCommons(xmlDoc, xmlParent);

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", ref dAry))
                m_nominal.Position = dAry;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Diameter", "Nominal", out ddata))
                m_nominal.Diameter = ddata;

                int ldata = 0;
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", "Value", out ldata))
                    PointsToMeasure = ldata;

                double[] angles = new double[2] {0.0,0.0};
                xmlThisElement = XMLUtilities.GetElement(xmlDoc, (XmlNode)xmlParent, "Angles");
                if (xmlThisElement != null)
                {
                    Load2DAngle(xmlDoc, xmlThisElement, "StartAngle", ref angles[0]);
                    Load2DAngle(xmlDoc, xmlThisElement, "IncludedAngle", ref angles[1]);
                    NominalAngleStart = angles[0];
                    NominalIncludeAngle = angles[1];
                }

                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Height", "Safe", out ddata))
                    m_safeHeight = ddata;

                LoadReportParameters(xmlDoc, xmlParent);

                bool bIsRotation = false;
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "RotationMethod", "Rotation", out bIsRotation))
                    m_rotationMethod = bIsRotation ? ShaftMeasureType.Rotation : ShaftMeasureType.NoRotation;

        }

        override public void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            // Writes the feature as a circle command, with the nominal and measured centroids
            // converted by ArrayToInchUnit and the nominal vector written as is. X, Y and Z
            // location outputs appear only for axes the report uses. Diameter, roundness, position
            // and runout centerline are always written, with form, position and runout compared
            // against a nominal of 0.
            XmlElement xmlNewElement = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.seCircle);
            XMLUtilities.AddProperty(xmlDoc, xmlNewElement, "ID", DisplayName);

            //positional data is not affected
            XMLUtilities.CreateElementXYZ(xmlDoc, xmlNewElement, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, xmlNewElement, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, xmlNewElement, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

            if (MeasuredUsableX()) { XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seDimensionalLocationX, "X", DisplayName, m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName); }
            if (MeasuredUsableY()) { XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seDimensionalLocationY, "Y", DisplayName, m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName); }
            if (MeasuredUsableZ()) { XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seDimensionalLocationZ, "Z", DisplayName, m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName); }
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seDimensionalLocationD, "D", DisplayName, m_nominal.Diameter, m_actual.Diameter, m_report.getD().m_plusTol, m_report.getD().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seGeoTolVar, "Roundness", DisplayName, 0.0, FormError, m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seGeoTolVar, "Position", DisplayName, 0.0, PositionError, m_report.getPosition().m_plusTol, m_report.getPosition().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.seGeoTolRunoutVar, "RunoutCenterline", DisplayName, 0.0, RunoutCenterlineError, m_report.getRunoutCenterline().m_plusTol, m_report.getRunoutCenterline().m_minusTol, DisplayName);
        }

        override public bool NeedReported()
        {
            return true;
        }

        override protected void BuildFeatureTransform(double[] origin)
        {
            //The origin is in evn coordinates  
            //The normal unit vector.          
            double[] originInMCS = new double[3];
            // Builds two views of the feature frame, m_transform in machine coordinates and
            // m_featureTransform in part coordinates. Both share one origin and the axes that
            // DetermineAxes picks for the face cast from the table axis index.
            PartToMachine(true, origin, ref originInMCS);
            m_face = (MeasurementFace)m_tableIndex;
            DetermineAxes(m_face);

            double[] matrixX = new double[3];
            double[] matrixY = new double[3];
            double[] matrixZ = new double[3];
            // The axes are copied into separate arrays, so converting them to part directions
            // below does not alter m_majorAxis, m_minorAxis or m_thirdAxis.
            m_majorAxis.CopyTo(matrixX, 0);
            m_minorAxis.CopyTo(matrixY, 0);
            m_thirdAxis.CopyTo(matrixZ, 0);
            m_transform.Set(originInMCS, matrixX, matrixY, matrixZ);

            // Flag false converts the axes as directions, without translation.
            MachineToPart(false, matrixX, ref matrixX);
            MachineToPart(false, matrixY, ref matrixY);
            MachineToPart(false, matrixZ, ref matrixZ);
            m_featureTransform.Set(origin, matrixX, matrixY, matrixZ);

        }

        override protected void StartMove(double[] safePoint, ref int tag_start)
        {
            // With a clearance plane the approach takes three moves: from the current position up
            // to the plane, across the plane to the point on the tool-normal line through the safe
            // point, then down to the safe point. The first move is the start tag. Without a plane
            // the safe point is reached in one move.
            if (m_useClearancePlane)
            {
                double[] lastPosition = new double[3];
                double[] pointMCS = new double[3];
                double[] pCLP = new double[3];
                GetCurrentPosition(ref lastPosition,ref pointMCS);          
                CaculateMoveToCLP(lastPosition, ref pCLP);
                tag_start = CreateMoveRequest(pCLP);

                double[] toolNorm = this.m_tip.NormalVector;
                MachineToFeature(false, toolNorm, ref toolNorm);
                NCMath.PointProjectLine3D(safePoint, toolNorm, pCLP, ref pCLP);
                CreateMoveRequest(pCLP);
                CreateMoveRequest(safePoint);
            }
            else
            {
                tag_start=CreateMoveRequest(safePoint);
            }

        }

        override protected void EndMove(double[] point, ref int tag_end)
        {
            // With a clearance plane the queue ends by lifting from the point to the plane;
            // otherwise it ends at the point itself. Either move is the end tag.
            if (m_useClearancePlane)
            {
                double[] pCLP = new double[3];
                CaculateMoveToCLP(point, ref pCLP);
                tag_end = CreateMoveRequest(pCLP);
            }
            else
            {
                tag_end = CreateMoveRequest(point);
            }
        }

        override protected double GetClearanceHeightInFeatureCoord()
        {
            double tipHeight =0;
            double dotProduct = 0;

            double[] vectorUnitFCS = new double[3];
            double[] corePoint = new double[3];

            // The result is the plane height plus the projection, on the probe vector, of the part
            // origin converted into the feature frame. CaculateMoveToCLP compares it with the
            // feature-frame projections of points. Example: a part origin at -30 along the vector
            // and a plane height of 50 give 20.
            vectorUnitFCS = GetProbeVectorInPartCoordinates();
            this.PartToFeature(false, vectorUnitFCS, ref vectorUnitFCS);           

            this.PartToFeature(true, corePoint, ref corePoint);
            dotProduct = NCMath.dot(3, vectorUnitFCS, corePoint);

            tipHeight = dotProduct + m_clearancePlane.Height;
            return tipHeight;
        }
    }
}
