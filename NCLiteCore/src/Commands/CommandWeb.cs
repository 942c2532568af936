/*
 * Measures a feature bounded by two opposite sides. Two points on the first side define a line and
 * one point on the opposite side gives the separation, or width. When learning, StartLearn asks
 * for three points, LearnMeasure turns them into nominal axis, width, position and width vector,
 * then calls BuildExecutionQueue to plan a probing run. Compute then calls ComputeGeometry on the
 * buffered points to fill the actual feature, sets the review status and clears the buffer. The
 * nominal and actual features, m_length, m_length2 and m_widthVector are shared by these steps and
 * by Save, Load, Clone, reporting and XmlOutput.
 */
using GlobalResource;
using HelperLib;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;
using System;
using System.Xml;
using Utilities;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands
{
    /// <summary>
    /// Command for the two-sided feature. The nominal and actual FeatureWeb objects hold position,
    /// axis and width, while m_length and m_length2 hold the offsets along the axis used to place
    /// the probe hits.
    /// </summary>
    public class CommandWeb : CommandFeature
    {
        /// <summary>
        /// Sets up three learn points; the prompts and point kinds depend on whether
        /// Core.ManualPoints() is set. m_currentLearnPoint starts at -1, which Compute reads as no
        /// learn point in progress.
        /// </summary>
        public CommandWeb(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip) : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeatureWeb();
            m_actual = new FeatureWeb();
            m_commandType = ctype;
            m_createdType = CommandType.WEBDISK;
            m_numPointsInBuffer = 0;
            m_numLevels = 1;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[3];
            m_learnPointType = new LearnPointType[3];

            // Manual points are touched by the operator, so every learn point is
            // LEARN_TOUCH_LOCATION. Otherwise every point is a LEARN_MOVE_LOCATION position and is
            // probed later by the generated queue.
            if (Core.ManualPoints())
            {

                m_learningMessages[0] = StringRes.MSG_WEB_MEASURE_FIRST_SIDE_FIRST_POINT;
                m_learningMessages[1] = StringRes.MSG_MEASURE_FIRST_SIDE_SECOND_POINT;
                m_learningMessages[2] = StringRes.MSG_WEB_MEASURE_SECOND_SIDE;

                m_learnPointType[0] = LearnPointType.LEARN_TOUCH_LOCATION;
                m_learnPointType[1] = LearnPointType.LEARN_TOUCH_LOCATION;
                m_learnPointType[2] = LearnPointType.LEARN_TOUCH_LOCATION;

            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_WEB_POSITION_FIRST_SIDE_FIRST_POINT;
                m_learningMessages[1] = StringRes.MSG_WEB_POSITION_FIRST_SIDE_SECOND_POINT;
                m_learningMessages[2] = StringRes.MSG_WEB_POSITION_SECOND_SIDE;

                m_learnPointType[0] = LearnPointType.LEARN_MOVE_LOCATION;
                m_learnPointType[1] = LearnPointType.LEARN_MOVE_LOCATION;
                m_learnPointType[2] = LearnPointType.LEARN_MOVE_LOCATION;
            }

        }

        /// <summary>
        /// Starts learning three points. The feature transform is built at the origin, so the learn
        /// points are read in that frame. With manual points a manual measure request is queued and
        /// run at once, before the UI is triggered.
        /// </summary>
        public override bool StartLearn()
        {
            GetLearnOffset();

            CommonStartLearn();


            m_totalLearnPoints = 3;

            double[] center = new double[3];
            BuildFeatureTransform(center);

            if (m_manualPoints)
            {
                int plistID = CreateManualMeasureRequest(false);
                m_executeManager.Execute(plistID, plistID);
            }

            TriggerUI();


            return true;


        }

        /// <summary>
        /// Turns the three learned points into the nominal feature and then builds and starts the
        /// measuring queue. Returns false if the first two points are closer than 0.005 in XY, if
        /// the clearance height check fails, or if BuildExecutionQueue returns false.
        /// </summary>
        public override bool LearnMeasure()
        {
            // Clears learn point tracking so that Compute no longer returns early and runs the
            // geometry step when the measured points arrive.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            double[] lvec = new double[3];
            double[] wvec = new double[3];
            double[] p1 = new double[3];
            double[] p2 = new double[3];
            double[] p3 = new double[3];
            double[] mp = new double[3];
            double[] np = new double[3];

            // Holds Radius_Measured; its double is taken off the width and is used again when the
            // position is offset.
            double diameter = m_tip.Radius_Measured;


            m_pointBuffer.GetUncompedPoint(0, ref p1);
            m_pointBuffer.GetUncompedPoint(1, ref p2);
            m_pointBuffer.GetUncompedPoint(2, ref p3);

            // The line direction runs from the second point to the first. Z is zeroed, so the
            // direction, length and width below are all taken in the XY plane.
            NCMath.vminus(3, p1, p2, ref lvec);
            lvec[2] = 0;


            NCMath.normalize(3, ref lvec);
            m_length = NCMath.PointPointDistance2D(2, p1, p2);
            if (m_length < 0.005) return false;

            double[] zAxis = new double[3] { 0, 0, 1 };

            // Crossing the line direction with +Z gives a horizontal normal to the first side.
            // Example: lvec (1,0,0) gives wvec (0,-1,0).
            NCMath.cross(lvec, zAxis, ref wvec);


            Console.WriteLine("------------Measure {0} --------------", DisplayName);
            Console.WriteLine("First Point: ({0}, {1}, {2})", p1[0], p1[1], p1[2]);
            Console.WriteLine("Second Point: ({0}, {1}, {2})", p2[0], p2[1], p2[2]);
            Console.WriteLine("Line Vector: ({0}, {1}, {2})", lvec[0], lvec[1], lvec[2]);
            Console.WriteLine("ThirdAxis Vector: ({0}, {1}, {2})", m_thirdAxis[0], m_thirdAxis[1], m_thirdAxis[2]);


            NCMath.vminus(3, p3, p1, ref mp);


            // Makes wvec point from the first side toward the third point. Example: p1 (0,0), p3
            // (5,12) and wvec (0,-1) give dot -12, so wvec flips to (0,1).
            if (NCMath.dot(3, mp, wvec) < 0) NCMath.dscale(3, -1, ref wvec);
           
            Console.WriteLine("Width Vector: ({0}, {1}, {2})", wvec[0], wvec[1], wvec[2]);

            // Width is the XY distance from p3 to the line through p1, less twice the radius.
            // Example: a distance of 12 with radius 1 gives width 10.
            m_nominal.Width = NCMath.PointLineDistance2D(2, p1, lvec, p3, ref np) - 2 * diameter;
            // The position starts at p1, moves by -(0.5*width + radius) along wvec and then by
            // half the length along lvec. With the numbers above that is 6 units against wvec from
            // p1.
            NCMath.delta(p1, -0.5 * m_nominal.Width - diameter, wvec, ref np);
            NCMath.delta(np, 0.5 * m_length, lvec, ref np);
            // m_length2 is what NCMath.ProjectedDistance2D returns for p3 against that position
            // along lvec. BuildExecutionQueue uses it as the axial offset of the opposite-side
            // hit.
            m_length2 = NCMath.ProjectedDistance2D(2, np, lvec, p3, ref mp);


            Console.WriteLine("Width Vector: ({0}, {1}, {2})", wvec[0], wvec[1], wvec[2]);
            Console.WriteLine("Center Point: ({0}, {1}, {2})", np[0], np[1], np[2]);

            // Axis and width vector are converted as directions (false) and the position as a
            // point (true), so only the position takes up the translation.
            FeatureToPart(false, lvec, ref lvec);
            m_nominal.Axis = lvec;
            FeatureToPart(true, np, ref np);
            m_nominal.Position = np;
            FeatureToPart(false, wvec, ref m_widthVector);

            Console.WriteLine("Line Vector in Part: ({0}, {1}, {2})", lvec[0], lvec[1], lvec[2]);
            Console.WriteLine("Center Point in Part: ({0}, {1}, {2})", np[0], np[1], np[2]);


            // If the clearance check fails, ClearanceHeightOkay has already set the error status
            // and added the error.
            if (!ClearanceHeightOkay(true))
                return false;



            SetLearnClearancePlane();

            // Scan mode runs without a suspend request at the end. Finding mode, which shrinks the
            // probe spacing in BuildExecutionQueue, is used only when points are not manual.
            bool suspendAfter = true;
            if (m_measMode == MeasurementMode.SCAN) suspendAfter = false;
            bool finding = true;

            if (Core.ManualPoints()) finding = false;

            m_learningStep = 1;

            this.BuildExecutionQueue(suspendAfter, finding);
            m_status = CommandStatus.UI_STATE_EXECUTING;
            TriggerUI();

            return true;
        }

        /// <summary>
        /// Returns the first failure found, or NONE. Learning checks the raw points; measurement
        /// and execution also need a positive nominal width, and every stage then runs the prehit
        /// and clearance-plane tests.
        /// </summary>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            if (stage == CommandTestStage.TEST_LEARNING)
            {
                double[] p1 = new double[3];
                double[] p2 = new double[3];
                double[] pO = new double[3];
                double[] dir = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref p1);
                m_pointBuffer.GetUncompedPoint(1, ref p2);
                m_pointBuffer.GetUncompedPoint(2, ref pO);

                // The XY distance between the first two points must exceed 0.5, and the third
                // point, with z dropped, must lie more than 0.5 from their line. p2 is reused as
                // the foot-point output once dir has been built.
                NCMath.vminus(3, p1, p2, ref dir);
                dir[2] = 0.0;
                pO[2] = 0;
                double diff = NCMath.normalize(3, ref dir);
                double dist = NCMath.PointLineDistance2D(2, p1, dir, pO, ref p2);

                if (diff <= 0.5)
                    return CommandTestFailure.POINTS_TOO_CLOSE;

                if (dist <= 0.5)
                    return CommandTestFailure.POINTS_COLLINEAR;

            }

            if (stage == CommandTestStage.TEST_MEASUREMENT || stage == CommandTestStage.TEST_EXECUTION)
            {
                if (m_nominal.Width <= 0)
                {
                    return CommandTestFailure.INVALID_SLOT_WIDTH;
                }
            }



            CommandTestFailure failure = TestPrehit();
            if (failure != CommandTestFailure.NONE) return failure;

            failure = TestClearancePlane(stage);
            if (failure != CommandTestFailure.NONE) return failure;

            return failure;

        }

        /// <summary>
        /// Height in part coordinates, measured along the tip normal: the nominal point projected
        /// on the normal, plus Diameter_Measured and the prehit distance. Example: a projection of
        /// 10, a tip of 2 and a prehit of 1 give 13.
        /// </summary>
        public override double GetSafeHeight()
        {
            double[] normal = m_tip.NormalVector;
            MachineToPart(false, normal, ref normal);
            double safeheight = NCMath.dot(3, normal, NominalMeasurePoint);
            safeheight += m_tip.Diameter_Measured + m_motion.m_prehit;
            return safeheight;

        }

        /// <summary>
        /// Passes at once when no clearance plane is used. Otherwise it repeats the GetSafeHeight
        /// sum and fails, setting the error status and adding an insufficient-clearance error, when
        /// that height is above the command's clearance plane.
        /// </summary>
        public override bool ClearanceHeightOkay(bool learning)
        {
            if (!m_useClearancePlane)
                return true;

            double[] normal = m_tip.NormalVector;
            MachineToPart(false, normal, ref normal);
            double safeheight = NCMath.dot(3, normal, NominalMeasurePoint);
            safeheight += m_tip.Diameter_Measured + m_motion.m_prehit;

            FeaturePlane plane = new FeaturePlane();
            ProgramsManager prgMgr = Core.ProgramsManager;
            prgMgr.ClearancePlaneForCommand(this, ref plane);
            if (safeheight > plane.Height)
            {
                m_status = CommandStatus.UI_STATE_ERROR;
                AddError(ErrorLevel.ERROR_FAILURE, FailureReason.FAIL_INSUFFICIENT_CLEARENCE_HEIGHT);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Reads the clearance plane for this command. If that plane is not in use, its height is
        /// set to the projected nominal point plus three prehits, on the Z axis. Example: 10 + 3*2
        /// = 16. In both cases the clearance plane is then marked in use.
        /// </summary>
        public override void SetLearnClearancePlane()
        {
            ProgramsManager prgMgr = Core.ProgramsManager;

            prgMgr.ClearancePlaneForCommand(this, ref m_clearancePlane);
            if (!m_clearancePlane.ClearancePlaneUse)
            {
                double[] normal = m_tip.NormalVector;
                MachineToPart(false, normal, ref normal);
                double safeheight = NCMath.dot(3, normal, NominalMeasurePoint);

                m_clearancePlane.Height = safeheight + 3 * m_motion.m_prehit;
                m_clearAxis = MachineAxesEnum.z;
            }

            m_useClearancePlane = true;

        }
        public override bool Learn(int step)
        {
            return true;
        }

        /// <summary>
        /// Copies the actual position, width and axis into the nominal values after snapping them
        /// with getSnapValue and getSnapVectorValue.
        /// </summary>
        public override void CopyLearnedToNominal()
        {
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Width = getSnapValue(m_actual.Width);
            m_nominal.Axis = getSnapVectorValue(m_actual.Axis);
        }

        /// <summary>
        /// Computes the actual feature from the three buffered points and always returns true. Only
        /// the learning call sets m_length and the stored width vector; any other call reuses
        /// m_length from learning and marks the command measured at the end.
        /// </summary>
        public override bool ComputeGeometry(bool learning)
        {

            double[] p = new double[3];
            double[] p1 = new double[3];
            double[] p2 = new double[3];
            double[] p3 = new double[3];
            double[] lvec = new double[3];
            double[] wvec = new double[3];
            double[] onP = new double[3];

            m_pointBuffer.GetUncompedPoint(0, ref p1);
            m_pointBuffer.GetUncompedPoint(1, ref p2);
            m_pointBuffer.GetUncompedPoint(2, ref p3);
            m_formError = 0.0;

            NCMath.vminus(3, p1, p2, ref lvec);
            // wvec is lvec turned a quarter turn, (ly, -lx), the same as lvec crossed with +Z. It
            // is flipped below so that it points from the first point toward the third.
            lvec[2] = wvec[2] = 0;
            wvec[0] = lvec[1];
            wvec[1] = -lvec[0];

            double[] tmp = new double[3];
            NCMath.vminus(3, p3, p1, ref tmp);

            NCMath.normalize(3, ref wvec);
            NCMath.normalize(3, ref tmp);

            if (NCMath.dot(3, tmp, wvec) < 0)
                NCMath.dscale(3, -1, ref wvec);

            if (learning)
            {
                FeatureToPart(false, wvec, ref m_widthVector);

                // normalize returns the length before scaling, so this both makes lvec a unit
                // vector and stores the first-side length. It runs only in the learning branch.
                m_length = NCMath.normalize(3, ref lvec);
            }




            // The two first-side points are compensated along wvec and the opposite point along
            // the reversed vector. wvec stays reversed after this, and the position offset below
            // uses it that way.
            m_pointBuffer.CompensatePoint(0, wvec);
            m_pointBuffer.CompensatePoint(1, wvec);
            NCMath.dscale(3, -1, ref wvec);
            m_pointBuffer.CompensatePoint(2, wvec);

            m_pointBuffer.GetCompedPoint(0, ref p1);
            m_pointBuffer.GetCompedPoint(1, ref p2);
            m_pointBuffer.GetCompedPoint(2, ref p3);

            // The actual width is the XY distance from the compensated opposite point to the line
            // through the compensated first point.
            m_actual.Width = NCMath.PointLineDistance2D(2, p1, lvec, p3, ref onP);

            if (!learning)
            {
                double[] nominalAxis = new double[3];
                PartToFeature(false, m_nominal.Axis, ref nominalAxis);
                // Outside learning, lvec is turned to agree with the nominal axis in the feature
                // frame, so the reported direction does not flip between runs.
                if (NCMath.dot(3, lvec, nominalAxis) < 0)
                    NCMath.dscale(3, -1, ref lvec);
            }
            // The position is the first point moved half the width along the reversed wvec, then
            // half the length along lvec, with z set to 0 in the feature frame.
            NCMath.delta(p1, 0.5 * m_actual.Width, wvec, ref p);
            NCMath.delta(p, 0.5 * m_length, lvec, ref p);
            p[2] = 0;




            Console.WriteLine("------------Measure {0} ComputeGeometry--------------", DisplayName);
            Console.WriteLine("First Point: ({0}, {1}, {2})", p1[0], p1[1], p1[2]);
            Console.WriteLine("Second Point: ({0}, {1}, {2})", p2[0], p2[1], p2[2]);
            Console.WriteLine("Opposite Point: ({0}, {1}, {2})", p3[0], p3[1], p3[2]);
            Console.WriteLine("Line Vector: ({0}, {1}, {2})", lvec[0], lvec[1], lvec[2]);
            Console.WriteLine("ThirdAxis Vector: ({0}, {1}, {2})", m_thirdAxis[0], m_thirdAxis[1], m_thirdAxis[2]);
            Console.WriteLine("Width Vector: ({0}, {1}, {2})", wvec[0], wvec[1], wvec[2]);
            Console.WriteLine("Width: {0}", m_actual.Width);
            Console.WriteLine("Length: {0}", m_length);
            Console.WriteLine("Length2: {0}", m_length2);

            FeatureToPart(true, p, ref p);
            FeatureToPart(false, lvec, ref lvec);

            m_actual.Axis = lvec;
            m_actual.Position = p;

            Console.WriteLine("Line Vector in Part: ({0}, {1}, {2})", m_actual.Axis[0], m_actual.Axis[1], m_actual.Axis[2]);
            Console.WriteLine("Center Point in Part: ({0}, {1}, {2})", m_actual.Position[0], m_actual.Position[1], m_actual.Position[2]);


            if (!learning)
                m_isMeasured = true;

            return true;
        }


        /// <summary>
        /// Returns true at once while a learn point is still being collected (m_currentLearnPoint
        /// &gt;= 0), and false when the buffer is empty. Otherwise it computes the geometry, sets
        /// the status and empties the point buffer.
        /// </summary>
        public override bool Compute(bool learning)
        {
            if (m_currentLearnPoint >= 0)
            {
                return true;

            }



            if (m_numPointsInBuffer < 1) return false;

            bool retVal = this.ComputeGeometry(learning);



            if (learning)
            {
                if (!retVal)
                    m_status = CommandStatus.UI_STATE_ERROR;
                else
                {
                    CopyLearnedToNominal();

                    // In scan mode a successful learn goes to scan review and builds a new queue
                    // that suspends afterwards, in non-finding mode.
                    if (m_measMode != MeasurementMode.SCAN)
                    {
                        m_status = CommandStatus.UI_STATE_MEASUREREVIEW;
                    }
                    else //scan mode
                    {
                        m_status = CommandStatus.UI_STATE_SCANREVIEW;
                        BuildExecutionQueue(true, false);
                    }
                }
            }
            else
            {
                if (!retVal)
                    m_status = CommandStatus.UI_STATE_ERROR;
                else
                {
                    // Outside learning, scan mode also copies the result into the nominal; both
                    // modes end in measure review.
                    if (m_measMode == MeasurementMode.SCAN)
                    {
                        CopyLearnedToNominal();
                        m_status = CommandStatus.UI_STATE_MEASUREREVIEW;
                    }
                    else
                    {

                        m_status = CommandStatus.UI_STATE_MEASUREREVIEW;
                    }

                }
            }

            // The buffer is reset only here, so the early returns above leave the buffered points
            // in place.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return retVal;
        }

        /// <summary>
        /// Plans the probing run in the feature frame, with its origin at the nominal position: a
        /// start move, two hits on the first side spaced m_length apart, a move across at safe
        /// height, one hit on the opposite side at m_length2 along the axis, and an end move. It
        /// then executes the queue from the first to the last index.
        /// </summary>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {

            if (suspendAfter) InitializeLastPosition();
            CheckWidthVector();


            m_isMeasured = false;

            double diameter = m_tip.Radius_Measured;

            // The clearance check is skipped in finding mode; LearnMeasure has run it already.
            if (!finding && !this.ClearanceHeightOkay(false))
                return false;

            if (finding)
            {
                m_learningStep = 1;
            }

            SetPartTransform();

            BuildFeatureTransform(m_nominal.Position);



            double[] vector3D = m_nominal.Axis;
            PartToFeature(false, vector3D, ref vector3D);


            double[] wvec = new double[3];
            PartToFeature(false, m_widthVector, ref wvec);


            Console.WriteLine("------------Measure {0} BuildExecutionQueue--------------", DisplayName);
            Console.WriteLine("Line Vector in Part: ({0}, {1}, {2})", m_nominal.Axis[0], m_nominal.Axis[1], m_nominal.Axis[2]);
            Console.WriteLine("Center Point in Part: ({0}, {1}, {2})", m_nominal.Position[0], m_nominal.Position[1], m_nominal.Position[2]);

            Console.WriteLine("Line Vector: ({0}, {1}, {2})", vector3D[0], vector3D[1], vector3D[2]);
            Console.WriteLine("ThirdAxis Vector: ({0}, {1}, {2})", m_thirdAxis[0], m_thirdAxis[1], m_thirdAxis[2]);
            Console.WriteLine("Width Vector: ({0}, {1}, {2})", wvec[0], wvec[1], wvec[2]);

            int firstindex = 0;
            int lastIndex = 0;
            double[] firstPrehit = new double[3];
            double[] hitPoint = new double[3];
            double[] lastPrehit = new double[3];
            double zOffset = 0.0;
            // In finding mode with moved points the spacing shrinks by two prehits. Example: width
            // 10 and prehit 2 give distance 6.
            double distance = m_nominal.Width;
            if (finding && !Core.ManualPoints())
                distance -= 2 * m_motion.m_prehit;


            // distDown is how far past the feature origin each measure target lies, clamped at 0.
            // Example: width 10, prehit 2, radius 1 give 5-2+1 = 4, or 3-2+1 = 2 when finding with
            // distance 6.
            double distDown = 0.5 * distance - m_motion.m_prehit + diameter;
            if (distDown < 0) distDown = 0;


            int prehitIndex = 0;
            int hitindex = 0;

            double safeheight = this.GetClearanceHeightInFeatureCoord();

            // firstPrehit is never changed from zero, so it is the feature origin. The first hit
            // starts 0.5*distance + prehit + radius along wvec (8 in the example) and half the
            // length back along the axis, at safe height.
            NCMath.delta(firstPrehit, 0.5 * distance + m_motion.m_prehit + diameter, wvec, ref hitPoint);
            NCMath.delta(hitPoint, -0.5 * m_length, vector3D, ref hitPoint);
            hitPoint[2] = safeheight;

            StartMove(hitPoint, ref firstindex);


            hitPoint[2] = zOffset;
            // The target for the first hit is distDown on the other side of the origin along wvec,
            // at z 0, so the probe travels across the first side toward the origin.
            firstPrehit.CopyTo(lastPrehit, 0);

            NCMath.delta(firstPrehit, -distDown, wvec, ref lastPrehit);
            NCMath.delta(lastPrehit, -0.5 * m_length, vector3D, ref lastPrehit);
            lastPrehit[2] = zOffset;

            CreatePrehitMeasureRequest(hitPoint, lastPrehit, false, "", "");


            // Moving both points by a full length along the axis places the second first-side hit
            // at +0.5*m_length.
            hitPoint[0] += vector3D[0] * m_length;
            hitPoint[1] += vector3D[1] * m_length;
            hitPoint[2] += vector3D[2] * m_length;

            lastPrehit[0] += vector3D[0] * m_length;
            lastPrehit[1] += vector3D[1] * m_length;
            lastPrehit[2] += vector3D[2] * m_length;

            MoveToPrehitAndMeasure(hitPoint, lastPrehit, ref prehitIndex, ref hitindex, false);




            // Without a local clearance plane the probe goes back to its start and lifts to safe
            // height before crossing to the opposite side.
            if (!m_localClearancePlane)
            {
                CreateMoveRequest(hitPoint, "", "");
                hitPoint[2] = safeheight;
                CreateMoveRequest(hitPoint, "", "");
            }

            // The opposite hit mirrors the first: it starts the same distance along -wvec and at
            // m_length2 along the axis, with its target distDown along +wvec.
            NCMath.delta(firstPrehit, -(0.5 * distance + m_motion.m_prehit + diameter), wvec, ref hitPoint);

            NCMath.delta(hitPoint, m_length2, vector3D, ref hitPoint);
            hitPoint[2] = safeheight;


            if (!m_localClearancePlane)
                CreateMoveRequest(hitPoint, "", "");

            hitPoint[2] = zOffset;
            NCMath.delta(firstPrehit, distDown, wvec, ref lastPrehit);

            NCMath.delta(lastPrehit, m_length2, vector3D, ref lastPrehit);
            lastPrehit[2] = zOffset;

            MoveToPrehitAndMeasure(hitPoint, lastPrehit, ref prehitIndex, ref hitindex, false);


            hitPoint[2] = safeheight;
            EndMove(hitPoint, ref lastIndex);

            m_currentLearnPoint = -1;

            // A suspend request, when asked for, becomes the last queue entry, so ExecuteQueue
            // runs it too.
            if (suspendAfter)
                lastIndex = CreateSuspendRequest();
            ExecuteQueue(firstindex, lastIndex, CommandStatus.UI_STATE_SCANREVIEW, true);

            return true;

        }

        /// <summary>
        /// Runs a measurement: with suspend it first reads the learn offset. Contact mode is
        /// forced, so a command learned in scan mode is executed by contact hits.
        /// </summary>
        public override bool Execute(bool suspend)
        {
            if (suspend) this.GetLearnOffset();
            m_measMode = MeasurementMode.CONTACT;
           
            return BuildExecutionQueue(suspend, false);
        }

        public override bool IsFeature()
        {
            return true;
        }

        /// <summary>
        /// Builds a new command of the same type through ProgramsManager and copies base data,
        /// nominal values, report and common properties. Actual values are copied only if this
        /// command has been executed.
        /// </summary>
        public override Command Clone()
        {
            CommandFeature command;
            ProgramsManager prgMgr = Core.ProgramsManager;

            command = prgMgr.CreateCommand(Type, false, false, m_tip) as CommandFeature;
            CloneCommand(command);


            command.IDOD = IDOD;

            command.NominalMeasurePoint = this.NominalMeasurePoint;
            command.NominalWidth = this.NominalWidth;
            command.NominalDirection = this.NominalDirection;

            if (IsExecuted)
            {
                command.ActualMeasurePoint = this.ActualMeasurePoint;
                command.ActualWidth = this.ActualWidth;
                command.ActualDirection = this.ActualDirection;
            }

            command.CloneReport(m_report);
            CloneCommonProperties(command);


            return command;
        }

        /// <summary>
        /// X, Y and Z are usable as far as the report axis flags allow; A, B and C never are.
        /// </summary>
        public override bool MeasuredUsableX()
        {
            return (m_report.ReportAxis.ReportX);
        }

        public override bool MeasuredUsableY()
        {
            return (m_report.ReportAxis.ReportY);
        }

        public override bool MeasuredUsableZ()
        {
            return (m_report.ReportAxis.ReportZ);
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

        /// <summary>
        /// True only when the face value leaves remainder 2 after division by 3. Example: 2 and 5
        /// give true; 0, 1, 3 and 4 give false.
        /// </summary>
        public override bool DefinesLineInFace(MeasurementFace face)
        {

            int face_val = (int)face % 3;
            if (2 == face_val)
                return true;

            return false;
        }

        /// <summary>
        /// The nominal and actual report points are read before the base call. X, Y, Z, width and
        /// 2D direction angle are then evaluated against the report's tolerances.
        /// </summary>
        protected override void BuildReportParameters()
        {
            double[] nominal = NominalReportPoint;
            double[] actual = ActualReportPoint;


            base.BuildReportParameters();
            EvaluationStruct xcoord = m_report.getX();
            EvaluateParameter(ref xcoord, nominal[0], actual[0], true);

            xcoord = m_report.getY();
            EvaluateParameter(ref xcoord, nominal[1], actual[1],  true);

            xcoord = m_report.getZ();
            EvaluateParameter(ref xcoord, nominal[2], actual[2],  true);

            EvaluationStruct width = m_report.getWidth();
            EvaluateParameter(ref width, NominalWidth, ActualWidth,  true);

            EvaluationStruct angle = m_report.getAngle();
            EvaluateParameter(ref angle, Nominal2DDirectionAngle, Actual2DDirectionAngle, true);




        }

        /// <summary>
        /// Writes Center, Direction, WidthVector, Width, Length and PointsToMeasure under the
        /// parent node. CheckWidthVector runs first so the stored width vector is the checked one.
        /// Report parameters are saved only when FileVersion is above 0.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement element = null;
            SaveCommons(xmlDoc, xmlParent);

            element = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Nominal", m_nominal.Position, true, 3);

            element = xmlDoc.CreateElement("Direction");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Vector", NominalDirection, true, 3);

            CheckWidthVector();
            element = xmlDoc.CreateElement("WidthVector");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Vector", m_widthVector, true, 3);

    

            element = xmlDoc.CreateElement("Width");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Width", m_nominal.Width, true);

            element = xmlDoc.CreateElement("Length");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "FirstSide", m_length, true);
            XMLUtilities.AddAttribute(xmlDoc, element, "SecondSide", m_length2, true);

            element = xmlDoc.CreateElement("PointsToMeasure");
            xmlParent.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Value", PointsToMeasure, true);



            if (ProgramsManager.FileVersion > 0)
            {
                base.SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }


          
        }

        /// <summary>
        /// Center, direction and width are set only when their elements are found. The width vector
        /// is read only for loaded file versions above 217; older files derive it as the nominal
        /// direction crossed with m_thirdAxis. Lengths and point count are read without a presence
        /// check.
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double temp = 0.0;

            LoadCommons(xmlDoc, xmlParent);

            double[] values3D = new double[3];
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", ref values3D)) m_nominal.Position = values3D;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Direction", "Vector", ref values3D)) NominalDirection = values3D;

            if (ProgramsManager.LoadedFileVersion > 217)
            {
                XMLUtilities.GetElementValue(xmlDoc, xmlParent, "WidthVector", "Vector", ref m_widthVector);
            }
            else
            {
                NCMath.cross(NominalDirection, m_thirdAxis, ref m_widthVector);
            }

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Width", "Width", out temp)) m_nominal.Width = temp;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Length", "FirstSide", out m_length);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Length", "SecondSide", out m_length2);

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", "Value", out m_numPointsToMeasure);


            LoadReportParameters(xmlDoc, xmlParent);

        }

        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            // Exports a PLANNAR_WEB feature element whose centroids go through ArrayToInchUnit.
            // The X, Y and Z location outputs depend on the report axis flags, while angle and
            // width are always written. All location outputs go under xmlNode, next to the feature
            // element rather than inside it.
            XmlElement feature = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.PLANNAR_WEB);
            XMLUtilities.AddProperty(xmlDoc, feature, "ID", DisplayName);


            XMLUtilities.CreateElementXYZ(xmlDoc, feature, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, feature, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, feature, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

            if (MeasuredUsableX()) XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.LOCATION_X, "X", DisplayName, m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            if (MeasuredUsableY()) XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.LOCATION_Y, "Y", DisplayName, m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            if (MeasuredUsableZ()) XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.LOCATION_Z, "Z", DisplayName, m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.ANGLE_2D, "Angle", DisplayName, Nominal2DDirectionAngle, Actual2DDirectionAngle, m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.WIDTH, "Width", DisplayName, m_nominal.Width, m_actual.Width, m_report.getWidth().m_plusTol, m_report.getWidth().m_minusTol, DisplayName);
        }

        public override bool NeedReported()
        {
            return true;
        }

        /// <summary>
        /// Builds the feature transform at the origin, maps the feature Z axis into part
        /// coordinates and sets the working axes from the work face chosen for that direction. Both
        /// sides of the angle property call this first.
        /// </summary>
        private void DetermineAxes2()
        {

            double[] center = new double[3];
            BuildFeatureTransform(center);
            double[] normal = new double[] { 0, 0, 1 };
            double[] normalabc = new double[3];
            FeatureToPart(false, normal, ref normalabc);

            DetermineAxes(CaculateWorkFaceByThirdAxis(normalabc));
        }

        /// <summary>
        /// Each get and set runs DetermineAxes2 before converting, so the angle matches the work
        /// face worked out from the current transform. The setter replaces the whole nominal axis
        /// with the vector built from the angle.
        /// </summary>
        public override double Nominal2DDirectionAngle
        {
            get
            {
                DetermineAxes2();
                return Convert2DVectorToAngle(m_nominal.Axis);
            }

            set
            {
                DetermineAxes2();
                double[] vector = new double[3];
                ConvertAngleTo2DVector(value, ref vector);


                m_nominal.Axis = vector;
            }
        }
    }
}
