using System;
using System.Xml;
using NCLiteCore.MathRoutines;
using NCLiteCore.Features;
using Kinematics;

using NCLiteCore.ExecuteManager;
using Utilities;
using Utility.NC.Metrology;
using GlobalResource;
using HelperLib.Constant;
using Garrolor.Software.NCGage.HelperLib;


namespace NCLiteCore.Commands
{
    /// <summary>
    /// The command line feature implements the LINE command.<BR/>
    /// With X Y Z axis and nominal values, to measure a line.
    /// </summary>
    public class CommandLine : CommandFeature
    {
        #region Member Variables
        protected bool m_measureToRight;
        protected bool m_setStatusDone = true;
        protected bool m_learnExecuting = false;
        #endregion

        #region Properties
        public bool MeasureToRight
        {
            get { return m_measureToRight; }
            set { m_measureToRight = value; }
        }
        #endregion

        public CommandLine(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_categoryType = CommandType.FEATURE;
            m_createdType = CommandType.LINE_U;
            m_nominal = new FeatureLine();
            m_actual = new FeatureLine();

            m_commandType = ctype;
            m_formErrorName = StringRes.FORM_Straightness;

            m_numPointsToMeasure = 2;
            // default to grid of 1 level
            m_pointsPerLevel = 2;
            m_numLevels = 1;

            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            // Manual mode teaches two measured points, and the probe vector of the first gives the
            // side. Otherwise three positioned points are taught, and the third only marks the
            // side to measure from.
            if (Core.ManualPoints())
            {
                m_learningMessages = new string[2];
                m_learnPointType = new LearnPointType[2];

                m_learningMessages[0] = StringRes.MSG_LINE_MEASURE_FIRST;
                m_learningMessages[1] = StringRes.MSG_LINE_MEASURE_SECOND;
                m_learnPointType[0] = LearnPointType.MEASURED_POINT;
                m_learnPointType[1] = LearnPointType.MEASURED_POINT;
            }
            else
            {
                m_learningMessages = new string[3];
                m_learnPointType = new LearnPointType[3];

                m_learningMessages[0] = StringRes.MSG_LINE_POSITION_FIRST;
                m_learningMessages[1] = StringRes.MSG_LINE_POSITION_SECOND;
                m_learningMessages[2] = StringRes.MSG_LINE_POSITION_DIRECTION;
                m_learnPointType[0] = LearnPointType.POSITION_POINT;
                m_learnPointType[1] = LearnPointType.POSITION_POINT;
                m_learnPointType[2] = LearnPointType.POSITION_POINT;
            }
        }

        #region Learn and Execute
        public override bool StartLearn()
        {
            GetLearnOffset();

            CommonStartLearn();

            m_currentLearnPoint = 0;
            // This count must match the array sizes chosen in the constructor: two in manual mode,
            // three otherwise.
            if (Core.ManualPoints()) m_totalLearnPoints = 2;
            else m_totalLearnPoints = 3;
            double[] feat2part = new double[3] { 0, 0, 0 };
            BuildFeatureTransform(feat2part);

            if (m_manualPoints)
            {
                int finish = CreateManualMeasureRequest(false);
                m_executeManager.Execute(finish, finish);
            }
            else m_setStatusDone = false;

            TriggerUI();

            return true;
        }

        public override bool LearnMeasure()
        {
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            m_setStatusDone = true;
            double[] direction = new double[3];
            double[] Orientation = new double[3];
            double[] machDir = new double[3];

            // Get the learned points for computation
            m_pointBuffer.GetUncompedPoint(0, ref m_firstPoint);
            m_pointBuffer.GetUncompedPoint(1, ref m_secondPoint);
            m_learnExecuting = true;

            if (Core.ManualPoints())
            {
                // get it back as 3 vector
                m_pointBuffer.GetVector(0, ref machDir);
            }
            else
            {
                m_pointBuffer.GetUncompedPoint(2, ref Orientation);
                // In positioned mode the third taught point only tells which side of the line to
                // probe, through its offset from the second point.
                NCMath.vminus(3, m_secondPoint, Orientation, ref machDir);
            }

            NCMath.vminus(3, m_firstPoint, m_secondPoint, ref direction);
            // Only the XY component is kept, so the line direction lies in the plane normal to the
            // tool axis and a height difference between the taught points does not tilt it.
            direction[2] = 0.0;
            NCMath.normalize(3, ref direction);
            m_length = NCMath.PointPointDistance2D(2, m_firstPoint, m_secondPoint);

            // determine which side to measure line from the orientation point
            // this vector is sign opp to direction vector used in measurement
            NCMath.cross(direction, m_thirdAxis, ref Orientation);
            // The side is chosen from the sign of this dot product. A negative value means the
            // third point (or the manual probe vector) lies on the opposite side, so the
            // orientation is flipped and the line is measured to the right.
            if (NCMath.dot(3, Orientation, machDir) < 0.0)
            {
                NCMath.dscale(3, -1.0, ref Orientation);
                m_measureToRight = true;
            }
            else
            {
                m_measureToRight = false;
            }

            // transform points into feature coordinate system
            // so they will already be comped for the form error procedures that follow
            m_pointBuffer.CompensatePoint(0, Orientation);
            m_pointBuffer.GetCompedPoint(0, ref m_firstPoint);
            // The first point is compensated by the probe before it becomes the nominal position,
            // so the nominal lies on the surface and not at the tip centre.
            FeatureToPart(true, m_firstPoint, ref m_firstPoint);

            m_nominal.Position = m_firstPoint;
            FeatureToPart(false, direction, ref direction);// need vector to be able to supply arbitrary rot axis
            m_nominal.Axis = direction;

            // The clearance check runs once the nominal is derived from the taught points.
            if (!ClearanceHeightOkay(true)) { m_learnExecuting = false; return false; }

            SetLearnClearancePlane();

            bool finding = true;
            if (m_measMode == MeasurementMode.FIND_MEASURE)
                finding = false;
            bool needPrehit = true;
            if (Core.ManualPoints())
                needPrehit = false;
            m_learningStep = 1;
            BuildExecutionQueue(finding, needPrehit);

            m_status = CommandStatus.LEARN_COMPLETE;
            TriggerUI();
            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // At least two points are needed to fit a line, and the point spacing divides by one
            // less than this count.
            if (m_numPointsToMeasure < 2) return CommandTestFailure.NUM_POINTS;

            if (stage == CommandTestStage.LEARN)
            {
                double[] firstPoint = new double[3];
                double[] secondPoint = new double[3];
                double[] position = new double[3];
                double[] orientation = new double[3];
                m_pointBuffer.GetUncompedPoint(0, ref firstPoint);
                m_pointBuffer.GetUncompedPoint(1, ref secondPoint);
                NCMath.vminus(3, firstPoint, secondPoint, ref orientation);
                orientation[2] = 0.0;
                // The returned value is the XY length before normalizing. It is the separation of
                // the first two taught points.
                double direction = NCMath.normalize(3, ref orientation);

                // This starts at 100 so the parallel check below passes in manual mode, where no
                // third point exists.
                double PA2 = 100.0;
                if (!Core.ManualPoints())
                {
                    m_pointBuffer.GetUncompedPoint(2, ref position);
                    position[2] = 0.0;
                    PA2 = NCMath.PointLineDistance2D(2, firstPoint, orientation, position, ref secondPoint);
                }
                // Taught points 0.5 units or less apart in XY cannot define a direction.
                if (direction <= 0.5)
                    return CommandTestFailure.LEARN_COLINEAR;
                // A third point within 0.5 of the taught line cannot show which side to probe.
                if (PA2 <= 0.5)
                    return CommandTestFailure.LEARN_PARALLEL;
            }

            CommandTestFailure failure = TestPrehit();
            if (failure != CommandTestFailure.TEST_PASSED) return failure;
            failure = TestClearancePlane(stage);
            if (failure != CommandTestFailure.TEST_PASSED) return failure;

            return failure;
        }

        public override double GetSafeHeight()
        {
            double[] toolAxis = m_tip.NormalVector;
            MachineToPart(false, toolAxis, ref toolAxis);
            double h = NCMath.dot(3, toolAxis, NominalMeasurePoint);
            h += m_tip.Diameter_Measured + m_motion.m_prehit;
            return h;
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            if (!m_useClearancePlane) return true;
            double[] toolAxis = m_tip.NormalVector;
            MachineToPart(false, toolAxis, ref toolAxis);
            double h = NCMath.dot(3, toolAxis, NominalMeasurePoint);
            h += m_tip.Diameter_Measured + m_motion.m_prehit;
            FeaturePlane clearancePoint = new FeaturePlane();
            ProgramsManager pm = Core.ProgramsManager;
            pm.ClearancePlaneForCommand(this, ref clearancePoint);
            // The required height is the point height plus the tip diameter and prehit. Anything
            // above the clearance plane would collide on the approach, so the command fails.
            if (h > clearancePoint.Height)
            {
                m_status = CommandStatus.OUT_OF_TOLERANCE;
                AddError(ErrorLevel.ERROR, FailureReason.CLEARANCE_HEIGHT);
                return false;
            }
            else
                return true;
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager pm = Core.ProgramsManager;
            pm.ClearancePlaneForCommand(this, ref m_clearancePlane);

            if (!m_clearancePlane.ClearancePlaneUse)
            {
                double[] toolAxis = m_tip.NormalVector;
                MachineToPart(false, toolAxis, ref toolAxis);
                double h = NCMath.dot(3, toolAxis, NominalMeasurePoint);
                // Without a program clearance plane, a local one is set three prehit distances
                // above the nominal point along the tool axis.
                m_clearancePlane.Height = h + 3.0 * m_motion.m_prehit;
                m_clearAxis = MachineAxesEnum.Z;
            }

            m_useClearancePlane = true;
        }

        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            CommandFeature command = pm.CreateCommand(Type, false, false, m_tip) as CommandFeature;

            CommandLine cln = (CommandLine)command;

            CloneCommand(command);
            cln.MeasureToRight = MeasureToRight;
            command.NominalNormal = NominalNormal;


            command.Nominal2DDirectionAngle = Nominal2DDirectionAngle;

            command.NominalMeasurePoint = NominalMeasurePoint;

            command.PatternLength = PatternLength;

            // Actual values are copied only after execution, so an unexecuted clone carries only
            // nominals.
            if (IsExecuted)
            {
                command.ActualNormal = ActualNormal;
                command.Actual2DDirectionAngle = Actual2DDirectionAngle;
                command.ActualMeasurePoint = ActualMeasurePoint;
            }

            command.CloneReport(m_report);

            CloneCommonProperties(command);

            return command;
        }

        public override bool Learn(int step)
        {
            return true;
        }

        /// <summary>
        /// Fits a line to the measured points, compensates them for the
        /// line fit, fits the line again and if the nominal to Actual line
        /// center values are the same, the line center is correct. Creates and populates
        /// a FeatureLine, which is the ActualLine.
        /// </summary>
        public override bool ComputeGeometry(bool learning)
        {

            m_pointBuffer.TransferBuffer2D(false, 0, 1, 2);
            double xc, yc, xa, ya, fe;
            // FitLine reports failure with a nonzero return. An example is too few or coincident
            // points in the 2D buffer.
            if (NCMath.FitLine(out xc, out yc, out xa, out ya, out fe) != 0)
            {
                AddError(ErrorLevel.ERROR, FailureReason.FIT_FAILED);
                return false;
            }

            double[] direction = new double[3] { xa, ya, 0.0 };
            double[] aga = new double[3] { 0.0, 0.0, 0.0 };

            double[] nmlo = new double[3];
            nmlo = m_nominal.Axis;
            PartToFeature(false, nmlo, ref nmlo);

            NCMath.normalize(3, ref direction);
            // The fitted direction has an arbitrary sign. It is aligned with the nominal axis so
            // angle and position comparisons do not jump by 180 degrees.
            if (NCMath.dot(3, direction, nmlo) < 0.0) NCMath.dscale(3, -1.0, ref direction);

            double[] rotationAngle = GetThirdAxisInFeatureCoord();
            NCMath.cross(direction, rotationAngle, ref aga);
            // The compensation vector must point from the surface toward the tip centre. Its sign
            // follows the measured side, the same as the probing direction built in
            // BuildExecutionQueue.
            if (m_measureToRight) NCMath.dscale(3, -1.0, ref aga);

            for (int i = 0; i < m_numPointsInBuffer; i++)
                m_pointBuffer.CompensatePoint(i, aga);
            // The refit uses the compensated points. The first fit only serves to find the
            // direction for compensation.
            m_pointBuffer.TransferBuffer2D(true, 0, 1, 2);
            if (NCMath.FitLine(out xc, out yc, out xa, out ya, out fe) != 0)
            {
                AddError(ErrorLevel.ERROR, FailureReason.FIT_FAILED);
                return false;
            }

            // fit a line in actual coordinates through nominal center
            // the direction is correct but the center is not
            double[] actualOrigin = new double[3];
            m_pointBuffer.GetUncompedPoint(0, ref actualOrigin);
            actualOrigin[0] = xc;
            actualOrigin[1] = yc;

            direction[0] = xa;
            direction[1] = ya;
            direction[2] = 0.0;

            // The second fit can flip the sign again, so the alignment with the nominal axis is
            // repeated.
            if (NCMath.dot(3, direction, nmlo) < 0.0) NCMath.dscale(3, -1.0, ref direction);

            double[] feat2part = new double[3];
            FeatureToPart(false, direction, ref feat2part);
            m_actual.Axis = feat2part;
            m_formError = fe;

            double[] nm2 = new double[3];
            // shift the nominal point over XY Distance
            PartToFeature(true, m_nominal.Position, ref nm2);

            double[] act_loc = new double[3];
            // The actual position is the nominal point projected onto the fitted line. Nominal and
            // actual then describe the same place along the line, and only the sideways offset
            // differs.
            NCMath.ProjectedDistance(actualOrigin, direction, nm2, ref act_loc);
            if (learning)
            {
                double[] a2 = new double[3];
                // While learning, the length is re-derived from the second buffer point projected
                // onto the fitted line.
                m_pointBuffer.GetUncompedPoint(1, ref nm2);
                m_length = NCMath.ProjectedDistance2D(2, act_loc, direction, nm2, ref a2);
            }
            FeatureToPart(true, act_loc, ref act_loc);
            m_actual.Position = act_loc;

            m_actual.Normal = GetProbeVectorInPartCoordinates();
            if (!learning)
                m_isMeasured = true;

            return true;
        }

        /// <summary>
        /// On learning, uses m_pointBuffer locations to compute a line.
        /// Sets m_nominal.position to the first point in the m_pointBuffer,
        /// and m_nominal.axis to the vector from the first point to the second.
        /// Also creates additional moves if the measure/find mode is set and
        /// executes them and computes again after the moves complete.
        /// 
        /// On findMeasure, computes as above, then compares actual computation
        /// against nominal.  
        /// </summary>
        public override bool Compute(bool learning)
        {
            // While taught points are still being collected, computing is deferred and reported as
            // success.
            if (!(m_currentLearnPoint < 0))
            {
                return true;
            }

            if (m_numPointsInBuffer < 1)
            {
                return false;
            }

            bool error = ComputeGeometry(learning);

            // ComputeGeometry returns true on success, so a false value here marks the command out
            // of tolerance.
            if (learning)
            {
                if (!error)
                    m_status = CommandStatus.OUT_OF_TOLERANCE;
                else
                {
                    CopyLearnedToNominal();
                    // In find-measure mode the first computed line only seeds the nominal, and a
                    // second measuring pass is queued from it.
                    if (m_measMode == MeasurementMode.FIND_MEASURE)
                    {
                        m_status = CommandStatus.EXECUTING;
                        BuildExecutionQueue(true, false);
                    }
                    else
                    {
                        m_learnExecuting = false;
                        m_status = CommandStatus.RESULTS_AVAILABLE;
                    }
                }
            }
            else //findMeasure
            {
                m_learnExecuting = false;
                if (!error)
                    m_status = CommandStatus.OUT_OF_TOLERANCE;
                else
                {
                    if (m_measMode == MeasurementMode.FIND_MEASURE)
                    {
                        CopyLearnedToNominal();
                    }
                    m_status = CommandStatus.RESULTS_AVAILABLE;
                }
            }
            // The buffer is emptied after every compute, so each pass fits only its own points.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            // This runs last so it can override the statuses set above, unless a learn pass is
            // still running.
            if (m_setStatusDone && !m_learnExecuting) m_status = CommandStatus.RESULTS_AVAILABLE;

            return error;
        }

        /// <summary>
        /// Updates m_nominal.Position and m_nominal.Axis, m_nominal.Normal
        /// from the m_actual versions
        /// </summary>
        public override void CopyLearnedToNominal()
        {
            m_nominal.Position = getSnapValue(m_actual.Position); 
            m_nominal.Axis = getSnapVectorValue(m_actual.Axis);
            NominalNormal = getSnapVectorValue(m_actual.Normal);
        }

        /// <summary>
        /// cmdLine needs arbitrary Rot matrix rotation axis.
        /// </summary>
        virtual protected double[] GetThirdAxisInFeatureCoord()
        {
            return m_thirdAxis;
        }

        /// <summary>
        /// Uses LearnedToNominal information in m_nominal.Position and m_nominal.Axis to create
        /// the execution queue of prehit/measure moves along the line.
        /// </summary>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            if (suspendAfter)
                InitializeLastPosition();
            m_setStatusDone = true;
            if (m_numPointsToMeasure < 2)
            {
                AddError(ErrorLevel.ERROR, FailureReason.LESS_THAN_TWO_POINTS);
                return false;
            }
            // The clearance check is skipped when finding, because search moves use the search
            // distance and not the nominal approach.
            if (!finding && !ClearanceHeightOkay(false)) return false;

            if (finding)
            {
                m_learningStep = 1;
            }

            SetPartTransform();
            BuildFeatureTransform(m_nominal.Position);
            double toolRadius = m_tip.Radius_Measured;

            double[] sTemp = new double[3];
            double[] p2 = new double[3];
            double[] direction = new double[3];
            double[] toMeasure = new double[3];
            int start = 0;
            int finish = 0;
            double[] nxyz = new double[3];
            PartToFeature(false, m_nominal.Axis, ref nxyz);

            // The probing direction is perpendicular to the line within the feature plane. It is
            // negated for the right side so it always points into the material.
            NCMath.cross(nxyz, GetThirdAxisInFeatureCoord(), ref toMeasure);
            if (m_measureToRight)
                NCMath.dscale(3, -1.0, ref toMeasure);

            int numpoints = m_numPointsToMeasure;
            // The measuring target lies this far beyond the nominal surface. It is the prehit
            // minus the tip radius, measured from the tip centre.
            double backoff = m_motion.m_prehit - toolRadius;
            if (finding)
            {
                backoff = SearchDistance;
                // When finding, the start point is drawn back by one prehit along the probing
                // direction, and only the two end points are probed over the search distance.
                NCMath.delta(p2, -m_motion.m_prehit, toMeasure, ref p2);
                numpoints = 2;
            }
            // The spacing is the line length divided by the gaps. For example, length 40 with 5
            // points gives 10 apart. The count is at least 2 here because of the check above.
            double delta = m_length / (numpoints - 1);
            int moveStart = 0;
            int moveFinish = 0;

            for (int i = 0; i < numpoints; i++)
            {
                NCMath.delta(p2, i * delta, nxyz, ref direction);
                // The approach point sits one prehit plus the tip radius in front of the surface.
                NCMath.delta(direction, m_motion.m_prehit + toolRadius, toMeasure, ref sTemp);
                NCMath.delta(direction, -1.0 * backoff, toMeasure, ref direction);

                if (i == 0)
                {
                    // The first point opens the move sequence, so its queue index becomes the
                    // start of the executed range.
                    StartMove(sTemp, ref start);
                    CreatePrehitMeasureRequest(sTemp, direction, false, "", "");
                }
                else
                {
                    MoveToPrehitAndMeasure(sTemp, direction, ref moveStart, ref moveFinish, false);
                }
                // The last point closes the sequence. Its index ends the range unless a suspend
                // request is appended after it.
                if (i == numpoints - 1)
                    EndMove(sTemp, ref finish);
            }
            m_currentLearnPoint = -1;
            if (suspendAfter)
                finish = CreateSuspendRequest();

            ExecuteQueue(start, finish, CommandStatus.EXECUTING, true);
            return true;
        }

        /// <summary>
        /// Called by Core to measure the line.
        /// </summary>
        /// <param name="suspend">pause at the end of the measurement</param>
        public override bool Execute(bool suspend)
        {
            if (suspend)
                GetLearnOffset();
            // A plain execute always measures once without a find pass.
            m_measMode = MeasurementMode.MEAS_ONLY;
            return BuildExecutionQueue(suspend, false);
        }
        #endregion

        /// <summary>
        /// Indicates that CommandLine is a feature command, false for position.
        /// </summary>
        public override bool IsFeature()
        {
            return true;
        }

        //dimensional measurement
        /// <summary>
        /// if the report has been set up to report a dimensional value
        /// of the X (Coord) then return true
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableX()
        {
            return m_report.ReportAxis.ReportX;
        }
        /// <summary>
        /// if the report has been set up to report a dimensional value
        /// of the Y (Coord) then return true
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableY()
        {
            return m_report.ReportAxis.ReportY;
        }
        /// <summary>
        /// if the report has been set up to report a dimensional value
        /// of the Z (Coord) then return true
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableZ()
        {
            return m_report.ReportAxis.ReportZ;
        }
        /// <summary>
        /// Returns a false value because angular value is a rotation 
        /// about the a axis. This is ONLY reported when the form error
        /// is reported in the forError parameter in the report.
        /// We don't show that in Manual Reports
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableA()
        {
            return false;
        }
        /// <summary>
        /// Returns a false value because angular value is a rotation 
        /// about the b axis. This is ONLY reported when the form error
        /// is reported as paramter in the report.
        /// We don't show that in Manual Reports
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableB()
        {
            return false;
        }

        /// <summary>
        /// Returns true because a Direction is Reported
        /// </summary>
        /// <returns></returns>
        public override bool MeasuredUsableC()
        {
            return true;
        }
        /// <summary>
        /// Returns false because a line is independant of the port angle
        /// </summary>
        /// <param name="face"></param>
        /// <returns></returns>
        public override bool DefinesPointInFace(MeasurementFace face)
        {
            return false;
        }
        /// <summary>
        /// TRUE if the line constructed has the portangle
        /// as the U axis (the first item in the Spherical faces)
        /// </summary>
        /// <param name="face"></param>
        /// <returns></returns>
        public override bool DefinesLineInFace(MeasurementFace face)
        {
            // Faces come in groups of three, and only the third in each group contains this line.
            int faceAngle = ((int)face) % 3;

            if (2 == faceAngle)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Updates m_report % and methods using parameters set up in the command report.
        /// </summary>
        protected override void BuildReportParameters()
        {
            double[] nominal;
            double[] actual;
            nominal = NominalReportPoint;
            actual = ActualReportPoint;
            base.BuildReportParameters();

            EvaluationStruct currentLengths;

            currentLengths = m_report.getX();

            EvaluateParameter(ref currentLengths, nominal[0], actual[0], true);
            currentLengths = m_report.getY();
            EvaluateParameter(ref currentLengths, nominal[1], actual[1], true);
            currentLengths = m_report.getZ();
            EvaluateParameter(ref currentLengths, nominal[2], actual[2], true);

            //Angle between x-axis and longest part of the line is the orientation
            currentLengths = m_report.getAngle();
            double reportAngle = Actual2DDirectionAngle;
            // The actual angle is brought close to the nominal before evaluation, so a wrap at 360
            // is not reported as a large deviation.
            reportAngle = NCConvert.ConvertReportAngleClose(Nominal2DDirectionAngle, reportAngle);
            EvaluateParameter(ref currentLengths, Nominal2DDirectionAngle, reportAngle, true);

            EvaluateFormParameter();
        }
        #region File Handling and IO
        /// <summary>
        /// Builds the XML that represents the CommandLine and adds it to xmlDoc relative to 
        /// xmlParent in the NCGXML file.
        /// <param name="xmlDoc">The XMLDocument that represents the NCGXML file as it is built</param>
        /// <param name="xmlParent">The XMLNode in xmlDoc that in the parent of this command in the document</param>
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement node;

            SaveCommons(xmlDoc, xmlParent);

            node = xmlDoc.CreateElement("Point");
            xmlParent.AppendChild(node);
            XMLUtilities.AddAttribute(xmlDoc, node, "Nominal", m_nominal.Position, true, 3);

            node = xmlDoc.CreateElement("Direction");
            xmlParent.AppendChild(node);
            XMLUtilities.AddAttribute(xmlDoc, node, "Nominal", NominalDirection, true, 3);

            node = xmlDoc.CreateElement("Grid");
            xmlParent.AppendChild(node);
            XMLUtilities.AddAttribute(xmlDoc, node, "Length", m_length, true);
            XMLUtilities.AddAttribute(xmlDoc, node, "NumPoints", m_numPointsToMeasure, true);
            node = xmlDoc.CreateElement("SideToMeasure");
            xmlParent.AppendChild(node);
            XMLUtilities.AddAttribute(xmlDoc, node, "Value", m_measureToRight, true);

            // Report parameters are saved only when the file version is above zero.
            if (ProgramsManager.FileVersion > 0)
            {
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }
        }

        /// <summary>
        /// Loads the Command Line from the NCG file.
        /// </summary>
        /// <param name="xmlDoc">the NCG File</param>
        /// <param name="xmlParent">the <BasicCommands> tag in the NCG file</param>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);
            double[] temp = new double[3];

            // Values missing from the file leave the defaults set in the constructor.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Point", "Nominal", ref temp))
                m_nominal.Position = temp;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Direction", "Nominal", ref temp))
                NominalDirection = temp;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "Length", out m_length);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "NumPoints", out m_numPointsToMeasure);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SideToMeasure", "Value", out m_measureToRight);

            LoadReportParameters(xmlDoc, xmlParent);
        }
        #endregion
        #region Xml Output
        /// <summary>
        /// Implements XmlOutput method of command inteface.
        /// Measurements require a previous call to <see cref="Compute"/>
        /// Dimensionals, like the LINE Straightness (form error) and line angle are available after a
        /// call to <see cref="BuildReportParameters"/> fills in their values.
        /// Fills in the Nominal and Actual Point, Normal, a Location for which Axis are reportable.
        /// and some Location Dimensionals.
        /// </summary>
        /// <param name="xmlDoc">section of the xml document to place the results</param>
        /// <param name="xmlNode">node in the xml document that our results sit below</param>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            XmlElement command = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.OBTYPE_LINE);

            XMLUtilities.AddProperty(xmlDoc, command, "ID", DisplayName);
            // Positions are written in inches, while vectors are unitless and written as they are.
            XMLUtilities.CreateElementXYZ(xmlDoc, command, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position)); 
            XMLUtilities.CreateElementIJK(xmlDoc, command, "TheoVector", m_nominal.Normal); 
            XMLUtilities.CreateElementXYZ(xmlDoc, command, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position)); 

            if (MeasuredUsableX())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.OBTYPE_LOC_X, "X", DisplayName, m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            }
            if (MeasuredUsableY())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.OBTYPE_LOC_Y, "Y", DisplayName, m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            }
            if (MeasuredUsableZ())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.OBTYPE_LOC_Z, "Z", DisplayName, m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            }

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.OBTYPE_LOC_ANGULAR_TO_DOC, "Angle", DisplayName, Nominal2DDirectionAngle, Actual2DDirectionAngle, m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, DisplayName);
            // The straightness nominal is zero, and the form error is reported against it.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.OBTYPE_FORMERROR, "Straightness", DisplayName, 0.0, FormError, m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName);
        }
        #endregion

        /// <summary>
        /// CommandLine always reports
        /// </summary>
        public override bool NeedReported()
        {
            return true;
        }

        #region Nominal and Actual Parameters
        /// <summary>
        /// Gets/Sets the Nominal Angle from Nominal2DVector
        /// which is the transform of Nominal.Axis to Feature Coordinates
        /// and then the calculated angle is returned from that function
        /// </summary>
        public override double Nominal2DDirectionAngle
        {
            get 
            {
                SetPartTransform();
                // The feature transform depends on the nominal position, so it is rebuilt before
                // every conversion.
                BuildFeatureTransform(m_nominal.Position);
                double[] nomin = new double[3];
                PartToFeature(false, Nominal2DVector, ref nomin);
                return ConvertFeatureVectorToAngle(nomin);
            }
            set
            {
                SetPartTransform();
                BuildFeatureTransform(m_nominal.Position);
                double[] nomin = new double[3];
                ConvertAngleToFeatureVector(value, ref nomin);
                FeatureToPart(false, nomin, ref nomin);
                Nominal2DVector = nomin;
            }
        }

        /// <summary>
        /// Gets/Sets the Nominal Angle from Actual2DVector
        /// which is the transform of Actual to Feature Coordinates
        /// and then the calculated angle is returned from that function
        /// </summary>
        public override double Actual2DDirectionAngle
        {
            get 
            {
                SetPartTransform();
                BuildFeatureTransform(m_nominal.Position);
                double[] nomin = Nominal2DVector;
                double[] actual = Actual2DVector;
                PartToFeature(false, nomin, ref nomin);
                PartToFeature(false, actual, ref actual);
                double norm = Convert2DVectorToAngle(nomin);
                double dev = Convert2DVectorToAngle(actual);
                // The actual angle is kept within 180 degrees of the nominal. For example, a
                // nominal of 170 and an actual of -175 reports 185.
                if (dev - norm > 180.0) dev = dev - 360.0;
                else if (dev - norm < -180.0) dev = dev + 360.0;
                return dev;
            }
            set
            {
                SetPartTransform();
                BuildFeatureTransform(m_nominal.Position);
                double[] nomin = new double[3];
                ConvertAngleToFeatureVector(value, ref nomin);
                FeatureToPart(false, nomin, ref nomin);
                Actual2DVector = nomin;
            } 
        }
        #endregion
     }
}
