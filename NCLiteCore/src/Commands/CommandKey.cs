/*
 * Measures a key on a rotary table by turning the table until the probe, held at a fixed radius,
 * touches each side of the key. The two trigger angles give the included angle, and from it the
 * width and the middle angle. Learning (StartLearn, then Compute once m_currentLearnPoint reaches
 * 2) stores the middle angle as nominal. Running (Execute, then Search or BuildExecutionQueue)
 * queues sweeps around that nominal. Search is a step machine: Learn(step) queues machine
 * requests, and Compute reads m_learningStep to queue the next step, sharing m_searchPrehitPoint,
 * m_searchSumAngle and m_startAngle. Compute ends by setting Done or Error and clearing the point
 * buffer.
 */
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;

namespace NCLiteCore.Commands
{

	public class CommandKey : AbstractCommandRotaryMeasure
	{
  
        public CommandKey(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
		{
			m_categoryType = CommandType.App_Key;
			m_createdType = CommandType.ROTARYMEASURE;

			m_nominal = new FeatureKey();
			m_actual  = new FeatureKey();

			m_commandType = ctype;
			// One touch point is taken per side of the key, and learning prompts for both sides.
			m_numPointsToMeasure = 2;

			m_numPointsInBuffer = 0;
			// A value of -1 means no learn is in progress; Compute only takes its learn branch
			// when this is 0 or more.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;

            m_learningMessages = new string[2];
			m_learnPointType = new LearnPointType[2];

			m_learningMessages[0] = StringRes.MSG_KEY_POSITION_ALIGN + StringRes.MSG_KEY_POSITION_SIDE;
			m_learnPointType[0] = LearnPointType.Runout;
            m_learningMessages[1] = StringRes.MSG_KEY_POSITION_ALIGN + StringRes.MSG_KEY_POSITION_SIDE2;
			m_learnPointType[1] = LearnPointType.Runout;
		}

        protected override double CaculateIncludeAngle(double distanceTip2TableCenter)
        {
            double includeAngle = 0.0;
            // The probe centre stays one tip radius outside each side, so the radius is added to
            // the half width. Width 10, radius 1, distance 12 gives (5 + 1) / 12 = 0.5, asin 30,
            // included angle 60.
            includeAngle = 2 * NCMath.DAsin((m_width/ 2 + m_tip.Radius_Measured) / distanceTip2TableCenter);
            return includeAngle;
        }

        public override bool StartLearn()
        {
			// Opens a two-point learn; Compute does the learn calculation once m_currentLearnPoint
			// equals m_totalLearnPoints.
			GetLearnOffset();
			CommonStartLearn();

			m_currentLearnPoint = 0;
			m_totalLearnPoints = 2;

			double[] p = new double[3];
			// The feature transform is built at the table center in part coordinates, so feature
			// coordinates are measured from the table center.
			MachineToPart(true, m_tableCenterMCS, ref p);
			BuildFeatureTransform(p);
			TriggerUI();

			return true;
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager programsManager = Core.ProgramsManager;
            programsManager.ClearancePlaneForCommand(this, ref m_clearancePlane);
            m_useClearancePlane = true;
        }

        public override bool LearnMeasure()
        {
            // Clearing the learn counters makes the next Compute take the measurement path instead
            // of the learn-point path.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            // Nothing is queued when the clearance check fails.
            if (!ClearanceHeightOkay(true))
                return false;

            bool suspendAfter = true;
            // In MEASURE mode the queue runs on without suspending; in any other mode it suspends
            // when it finishes.
            if (m_measMode == MeasurementMode.MEASURE)
                suspendAfter = false;

            SetLearnClearancePlane();
            // finding = true leaves status at Executing, skips the clearance check in
            // BuildExecutionQueue and omits the probe rotation requests.
            BuildExecutionQueue(suspendAfter, true);

			TriggerUI();
			return true;
        }

        /// <summary>
        /// Queues the machine requests for one search step: 11 search touch, 12 lift and rotate, 13
        /// suspend, 16 rotary measure, 17 return to prehit. Compute chooses the next step from the
        /// result.
        /// </summary>
        public override bool Learn(int step)
		{
            m_learningStep = step;
            m_status = CommandStatus.Executing;

            int moveEntry = 0;
            int measureEntry = 0;
            double angle = 0.0;
            double speed;

            double[] point = new double[3];
            double[] pos = new double[3];
            double[] posInFeatureCoord = new double[3];

            // The safe Z is the start position's height in feature coordinates.
            PartToFeature(true, m_startPosition, ref posInFeatureCoord);
            double safeZ = posInFeatureCoord[2];

            // The target point is the start position with the wrist axis set to the table center,
            // converted to feature coordinates at the safe Z.
            PartToMachine(true, m_startPosition, ref pos);
            pos[m_wristIndex] = m_tableCenterMCS[m_wristIndex];
            MachineToFeature(true, pos, ref point);

            point[2] = safeZ;

            switch (step)
            {
                // The buffer is emptied so the search touch becomes point 0, which Compute checks.
                case 11:
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();
                    // On the first pass of a search, an explicit move to the prehit point comes
                    // before the search measure.
                    if (m_searching && m_bSearchBeginning)
                    {
                        StartMove(m_searchPrehitPoint, ref moveEntry);
                        System.Console.WriteLine("[search key] start move to m_searchPrehitPoint ({0}, {1}, {2}), tag = {3}",
                            m_searchPrehitPoint[0], m_searchPrehitPoint[1], m_searchPrehitPoint[2], moveEntry);

                        measureEntry = CreateSearchMeasureRequest(m_searchPrehitPoint, point, false);
                        System.Console.WriteLine("[search key] Search measure startposFCS ({0}, {1}, {2}), tag = {3}",
                            point[0], point[1], point[2], measureEntry);

                        // Clearing the flag keeps that initial move to once per search.
                        m_bSearchBeginning = false;
                    }
                    else
                        moveEntry = measureEntry = CreateSearchMeasureRequest(m_searchPrehitPoint, point, false);
                    break;

                case 12:
                    // Lift to a safe height in the clearance plane before turning the table, then
                    // rotate to m_startAngle + m_searchSumAngle. Compute lowers the sum by one
                    // included angle before each step 12: with start 90 and included angle 20, the
                    // table goes to 70, then 50.
                    GetSafeMovePointInCLP(m_searchPrehitPoint, ref m_searchSafeHeightPointCLP);
                    moveEntry = CreateMoveRequest(m_searchSafeHeightPointCLP);
                    speed = GetRotationSpeed(m_motion.m_rotationSpeed);
                    measureEntry = CreateSearchMoveRotaryTableRequest(m_rotaryTableAxis, (m_startAngle + m_searchSumAngle), speed);
					Bugout.WriteFile(DebugLevels.NORMAL, "<Rotary Measure> Search Move Rotary - Rotate the table to {0} and continue searching... Rotation Speed: {1}", (m_startAngle + m_searchSumAngle), speed);
                    break;

                case 13:
                    moveEntry = measureEntry = CreateSuspendRequest();
                    break;

                case 16:
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();
                    // The measure sweep runs almost a full turn from the start, stopping half an
                    // included angle short. With start 70, included angle 20 and clockwise: 70 +
                    // (360 - 10) = 420.
                    angle = m_startAngle + (isTableClockWise ? 1 : -1) * (360.0 - m_includeAngle / 2.0);
                    moveEntry = CreateMoveRequest(point);
                    speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);
                    measureEntry = CreateMeasureRotaryRequest(m_rotaryTableAxis, angle,
                                       speed, true);
					Bugout.WriteFile(DebugLevels.NORMAL, "<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = ", angle, speed);
                    break;

                case 17:
                    // After the measure sweep the probe returns to the search prehit point.
                    moveEntry = measureEntry = CreateMoveRequest(m_searchPrehitPoint);
                    break;

                default:
                    break;
            }

            // The queue runs from moveEntry to measureEntry; an unknown step leaves both 0.
            ExecuteQueue(moveEntry, measureEntry, m_status, false);

			return true;
		}

        protected override double CaculateWidth(double includeAngle)
        {
            // This inverts CaculateIncludeAngle: distance 12 and angle 60 give 12 · sin 30 - 1 =
            // 5, so the width is 10 with tip radius 1.
            return System.Math.Abs(2.0 * (this.m_distanceTip2TableCenter * NCMath.DSin(includeAngle / 2.0) - this.m_tip.Radius_Measured));
        }

        /// <summary>
        /// Derives the distance, included angle and width from a jogged probe position instead of
        /// from touches.
        /// </summary>
        protected void CaculateWidthAndStartPosition(double[] jogPoint)
        {
            double[] posInWorkingOffset = new double[3];
            double[] vecToCenter = new double[]{1, 0, 0};
            double[] currentTableCSPosInFeatureCoord = new double[3];

            m_distanceTip2TableCenter = getDistanceToTableCenter();
            System.Console.WriteLine("[Key] Compute for Learn, distance to Center is {0}", m_distanceTip2TableCenter);
            FeatureToMachine(true, jogPoint, ref currentTableCSPosInFeatureCoord);
            // Zeroing the table-axis coordinate keeps only the direction in the table plane.
            currentTableCSPosInFeatureCoord[this.m_tableIndex] = 0.0;
            NCMath.vminus(3, this.m_tableCenterMCS, currentTableCSPosInFeatureCoord, ref posInWorkingOffset);
            NCMath.normalize(3, ref posInWorkingOffset);
            System.Console.WriteLine("[Key] Compute for Learn, from center to start position vector is ({0}, {1}, {2})", posInWorkingOffset[0], posInWorkingOffset[1], posInWorkingOffset[2]);
            // The angle between the X axis and the unit vector to the center is doubled: a
            // direction 30 off the X axis gives an included angle of 60.
            this.m_includeAngle = 2 * System.Math.Abs(NCMath.AngleBetween2D(2, vecToCenter, posInWorkingOffset));
            System.Console.WriteLine("[Key] Compute for Learn, Include Angle is {0}", m_includeAngle);
            // Same width formula as CaculateWidth.
            this.m_width = System.Math.Abs(2.0 * (this.m_distanceTip2TableCenter * NCMath.DSin(this.m_includeAngle / 2.0) - this.m_tip.Radius_Measured));
            System.Console.WriteLine("[Key] Compute for Learn, Width is {0}", m_width);

        }

        /// <summary>
        /// Returns the middle of the shorter arc between two table angles. Start 350, end 10: the
        /// difference 340 is over 180, so the arc is 20. The angles map to -10 and 10, and the
        /// middle is -10 + 10 = 0. Start 30, end 90 gives 60 directly.
        /// </summary>
        private double getMinMiddleAngle(double start, double end)
        {
            //by inclusive angle
            double middle = 0.0;
            double includeAngle = 0.0;
            includeAngle = System.Math.Abs((start > end) ? start - end : end - start);
            if (includeAngle > 180)
            {
                includeAngle = 360 - includeAngle;

                double angleA = NCMath.MapAngleMinus180To180(start);
                double angleB = NCMath.MapAngleMinus180To180(end);
                if (angleA > angleB)
                    middle = NCMath.MapAngle0To360(angleB + includeAngle / 2.0);
                else
                    middle = NCMath.MapAngle0To360(angleA + includeAngle / 2.0);
            }
            else
                middle = (start + end) / 2.0;
            return middle;
        }

        public override bool Compute(bool learning)
        {
            // The learn branch always returns true; the calculation runs only when both learn
            // points are present.
            if (m_currentLearnPoint >= 0)
            {
                if (m_currentLearnPoint == 2)
                {
                    double[] point = new double[3];
                    double[] featurePos = new double[3];

                    double[] ABC1 = new double[3];
                    double[] ABC2 = new double[3];

                    m_pointBuffer.GetUncompedPoint(0, ref point);
                    FeatureToMachine(true, point, ref featurePos);
                    // The first touch, in machine coordinates, is kept for display.
                    featurePos.CopyTo(m_startPositionMCforDisp, 0);

                    m_pointBuffer.GetABC(0, ref ABC1);
                    m_pointBuffer.GetABC(1, ref ABC2);
                    Bugout.WriteFile(DebugLevels.NORMAL, "<key> First angle: {0}, second angle: {1}", ABC1[m_tableIndex], ABC2[m_tableIndex]);

                    // The difference is folded to 180 or less: 350 and 10 give 340, then 360 - 340
                    // = 20.
                    double includeAngle = ABC1[m_tableIndex] - ABC2[m_tableIndex];

                    m_distanceTip2TableCenter = getDistanceToTableCenter();

					m_includeAngle = (System.Math.Abs(includeAngle) > 180) ? 360 - System.Math.Abs(includeAngle) : System.Math.Abs(includeAngle);
					
					Bugout.WriteFile(DebugLevels.NORMAL, "<key> included angle: {0}", m_includeAngle);
					
                    m_width = System.Math.Abs((2* (m_distanceTip2TableCenter * NCMath.DSin(m_includeAngle / 2.0) - m_tip.Radius_Measured)));
					// The nominal angle is the middle of the shorter arc between the two touches.
					m_nominal.Angle = getMinMiddleAngle(ABC1[m_tableIndex], ABC2[m_tableIndex]);
					Bugout.WriteFile(DebugLevels.NORMAL, "<key> middle angle: {0}", m_nominal.Angle);

					// The clearance check runs before the UI is sent the
					// Learn_Compute_Clearance_Check notice.
					ClearanceHeightOkay(false);

					CommandArgs args = new CommandArgs(CommandArgsType.Learn_Compute_Clearance_Check);
					TriggerUIWithArgs(args);
                }
                return true;
            }
            else if (m_numPointsInBuffer < 1)
            {
                // Outside learning, an empty buffer means there is nothing to compute.
                return false;
            }

            if (m_searching)
            {
                switch (m_learningStep)
                {
                    // A valid point means the search move touched the part. The table turns one
                    // more included angle and the prehit Z is raised to the prehit distance above
                    // the touch. A miss means the way is clear, so the rotary measure starts from
                    // the current search angle.
                    case 11:
                        bool bPointValid = m_pointBuffer.CheckPointValid(0);
                        if (bPointValid)
                        {
                            // The search gives up after two extra rotations: with included angle
                            // 20, the third touch finds |sum| = 40 >= 40.
                            if (System.Math.Abs(m_searchSumAngle) >= m_includeAngle * 2)
                            {
                                ProcessSearchFailed();
                            }
                            else
                            {
                                double[] newPosMF = new double[3];
                                m_pointBuffer.GetUncompedPoint(0, ref newPosMF);

                                m_searchPrehitPoint[2] = newPosMF[2] + m_motion.m_prehit;
                                Bugout.WriteFile(DebugLevels.NORMAL, "<Search> Before updating the prehit, touch point is {0}", newPosMF);
                                Bugout.WriteFile(DebugLevels.NORMAL, "<Search> Updated prehit, search prehit point is {0}", m_searchPrehitPoint);

                                m_searchSumAngle -= m_includeAngle;
                                Learn(12);
                            }
                        }
                        else
                        {
                            m_startAngle += m_searchSumAngle;
                            Learn(16);
                        }
                        break;

                    case 12:
                        // After a rotation, search again at the new angle.
                        Learn(11);
                        break;

                    case 16:
                        double[] ABC = new double[3];
                        
                        m_pointBuffer.GetABC(0, ref ABC);
                        m_lastAngle = ABC[m_tableIndex];

                        // The key middle is half an included angle from the trigger, on the side
                        // set by the table direction. A trigger at 100 with included angle 20 and
                        // clockwise gives 110.
                        m_actual.Angle = NCMath.MapAngle0To360(ABC[m_tableIndex] - (isTableClockWise ? -1 : 1) * (m_includeAngle / 2));
                        // Learn(17) sets m_learningStep to 17, so this same call goes on to the
                        // final branch below.
                        Learn(17);

                        break;

                    default:
                        break;
                }

                if (m_status == CommandStatus.Error)
                    return false;

                // Any other step is still under way; wait for its result.
                if (m_learningStep != 17)
                    return true;
            }

            bool bRetVal = false;

            // A search has already set m_actual.Angle, so only its status decides the result.
            if (!m_searching)
            {
                bRetVal = ComputeGeometry(learning);
            }
            else
            {
                if (m_status == CommandStatus.Error)
                {
                    bRetVal = false;
                }
                else
                    bRetVal = true;
            }

            // Executing means learning or finding. On success the nominal takes the learned angle.
            // In MEASURE mode a measuring queue follows, and it suspends afterwards unless a
            // search without suspend is running or the table must return to the center angle.
            if (m_status == CommandStatus.Executing)
            {
                if (!bRetVal)
                    m_status = CommandStatus.Error;
                else
                {
                    CopyLearnedToNominal();

                    if (m_measMode == MeasurementMode.MEASURE)
                    {
                        if ((!m_searching || m_searching && m_suspendMonitorInsearch) && !IsNeedBackToCenterAngle())
                            this.BuildExecutionQueue(true, false);
                        else
                        {
                            this.BuildExecutionQueue(false, false);
                        }
                    }
                    else
                    {
                        m_status = CommandStatus.Done;
                    }
                }
            }
            else
            {
                if (!bRetVal)
                    m_status = CommandStatus.Error;
                else
                {
                    // In the measuring pass the table goes back to the actual center angle first
                    // when needed.
                    if (IsNeedBackToCenterAngle())
                    {
                        BackToActualCenterAngle();
                    }
                    m_status = CommandStatus.Done;
                }
            }

            // The buffer and the search flag are cleared on every path that gets this far.
            m_numPointsInBuffer = 0;
			m_pointBuffer.Reset();
			m_searching = false;
            return bRetVal;
        }

        public override bool ComputeGeometry(bool learning)
        {
            double[] ABC = new double[3];

			m_pointBuffer.GetABC(0, ref ABC);
            double startAngle = ABC[m_tableIndex];

			m_pointBuffer.GetABC(1, ref ABC);
            double endAngle = ABC[m_tableIndex];

            double includedAngle;
            double middleAngle;
            // The first two buffered table angles are turned into the included and middle angles;
            // the width follows from the included angle.
            NCMath.CaculateTheIncludeAndMidAngles(startAngle, endAngle, out includedAngle, out middleAngle);

            m_includeAngle = includedAngle;

            m_width = CaculateWidth(includedAngle);
					m_actual.Angle = NCMath.MapAngle0To360(middleAngle);
					Bugout.WriteFile(DebugLevels.NORMAL, "<RotaryMeasureCommand> StartAngle is {0}, endAngle is {1}, includedAngle is {2}, midAngle is {3}, Width is {4}.", startAngle, endAngle, m_includeAngle, m_actual.Angle, m_width);
					System.Console.WriteLine("ComputeGeometry" + m_actual.Angle.ToString());
            m_numPointsMeasured = m_numPointsInBuffer;

            // Only a real measurement, not a learn, marks the command as measured.
            if (!learning)
                m_isMeasured = true;

            return true;
        }

        public override bool Search(bool suspendAfter)
        {
            // Each search starts with no accumulated rotation, from the table's current angle
            // mapped to 0 to 360.
            m_searchSumAngle = 0.0;
            m_suspendMonitorInsearch = suspendAfter;

            double[] feature = new double[3];
            m_startAngle = NCMath.MapAngle0To360(GetCurrentABCInWorkOffset()[m_tableIndex]);

            SetPartTransform();
            // The feature transform is built from a zero position.
            BuildFeatureTransform(feature);

            double[] startPosInFeatureCoord = new double[3];
            PartToFeature(true, m_startPosition, ref startPosInFeatureCoord);

            double distanceTip2TableCenter = getDistanceToTableCenter();
            m_distanceTip2TableCenter = distanceTip2TableCenter;
            System.Console.WriteLine(">>>[key] m_distanceTip2TableCenter is {0}", distanceTip2TableCenter);
            // The safe prehit angle is the angle the tip radius subtends at the table center:
            // radius 1 at distance 12 gives about 4.76.
            m_safePrehitAngle = System.Math.Abs(NCMath.DAtan(m_tip.Radius_Measured / distanceTip2TableCenter));
            System.Console.WriteLine(">>>[key] m_safePrehitAngle is {0}", m_safePrehitAngle);
            m_includeAngle = CaculateIncludeAngle(distanceTip2TableCenter);
            System.Console.WriteLine(">>>[key] m_includeAngle is {0}", m_includeAngle);

            startPosInFeatureCoord.CopyTo(m_searchPrehitPoint, 0);
            // The search prehit point is the start position raised to the clearance height.
            m_searchPrehitPoint[2] = GetClearanceHeightInFeatureCoord();
            m_searching = true;
            // Search forces MEASURE mode, so the final Compute builds a measuring queue.
            m_measMode = MeasurementMode.MEASURE;
            m_currentLearnPoint = -1;
			m_bSearchBeginning = true;
            // Step 11 starts the search loop that Compute continues.
            Learn(11);
			return true;
        }

        protected bool BuildExecutionQueueKey(bool suspendAfter, bool finding)
        {
            double[] start = new double[3];
            double[] idealPoint = new double[3];

            // Each sweep starts beyond the expected side by the prehit angle plus the safe prehit
            // angle. With included angle 20, prehit 2 and safe 4.76, halfAngle is 16.76.
            double halfAngle = (m_includeAngle / 2.0) + m_motion.m_prehitAngle + m_safePrehitAngle;
            double midAngle = m_nominal.Angle;

			int moveEntry = 0;
			int measureEntry = 0;

		    Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> halfAngle : {0}", halfAngle);
		    Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> midAngle : {0}", midAngle);
            if (finding)
                m_status = CommandStatus.Executing;
            else
            {
                m_status = CommandStatus.Measuring;
            }

			// The start point is the feature origin at clearance height; idealPoint is the feature
			// origin.
			start[2] = GetClearanceHeightInFeatureCoord();
			System.Console.WriteLine(">>>[Measure Key] First position is ({0}, {1}, {2})", start[0], start[1], start[2]);
            StartMove(start, ref moveEntry);

            Kinematics.MachineAxesEnum rotaryTableAxis = m_rotaryTableAxis;
            if (!finding)
                CreateProbeRotationRequest(0.0);
			Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> CreateMoveRotaryTableRequest-1 : {0}", midAngle + halfAngle);
			// First sweep: rotate to mid + half, drop to the origin, then measure while turning to
			// mid - half. With mid 90 and half 15 this is 105 to 75.
			CreateMoveRotaryTableRequest(rotaryTableAxis, midAngle + halfAngle);
			CreateMoveRequest(idealPoint);

            double speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);
			Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> CreateMeasureRotaryRequest-2 : {0}", midAngle - (halfAngle * 1.0));
            CreateMeasureRotaryRequest(rotaryTableAxis, midAngle - (halfAngle * 1.0), speed);
			Bugout.WriteFile(DebugLevels.NORMAL, "<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = ", midAngle - (halfAngle * 1.0), speed);

            
            if (m_DebugOnSimulator)
			    CreateMoveRotaryTableRequest(rotaryTableAxis, midAngle + halfAngle);//For Debug; If no this sentence, the trace for "from positive rotating to negative rotating is like a curve"
			// Going back up to the clearance start between sweeps keeps the probe clear while the
			// table turns back.
			CreateMoveRequest(start);
            if (!finding)
                CreateProbeRotationRequest(180.0);

            // Negating halfAngle reverses the second sweep, 75 to 105 in the example, with the
            // probe turned 180 when not finding.
            halfAngle *= -1;
			Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> CreateMoveRotaryTableRequest-3 : {0}", midAngle + halfAngle);
			CreateMoveRotaryTableRequest(rotaryTableAxis, midAngle + halfAngle);
			CreateMoveRequest(idealPoint);

            speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);
			Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> CreateMeasureRotaryRequest-4 : {0}", midAngle - (halfAngle * 1.0));

            CreateMeasureRotaryRequest(rotaryTableAxis, midAngle - (halfAngle * 1.0), speed);
			Bugout.WriteFile(DebugLevels.NORMAL, "<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = ", midAngle - (halfAngle * 1.0), speed);

            if (m_DebugOnSimulator)
                CreateMoveRotaryTableRequest(rotaryTableAxis, midAngle + halfAngle);//For Debug; If no this sentence, the trace for "from positive rotating to negative rotating is like a curve"
            EndMove(start, ref measureEntry);

            if (!finding)
                CreateProbeRotationRequest(0.0);

			double ABC3;
            // An optional final rotation becomes the last queue entry.
            if (NeedEndAngle(out ABC3))
                measureEntry = CreateMoveRotaryTableRequest(rotaryTableAxis, ABC3, "", "");

            // Setting -1 sends the next Compute down the measurement path, not the learn path.
            m_currentLearnPoint = -1;

            // When present, the suspend request is the last entry, after the end rotation.
            if (suspendAfter)
                measureEntry = CreateSuspendRequest();

			ExecuteQueue(moveEntry, measureEntry, m_status, true);

            return true;
        }

		public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
		{
            // The last position is stored only when the queue will suspend afterwards.
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;
			m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            // Finding skips the clearance check; measuring stops here when the check fails.
            if (!finding && !ClearanceHeightOkay(false))
                return false;

            SetPartTransform();
            BuildFeatureTransform(m_startPosition);

            System.Console.WriteLine("[Key] Start position in BuildExecutionQueue is ({0}, {1}, {2})", m_startPosition[0], m_startPosition[1], m_startPosition[2]);

            double distanceTip2TableCenter = getDistanceToTableCenter();

            m_distanceTip2TableCenter = distanceTip2TableCenter;

            System.Console.WriteLine(">>>[key] buildexec m_distanceTip2TableCenter is {0}", distanceTip2TableCenter);
            Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> m_distanceTip2TableCenter : {0}", m_distanceTip2TableCenter);

            m_safePrehitAngle = System.Math.Abs(NCMath.DAtan(m_tip.Radius_Measured / distanceTip2TableCenter));
            System.Console.WriteLine(">>>[key] buildexec m_safePrehitAngle is {0}", m_safePrehitAngle);
            Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> m_safePrehitAngle angle: {0}", m_safePrehitAngle);

            // The included angle comes from the current m_width, so the width must already be set
            // before the queue is built.
            m_includeAngle = CaculateIncludeAngle(distanceTip2TableCenter);
            System.Console.WriteLine(">>>[key] buildexec m_includeAngle is {0}", m_includeAngle);
            Bugout.WriteFile(DebugLevels.NORMAL, "<key-buildQ> m_includeAngle angle: {0}", m_includeAngle);

            return BuildExecutionQueueKey(suspendAfter, finding);
        }


        public override bool Execute(bool suspend)
        {
            bool bRetVal = false;
            if (suspend)
                GetLearnOffset();

            // RUN is set here, but Search switches to MEASURE.
            m_measMode = MeasurementMode.RUN;

            if (m_useSearch)
            {
                bRetVal = Search(suspend);
            }
            else
                bRetVal = BuildExecutionQueue(suspend, false);

            return bRetVal;
        }

        public CommandTestFailure TestRotaryAngle(CommandTestStage stage)
        {
            if (stage == CommandTestStage.POST)
            {
                double[] ABC = new double[3];

                // Fails in the POST stage when the two buffered trigger angles differ by less than
                // 1.
                m_pointBuffer.GetABC(0, ref ABC);
                double end = ABC[m_tableIndex];
                m_pointBuffer.GetABC(1, ref ABC);
                double start = ABC[m_tableIndex];

                double angleTolerance = 1.0;
                if (System.Math.Abs(end - start) < angleTolerance)
                {
                    return CommandTestFailure.ROTARY_ANGLE_TOO_SMALL;
                }
            }

            return CommandTestFailure.NONE;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Base checks come first; the rotary angle check runs only when they pass.
            CommandTestFailure cf = base.TestParameters(stage);
            if (cf != CommandTestFailure.NONE)
                return cf;

            return TestRotaryAngle(stage);
        }

        public override bool IsFeature()
        {
            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // The nominal angle is the measured angle after getSnapAngleValue.
            m_nominal.Angle = getSnapAngleValue(m_actual.Angle);
        }
	}

}
