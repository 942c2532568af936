/*
 * Runs a point measurement along a direction learned from the part rather than along a machine
 * axis. In automatic mode, learning takes two hit-plane points, and LearnMeasure turns their
 * normalized difference into the measuring axis. It then queues three prehit hits around the first
 * point, and ComputeGeometry fits a plane through them to get the position and normal. In manual
 * mode, and at run time, BuildExecutionQueue probes once at the nominal point along the nominal
 * normal, and ComputeGeometry compensates that single hit with the stored normal. Save and Load
 * persist the IsVector flag on top of the base command data.
 */
using System;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using NCLiteCore.Features;
using NCLiteCore.Commands;
using NCLiteCore.MathRoutines;
using NCLiteCore.ExecuteManager;
using CtrlrInterface;
using Utility.NC.Metrology;
using GlobalResource;

namespace NCLiteCore.Commands
{
    public class CommandSkewedPoint : CommandPoint
    {
        /// <summary>
        /// Written by Save, read by Load and exposed through IsVector; no geometry code here reads
        /// it.
        /// </summary>
        public bool m_isVector = false;
        /// <summary>
        /// Set by LearnMeasure to the normalized vminus of the first and second learned points, and
        /// later used by ComputeGeometry to orient the fitted plane normals.
        /// </summary>
        private double[] m_learnedVector = new double[3];

        /// <summary>
        /// Sets up a single point on one level and two learning steps. In manual mode the steps are
        /// a regular point followed by a hit-plane point; otherwise both steps are hit-plane
        /// positions.
        /// </summary>
        public CommandSkewedPoint(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            m_categoryType = CommandType.Skewed;
            m_createdType = CommandType.SkewedPoint;

            m_nominal = new FeaturePoint();
            m_actual = new FeaturePoint();
            m_commandType = ctype;
            m_useAxisMeasurement = false;

            m_numPointsToMeasure = 1;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 1;
            m_numLevels = 1;

            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];

            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_POINT_MEASURE;
                m_learnPointType[0] = LearnPointType.RegularPoint;

                m_learningMessages[1] = StringRes.MSG_SKEWED_POINT_MEASURE2;
                m_learnPointType[1] = LearnPointType.HitPlane;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_SKEWED_POINT_POS1;
                m_learnPointType[0] = LearnPointType.HitPlane;

                m_learningMessages[1] = StringRes.MSG_SKEWED_POINT_POS2;
                m_learnPointType[1] = LearnPointType.HitPlane;
            }
        }

        /// <summary>
        /// Builds fresh arrays with the same choices as the constructor, so a change to
        /// Core.ManualPoints() after construction reaches the learning prompts.
        /// </summary>
        public override void UpdateLearningMessages()
        {
            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];

            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_POINT_MEASURE;
                m_learnPointType[0] = LearnPointType.RegularPoint;

                m_learningMessages[1] = StringRes.MSG_SKEWED_POINT_MEASURE2;
                m_learnPointType[1] = LearnPointType.HitPlane;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_SKEWED_POINT_POS1;
                m_learnPointType[0] = LearnPointType.HitPlane;

                m_learningMessages[1] = StringRes.MSG_SKEWED_POINT_POS2;
                m_learnPointType[1] = LearnPointType.HitPlane;
            }
        }

        public override bool StartLearn()
        {
            GetLearnOffset();
            CommonStartLearn();

            // Two learn points, matching the two message and type entries.
            m_totalLearnPoints = 2;


            double[] xform = new double[3];
            BuildFeatureTransform(xform);

            // In manual mode the first measure request is executed at once, using the same id as
            // both start and end of the range.
            if (m_manualPoints)
            {
                int reqId1 = CreateManualMeasureRequest(false);
                m_executeManager.Execute(reqId1, reqId1);
            }

            m_setStatusDone = false;
            m_status = CommandStatus.CommandLearning;
            TriggerUI();
            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // The nominal receives the snapped actual position, not the raw one.
            m_nominal.Position = getSnapValue(m_actual.Position);
        }

        public override bool LearnMeasure()
        {
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_setStatusDone = true;
            // The nominal is taken from the actual position before either branch queues new
            // motion.
            m_nominal.Position = m_actual.Position;

            SetLearnClearancePlane();

            if (Core.ManualPoints())
            {
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                // Manual learning reuses the run-time queue, with a suspend after it.
                m_learningStep = 1;
                bool bResult = BuildExecutionQueue(true, false);
                if (bResult)
                {
                    m_status = CommandStatus.CommandLearning;
                }
                else
                    return false;

            }
            else
            {
                double[] pt1 = new double[3];
                double[] pt1Uncomped = new double[3];
                double[] pt2Uncomped = new double[3];
                // Indexes 0 and 1 hold the two learned points, read uncompensated.
                m_pointBuffer.GetUncompedPoint(0, ref pt1Uncomped);
                m_pointBuffer.GetUncompedPoint(1, ref pt2Uncomped);

                double[] vector = new double[3];
                NCMath.vminus(3, pt1Uncomped, pt2Uncomped, ref vector);
                NCMath.normalize(3, ref vector);
                m_learnedVector = vector;
                // The learned direction also becomes the measuring axis used by every prehit
                // below.
                m_thirdAxis = vector;

                // These seeds are overwritten by GetPerpendicularVectors with two directions
                // derived from the learned vector. The three hits lie at pt1, pt1 plus 3 along the
                // first direction, and pt1 plus 3 along the second. For an axis of (0,0,1) and
                // outputs of (1,0,0) and (0,1,0), that gives pt1, pt1+(3,0,0) and pt1+(0,3,0).
                double[] tmp1X = new double[] { 1, 0, 0 };
                double[] tmp1Y = new double[] { 0, 0, 1 };
                NCMath.GetPerpendicularVectors(vector, ref tmp1X, ref tmp1Y);

                double prehitPartOffset = 3.0;


                double[] prehitDir = new double[3];
                // Each prehit target is found by delta from the hit point, using minus
                // SearchDistance along the learned axis.
                NCMath.delta(pt1Uncomped, SearchDistance * (-1), m_thirdAxis, ref prehitDir);
                // The id of this first move is the start of the executed range.
                int clrReq1 = CreateMoveRequest(pt1Uncomped, "", "");
                CreatePrehitMeasureRequest(pt1Uncomped, prehitDir, false, "", "");

                NCMath.delta(pt1Uncomped, prehitPartOffset, tmp1X, ref pt1);

                CreateMoveRequest(pt1, "", "");
                NCMath.delta(pt1, SearchDistance * (-1), m_thirdAxis, ref prehitDir);
                CreatePrehitMeasureRequest(pt1, prehitDir, false, "", "");

                // Returns to the first point between the offset hits.
                CreateMoveRequest(pt1Uncomped, "", "");
                NCMath.delta(pt1Uncomped, prehitPartOffset, tmp1Y, ref pt1);

                CreateMoveRequest(pt1, "", "");
                NCMath.delta(pt1, SearchDistance * (-1), m_thirdAxis, ref prehitDir);
                CreatePrehitMeasureRequest(pt1, prehitDir, false, "", "");

                int clrReq2 = CreateMoveRequest(pt1Uncomped, "", "");
                m_useClearancePlane = false;

                // The learned points were already read above, so clearing here leaves the buffer
                // holding only the three plane hits that ComputeGeometry fits.
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                // Outside scanning, a suspend ends the queue and its id becomes the range end; in
                // scanning the final move is the end.
                if (m_measMode != MeasurementMode.Scanning)
                    clrReq2 = CreateSuspendRequest();

                ExecuteQueue(clrReq1, clrReq2, CommandStatus.CommandMeasuring, true);

                m_learningStep = 1;
                m_status = CommandStatus.CommandLearning;
            }

            TriggerUI();
            return true;
        }


        /// <summary>
        /// At the LearnMeasure stage it rejects two learned points that agree within
        /// Core.doubleEqualResolution on all three coordinates. Their difference would be a zero
        /// vector with no direction to normalize. Every stage then applies the prehit test.
        /// </summary>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure ret;

            if (stage == CommandTestStage.LearnMeasure)
            {
                double[] xyz1 = new double[3];
                double[] xyz2 = new double[3];
                m_pointBuffer.GetUncompedPoint(0, ref xyz1);
                m_pointBuffer.GetUncompedPoint(1, ref xyz2);
                if (Math.Abs(xyz1[0] - xyz2[0]) < Core.doubleEqualResolution && Math.Abs(xyz1[1] - xyz2[1]) < Core.doubleEqualResolution && Math.Abs(xyz1[2] - xyz2[2]) < Core.doubleEqualResolution)
                {
                    return CommandTestFailure.SamePoints;
                }
            }
            ret = TestPrehit();
            if (ret != CommandTestFailure.Passed)
                return ret;

            return ret;
        }


        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;
            m_setStatusDone = true;
            // A count below one is a fatal error before any motion is queued.
            if (m_numPointsToMeasure < 1)
            {
                AddError(ErrorLevel.ErrLevelFatal, FailureReason.ErrBadNumPts);
                return false;
            }
            if (finding)
            {
                m_learningStep = 1;
            }

            // A failed clearance check returns false before any request is created.
            if (!ClearanceHeightOkay(false))
                return false;

            SetPartTransform();

            BuildFeatureTransform(NominalMeasurePoint);

            double[] nom_part_cur = new double[3];
            PartToFeature(true, NominalMeasurePoint, ref nom_part_cur);

            // The nominal normal is normalized and then carried into the feature frame as a
            // direction, using false, while points use true.
            double[] tvec = NominalNormal;
            NCMath.normalize(3, ref tvec);
            PartToFeature(false, tvec, ref m_thirdAxis);

            double[] thirdAxisDir = m_thirdAxis;
            double[] nominalMeasurePoint = new double[3];
            double tipRadius = m_tip.Radius_Measured;
            int ret = 0;
            int clrReqId = 0;

            NCMath.vcopy(3, nom_part_cur, ref nominalMeasurePoint);
            // For example, a prehit of 2 and a tip radius of 1 give a range of 3 and a second
            // distance of -1.
            double measRange = m_motion.m_prehit + tipRadius;

            // ret receives the first request id, and the returned id marks the last request unless
            // a suspend replaces it.
            clrReqId = CreateMoveMeasureRequest(nominalMeasurePoint, measRange, tipRadius - m_motion.m_prehit, thirdAxisDir, true, ref ret, true);

            m_currentLearnPoint = -1;

            if (suspendAfter)
                clrReqId = CreateSuspendRequest();
            ExecuteQueue(ret, clrReqId, CommandStatus.CommandMeasuring, true);
            return true;
        }

        public override bool ComputeGeometry(bool learning)
        {
            double[] ptInPart = new double[3];

            double[] plnNormalInPart = new double[3];
            if (learning)
            {
                m_formError = 0.0;
                double[] cp = new double[3];
                double rms;

                // Two fits are made. The first, on uncompensated data, gives a normal used to
                // compensate each point for the tip; the second, on compensated data, gives the
                // final normal.
                m_pointBuffer.TransferBuffer3D(false);
                if (NCMath.FitPlane(ref cp, ref plnNormalInPart, out rms) != 0)
                {
                    AddError(ErrorLevel.ErrLevelFatal, FailureReason.ErrPlaneNotFound);
                    return false;
                }
                // Flips the normal to agree with the learned direction; a dot product of -0.9, for
                // example, scales the normal by -1.
                if (NCMath.dot(3, m_learnedVector, plnNormalInPart) < 0.0)
                {
                    NCMath.dscale(3, -1.0, ref plnNormalInPart);
                }
                for (int i = 0; i < m_numPointsInBuffer; i++)
                    m_pointBuffer.CompensatePoint(i, plnNormalInPart);

                // The reported position is the first compensated hit, the one taken at the learned
                // point.
                m_pointBuffer.GetCompedPoint(0, ref ptInPart);

                m_pointBuffer.TransferBuffer3D(true);
                //fit for direction.
                if (NCMath.FitPlane(ref cp, ref plnNormalInPart, out rms) != 0)
                {
                    AddError(ErrorLevel.ErrLevelFatal, FailureReason.ErrPlaneNotFound);
                    return false;
                }
                if (NCMath.dot(3, m_learnedVector, plnNormalInPart) < 0.0)
                {
                    NCMath.dscale(3, -1.0, ref plnNormalInPart);
                }

                NCMath.normalize(3, ref plnNormalInPart);

                FeatureToPart(true, ptInPart, ref ptInPart);
                FeatureToPart(false, plnNormalInPart, ref plnNormalInPart);

                m_actual.Position = ptInPart;

                m_actual.Normal = plnNormalInPart;
                // The nominal normal is also overwritten, so later run-time measurements probe
                // along the learned plane normal.
                m_nominal.Normal = plnNormalInPart;
            }
            else
            {
                // At run time the single hit is compensated with the nominal normal, converted
                // into the feature frame.
                PartToFeature(false, m_nominal.Normal, ref plnNormalInPart);
                m_pointBuffer.CompensatePoint(0, plnNormalInPart);

                m_pointBuffer.GetCompedPoint(0, ref ptInPart);
                FeatureToPart(true, ptInPart, ref ptInPart);
                m_actual.Position = ptInPart;
                m_actual.Normal = m_nominal.Normal;
                m_isMeasured = true;
            }

            // The clearance check runs only while learning with no learn point active.
            if (learning && m_currentLearnPoint < 0)
            {
                if (!ClearanceHeightOkay(learning))
                    return false;
            }
            return true;
        }

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            base.Save(xmlDoc, xmlParent);

            XmlElement xeDataElement = null;
            xeDataElement = xmlDoc.CreateElement("IsVector");
            xmlParent.AppendChild(xeDataElement);
            // Boolean ToString gives "True" or "False", which Load compares against.
            XMLUtilities.AddAttribute(xmlDoc, xeDataElement, "Value", m_isVector.ToString(), true);
        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            base.Load(xmlDoc, xmlParent);

            string value = "";
            // Only the exact string "True" sets the flag; any other value clears it, and a missing
            // element leaves the flag unchanged.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "IsVector", "Value", out value))
                m_isVector = value == "True" ? true : false;
        }

        /// <summary>
        /// The getter returns Undefined whatever the setter has stored in m_face.
        /// </summary>
        public override MeasurementFace Face
        {
            get
            {
                return MeasurementFace.Undefined;
            }
            set
            {
                m_face = value;
            }
        }

        public bool IsVector
        {
            get { return m_isVector; }
            set { m_isVector = value; }
        }
    }
}
