/*
 * Teaches a sphere's center on a machine whose probe sits on a rotary wrist, by probing the sphere
 * at one or more wrist angles and intersecting one line per angle. Construction reads the first
 * enabled wrist axis and the probe's angular offset from the (0,0,-1) direction, and Trigger then
 * captures the probe vector at the current wrist angle. StartLearn and LearnMeasure run Learn(11),
 * which probes along that vector from the taught position; Compute routes step 11 into Learn(12),
 * which queues four side hits around an estimated center. Compute step 12 fits a circle to those
 * hits and stores a line through its center along the rotated third axis. m_lineRecords persists
 * across passes and holds at most two lines; while it is empty, the pass also reads the stem
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;
using Utility.NC.Metrology;
using NCLiteCore.ExecuteManager;
using GlobalResource;

namespace NCLiteCore.Commands.FindSphereTool
{
    public class CommandTeachIn3DSphereWithWristHead : CommandSphere
    {
        // 20200317: This is to add 3-AXIS Sphere Teaching use when Wrist Head Machine Type is Set

        private double m_learnMoveHeight = 0;
        /// <summary>
        /// Center estimated in Learn step 12 from point 0 and the radii; the four side hits are
        /// laid out around it.
        /// </summary>
        double[] m_sphereCenter = new double[3];
        /// <summary>
        /// Point 0 of the calibration pass, kept in LearnMeasure; stem vectors are computed from
        /// it.
        /// </summary>
        double[] m_stemPoint = new double[3]; // Hit
        double[] m_stemVector = new double[3];

        /// <summary>
        /// Its offset from MachineAxesEnum.I is the 0-based index into ABC arrays and the axis
        /// argument of RotateVector2D. With no enabled wrist axis this default gives index 1.
        /// </summary>
        MachineAxesEnum m_wristAxis = MachineAxesEnum.I + 1;
        /// <summary>
        /// Set once at construction and subtracted from the wrist angle in GetMeasureAngle.
        /// </summary>
        double m_angleValueInZPlus = 0; //Distance to Zplus in degrees

        /// <summary>
        /// Tip normal copied in Trigger after the tip is set to the current wrist angle; the top
        /// probe, center estimate and hit layout all run along it.
        /// </summary>
        double[] m_probeVector = new double[3];
        /// <summary>
        /// The third and major axes rotated by the measure angle; they give the Z and X of the
        /// frame used for the circle fit.
        /// </summary>
        double[] m_zVector = new double[3];
        double[] m_xVector = new double[3];

        /// <summary>
        /// ABC reading of the wrist axis, taken from the single point handled in Compute step 0.
        /// </summary>
        double m_wristAngle = 0;

        /// <summary>
        /// One line per wrist ABC, oldest dropped beyond two. Because it persists between runs,
        /// later passes skip the stem reading and can intersect with the earlier line.
        /// </summary>
        List<LineRecord> m_lineRecords = new List<LineRecord>();

        public CommandTeachIn3DSphereWithWristHead(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            m_numPointsToMeasure = 4;
            m_searchDistance = Core.GlobalManager.SearchDistance;
            m_useClearancePlane = false;
            LoadWristHeadMachineSettings();
        }
        public override void Trigger()
        {
            SetProbeTipInWristAngle();
            // The vector is copied after the tip is set to the current wrist angle and before
            // base.Trigger, so every later move uses the wrist-rotated probe direction.
            m_tip.NormalVector.CopyTo(m_probeVector, 0);
            base.Trigger();
        }

        public override void SetProbeTipInWristAngle()
        {
            SetProbeTipInCurrentWristAngle();
        }

        public override void SetPartTransform()
        {
            SetPartTransformAsNone();
        }
        void LoadWristHeadMachineSettings()
        {
            // Data from MachineSettings.xml
            MachineManager machineManager = Core.MachineManager;
            AxisDef[] axesArray = machineManager.Axes;
            // The loop stops at the first enabled Wrist-type axis. If there is none, m_wristAxis
            // keeps its default and m_isClockwise is not touched here.
            foreach (AxisDef axDef in axesArray)
            {
                if (axDef.AxisEnabled == false)
                    continue;
                if (axDef.KinematicsType == AxisType.Wrist)
                {
                    m_wristAxis = axDef.MaptoNCGAxisID;
                    m_isClockwise = axDef.RotateDirection == RotaryDirection.CW;
                    break;
                }
            }

            // Move back probe rotary to zero degree and measure angle value
            double[] probeDirectVector = new double[3];
            TipManager tipManager = Core.TipManager;
            tipManager.GetProbeDirectionOffset(ref probeDirectVector);
            NCMath.normalize(3, ref probeDirectVector);

            double[] ZPlus = new double[3] { 0, 0, -1 };
            // RotDir signs the 2D angle by rotation direction: an angle of 10 degrees gives +10
            // for a CW wrist and -10 otherwise.
            double RotDir = m_isClockwise ? 1 : -1;
            m_angleValueInZPlus = RotDir * NCMath.AngleBetween2D(m_wristAxis - MachineAxesEnum.I, probeDirectVector, ZPlus); // 20200922 This has to work with either Wrist or Normal Rotary table.
        }
        private void InitLearningProcess()
        {
            // Both arrays are sized for two prompts. On later passes only index 0 is filled, which
            // matches m_totalLearnPoints being 1.
            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];
            int index = 0;
            // The wrist prompt prefixes only the first message shown and is cleared once it has
            // been used.
            string currentMessage = GlobalResource.StringRes.MSG_WRIST_FIND_CENTER_WRIST_TO_ANGLE + Environment.NewLine;

            // On the calibration pass the stem reading is prompted before the top position.
            if (m_lineRecords.Count == 0)
            {// calibration
                m_learningMessages[index] = currentMessage + GlobalResource.StringRes.MSG_SPH_TOOL_READ_STEM_DIR;
                m_learnPointType[index] = LearnPointType.RelativeMove;
                currentMessage = String.Empty;
                index++;
            }

            m_learningMessages[index] = currentMessage + GlobalResource.StringRes.MSG_WRIST_FIND_CENTER_POSITION_TOP;
            m_learnPointType[index] = LearnPointType.RelativeMove;

        }

        public double[] StemVector
        {
            get
            {
                return m_stemVector;
            }
            set
            {
                value.CopyTo(m_stemVector, 0);
            }
        }

        private void DetermineFace()
        {
            m_face = MeasurementFace.Top;
        }

        protected override void GetLearnOffset()
        {
            // Learning runs against a default-constructed work offset that is copied over
            // m_workOffset.
            WorkOffsets m_tempOffset = new WorkOffsets();
            m_tempOffset.CopyTo(ref m_workOffset);
        }


        public override bool StartLearn()
        {
            this.GetLearnOffset();
            CommonStartLearn();

            if (m_lineRecords.Count == 0) // Requires teaching both a stem reading and the top
                m_totalLearnPoints = 2;
            else
                m_totalLearnPoints = 1;

            m_currentLearnPoint = 0;
            InitLearningProcess();
            TriggerUI();

            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            if (m_searchDistance <= 0.0)
                return CommandTestFailure.SearchDistance;
            else
                return CommandTestFailure.None;
        }
        public override bool LearnMeasure()
        {
            // Clearing the counters ends the prompting before the automatic measurement starts.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            DetermineFace();
            DetermineAxes();

            if (m_lineRecords.Count == 0) // Read Point
            {
                // Only on the calibration pass is point 0 kept as the stem point for the later
                // stem-vector computation.
                m_pointBuffer.GetUncompedPoint(0, ref m_stemPoint);
            }

            Learn(11);

            TriggerUI();

            return true;
        }


        public override bool Learn(int step)
        {
            DetermineFace();
            DetermineAxes();
            // Face and axes are set first, because the clearance check and m_third depend on them.
            if (!ClearanceAndFaceOkay())
                return false;

            m_learningStep = step;
            m_status = CommandStatus.Compute;

            double[] prehitOrigin = new double[3];
            double[] TipPoint = new double[3];
            double NominalRadius = m_nominal.Radius;
            double ProbeRadius = m_tip.Radius_Nominal;

            switch (step)
            {
                case 11:
                    // The last buffered point is the taught position, and its coordinate on the
                    // third axis is kept as the learn move height.
                    int index = m_pointBuffer.NumberPoints - 1;
                    m_pointBuffer.GetUncompedPoint(index, ref m_startPoint);
                    m_learnMoveHeight = m_startPoint[m_third];
                    m_startPoint.CopyTo(TipPoint, 0);
                    // The prehit measure receives TipPoint and a point lying the search distance
                    // back along the probe vector. A move to TipPoint follows, and the queue ends
                    // in Compute status so that Compute step 11 runs next.
                    NCMath.delta(TipPoint, -m_searchDistance, m_probeVector, ref prehitOrigin);
                    int tag1 = this.CreatePrehitMeasureRequest(TipPoint, prehitOrigin, false, "", "");
                    int tag2 = this.CreateMoveRequest(TipPoint,"", "");
                    ExecuteQueue(tag1, tag2, CommandStatus.Compute, true);
                    break;

                case 12:
                    double[] stemPoint = new double[3];
                    m_pointBuffer.GetUncompedPoint(0, ref stemPoint);

                    // Point 0 is shifted back along the probe vector by the sphere radius plus the
                    // tip radius. For example, z=100 with probe (0,0,1) and radii 12.5 and 1 gives
                    // a center at z=86.5.
                    NCMath.delta(stemPoint, -(NominalRadius + ProbeRadius), m_probeVector, ref m_sphereCenter);

                    if (m_lineRecords.Count == 0)
                    {
                        // On the first pass only, the stem vector is the normalized difference
                        // between this estimate and the stem point; Compute step 12 refines it
                        // with a sphere fit.
                        NCMath.vminus(3, m_sphereCenter, m_stemPoint, ref m_stemVector);
                        NCMath.normalize(3, ref m_stemVector);
                    }

                    FindSphereCenter();

                    break;
            }

            return true;
        }

        /// <summary>
        /// Negative is CCW (when looking from top)
        /// Wrist angle is relative to Machine Origin (usually the first axis such as C/A/Y on mill machine), but machine angle should be changed to angle from machine origin 360-m_wristAngle. Not used though
        /// To convert to the actual machine angle/code value we need to know the center of the rotation axis.  Not Used though
        /// </summary>
        private double GetMeasureAngle()
        {
            // Example: a wrist reading of 30 with an offset of 10 gives 20.
            return m_wristAngle - m_angleValueInZPlus;
        }
        public override bool Compute(bool learning)
        {

            bool successful = false;
            DetermineFace();
            DetermineAxes();

            if (learning)
            {
                switch (m_learningStep)
                {
                    case 0:  // Find Angle
                        // Only a buffer holding exactly one point updates ActualABC and
                        // m_wristAngle; any other count leaves both unchanged.
                        if (m_pointBuffer.NumberPoints == 1)
                        {
                            double[] offSetABC = new double[3];
                            m_pointBuffer.GetABC(0, ref offSetABC);
                            ActualABC = offSetABC;

                            int Axis = m_wristAxis - MachineAxesEnum.I;
                            double wristAngle = offSetABC[Axis];
                            m_wristAngle = wristAngle;
                        }
                        break;

                    case 11:  // Find Point
                        // The step-11 probe has finished, so the side hits around the estimated
                        // center are queued next.
                        Learn(12);  // Find Sphere Center
                        break;

                    case 12:  // Find Sphere Center
                        double[] center_0 = new double[3];
                        double[] vector_0 = new double[3];

                        // On the calibration pass the stem vector is refitted from all buffered
                        // points before point 0 is removed.
                        if (m_lineRecords.Count == 0)
                            ComputeExactStemWithProbingPoints(); // Calibration
                        // Dropping point 0 leaves only the remaining hits for the plane and circle
                        // fits.
                        m_pointBuffer.RemovePoint(0);
                        ComputeCenter2DCircleWith4PointsProbing(ref center_0, ref vector_0);

                        //Remove Duplicating points at the same ABC angle.
                        for (int i = 0; i < m_lineRecords.Count; i++)
                        {
                            LineRecord closeWist = m_lineRecords[i];
                            if (NCMath.arrayEquals(closeWist.m_abcAngles, ActualABC) )
                            {
                                m_lineRecords.RemoveAt(i);
                            }
                        }

                        m_lineRecords.Add(new LineRecord(center_0, vector_0, ActualABC)); 
                        // Only the two newest lines are kept. After passes at 0, 90 and 180
                        // degrees, the records hold the 90 and 180 lines.
                        if (m_lineRecords.Count > 2)
                            m_lineRecords.RemoveAt(0);
                        ComputeSphereCenter3DByLinesIntersection();

                        m_status = CommandStatus.Done;
                        break;
                }
                // Success is reported once the step is handled; the fit helpers report their own
                // failures through AddError.
                successful = true;
                return successful;
            }
            else
                return successful;
        }

        // Estimate stem reading using measured hit OD & ID points
        private bool ComputeExactStemWithProbingPoints()
        {
            // Fit Circle Center
            double[] sphereCenter = new double[3];
            double xyError;
            double zError;
            m_pointBuffer.TransferBuffer3D(false);
            // A nonzero fit result is fatal, and m_stemVector then keeps its earlier value.
            if (NCMath.FitSphere(ref sphereCenter, out xyError, out zError) != 0)
            {
                AddError(ErrorLevel.Fatal, FailureReason.PointFitting);
                return false;
            }
            // stem reading = Wrist Head center - Sphere center
            NCMath.vminus(3, sphereCenter, m_stemPoint, ref m_stemVector);
            NCMath.normalize(3, ref m_stemVector);

            Console.WriteLine("estimate sphere stem is" + m_stemVector[0] + m_stemVector[1] + m_stemVector[2]);

            return true;
        }

        private bool ComputeSphereCenter3DByLinesIntersection()
        {
            double[] estimatePoint = new double[3];
            double[] sphereCenter = new double[3];

            for (int i = 0; i < 3; i++)
            {
                sphereCenter[i] = Double.NegativeInfinity;
            }

            // A single line fixes the center only across its direction. If the line is
            // axis-aligned (a component above 0.9999 in magnitude), its point is used with that
            // coordinate set to negative infinity, so (10,20,5) along (0,0,1) gives (10,20,-inf).
            // A tilted line leaves all three coordinates at negative infinity.
            if (m_lineRecords.Count == 1)
            { // if only one line, find Third axis. only works for first axis
                m_lineRecords[0].m_vector.CopyTo(estimatePoint, 0);
                NCMath.normalize(3, ref estimatePoint);
                for (int i = 0; i < 3; i++)
                {
                    if (Math.Abs(estimatePoint[i]) > 0.9999d)
                    {
                        m_lineRecords[0].m_center.CopyTo(sphereCenter, 0);
                        sphereCenter[i] = Double.NegativeInfinity;
                        break;
                    }
                }
            }
            else if (m_lineRecords.Count > 1 && !NCMath.arrayEquals(m_lineRecords[0].m_abcAngles, m_lineRecords[1].m_abcAngles))
            {
                sphereCenter = new double[3];
                double[] dummyArray = new double[3];
                NCMath.LineLineIntersect3D(m_lineRecords[0].m_center, m_lineRecords[0].m_vector, m_lineRecords[1].m_center, m_lineRecords[1].m_vector, ref sphereCenter, ref dummyArray); // Find Sphere Center
            }

            // Negative infinity marks every coordinate that the lines could not fix.
            m_actual.Position = sphereCenter;
            return true;
        }

        //Find Circle Center with probing.
        private bool ComputeCenter2DCircleWith4PointsProbing(ref double[] center, ref double[] vector)
        {
            double[] ptForPlane = new double[3];
            double[] normal = new double[3];
            double error;

            m_pointBuffer.TransferBuffer3D(false);

            // The fitted plane point becomes the origin of the frame in which the circle is
            // fitted.
            if (NCMath.FitPlane(ref ptForPlane, ref normal, out error) != 0)
            {
                AddError(ErrorLevel.Fatal, FailureReason.PointFitting);
                return false;
            }

            int Axis = m_wristAxis - MachineAxesEnum.I;

            // The major and third axes are rotated by the measure angle about wrist index Axis,
            // giving the frame's X and Z at the current wrist pose.
            NCMath.RotateVector2D(Axis, m_majorAxis, GetMeasureAngle(), ref m_xVector);
            NCMath.RotateVector2D(Axis, m_thirdAxis, GetMeasureAngle(), ref m_zVector);

            Transform transform = new Transform();
            transform.NewMat(m_zVector, ptForPlane, CoordinateSystem.Z);
            transform.BuildMat(m_xVector, CoordinateSystem.Z);
            CommandPointBuffer newBuffer = new CommandPointBuffer();

            // Each point is mapped into the frame with zero ABC so that the circle fit works in
            // the frame's X-Y plane.
            for (int i = 0; i < m_pointBuffer.NumberPoints; i++)
            {
                double[] pt = new double[3];
                double[] xPt = new double[3];
                double[] abcAngles = new double[3];
                m_pointBuffer.GetUncompedPoint(i, ref pt);

                transform.aaforw(true, pt, ref xPt);
                newBuffer.AddPoint(xPt, abcAngles, abcAngles, m_tip);
                System.Console.WriteLine("3D Point " + pt[0] + " " + pt[1] + " " + pt[2]);
                System.Console.WriteLine("Xformed  " + xPt[0] + " " + xPt[1] + " " + xPt[2]);
            }
            // The fit uses coordinates 0 and 1, with coordinate 2 as the out-of-plane one.
            newBuffer.TransferBuffer2D(false, 0, 1, 2);
            double x1;
            double y1;
            double zError;
            if (NCMath.FitCircle(out x1, out y1, out zError, out error) != 0)
            {
                AddError(ErrorLevel.Fatal, FailureReason.PointFitting);
                return false;
            }

            // The fitted center at frame height 0 is mapped back to machine coordinates. Together
            // with m_zVector it defines the line that is recorded for this wrist angle.
            double[] lineString = new double[3];
            lineString[0] = x1;
            lineString[1] = y1;
            lineString[2] = 0;
            transform.aaback(true, lineString, ref center);
            m_zVector.CopyTo(vector, 0);

            System.Console.WriteLine("Line point " + center[0] + " " + center[1] + " " + center[2]);
            System.Console.WriteLine("Line vector  " + vector[0] + " " + vector[1] + " " + vector[2]);
            return true;
        }


        private void FindSphereCenter()
        {
            int tag1 = 0;
            int tag2 = 0;
            m_numPointsToMeasure = 4;
            MeasureOneLevelFindCenter(m_sphereCenter, m_numPointsToMeasure, ref tag1, ref tag2);
            // The suspend request replaces the end tag, so the executed queue runs through the
            // suspend.
            tag2 = this.CreateSuspendRequest();
            this.ExecuteQueue(tag1, tag2, CommandStatus.Compute, false);
        }

        // This puts one level of Hits
        // m_sphereCenter is actual sphere center with the current tooltip.
        protected void MeasureOneLevelFindCenter(double[] sphereCenter, int numPointsInEquator, ref int tagStart, ref int tagEnd)
        {
            double[] prehitOrigin = new double[3];
            double[] preHitPosition = new double[3];
            double[] HitPosition = new double[3];
            double[] temp = new double[3];

            double ProbeRadius = m_tip.Radius_Nominal;
            double NominalRadius = m_nominal.Radius;

            // Hit directions are built in the stem-avoidance frame and mapped back, so the hits
            // are placed relative to the stem vector.
            Transform tstem = this.CreateStemAvoidaceTransform(sphereCenter, m_probeVector, m_stemVector);
            
            // With 4 points delta_ang is 90, which places hits at 45, 135, 225 and 315 degrees in
            // that frame.
            double delta_ang = 270.0 / (numPointsInEquator - 1);    // This is to make ~270 degree circle path at top. = 90 degree bottom curve(measure) + 90degree top curve (without Measure withouth back and forward) + 90/2 (start)
            double angle = 45.0;

            // Radius clears the sphere, the tip and the prehit, and it sets both the start point
            // above the center and each approach point.
            double Radius = NominalRadius + m_motion.m_prehit + ProbeRadius;
            double HitRadius = NominalRadius - m_motion.m_prehit;
            if (HitRadius < 0.0) HitRadius = 0.0;
            NCMath.delta(sphereCenter, Radius, m_probeVector, ref prehitOrigin); 
            tagStart = this.CreateMoveRequest(prehitOrigin, "", "");

            for (int i = 0; i < numPointsInEquator; i++)
            {

                preHitPosition[0] = NCMath.DCos(angle);
                preHitPosition[1] = NCMath.DSin(angle);
                preHitPosition[2] = 0;
                tstem.aaback(false, preHitPosition, ref preHitPosition);

                // temp is offset by Radius from the start point along the hit direction, so each
                // approach point is reached at the start level before probing.
                NCMath.delta(prehitOrigin, Radius, preHitPosition, ref temp);
                this.CreateMoveRequest(temp, "", "");

                NCMath.delta(sphereCenter, Radius, preHitPosition, ref HitPosition);
                // The probe is rotated to 360 minus the hit angle, for example 315 for the 45
                // degree hit.
                this.CreateProbeRotationRequest(360 - angle);

                // Each hit is measured from HitPosition toward the sphere center, then the probe
                // moves back to HitPosition and to temp.
                this.CreatePrehitMeasureRequest(HitPosition, sphereCenter, true, "", "");
                this.CreateMoveRequest(HitPosition, "", "");
                tagEnd = this.CreateMoveRequest(temp, "", "");
                angle += delta_ang;
            }
            // The final return to the start point becomes the end tag.
            tagEnd = this.CreateMoveRequest(prehitOrigin, "", "");
        }

        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
        }

        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE;
            }
        }
    }
}
