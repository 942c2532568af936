/*
 * Measures a corner from two sides, probing each side at two points, and derives the corner
 * position, angle and side directions through ComputeCornerGeometry. It then checks the result
 * against a clearance plane and reports it or saves it to XML. StartLearn opens a four-point
 * learn, either by running a manual measure request or by waiting for positioned points.
 * LearnMeasure computes the geometry, copies it to nominal and builds an execution queue. Compute
 * runs once points arrive and sets m_status from the learning flag and m_measMode, with
 * m_setStatusDone and m_learnExecuting deciding whether the status is finally forced to Executed.
 * Side directions, side normals and the 2x2 offset array are kept in part coordinates and
 * converted to feature coordinates for angle and hit-direction work.
 */
using System;
using System.Collections.Generic;
using Utility.NC.Metrology;
using NCLiteCore.Features;
using Utilities;
using System.Xml;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.MathRoutines;
using NC = GlobalResource.StringRes;
using HelperLib.Constant;
using NCLiteCore.ExecuteManager;

namespace NCLiteCore.Commands
{
  /// <summary>
  /// Command feature for a corner, with category Corner and created type LearnCorner whatever ctype
  /// is passed.
  /// </summary>
  public class CommandCorner : CommandFeature
    {
        /// <summary>
        /// Sets up four learn points; the prompts and point types depend on Core.ManualPoints(),
        /// giving Hit points with measure prompts in manual mode and Traveral points with position
        /// prompts otherwise.
        /// </summary>
        public CommandCorner(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip) : 
           base(ref executeManager, commandID, tip)
		{
			m_categoryType = CommandType.Corner;
			m_createdType = CommandType.LearnCorner;
            m_nominal = new FeatureCorner();
            m_actual = new FeatureCorner();
            m_commandType = ctype;
			// Point order matters: indexes 0 and 1 belong to the first side and 2 and 3 to the
			// second, which TestParameters relies on when forming side directions.
			m_numPointsToMeasure = 4;
			m_numPointsInBuffer = 0;
			// A value of -1 means no learn sequence is running; Compute treats any value of 0 or
			// more as still waiting for points.
			m_currentLearnPoint = -1; 
			m_totalLearnPoints = 0;
            m_learningMessages = new string[m_numPointsToMeasure];
            m_learnPointType = new LearnPointType[4];
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = NC.MSG_CORNER_MEASURE_FIRST_SIDE_FIRST_POINT;
                m_learningMessages[1] = NC.MSG_CORNER_MEASURE_FIRST_SIDE_SECOND_POINT;
                m_learningMessages[2] = NC.MSG_CORNER_MEASURE_SECOND_SIDE_FIRST_POINT;
                m_learningMessages[3] = NC.MSG_CORNER_MEASURE_SECOND_SIDE_SECOND_POINT;
                m_learnPointType[0] = LearnPointType.Hit;
                m_learnPointType[1] = LearnPointType.Hit;
                m_learnPointType[2] = LearnPointType.Hit;
                m_learnPointType[3] = LearnPointType.Hit;
            }
            else
            {
                m_learningMessages[0] = NC.MSG_CORNER_POSITION_FIRST_SIDE_FIRST_POINT;
                m_learningMessages[1] = NC.MSG_CORNER_POSITION_FIRST_SIDE_SECOND_POINT;
                m_learningMessages[2] = NC.MSG_CORNER_POSITION_SECOND_SIDE_FIRST_POINT;
                m_learningMessages[3] = NC.MSG_CORNER_POSITION_SECOND_SIDE_SECOND_POINT;
                m_learnPointType[0] = LearnPointType.Traveral;
                m_learnPointType[1] = LearnPointType.Traveral;
                m_learnPointType[2] = LearnPointType.Traveral;
                m_learnPointType[3] = LearnPointType.Traveral;
            }
        }

        /// <summary>
        /// These write-only setters are used by Clone; they copy into the existing arrays, so the
        /// source must not be longer than the target array.
        /// </summary>
        private double[] FirstLineDir
        {
            set 
            { 
                value.CopyTo(m_firstLineDir, 0);
            }
        }
        private double[] SecondLineDir
        {
            set 
            {
                value.CopyTo(m_secondLineDir, 0);
            }
        }
        private double[] FirstLineNormal
        {
            set
            {
                value.CopyTo(m_firstLineNormal, 0);
            }
        }
        private double[] SecondLineNormal
        {
            set
            {
                value.CopyTo(m_secondLineNormal, 0);
            }
        }
        /// <summary>
        /// Unlike the vector setters, this allocates a new 2x2 array, so the clone never shares
        /// offset storage with its source.
        /// </summary>
        private double[,] Offset
        {
            set 
            {
                m_offset = new double[2,2];
                m_offset[0,0] = value[0,0];
                m_offset[0,1] = value[0,1];
                m_offset[1,0] = value[1,0];
                m_offset[1,1] = value[1,1];
            }
        }

        /// <summary>
        /// When true and no learn is executing, Compute ends by forcing the status to Executed;
        /// StartLearn clears it for positioned points, and Compute clears it after queueing a
        /// LEARN_ONLY repeat.
        /// </summary>
        private bool m_setStatusDone = true;
        /// <summary>
        /// Set by LearnMeasure and cleared when Compute finishes, so a learn in progress is not
        /// marked Executed early.
        /// </summary>
        private bool m_learnExecuting = false;

        /// <summary>
        /// Begins the four-point learn; the feature transform is built with zero translation, so
        /// only orientation applies before any corner position is known.
        /// </summary>
        public override bool StartLearn()
        {
            GetLearnOffset();
            CommonStartLearn();
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 4;
            double[] trans = new double[3];
            BuildFeatureTransform(trans);
            if (m_manualPoints)
            {
                // In manual mode the measure request is executed at once with the same id as start
                // and end; otherwise clearing m_setStatusDone keeps Compute from marking the
                // command Executed while the user positions the probe.
                int cmdMeas = CreateManualMeasureRequest(false);
                m_executeManager.Execute(cmdMeas, cmdMeas);
            }
            else
                m_setStatusDone = false;
            TriggerUI();
            return true;
        }
        /// <summary>
        /// Finishes learning from the buffered points and resets the learn counters so Compute no
        /// longer waits for points. It fails without building a queue if the geometry fails or if
        /// the learned corner sits above the clearance plane.
        /// </summary>
        public override bool LearnMeasure()
        {
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_setStatusDone = true;
            m_learnExecuting = true;
            if (!ComputeGeometry(true))
                return false;
            // The transform is moved to the measured corner before the result is copied to nominal
            // and the clearance is checked.
            BuildFeatureTransform(m_actual.Position);
            CopyLearnedToNominal();
            if (!ClearanceHeightOkay(true))
                return false;
            SetLearnClearancePlane();
            // finding is false only when m_measMode is LEARN_ONLY, and it goes in as the first
            // argument of BuildExecutionQueue.
            bool finding = true;
            if (m_measMode == MeasurementMode.LEARN_ONLY)
                finding = false;
            m_learningStep = 1;
            m_numPointsInBuffer = 0;
            // The buffer is emptied here so that learn points do not mix with the points of the
            // new run.
            m_pointBuffer.Reset();
            BuildExecutionQueue(finding, true);
            m_status = CommandStatus.Executing;
            TriggerUI();
            return true;
        }
        /// <summary>
        /// The manual-point layout check runs only at the LEARNING_MANUAL_POINTS stage; the prehit
        /// and clearance tests then run at every stage, and the first failure is returned, or
        /// FeatureSuccess.
        /// </summary>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure result;

            // Additional tests if we are in the manual points stage
            if (stage == CommandTestStage.LEARNING_MANUAL_POINTS )
            {
                // Validate that the two measured sides are at an angle to each other
                double[] pt0 = new double[3];
                double[] pt1 = new double[3];
                double[] pt2 = new double[3];
                double[] pt3 = new double[3];
                double[] dirA = new double[3];
                double[] dirB = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref pt0);
                m_pointBuffer.GetUncompedPoint(1, ref pt1);
                m_pointBuffer.GetUncompedPoint(2, ref pt2);
                m_pointBuffer.GetUncompedPoint(3, ref pt3);

                // Each side's direction is the difference of its two points: points 0 and 1 for
                // the first side, 2 and 3 for the second.
                NCMath.vminus(3, pt0, pt1, ref dirA);
                NCMath.vminus(3, pt2, pt3, ref dirB);
                // Adjust vectors so they both lie in the x-y plane of the machine coordinate system
                dirA[2] = dirB[2] = 0.0;

                double distA = NCMath.normalize(3, ref dirA);
               double distB = NCMath.normalize(3, ref dirB);
               double dAB = NCMath.dot(3, dirA, dirB);
               // Sides whose span, as returned by normalize, is 0.5 or less are rejected. With
               // both directions normalized, dAB is the cosine of the angle between the sides, so
               // a magnitude above 0.99 rejects sides within about 8.1 degrees of parallel or
               // antiparallel.
               if ( ( distA <= 0.5  )
                   || ( distB <= 0.5 )
                   || ( dAB > 0.99 )
                   || ( dAB < -0.99 ) )
                  return CommandTestFailure.BadPointDistributionError;
            }

            result = TestPrehit();
            if ( result != CommandTestFailure.FeatureSuccess )
                return result;

            result = TestClearancePlane(stage);
            if ( result != CommandTestFailure.FeatureSuccess )
                return result;

            return result;
        }
        /// <summary>
        /// Height of the nominal corner along the tip normal in part coordinates, plus the measured
        /// tip diameter and the prehit; for example normal (0,0,1), nominal Z 10, diameter 2 and
        /// prehit 1 give 13.
        /// </summary>
        public override double GetSafeHeight()
        {
            double[] normal = m_tip.NormalVector;
            MachineToPart(false, normal, ref normal);
            return NCMath.dot(3, normal, m_nominal.Position) + m_tip.Diameter_Measured + m_motion.m_prehit;
        }
        /// <summary>
        /// Returns true when no clearance plane is in use. Otherwise it computes the GetSafeHeight
        /// value, from the actual position while learning and from the nominal otherwise, and
        /// compares it with the plane from the programs manager.
        /// </summary>
        public override bool ClearanceHeightOkay(bool learning)
        {
            if (!m_useClearancePlane)
                return true;

            double[] normal = m_tip.NormalVector;
            MachineToPart(false, normal, ref normal);
            double point = 0;
            if (learning)
                point = NCMath.dot(3, normal, m_actual.Position);
            else
                point = NCMath.dot(3, normal, m_nominal.Position);
            point += m_tip.Diameter_Measured + m_motion.m_prehit;
            FeaturePlane plane = new FeaturePlane();
            ProgramsManager pm = Core.get_ProgramsManager();
            pm.ClearancePlaneForCommand(this, ref plane);
            // With a point at 13 and a plane height of 12 the check fails, sets UnderTolerance and
            // logs a command error; equal heights pass.
            if (point > plane.Height)
            {
                m_status = CommandStatus.UnderTolerance;
                AddError(ErrorLevel.Command, FailureReason.OneOfPointIsInvalid);
                return false;
            }
            return true;
        }
        /// <summary>
        /// If the programs manager reports no plane in use, a height is derived from the actual
        /// corner along the tip normal plus three prehits, so a height of 10 with prehit 1 gives
        /// 13. In either case m_useClearancePlane is then set, so later ClearanceHeightOkay calls
        /// compare against this plane.
        /// </summary>
        public override void SetLearnClearancePlane()
        {
            //ask programsmanager if it has a clearance plane, if not calculate it here
            ProgramsManager pm = Core.get_ProgramsManager();
            pm.ClearancePlaneForCommand(this, ref m_clearancePlane);
            if (!m_clearancePlane.ClearancePlaneUse)
            {
                double[] normal = m_tip.NormalVector;
                m_clearancePlane.Height = NCMath.dot(3, normal, m_actual.Position) + (3 * m_motion.m_prehit);
            }
            m_useClearancePlane = true;
        }
        /// <summary>
        /// Single learn steps need no work here: the step is ignored and the call always succeeds.
        /// </summary>
        public override bool Learn(int step)
        {
            return true;
        }
        /// <summary>
        /// Copies the actual corner into nominal, with the position passed through getSnapValue and
        /// the start angle taken from StartCornerAngle.
        /// </summary>
        public override void CopyLearnedToNominal()
        {
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Angle = getSnapAngleValue(m_actual.Angle);
            m_nominal.Angle = m_actual.Angle;
            m_nominal.Axis = m_actual.Axis;
            m_nominal.Normal = m_actual.Normal;
            // Reading StartCornerAngle rebuilds the feature transform with zero translation, which
            // replaces whatever transform was built before this call.
            m_nominalStartAngle = StartCornerAngle;
        }
        /// <summary>
        /// Clears the form error and delegates to ComputeCornerGeometry; a successful non-learning
        /// computation marks the command measured, and BuildExecutionQueue clears that mark again.
        /// </summary>
        public override bool ComputeGeometry(bool learning)
        {
            m_formError = 0.0;
            bool result = ComputeCornerGeometry( learning, true );
            if (result && !learning)
                m_isMeasured = true;
            return  result;
        }

        /// <summary>
        /// Returns true without computing while a learn is still collecting points, and false when
        /// the buffer is empty. Otherwise it computes the corner and sets the status from the
        /// learning flag, the result and m_measMode, then clears the buffer.
        /// </summary>
        public override bool Compute(bool learning)
        {
            if (m_currentLearnPoint >= 0)
            {
                //wait for next point
                return true;
            }

            if (m_numPointsInBuffer < 1)
            {
                //no points saved
                return false;
            }

            bool retVal = ComputeGeometry(learning);
            if (learning)
            {
                if (!retVal)
                    m_status = CommandStatus.UnderTolerance;
                else
                {
                    CopyLearnedToNominal();
                    if (m_measMode == MeasurementMode.LEARN_ONLY)
                    {
                        m_status = CommandStatus.LearnExecuted;
                        // The repeat is queued with suspendAfter true; m_setStatusDone is cleared
                        // after the call because BuildExecutionQueue itself sets it to true.
                        BuildExecutionQueue(true, false);
                        m_setStatusDone = false;
                    }
                    else
                    {
                        m_learnExecuting = false;
                        m_status = CommandStatus.Executed;
                    }
                }
            }
            else
            {
                m_learnExecuting = false;
                if (!retVal)
                    m_status = CommandStatus.UnderTolerance;
                else
                {
                    if (m_measMode == MeasurementMode.LEARN_ONLY)
                    {
                        //copy to nominal.
                        CopyLearnedToNominal();
                    }
                    m_status = CommandStatus.Executed;
                }
            }
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            // This runs after the branches above, so whenever m_setStatusDone is true and no learn
            // is executing it replaces any status they set, UnderTolerance included.
            if (m_setStatusDone && !m_learnExecuting)
                m_status = CommandStatus.Executed;
            return retVal;
        }
        /// <summary>
        /// Prepares a run: it resets the measured flag and the point buffer, checks the nominal
        /// clearance height unless finding, places the part and feature transforms at the nominal
        /// corner, then hands off to the ID or OD queue builder.
        /// </summary>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // InitializeLastPosition is called only when the run will suspend afterwards.
            if (suspendAfter)
                InitializeLastPosition();
            m_isMeasured = false;
            m_setStatusDone = true;
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            if(!finding)
            {
                if (!ClearanceHeightOkay(false))
                    return false;
            }

            if (finding)
            {
                m_learningStep = 1;
            }

            SetPartTransform();
            BuildFeatureTransform(m_nominal.Position );

            // Any value other than ID goes to the OD builder, whose third argument is false here.
            if (m_IDOD == DiameterType.ID)
                return BuildExecutionQueueCornerID(suspendAfter, finding);
            else
                 return BuildExecutionQueueCornerOD(suspendAfter, finding, false);
        }
        /// <summary>
        /// Switches the command to REPEAT_ONLY and builds a non-finding queue; the learn offset is
        /// fetched first only when suspending.
        /// </summary>
        public override bool Execute(bool suspend)
        {
            if (suspend)
                GetLearnOffset();
            m_measMode = MeasurementMode.REPEAT_ONLY;
            return BuildExecutionQueue(suspend,false);
        }
        public override bool IsFeature()
        {
            return true;
        }

        /// <summary>
        /// Each usable-axis flag comes directly from the report's axis selection, and XmlOutput
        /// uses these flags to decide which location lines to write.
        /// </summary>
        public override bool MeasuredUsableX()
        {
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

        /// <summary>
        /// A corner defines a point in every face and a line in none.
        /// </summary>
        public override bool DefinesPointInFace( MeasurementFace face)
        {
            return true;
        }
        public override bool DefinesLineInFace(MeasurementFace face)
        {
            return false;
        }
        /// <summary>
        /// Both report points are read before the base class builds its parameters; X, Y, Z, the
        /// corner angle and the start angle are then each evaluated as nominal against actual.
        /// </summary>
        protected override void BuildReportParameters()
        {
            double[] pointn = NominalReportPoint;
            double[] pointa = ActualReportPoint;

            base.BuildReportParameters();

            EvaluationStruct eval = m_report.getX();
            EvaluateParameter(ref eval, pointn[0], pointa[0], true);
            eval = m_report.getY();
            EvaluateParameter(ref eval, pointn[1], pointa[1], true);
            eval = m_report.getZ();
            EvaluateParameter(ref eval, pointn[2], pointa[2], true);
            eval = m_report.getAngle();
            EvaluateParameter(ref eval, NominalAngle, ActualAngle, true);
            eval = m_report.getStartAngle();
            EvaluateParameter(ref eval, NominalAngleStart, ActualAngleStart, true);
        }
        /// <summary>
        /// Creates a fresh corner of the same type and tip through the programs manager, then
        /// copies common state, nominal values, pattern size, side vectors, offsets and report
        /// settings into it.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager pm = Core.get_ProgramsManager();
            CommandCorner newGeo = pm.CreateCommand(Type, false, false, m_tip) as
                CommandCorner;
            CloneCommand(newGeo);
            CloneCommonProperties(newGeo);
            newGeo.IDOD = IDOD;
            newGeo.NominalNormal = NominalNormal;
            newGeo.PointsToMeasure = PointsToMeasure;
            newGeo.NominalMeasurePoint = NominalMeasurePoint;
            newGeo.NominalAngleStart = NominalAngleStart;
            newGeo.NominalAngle = NominalAngle;
            newGeo.PatternLength = PatternLength;
            newGeo.PatternWidth = PatternWidth;
            newGeo.FirstLineDir = m_firstLineDir;
            newGeo.SecondLineDir = m_secondLineDir;
            newGeo.FirstLineNormal = m_firstLineNormal;
            newGeo.SecondLineNormal = m_secondLineNormal;
            newGeo.Offset = m_offset;
            newGeo.CloneReport(m_report);
            return newGeo;
        }
        /// <summary>
        /// Offset1 to Offset4 map onto m_offset row by row, [0,0], [0,1], [1,0] and [1,1], and Save
        /// writes them as Length1 to Length4 in the same order.
        /// </summary>
        public override double Offset1
        {
            get
            {
                return m_offset[0, 0];
            }
            set
            {
                m_offset[0, 0] = value;
            }
        }
        public override double Offset2
        {
            get
            {
                return m_offset[0, 1];
            }
            set
            {
                m_offset[0, 1] = value;
            }
        }
        public override double Offset3
        {
            get
            {
                return m_offset[1, 0];
            }
            set
            {
                m_offset[1, 0] = value;
            }
        }
        public override double Offset4
        {
            get
            {
                return m_offset[1, 1];
            }
            set
            {
                m_offset[1, 1] = value;
            }
        }
        /// <summary>
        /// Recomputed on every read from the side directions in feature coordinates, using the Z
        /// part of first cross second. For example, first (1,0,0) and second (0,1,0) give Z 1 and
        /// so true, while parallel sides give 0 and false. The result is cached in m_isClockwise,
        /// and the setter ignores its value.
        /// </summary>
        public override bool IsClockwise
        {
            get
            {
                double[] normal = new double[3];
                double[] firstLineDir = new double[3];
                double[] secondLineDir = new double[3];

                PartToFeature(false, m_firstLineDir, ref firstLineDir);
                PartToFeature(false, m_secondLineDir, ref secondLineDir);
                NCMath.cross(firstLineDir, secondLineDir, ref normal);

                if (normal[2] > 0)
                    m_isClockwise = true;
                else
                    m_isClockwise = false;

                return m_isClockwise;
            }
            set
            {
                return;
            }
        }
        /// <summary>
        /// Writes the common data, then appends one element per value directly to xmlParent: the
        /// nominal centre, the start angle, both side directions and normals with three components
        /// each, and the four offsets with the first level as Depth.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            SaveCommons(xmlDoc, xmlParent);
            XmlElement elem = null;
            elem = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Nominal", m_nominal.Position, true, 3);
            elem = xmlDoc.CreateElement("StartAngle");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Nominal", m_nominalStartAngle, true);

            elem = xmlDoc.CreateElement("FirstSideDir");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Vector", m_firstLineDir, true, 3);
            elem = xmlDoc.CreateElement("SecondSideDir");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Vector", m_secondLineDir, true, 3);
            elem = xmlDoc.CreateElement("FirstSideNormal");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Vector", m_firstLineNormal, true, 3);
            elem = xmlDoc.CreateElement("SecondSideNormal");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Vector", m_secondLineNormal, true, 3);
            elem = xmlDoc.CreateElement("Lengths");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Length1", m_offset[0, 0], true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Length2", m_offset[0, 1], true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Length3", m_offset[1, 0], true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Length4", m_offset[1, 1], true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Depth", m_levels[0], true);
            // Report parameters are written only when ProgramsManager.FileVersion is above 0.
            if (ProgramsManager.FileVersion > 0)
            {
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }
        }
        /// <summary>
        /// Reads what Save writes; a missing element leaves the current value unchanged, and the
        /// value array is reused for every vector read.
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double dval = 0.0;
            LoadCommons(xmlDoc, xmlParent);
            double[] value = new double[3];
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", ref value))
                m_nominal.Position = value;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "StartAngle", "Nominal", out dval))
                m_nominalStartAngle = dval;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstSideDir", "Vector", ref value))
                value.CopyTo(m_firstLineDir, 0);
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondSideDir", "Vector", ref value))
                value.CopyTo(m_secondLineDir, 0);
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstSideNormal", "Vector", ref value))
                value.CopyTo(m_firstLineNormal, 0);
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondSideNormal", "Vector", ref value))
                value.CopyTo(m_secondLineNormal, 0);
            // The nominal angle is not read from the file but recomputed from the side directions,
            // from whatever the arrays hold; a negative result is shifted up, so -90 becomes 270.
            m_nominal.Angle = NCMath.AngleBetween3D( m_firstLineDir, m_secondLineDir );
            if ( m_nominal.Angle < 0.0 )
                m_nominal.Angle += 360.0;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Lengths", "Length1", out dval))
                m_offset[0, 0] = dval;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Lengths", "Length2", out dval))
                m_offset[0, 1] = dval;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Lengths", "Length3", out dval))
                m_offset[1, 0] = dval;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Lengths", "Length4", out dval))
                m_offset[1, 1] = dval;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Lengths", "Depth", out dval))
                m_levels[0] = dval;


            LoadReportParameters(xmlDoc, xmlParent);
        }
        /// <summary>
        /// Writes a FeatureCmd element holding the theoretical and measured centroids, converted
        /// through ArrayToInchUnit, and the theoretical normal. Location lines are added to xmlNode
        /// for each usable axis, and the angle line is always added.
        /// </summary>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            XmlElement elemRoot = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.CornerObject);
            XMLUtilities.AddProperty(xmlDoc, elemRoot, "ID", DisplayName);
            XMLUtilities.CreateElementXYZ(xmlDoc, elemRoot, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, elemRoot, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, elemRoot, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

            if (MeasuredUsableX())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PointTheoPosX, "X", DisplayName,
                    m_nominal.Position[0]
                    , m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            }
            if (MeasuredUsableY())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PointTheoPosY, "Y", DisplayName,
                    m_nominal.Position[1]
                    , m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            }
            if (MeasuredUsableZ())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PointTheoPosZ, "Z", DisplayName,
                    m_nominal.Position[2]
                    , m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            }
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.ParamAngle, "Angle", DisplayName,
                     m_nominal.Angle
                     , m_actual.Angle, m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, DisplayName);
        }
        public override bool NeedReported()
        {
            return true;
        }

        /// <summary>
        /// Derives each side's probing normal in feature XY from the perpendicular (y, -x, 0) of
        /// that side's direction. The perpendicular is flipped where needed to point along the
        /// other side's direction, which is negated for OD, and the results are converted back to
        /// part coordinates.
        /// </summary>
        public void ComputeHitDirection()
        {
            double[] direction1a = new double[3];
            double[] direction1b = new double[3];
            double[] directiona = new double[3];
            double[] directionb = new double[3];
            double[] computedDir = new double[3];

            PartToFeature(false, m_firstLineDir, ref directiona);
            PartToFeature(false, m_secondLineDir, ref directionb);
            // The copies are swapped on purpose: direction1a starts as the second side's direction
            // and direction1b as the first's, and each serves only as the reference for its
            // perpendicular.
            directionb.CopyTo(direction1a, 0);
            directiona.CopyTo(direction1b, 0);
            if (m_IDOD == DiameterType.OD)
            {
                NCMath.dscale(3, -1.0, ref direction1a);
                NCMath.dscale(3, -1.0, ref direction1b);
            }

            computedDir[0] = directiona[1];
            computedDir[1] = -directiona[0];
            computedDir[2] = 0.0;
            // For an ID corner with first side (1,0,0) and second side (0,1,0), the perpendicular
            // (0,-1,0) has dot -1 with (0,1,0) and flips to (0,1,0); for OD the reference is
            // (0,-1,0), so the perpendicular stays (0,-1,0).
            if (NCMath.dot(3, computedDir, direction1a) < 0.0)
                NCMath.dscale(3, -1.0, ref computedDir);
            computedDir.CopyTo(direction1a, 0);

            computedDir[0] = directionb[1];
            computedDir[1] = -directionb[0];
            computedDir[2] = 0.0;
            if (NCMath.dot(3, computedDir, direction1b) < 0.0)
                NCMath.dscale(3, -1.0, ref computedDir);
            computedDir.CopyTo(direction1b, 0);

            FeatureToPart(false, direction1a, ref m_firstLineNormal);
            FeatureToPart(false, direction1b, ref m_secondLineNormal);
            return;
        }
        /// <summary>
        /// Both get and set rebuild the feature transform with zero translation, so only rotation
        /// applies; the getter turns the first side direction into an angle, and the setter writes
        /// an angle back as that direction.
        /// </summary>
        public override double StartCornerAngle
        {
            get
            {
                double[] translate = new double[3];
                BuildFeatureTransform(translate);
                double[] dir = new double[3];
                PartToFeature(false, m_firstLineDir, ref dir);
                return Convert2DVectorToAngle(dir);
            }
            set
            {
                double[] translate = new double[3];
                BuildFeatureTransform(translate);
                double[] dir = new double[3];
                ConvertAngleTo2DVector(value, ref dir);
                FeatureToPart(false, dir, ref m_firstLineDir);
            }
        }
        /// <summary>
        /// Works like StartCornerAngle, but reads and writes the second side direction.
        /// </summary>
        public override double EndCornerAngle
        {
            get
            {
                double[] translate = new double[3];
                BuildFeatureTransform(translate);
                double[] dir = new double[3];
                PartToFeature(false, m_secondLineDir, ref dir);
                return Convert2DVectorToAngle(dir);
            }
            set
            {
                double[] translate = new double[3];
                BuildFeatureTransform(translate);
                double[] dir = new double[3];
                ConvertAngleTo2DVector(value, ref dir);
                FeatureToPart(false, dir, ref m_secondLineDir);
            }
        }
    }
}
