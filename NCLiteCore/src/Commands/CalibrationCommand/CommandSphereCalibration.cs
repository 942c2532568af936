/*
 * Calibrates a probe tip against a reference sphere. In learn mode, Learn and Compute(true) form a
 * step machine keyed on m_learningStep. Step 10 reads the start position, and step 11 touches the
 * sphere top. Steps 98 and 99 probe the equator and fit a sphere. Steps 100 and 101 are the jog
 * path: they fit circles to locate the center and then touch the top again. Each Compute(true)
 * call consumes the point buffer filled by the motion queued in the step before, then queues the
 * next motion. Execute and BuildExecutionQueue probe a spiral or a latitude-row pattern over one
 * hemisphere. Compute(false) then fits a sphere to those points, optionally dropping the largest
 * residuals, and writes the result into the tip through ComputeCalibration.
 */
using System;

using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using Utilities;
using rtp = Utility.NC.Metrology; // for enumerations

using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;

namespace NCLiteCore.Commands.CalibrationCommand
{
	public class CommandSphereCalibration : CommandCalibration
	{
        /// <summary>
        /// Center estimate made in learn step 100 (tip position over the fitted equator center).
        /// ComputeFindSphereCenter later uses this same array as its result and overwrites its
        /// third-axis coordinate in place.
        /// </summary>
        double[] m_FindCenterbyOrient = new double[3];
		
		//---------------------------------
        // Constructor
        //---------------------------------
        public CommandSphereCalibration(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, rtp.CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeatureSphere();
            m_actual  = new FeatureSphere();
            m_commandType = ctype;
            // With a null tip the count is not set here; LearnSphereCenterInEquator and the queue
            // builders assign m_numPointsToMeasure before any points are taken.
            if(tip != null)
                m_numPointsToMeasure = tip.NumberOfMeasuredPoints;
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 0;

            // Prefers the tip registered for full sphere calibration and falls back to the tip
            // passed in only when TipManager returns null.
            m_tip = Core.TipManager.GetSpecialTypeFullCalTip(CalType.Sphere);
            if (m_tip == null)
            {
                // Note: Tip Manager calls this function with CalType.AsGiven
                m_tip = tip;
            }
        }
        
        //---------------------------------
        // StartLearn
        //      Initialize Values
        //---------------------------------
        public override bool StartLearn()
        {
            // m_tip is replaced by the current orientation tip after the common setup, so the
            // constructor's choice of tip only lasts until learning starts.
            CommonStartLearn();
            m_tip = Core.TipManager.GetCurrentOrientationTip();
            // Step 10 only queues a position read; its result comes back through Compute(true),
            // which then calls Learn(11).
            Learn(10); // Touch sphere
            TriggerUI();
            // Returns false because learning continues through later Compute(true) callbacks, not
            // here.
            return false; // Not complete
        }
        public override bool LearnMeasure()
        {
            return false;
        }
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Checks run in order prehit, feed rate, clearance plane, and the first failure is
            // returned unchanged.
            CommandTestFailure testStatus = TestPrehit();
            if (testStatus != CommandTestFailure.OK)
                return testStatus;
            testStatus = TestFeedRate();
            if (testStatus != CommandTestFailure.OK)
                return testStatus;
            testStatus = TestClearancePlane(stage);
            if (testStatus != CommandTestFailure.OK)
                return testStatus;
            return testStatus; // OK
        }
        public override void SetLearnClearancePlane()
        {
            // Only sets the flag; StartMove reads it to decide whether approach moves go through
            // the clearance plane.
            m_useClearancePlane = true;
        }
        public override void CopyLearnedToNominal()
        {
            // Called after UpdateTipOffset in step 98 and after ComputeCalibration, so the nominal
            // offset follows each new measurement.
            m_tip.Probe_Offset_Nominal = m_tip.Probe_Offset_Measured;
        }
        public override bool Learn(int step)
        {
            // GetLearnOffset runs before the step is recorded, so every step starts from fresh
            // learn offsets. Steps other than 10 and 11 queue nothing but still set the status to
            // Executing.
            GetLearnOffset();
            m_learningStep = step;
            m_status = CommandStatus.Executing;
            int tag_read = 0;

            switch (step)
            {
                case 10:
                    // A single read request both starts and ends the queue; the point it records
                    // is read back as buffer point 0 in step 11.
                    tag_read = CreateReadCounterRequest(true);
                    Bugout.WriteFile(DebugLevels.Stage, "Created Read Counter Request " + tag_read, false);
                    ExecuteQueue(tag_read, tag_read);
                    break;
                case 11: // Find Center
                    double[] tipPosition = new double[3];
                    double[] safePosition = new double[3];
                    double[] feature_nose = new double[3];
                    // Point 0 is the position recorded by step 10 and is used as the probe nose
                    // position.
                    m_pointBuffer.GetUncompedPoint(0, ref feature_nose);
                    // The start-position checks run only when not finding the center by jogging; a
                    // failure has already logged an error and set Incomplete.
                    if (!m_findCenter)
                    {
                        if (!CheckStartJogOKInZ(feature_nose) || !CheckStartJogOKInXY(feature_nose))
                        {
                            //should not start calibration if we cannot start jogging.  
                            return false;
                        }
                    }
                    feature_nose.CopyTo(safePosition, 0);
                    // For a calibrated tip, the measured and nominal directions are both replaced
                    // by the normalized probe direction offset from TipManager.
                    if (m_tip.IsCalibrated)
                    {
                        double[] tipDir = new double[3];
                        TipManager tm = Core.TipManager;
                        tm.GetProbeDirectionOffset(ref tipDir);
                        NCMath.normalize(3, ref tipDir);
                        m_tip.Direction_Measured = tipDir;
                        m_tip.Direction_Nominal = tipDir;
                    }
                    double[] pn = m_tip.NormalVector;
                    MachineToPart(false, pn, ref pn);
                    // The clearance plane passes through the current nose position, with the tip
                    // normal converted to part coordinates.
                    m_clearancePlane.SetClearancePlane(false, feature_nose, pn);
                    m_tip.GetTipPosition(safePosition, ref safePosition);
                    double searchDistance = GetSearchDistanceForOnProbingEstimation();
                    // Target = tip position + searchDistance along the tip direction. For a
                    // nominal radius of 12.5, the prehit move probes up to 12.5 past the start
                    // toward the sphere.
                    NCMath.delta(safePosition, searchDistance, m_tip.TipDirection, ref tipPosition);
                    tag_read = CreatePrehitMeasureRequest(safePosition, tipPosition, true);
                    ExecuteQueue(tag_read, tag_read);
                    break;
            }
            // Returns true for every step except a failed start-position check in step 11.
            return true;
        }
        protected virtual double GetSearchDistanceForOnProbingEstimation()
        {
            // Virtual so a derived command can change how far step 11 searches; here the search
            // distance is the nominal sphere radius.
            return m_nominal.Radius;
        }
        private bool CheckStartJogOKInXY(double[] nosePos)
        {
            bool ok = true;
            double[] intersection = new double[3];
            // Distance from the nose to the line through the nominal center along the tip
            // direction. Any value above 6.0 means the start is too far off the sphere axis, for
            // example 7.0 fails.
            double distance = NCMath.PointLineDistance(m_nominal.Position, m_tip.TipDirection, nosePos, ref intersection);
            if (distance > 6.0)
            {
                AddError(ErrorLevel.Failure, FailureReason.StartingPositionTooFar);
                m_status = CommandStatus.Incomplete;
                return false;
            }
            return ok;
        }
        private bool CheckStartJogOKInZ(double[] nosePos)
        {          
            // compute distance from nose to sphere center
            double[] zPointNose = new double[3];
            // Absolute value, so a nose on either side of the center gives the same projected
            // distance.
            double projDistNoseToCenter = Math.Abs(NCMath.ProjectedDistance(m_nominal.Position, m_tip.TipDirection, nosePos, ref zPointNose));
            // compute minimum allowable project distance to move down in Z while jogging
            double distanceBestJog = m_tip.TipLengthEnd + m_nominal.Radius + m_motion.m_prehit;
 
            Bugout.WriteFile(DebugLevels.Stage, "CheckStartJogOKInZ zDeviation " + m_tip.TipDirection[0] + "," + m_tip.TipDirection[1] + "," + m_tip.TipDirection[2], false); 

            Bugout.WriteFile(DebugLevels.Stage, "CheckStartJogOKInZ zDeviation " + nosePos[0] + "," + nosePos[1] + "," + nosePos[2], false); 

            // the best starting position is the above computed distance
            // the starting position should not be too far above the sphere, or inside the sphere, or below the sphere equator
            double zDeviation = projDistNoseToCenter - distanceBestJog;

            Bugout.WriteFile(DebugLevels.Stage, "CheckStartJogOKInZ projDistNoseToCenter " + projDistNoseToCenter, false);

            Bugout.WriteFile(DebugLevels.Stage, "CheckStartJogOKInZ distanceBestJog " + distanceBestJog, false);

            Bugout.WriteFile(DebugLevels.Stage, "CheckStartJogOKInZ zDeviation" + zDeviation, false);

            // A window of ±25 around the ideal distance. With an ideal of 64.5, a projected
            // distance of 30 gives -34.5 (too low) and 100 gives 35.5 (too high).
            if (zDeviation < -25.0)
            {
                AddError(ErrorLevel.Failure, FailureReason.StartingPointTooLow);
                m_status = CommandStatus.Incomplete;
                return false;
            }
            else if (zDeviation > 25.0)
            {
                AddError(ErrorLevel.Failure, FailureReason.StartingPointTooHigh);
                m_status = CommandStatus.Incomplete;
                return false;
            }
            return true;
        }
        //---------------------------------
        // Compute
        //---------------------------------
        public override bool Compute(bool learning)
        {
            bool ok = false;
            if (learning)
            {
                switch (m_learningStep)
                {
                    case 10:
                        // The step 10 read is done; Learn(11) queues the top touch, and false
                        // means the start position was rejected.
                        if (!Learn(11))
                            return false;
                        break;
                    case 11:
                        double nominalRadius = m_nominal.Radius;
                        double[] p = new double[3];
                        m_pointBuffer.GetUncompedPoint(0, ref p);
                        // Learned center = top touch + (tip length to end + nominal radius) along
                        // the tip direction. With a touch at z=100, values 50 and 12.5, and
                        // direction (0,0,-1), the center lands at z=37.5.
                        NCMath.delta(p, m_tip.TipLengthEnd + nominalRadius, m_tip.TipDirection, ref m_learnCenter);
                        // Jog path: the nominal sphere is moved onto the learned center, and the
                        // equator is probed with spindle orientation before step 100.
                        if (m_findCenter)
                        {// jogging
                            m_nominal.Position = m_learnCenter;
                            m_nominal.Radius = nominalRadius;

                            m_learningStep = 100;
                            LearnSphereCenterInEquator(true, true);
                            return true;
                        }
                        // Non-jog path: the equator is probed without orientation, and the points
                        // are fitted in step 98.
                        m_learningStep = 98;
                        LearnSphereCenterInEquator(false, false);
                        break;
                    case 98: // Find center
                        // The equator points gathered from the learned center are fitted as a
                        // sphere; a fit failure stops learning with FitFailed.
                        m_pointBuffer.TransferBuffer3D(false);
                        double radius, formerror;
                        double[] center = new double[3];

                        if (NCMath.FitSphere(ref center, out radius, out formerror) != 0)
                        {
                            AddError(ErrorLevel.Failure, FailureReason.FitFailed);
                            return false;
                        }
                        m_actual.Position = center;
                        m_actual.Radius = radius;
                        TipObject tip = m_tip;
                        if (tip != null)
                        {
                            // The tip offset is updated from the difference between the nominal
                            // and fitted centers before the full pattern is built, so that pattern
                            // uses the corrected tip.
                            tip.UpdateTipOffset(m_nominal.Position, m_actual.Position);
                            CopyLearnedToNominal();
                        }
                        m_learningStep = 99; // Measuring Sphere Equator
                        // Queues the full measuring pattern and suspends after it; step 99 then
                        // does nothing here, and the points are evaluated by Compute(false).
                        BuildExecutionQueue(true, true); // new GetLearnOffset in BuildExecutionQueue
                        break;
                    case 100: // Learn Center Optimization 
                        // Only consider X and Y coordinates  
                        m_pointBuffer.TransferBuffer2D(false, 0, 1, 2);
                        double CircleCenterX,CircleCenterY,CircleRadius, CircleFormError;
                        // First pass: circle fit in X and Y only, with the third coordinate taken
                        // from buffer point 0.
                        if (NCMath.FitCircle(out CircleCenterX, out CircleCenterY, out CircleRadius, out CircleFormError) != 0)
                        {
                            AddError(ErrorLevel.Failure, FailureReason.FitFailed);
                            return false;
                        }

                        double[] pb_firstpoint = new double[3];
                        m_pointBuffer.GetUncompedPoint(0, ref pb_firstpoint);
                        pb_firstpoint[0] = CircleCenterX;
                        pb_firstpoint[1] = CircleCenterY;

                        Bugout.WriteFile(DebugLevels.Unexpected, "<Find FitCircle> bestfit 3D center of sphere by probe orientation is {0}", pb_firstpoint);

                        // Refits in the tip face's major and minor axes and overwrites those two
                        // coordinates, so they replace the X/Y circle result wherever the axes
                        // coincide.
                        Fit2DFindSphereCenter(ref pb_firstpoint);
     
                        // A calibrated tip maps the center to a tip position using its nominal
                        // direction; an uncalibrated tip uses the plain tip-position conversion.
                        if (m_tip.IsCalibrated)
                        {
                            m_tip.GetTipPositionBySphereCenter(pb_firstpoint, m_tip.Direction_Nominal, ref m_FindCenterbyOrient);
                        }
                        else
                            m_tip.GetTipPosition(pb_firstpoint, ref m_FindCenterbyOrient);

                        Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> bestfit 2D center of sphere by probe orientation is {0}", pb_firstpoint);
                        Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> m_FindCenterbyOrient is: {0}", m_FindCenterbyOrient);
                                              
                        // The oriented estimate becomes the learned center, so the second equator
                        // pass in step 101 is probed around it.
                        m_FindCenterbyOrient.CopyTo(m_learnCenter, 0);
                        Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> m_learnCenter is: {0}", m_learnCenter);
                        Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> bestfit 2D center of sphere by probe orientation at tip m_FindCenterbyOrient is: {0}", m_FindCenterbyOrient);
                        LearnSphereCenterInEquator(true, true);
                        m_learningStep = 101; // Measuring Sphere Equator
                        break;
                    case 101:
                        double[] pb_firstpoint_2 = new double[3];
                        m_learnCenter.CopyTo(pb_firstpoint_2, 0);
                        // Refits the circle from the second equator pass, starting from the
                        // learned center so that its third coordinate is kept.
                        Fit2DFindSphereCenter(ref pb_firstpoint_2);

                        Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> bestfit 2D center of sphere without probe orientation m_FindCenterbyOrient is:{0}", m_FindCenterbyOrient);

                        // Only one point is expected next, which the suspended check in
                        // Compute(false) compares against the buffer count.
                        m_numPointsToMeasure = 1;
                        double[] touchPoint = new double[3];
                        double[] clearancePointInFeature = new double[3];

                        double nominalRadius1 = m_nominal.Radius;

                        double radiusvalue = nominalRadius1 + m_motion.m_prehit + m_tip.TipRadius;

                        double prehittipradius = nominalRadius1 - m_motion.m_prehit;

                        // With radius 12.5, prehit 2 and tip radius 1, the top touch starts 15.5
                        // from the center and aims at 10.5, both measured opposite the tip
                        // direction.
                        NCMath.delta(pb_firstpoint_2, -1.0 * radiusvalue, m_tip.TipDirection, ref clearancePointInFeature);

                        NCMath.delta(pb_firstpoint_2, -1.0 * prehittipradius, m_tip.TipDirection, ref touchPoint);

                        // The center is replaced by its clearance-plane point only after both
                        // probe points are derived from it, because those deltas need the
                        // unprojected center.
                        m_clearancePlane.GetClearanceMovePoint(pb_firstpoint_2, ref pb_firstpoint_2);
                 
                        int tag_firstmove = CreateMoveRequest(pb_firstpoint_2);

                        int tag_start2 = CreatePrehitMeasureRequest(clearancePointInFeature, touchPoint, false);

                        int tag_endmove = CreateMoveRequest(pb_firstpoint_2);

                        int tag_suspendforlearn = CreateSuspendRequest();

                        // Queue: clearance move, top touch, back to clearance, suspend. It runs to
                        // Suspended so that Compute(false) takes the find-center branch.
                        ExecuteQueue(tag_firstmove, tag_suspendforlearn, CommandStatus.Suspended);

                        break;
                    case 99: // Measuring Sphere Equator
                        break;
                }
                return true;
            }
            else //m_learningStep = 100 check
            {
                // The suspended branch requires exactly the expected number of points; otherwise
                // it returns false and leaves the status unchanged.
                if (m_status == CommandStatus.Suspended)
                {
                    if (m_numPointsInBuffer != m_numPointsToMeasure)
                        return false;
                    if (m_findCenter)
                    {
                        // Jog mode ends here: the nominal sphere is moved onto the found center,
                        // and no sphere fit or tip calibration is done.
                        ok = ComputeFindSphereCenter(); // Not a real geometry calculation
                        if (!ok)
                            m_status = CommandStatus.Incomplete;
                        else
                        {
                            m_nominal.Position = m_actual.Position;
                            m_status = CommandStatus.CompletedSuccess;
                        }
                        return ok;
                    }
                }
                // Reached for a full pattern, or when suspended but not finding the center: the
                // sphere fit result feeds ComputeCalibration together with the raw point buffer.
                ok = ComputeGeometry(true);
                if (!ok)
                    m_status = CommandStatus.Incomplete;
                else
                {
                    TipObject tip = m_tip;
                    if (tip != null)
                    {
                        tip.TipCalType = CalType.Sphere;
                        tip.FormError = m_formError;
                        tip.ArtifactCenter = m_nominal.Position;
                        tip.ArtifactRadius = m_nominal.Radius;
                        tip.RotaryABC = m_rotAngles;
                        tip.UsedWorkoffset = m_workOffset.gName;
                        tip.NumberOfPointsOnEquator = NumberOfPointsOnEquator;
                        tip.Prehit = m_motion.m_prehit;
                        tip.FeedRate = m_motion.m_moveSpeed;
                        tip.ComputeCalibration(m_actual.Position, m_actual.Radius, ref m_pointBuffer);
                        CopyLearnedToNominal();
                    }
                    m_status = CommandStatus.CompletedSuccess;
                }
                return ok;
            }
        }

        protected void MeasureOneLevelInSphereEquator(double[] center, FeaturePlane clearancePlane, int numPointsToMeasure, bool bUseProbeOrientation, ref int tagStart)
        {
            double[] nosePoint = new double[3];
            double[] tipPoint = new double[3];
            double[] safePoint = new double[3];
            double[] direction = new double[3];
            double angle;
            double tipDirectionE = m_tip.TipRadius;
            // Points start one step past 0°. For 4 points the angles are 90, 180, 270 and 360.
            angle = 360.0 / numPointsToMeasure;
            double curAngle = angle;
            double nominalRadius = m_nominal.Radius;
            // Start of each touch = center + (nominal radius + prehit + tip radius); target =
            // center + (nominal radius − prehit), both in the plane through the center with third
            // component 0.
            double nosePointPoint = nominalRadius + m_motion.m_prehit + tipDirectionE;
            double tipPointPoint = nominalRadius - m_motion.m_prehit;
            double[] currentPosition = new double[3];
            double[] currentToolDir = new double[3];
            GetCurrentPosition(ref currentPosition, ref currentToolDir);
            // The first move lifts from the current position to the clearance plane; its tag is
            // returned as the start of the queue.
            clearancePlane.GetClearanceMovePoint(currentPosition, ref currentPosition);
            // frst move to come to the clearance pane join the sphre level
            tagStart = CreateMoveRequest(currentPosition);
            for (int i = 0; i < numPointsToMeasure; i++)
            {
                direction[0] = NCMath.DCos(curAngle);
                direction[1] = NCMath.DSin(curAngle);
                direction[2] = 0;
                NCMath.delta(center, nosePointPoint, direction, ref nosePoint);
                NCMath.delta(center, tipPointPoint, direction, ref tipPoint);
                nosePoint.CopyTo(safePoint, 0);
                // Each point is bracketed by moves to the clearance-plane projection of its start
                // point, so the probe travels between points above the sphere.
                clearancePlane.GetClearanceMovePoint(safePoint, ref safePoint);
                CreateMoveRequest(safePoint);
                if (bUseProbeOrientation == true)
                    CreateProbeRotationRequest(360.0 - curAngle);
                CreatePrehitMeasureRequest(nosePoint, tipPoint, true);
                CreateMoveRequest(safePoint);

                curAngle += angle;
            }
        }
        
        private void LearnSphereCenterInEquator(bool findingCenter, bool spindleOrientation, CommandStatus executeStatus = CommandStatus.Executing)
        {
            SetPartTransform();

            // The expected count is 4 when finding the center and 5 otherwise, while four equator
            // points are queued below.
            m_numPointsToMeasure = findingCenter ? 4 : 5;
            double[] center = new double[3];
            double tipRadiusE = m_tip.TipRadius;
            double nominalRadius = m_nominal.Radius;
            NCMath.vcopy(3, m_learnCenter, ref center);
            // The measured tip radius is reset to nominal before probing, as the existing comment
            // on this line explains.
            m_tip.Radius_Measured = m_tip.Radius_Nominal;//before learn tip measured with spindle setting(from currentsetting.xml), the second time learn setting(form learnsetting.xml) ,it is guided by currentsetting. But m_tip in memory need to be reset. 
            int tag_start = 0;
            int tag_end = 0;

                    
            m_clearancePlane.ShiftClearancePlane(m_tip.NominalLength, true);//In MeasureOneLevelInSphereEquator,the starting touch need smallnumbers of clearanceplane.

            MeasureOneLevelInSphereEquator(center, m_clearancePlane, 4, spindleOrientation,  ref tag_start);
            
            double[] currentPosition = new double[3];

            // The probe returns to the clearance plane above the last queued position, and this
            // final move's tag ends the queue.
            currentPosition = GetLastMovePostionInFeature();

            m_clearancePlane.GetClearanceMovePoint(currentPosition, ref currentPosition);

            tag_end = CreateMoveRequest(currentPosition);

            // The center-finding run uses the caller's status, while the other path always runs as
            // Executing with an extra false argument.
            if (findingCenter)
                ExecuteQueue(tag_start, tag_end, executeStatus);
            else
                ExecuteQueue(tag_start, tag_end, CommandStatus.Executing, false);
        }
        protected bool BuildSpiralSphereExecutionQueue(int numPoints, bool suspendAfter)
        {
            SetLearnClearancePlane();
            TipObject tip = m_tip;

            double[] pn = m_tip.NormalVector;
            // rowDir selects the hemisphere: it is 1 when the tip direction's third-axis component
            // is negative, otherwise -1.
            int rowDir = (m_tip.TipDirection[m_third] < 0.0) ? 1 : -1;
            double[,] phiTheta;
            // NCMath produces the spiral angle pairs, and the count it returns replaces
            // m_numPointsToMeasure.
            m_numPointsToMeasure = NCMath.CreateSpiralSpherePoints(numPoints, rowDir, out phiTheta);
            double[] nosePoint = new double[3];
            double[] tipPoint = new double[3];
            double[] safePosition = new double[m_numPointsToMeasure];
            double[] safeDown = new double[m_numPointsToMeasure];
            double[] angles = new double[2];
            double[] direction = new double[3];
            double tipRadius = 0.5 * tip.Diameter_Nominal;
            double nominalRadius = m_nominal.Radius;

            double nosePointPoint = nominalRadius + m_motion.m_prehit + tipRadius;
            double tipPointPoint = nominalRadius - m_motion.m_prehit;
            nosePoint = m_nominal.Position;
            NCMath.delta(m_nominal.Position, 2.0 * m_nominal.Radius, pn, ref nosePoint);

            int numPreorder = 0;
            for (int i = 0; i < m_numPointsToMeasure; i++)
            {
                angles[0] = phiTheta[i, 0];
                angles[1] = phiTheta[i, 1];
                ConvertAnglesTo3DVector(angles, ref direction); 
                NCMath.delta(m_nominal.Position, nosePointPoint, direction, ref nosePoint);
                NCMath.delta(m_nominal.Position, tipPointPoint, direction, ref tipPoint);
                // Only the first point arrives through StartMove, so it uses a plain measure along
                // its surface normal; later points use prehit measures from point to point.
                if (i == 0)
                {
                    StartMove(nosePoint, ref numPreorder);
                    CreateMeasureRequest(tipPoint, direction, true);
                }
                else
                    CreatePrehitMeasureRequest(nosePoint, tipPoint, true);
            }
            
            m_clearancePlane.GetClearanceMovePoint(nosePoint, ref nosePoint);

            int tag_end = CreateMoveRequest(nosePoint);
            // The status is set to Suspended both before and after the optional suspend request,
            // and the queue runs from the StartMove tag to the last request.
            m_status = CommandStatus.Suspended;
            if (suspendAfter)
                tag_end = CreateSuspendRequest();
            m_status = CommandStatus.Suspended;
            ExecuteQueue(numPreorder, tag_end, CommandStatus.Suspended);
            return true;
        }
        protected bool Build161PointSphereExecutionQueue(bool suspendAfter)
        {
            SetLearnClearancePlane();
            TipObject tip = m_tip;
            // Row sizes from the equator toward the pole. The equator count comes from
            // m_NumberOfPointsOnEquator, the other rows add 138 points, and one pole point is
            // added below.
            int[] pntsPerRowCW = { m_NumberOfPointsOnEquator, 23, 22, 21, 19, 17, 14, 11, 7, 4 };
            int numPts = 0;
            for (int i = 0; i < pntsPerRowCW.Length; i++)
            {
                numPts += pntsPerRowCW[i];
            }
            m_numPointsToMeasure = numPts + 1;
            double[] nosePoint = new double[3];
            double[] tipPoint = new double[3];
            double[] safePosition = new double[m_numPointsToMeasure];
            double[] safeDown = new double[m_numPointsToMeasure];
            double[] angles = new double[2];
            double[] direction = new double[3];
            int pointsAccountedFor = 0;

            double angleIncrease = 9.0;
            double[] pn = m_tip.NormalVector;
            int rowDir = (m_tip.TipDirection[m_third] < 0.0) ? 1 : -1;

            int rowindex = 0;

            for (; rowindex < pntsPerRowCW.Length; rowindex++)
            {
                int ptsInThisLat = pntsPerRowCW[rowindex];

                // Rows alternate direction. Even rows go from 0° upward in steps of 360/n; odd
                // rows start at 360 − 360/n and step down. For 23 points the start is about
                // 344.35°.
                if (rowindex % 2 == 0)
                {
                    angles[1] = 360.0 / ((double)ptsInThisLat);
                    angles[0] = 0.0;
                }
                else
                {
                    angles[1] = -360.0 / ((double)ptsInThisLat);
                    angles[0] = 360.0 + angles[1];
                }
                for (int j = 0; j < ptsInThisLat; j++)
                {
                    // safeDown holds the latitude (row index × 9°, signed by rowDir, so 0° to
                    // 81°), and safePosition holds the longitude of each point.
                    safeDown[pointsAccountedFor] = rowDir * rowindex * angleIncrease;
                    safePosition[pointsAccountedFor] = angles[0];
                    angles[0] += angles[1];
                    pointsAccountedFor++;
                }
            }

            double tipRadius = 0.5 * tip.Diameter_Nominal;
            double nominalRadius = m_nominal.Radius;
            double nosePointPoint = nominalRadius + m_motion.m_prehit + tipRadius;
            double tipPointPoint = nominalRadius - m_motion.m_prehit;
            NCMath.delta(m_nominal.Position, 2.0 * m_nominal.Radius, pn, ref nosePoint);

            int numPreorder = 0;
            pointsAccountedFor = 0;
            for (int i = 0; i < 10; i++)
            {
                int ptsInThisLat = pntsPerRowCW[i];
                angles[1] = 360.0 / ((double)ptsInThisLat);

                double prevPtX = tipRadius * NCMath.DCos(safeDown[pointsAccountedFor]);
                double prevPtY = m_motion.m_prehit * NCMath.DCos(safeDown[pointsAccountedFor]);

                int additionalPointsNeededAlongLatitude = 0;
                double distanceToAdd = 0;
                // y is the start point's offset along the sphere axis for this row. With radius
                // 12.5, prehit 2 and tip radius 1, the start distance is 15.5, and at 27° y =
                // 14.5·sin27 ≈ 6.58.
                double y = (nosePointPoint - tipRadius) * NCMath.DSin(safeDown[pointsAccountedFor]);

                //If y is < radius, there will be a major circle inside major circle
                if (y < (m_nominal.Radius - 0.01))///m_nominal.Radius-0.01 is used for definition of major circle 
                {
                    double x = (nosePointPoint - tipRadius) * NCMath.DCos(safeDown[pointsAccountedFor]);
                    double z = Math.Sqrt(m_nominal.Radius * m_nominal.Radius - y * y);
                    double zplustipradius = z + 0.5 * tipRadius;
                    double denom = x;

                    double cosine = zplustipradius / denom; //Cosine of half of the change in angle
                    // Safe step = 2·acos((z + tipRadius/2)/x), or 30° when the ratio is not below
                    // 1. At the equator with the numbers above, (12.5+0.5)/14.5 ≈ 0.897, which
                    // gives about 52.6°.
                    distanceToAdd = (cosine < 1.0) ? 2.0 * NCMath.DAcos(cosine) : 30.0;
                    if (distanceToAdd < angles[1])
                    {
                        // Extra moves are added only when the safe step is smaller than the point
                        // spacing. A 90° spacing with a 52.6° step gives one extra move.
                        additionalPointsNeededAlongLatitude = (int)(angles[1] / distanceToAdd);
                        //I don't want to overshoot the first point!!
                        distanceToAdd = angles[1] / (additionalPointsNeededAlongLatitude + 1);
                    }
                }

                for (int j = 0; j < ptsInThisLat; j++)
                {
                    angles[0] = safeDown[pointsAccountedFor];
                    angles[1] = safePosition[pointsAccountedFor];

                    ConvertAnglesTo3DVector(angles, ref direction);
                    NCMath.delta(m_nominal.Position, nosePointPoint, direction, ref nosePoint);
                    NCMath.delta(m_nominal.Position, tipPointPoint, direction, ref tipPoint);
                    if (i == 0 && j == 0)
                    {
                        StartMove(nosePoint, ref numPreorder);
                        CreateMeasureRequest(tipPoint, direction, true);
                    }
                    else
                    {
                        // At the first point of each later row, the probe goes from its last
                        // position to the result of PointProjectPlane with the new start point and
                        // normal pn, then touches.
                        if ((j == 0))
                        {
                            double[] safePoint = new double[3];
                            safePoint = GetLastMovePostionInFeature();
                            NCMath.PointProjectPlane(nosePoint, pn, safePoint, ref safePoint);
                            CreateMoveRequest(safePoint);
                        }
                        CreatePrehitMeasureRequest(nosePoint, tipPoint, true);
                    }
                    // The intermediate moves sit between this point and the next one in the same
                    // row, never across rows or after the last point.
                    if (additionalPointsNeededAlongLatitude > 0 && j < (ptsInThisLat - 1))
                    {
                        double beginPhi = safePosition[pointsAccountedFor];//phi
                        // Negative longitudes are shifted into 0–360. On odd rows the end is below
                        // the start, so distanceToGo is negative and the moves follow the row
                        // downward.
                        if (beginPhi < 0.0)
                            beginPhi += 360.0;
                        double endPhi = safePosition[pointsAccountedFor + 1];

                        if (endPhi < 0.0)
                            endPhi += 360.0;
                        double distanceToGo = (endPhi - beginPhi) / (additionalPointsNeededAlongLatitude + 1.0);

                        for (int n = 0; n < additionalPointsNeededAlongLatitude; n++)
                        {
                            double curAngle = beginPhi + (n + 1) * distanceToGo;//phi

                            angles[1] = curAngle;
                            ConvertAnglesTo3DVector(angles, ref direction);
                            NCMath.delta(m_nominal.Position, nosePointPoint, direction, ref nosePoint);
                            CreateMoveRequest(nosePoint);
                        }
                    }
                    pointsAccountedFor++;
                }
            }
            //Do point in the middle on sphere 
            angles[0] = rowDir * 90.0;
            angles[1] = 0;
            ConvertAnglesTo3DVector(angles, ref direction);
            NCMath.delta(m_nominal.Position, nosePointPoint, direction, ref nosePoint);
            NCMath.delta(m_nominal.Position, tipPointPoint, direction, ref tipPoint);
            CreatePrehitMeasureRequest(nosePoint, tipPoint, true);

            // The clearance plane is shifted by the tip center length before the final retract
            // above the pole.
            m_clearancePlane.ShiftClearancePlane(m_tip.TipLengthCenter, true);

            m_clearancePlane.GetClearanceMovePoint(nosePoint, ref nosePoint);

            int tag_end = CreateMoveRequest(nosePoint);
            if (suspendAfter)
                tag_end = CreateSuspendRequest();
            m_status = CommandStatus.Suspended;
            ExecuteQueue(numPreorder, tag_end, CommandStatus.Suspended);
            return true;
        }
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding )
        {
            InitializeLastPosition();
            SetPartTransform();
            TipObject tip = m_tip;
            int numSpiralPts = Core.NumberSpiralPoints();
            // A spiral is used only for a configured count from 51 to 999; any other value,
            // including zero, uses the latitude-row pattern.
            if (numSpiralPts > 50 && numSpiralPts < 1000 )
            {
                return BuildSpiralSphereExecutionQueue(numSpiralPts, suspendAfter);
            }
            else
            {
                return Build161PointSphereExecutionQueue(suspendAfter);
            }
        }
        public override bool Execute(bool suspend)
        {
            MachineManager mm = Core.MachineManager;
            // The counter work offset zeroes the axes, names longer than one character are looked
            // up on the machine, and any other name aborts without queuing.
            if (m_workOffset.gName == GlobalConstParameters.ConstCounter)
                m_workOffset.gAxes.ZeroAll();
            else if (m_workOffset.gName.Length > 1)
                mm.GetMachineWorkOffset(m_workOffset.gName, ref m_workOffset.gAxes);
            else
                return false;
          
            return BuildExecutionQueue(suspend, false);
        }

        private bool Fit2DFindSphereCenter(ref double[] xyz)
        {
            MachineManager mm = Core.MachineManager;

            // The axes come from the tip face, so the circle is fitted in the plane across the
            // probe axis.
            DetermineAxes(m_tip.Face);

            m_pointBuffer.TransferBuffer2D(false, m_major, m_minor, m_third);

            double CircleCenter1, CircleCenter2, CircleRadius, CircleFormError;

            if(NCMath.FitCircle(out CircleCenter1, out CircleCenter2, out CircleRadius, out CircleFormError) != 0)
            {
                AddError(ErrorLevel.Failure, FailureReason.FitFailed);
                return false;
            }
            // Only the major and minor coordinates are written; the third coordinate keeps the
            // caller's value, and on fit failure xyz is left unchanged.
            xyz[m_major] = CircleCenter1;
            xyz[m_minor] = CircleCenter2;
            
            return true;
        }
        private bool ComputeFindSphereCenter()
        {
            double[] machTop = new double[3];
            // Point 0 is the single top touch queued in learn step 101.
            m_pointBuffer.GetUncompedPoint(0, ref machTop);
            Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> ComputeFindSphereCenter1 Top position of sphere is {0}", machTop);
            // Center = touch + (nominal diameter/2 + measured tip radius, the latter only if
            // calibrated) along the tip direction. A touch at z=50 with diameter 25, tip radius 1
            // and direction (0,0,-1) gives z=36.5.
            NCMath.delta(machTop, NominalDiameter / 2.0 + (m_tip.IsCalibrated ? m_tip.Radius_Measured : 0.0),
                m_tip.TipDirection,ref machTop);
            Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> ComputeFindSphereCenter2 Top position of sphere is {0}", machTop);
           
            double[] sphctr = m_FindCenterbyOrient;
            // The found center takes its major and minor coordinates from m_FindCenterbyOrient and
            // its third coordinate from the top touch.
            sphctr[m_third] = machTop[m_third];
            m_actual.Position = sphctr;
			
			Bugout.WriteFile(DebugLevels.Unexpected, "<Find SphereCenter> ComputeFindSphereCenter The center of sphere is {0}", sphctr);

            if (m_tip != null)
            {
                m_tip.ArtifactCenter = m_actual.Position;
                m_tip.ArtifactRadius = m_nominal.Radius;
            }
            return true;//Not really a geometry calculation
        }
        public override bool ComputeGeometry(bool learning)
        {
            // In special debug mode the points are written out and the point buffer is overridden
            // from a file before fitting.
            if (Core.SpecialDebug())
            {
                CreatePointBufferOutput(@"\SphereCalibPts.txt");
                OverridePointBuffer(@"\Calib.Pts");
            }
            double radius, formerror;
            double[] center = new double[3];
            m_pointBuffer.TransferBuffer3D(false);
            if (NCMath.FitSphere(ref center, out radius, out formerror) != 0)
            {
                AddError(ErrorLevel.Failure, FailureReason.FitFailed);
                return false;
            }
            int filterPercentage = Core.CalibrationFilter();
            // A filter below 1 keeps the first fit over all points.
            if (filterPercentage < 1)
            {
                m_actual.Position = center;
                m_actual.Radius = radius;
                m_formError = formerror;
                return true;
            }
            double[] pnt = new double[3];
            double[] uv = new double[3];
            VectorCompensation vc = new VectorCompensation(m_numPointsInBuffer, false);
            int ij = 0;
            for (; ij < this.m_numPointsInBuffer; ij++)
            {
                m_pointBuffer.GetUncompedPoint(ij, ref pnt);
                uv[0] = pnt[0] - center[0];
                uv[1] = pnt[1] - center[1];
                uv[2] = pnt[2] - center[2];
               double dist = NCMath.normalize(3, ref uv);
               double errorDist = dist - radius;
               vc.DefineError(ij, errorDist);
            }
            vc.Rank();
            // The count omitted from each end of the ranked residuals is filter × count / 200, at
            // least 1. For a 10% filter and 160 points, 8 are dropped at each end and 144 are
            // kept.
            int ptsOmit = (filterPercentage * m_numPointsInBuffer)/200;
            if (ptsOmit < 1)
                ptsOmit = 1;
            int endPoint = m_numPointsInBuffer - ptsOmit;
            PointBufferElement[] subset = new PointBufferElement[m_numPointsInBuffer];
            int k = 0;
            for (int i = ptsOmit; i < endPoint; i++)
            {
                // After Rank, the map entry's Error field is read as the buffer index of the point
                // at that rank.
                int j = (int)vc.ErrorMap[i].Error;
                m_pointBuffer.GetUncompedPoint(j,ref pnt);
                subset[k++] = new PointBufferElement(pnt, 0.0);
            }
            // Refits only when more than 10 points remain; otherwise the unfiltered fit stands.
            // The form error always comes from the first, unfiltered fit.
            if (k > 10)
            {
                NCMath.SetPointBufferSize(k, 3);
                for (int nn = 0; nn < k; nn++)
                    NCMath.AddPointToMath(nn, subset[nn].m_xyz[0],subset[nn].m_xyz[1],subset[nn].m_xyz[2]);
                double misc;
                if (NCMath.FitSphere(ref center, out radius, out misc) != 0)
                {
                    AddError(ErrorLevel.Failure, FailureReason.FitFailed);
                    return false;
                }
            }
            m_actual.Position = center;
            m_actual.Radius = radius;
            m_formError = formerror;
            return true;
        }

		public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            // A new command of the same type is created with the same tip; the result is null if
            // the created command is not a CommandFeature.
            CommandFeature newCmd = pm.CreateCommand(Type, false, false, m_tip) as CommandFeature;
            return (newCmd);
        }

        public override string FinalGuideMessage
        {
            get
            {
                return (StringRes.MSG_SPHERE_CALIBRATION_JOG);
            }
        }
        protected override double GetClearanceHeightInFeatureCoord()
        {
            double[] featZero = new double[3];
            double[] featZeroRes =new double[3];
            // start position is sphere center
            
            PartToFeature(true, featZero, ref featZeroRes);
            // The zero vector is transformed with PartToFeature and the safe height is added to
            // its third coordinate.
            return featZeroRes[2] + GetSafeHeight();
        }
        //When clearane plane is set from center of the sphere (move-center count as a calibration arctpoint) 
        //Clearance to Top is added in this height
        public override double GetSafeHeight()
        {
            // Clearance-plane height plus the probe offset along the third axis, which is the axis
            // chosen by DetermineAxes.
            return m_clearancePlane.Height + m_tip.Probe_Offset[m_third];
        }
        protected override void StartMove(double[] safePoint, ref int tag_start)
        {
            // With the clearance plane, the probe rises to the plane, moves across to the target's
            // projection when GetClearanceMovePoint reports it in front, then descends; without
            // the plane it moves straight to the target.
            if (m_useClearancePlane)
            {
                double[] StartPosition = new double[3];
                double[] StartDir = new double[3];
                double[] featPoint = new double[3];
                double[] endPoint = new double[3];
                GetCurrentPosition(ref StartPosition, ref StartDir);
                bool inFront = m_clearancePlane.GetClearanceMovePoint(StartPosition, ref featPoint);
                NCMath.vcopy(3, safePoint, ref endPoint);
                tag_start = CreateMoveRequest(featPoint);
                inFront = m_clearancePlane.GetClearanceMovePoint(endPoint, ref endPoint);
                if (inFront)
                    CreateMoveRequest(endPoint);
                CreateMoveRequest(safePoint);
            }
            else
            {
                tag_start = CreateMoveRequest(safePoint);
            }
        }
    }
}
