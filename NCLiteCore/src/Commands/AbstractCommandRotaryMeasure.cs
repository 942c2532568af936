/*
 * Measures a part by turning the rotary table so that it sweeps past a fixed probe tip, then
 * derives a mid angle and a width from the table angles recorded at two touches. Learning works as
 * a state machine: Learn queues the moves for one step, and Compute reads the buffered touch
 * points and then either queues the next step or computes the geometry. Execute either builds the
 * full two-sided measuring queue or first runs an angular search, which keeps rotating the table
 * until the part is found. Subclasses supply the include angle, the width and the end-angle
 * behaviour, and the settings round-trip through Save and Load.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using CommandStatus = Utilities.CommandStatus;
using CommandTestFailure = Utilities.CommandTestFailure;
using CommandTestStage = Utilities.CommandTestStage;

using Garrolor.Software.NCGage.HelperLib;

using System.Diagnostics;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;
using CommandDef = Utilities.CommandDef;

namespace NCLiteCore.Commands
{
    /// <summary>
    /// Base for rotary measurements. A subclass must implement CaculateIncludeAngle. It can
    /// override CaculateWidth, NeedEndAngle, IsNeedBackToCenterAngle and the extra-settings hooks
    /// to change the queue and the reported results.
    /// </summary>
    public abstract class AbstractCommandRotaryMeasure:CommandFeature
    {
        protected bool m_DebugOnSimulator = false;

        /// <summary>
        /// Machine axis that the table rotates about. It stays Unknown until the constructor asks
        /// the machine manager; TargetRotaryAxis and Clone can overwrite it.
        /// </summary>
        protected Kinematics.MachineAxesEnum m_rotaryTableAxis = Kinematics.MachineAxesEnum.Unknown;
        
        /// <summary>
        /// Reference table angle for the learn and search moves. Learn steps 1 and 2 offset it by
        /// SearchAngleRange, search rotations add m_searchSumAngle to it, and BuildExecutionQueue
        /// resets it to the nominal angle.
        /// </summary>
        protected double m_startAngle = 0;
        protected double m_lastAngle = 0;
        
        /// <summary>
        /// Angle between the two touches. Search and BuildExecutionQueue estimate it from the
        /// tip-to-centre distance; ComputeGeometry overwrites it with the measured value.
        /// </summary>
        protected double m_includeAngle = 0;
        /// <summary>
        /// Angle the tip radius subtends at the current tip-to-centre distance. BuildExecutionQueue
        /// adds it to the user prehit angle so that rotary approach moves stop before contact.
        /// </summary>
        protected double m_safePrehitAngle = 0;
        protected double m_distanceTip2TableCenter = 0;
        /// <summary>
        /// Start position in machine coordinates. Compute fills it from the learned touch, Save and
        /// Load persist it, and both m_startPosition and StartMeasurePosition derive from it.
        /// </summary>
        protected double[] m_startPositionMCforDisp = Utilities.VarUtility.NewDoubleArray(3);

        protected double m_lastDistance = 0;

        /// <summary>
        /// Chooses between Search and BuildExecutionQueue in Execute.
        /// </summary>
        protected bool m_useSearch = false;
        /// <summary>
        /// True from Search until Compute finishes a pass. While it is set, Compute skips
        /// ComputeGeometry and counts the pass as successful.
        /// </summary>
        protected bool m_searching = false;
        /// <summary>
        /// Total rotation added to m_startAngle during the search, in steps of half the include
        /// angle; the search fails once the next step would reach 360.
        /// </summary>
        protected double m_searchSumAngle = 0;
        /// <summary>
        /// Search approach point in feature coordinates. Its Z starts at clearance height and is
        /// lowered to the last touch height plus the prehit after each valid touch.
        /// </summary>
        protected double[] m_searchPrehitPoint = new double[3];
        protected double[] m_searchSafeHeightPointCLP = new double[3];
        
        /// <summary>
        /// Index of the table axis inside the ABC arrays that the point buffer and
        /// GetCurrentABCInWorkOffset return.
        /// </summary>
        protected int m_tableIndex = 0;       
        /// <summary>
        /// Index of the wrist axis inside XYZ arrays. A negative value means m_startPosition keeps
        /// the stored coordinate unchanged.
        /// </summary>
        protected int m_wristIndex = 0;
        

        /// <summary>
        /// Pivot of the table axis in machine coordinates. It stays at zeros when the constructor
        /// finds no matching active TABLE axis.
        /// </summary>
        protected double[] m_tableCenterMCS = new double[3];

        /// <summary>
        /// Sign of every learn and search sweep: +1 when the table is clockwise, -1 otherwise.
        /// </summary>
        protected bool isTableClockWise = false;
        
        /// <summary>
        /// Stores Search's suspendAfter argument, so that Compute knows later whether to suspend
        /// after the searched measurement.
        /// </summary>
        protected bool m_suspendMonitorInsearch = false;

        /// <summary>
        /// Set by Search so that the first SEARCHING step also moves to the prehit point. Later
        /// SEARCHING steps queue only the search measure.
        /// </summary>
        protected bool m_bSearchBeginning = false;

        /// <summary>
        /// Caches the machine geometry that later steps need: table axis, wrist and table indices,
        /// rotation direction and pivot. These values do not refresh if the machine configuration
        /// changes after construction.
        /// </summary>
        public AbstractCommandRotaryMeasure(ref ExecuteManagerClass executeManager, int commandID, Utility.NC.Metrology.CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            // The created type is fixed to ROTARY_OUTER_DIA_MEASURE, while m_commandType takes
            // whichever type the caller passes.
            m_createdType = Utility.NC.Metrology.CommandType.ROTARY_OUTER_DIA_MEASURE;
            base.m_commandType = ctype;

            // Two points, one per side of the part; ComputeGeometry reads buffer entries 0 and 1.
            m_numPointsToMeasure = 2;
            m_numPointsInBuffer = 0;
            
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            
            // A single learn point of type SENSOR_LEFT_PT. StartLearn and Compute treat it as the
            // start position.
            m_learningMessages = new string[1];
            m_learnPointType = new Utilities.LearnPointType[1];
            m_learnPointType[0] = Utilities.LearnPointType.SENSOR_LEFT_PT;

            MachineManager machManager = Core.get_MachineManager();

            machManager.GetTableAxis(ref m_rotaryTableAxis);

            m_wristIndex = machManager.GetWristAxisIndex();

            m_tableIndex = machManager.GetTableAxisIndex();

            isTableClockWise = machManager.IsRotInClockWise(m_rotaryTableAxis);

            List<Utilities.RotaryAxisData> rotAxes;
            // Takes the pivot of the first active rotary axis that maps to the table axis and has
            // TABLE kinematics. The break stops at that first match.
            if (machManager.GetActiveRotaryAxes(out rotAxes))
            {
                foreach (Utilities.RotaryAxisData pData in rotAxes)
                {
                    if (pData.AxisDef.MaptoNCGAxisID == m_rotaryTableAxis
                    && pData.AxisDef.KinematicsType == Kinematics.AxisType.TABLE)
                    {
                        pData.AxisDef.PivotXYZ.CopyTo(m_tableCenterMCS, 0); break;
                    }
                }
            }
        }

        // Overload the CalculateIncludeAngle to deal with two different type of the rotary measurment. 
        protected abstract double CaculateIncludeAngle(double distanceTip2TableCenter);

        /// <summary>
        /// Builds a new part-coordinate array on every read. When a wrist axis exists, its
        /// coordinate is replaced by the table-centre coordinate minus the tip connection offset,
        /// so that the tip sits in line with the pivot along that axis.
        /// </summary>
        public double[] m_startPosition
        {
            get
            {
                double[] position = new double[3];
                m_startPositionMCforDisp.CopyTo(position, 0);
                if (m_wristIndex >= 0)
                {
                    double[] connection = new double[3];
                    m_tip.GetConnectionPosition(connection, ref connection);
                    // For example, a pivot of 200 and a connection offset of 50 on the wrist axis
                    // give 150, whatever the stored value was.
                    position[m_wristIndex] = -connection[m_wristIndex] + m_tableCenterMCS[m_wristIndex];
                }
                MachineToPart(true, position, ref position);
                return position;
            }
        }

        /// <summary>
        /// Exposes the ABC index that subclasses and callers use to pick the table angle.
        /// </summary>
        public int GetTableIndex()
        {
            return m_tableIndex;
        }

        //***********************************************************
        //* Method: StartLearn
        //***********************************************************
        public override bool StartLearn()
        {
            // Captures the learn offset before the common setup. After these steps Compute sees
            // m_currentLearnPoint as 0 and stores the next touch as the start position.
            GetLearnOffset();

            CommonStartLearn();

            m_currentLearnPoint = 0;
            m_totalLearnPoints = 1;

            double[] norm = new double[3];
            BuildFeatureTransform(norm);

            TriggerUI();
            return true;
        }

        //***********************************************************
        //* Method: TestParameters
        //***********************************************************
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Runs the checks in order: prehit angle, dominant axis, then clearance plane. It
            // returns the first failure found, or NO_ERROR.
            CommandTestFailure fail;

            fail = TestPrehitAngle();
            if (fail != CommandTestFailure.NO_ERROR)
                return fail;

            fail = TestDominateAngle();
            if (fail != CommandTestFailure.NO_ERROR)
                return fail;

            fail = TestClearancePlane(stage);

            if (fail != CommandTestFailure.NO_ERROR)
                return fail;

            return fail;
        }

        protected CommandTestFailure TestPrehitAngle()
        {
            // A zero or negative prehit angle is rejected; BuildExecutionQueue adds this value to
            // the safe prehit angle to set the approach offset.
            if (m_motion.m_prehitAngle <= 0.000) return CommandTestFailure.ROTARY_MEAS_BAD_PREHITANGLE;
            return CommandTestFailure.NO_ERROR;
        }

        protected CommandTestFailure TestDominateAngle()
        {
            // Check the dominate angle if exists and the tip should be in zero position in dominate axis. 
            MachineManager machManager = Core.get_MachineManager();

            Kinematics.AxisDef dominAxis = null;

            // With no dominant axis, the check passes. Otherwise that axis counter must lie within
            // 0.0001 of zero before the rotary moves are allowed.
            if (machManager.GetDominatAxis(out dominAxis))
            {
                Kinematics.MachineAxes counters = new Kinematics.MachineAxes(); 
                machManager.GetCounters(ref counters);

                double angleValue = 0.0;
                counters.GetAxis(dominAxis.MaptoNCGAxisID, ref angleValue);

                if (Math.Abs(angleValue) > 0.0001) {
                   return CommandTestFailure.ROTARY_ANGLE_FAIL_MOVE_SAFETY;
                }
            }

            return CommandTestFailure.NO_ERROR;
        }

        //***********************************************************
        //* Method: LearnMeasure
        //***********************************************************
        public override bool LearnMeasure()
        {
            // Sets the learn point to -1 so that Compute advances the learn steps rather than
            // storing a start position again.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            double[] norm = new double[3];
            m_pointBuffer.GetABC(0, ref norm);
            // Uses the table angle recorded with buffered point 0 as the start of both learn
            // sweeps.
            m_startAngle = norm[m_tableIndex];

            m_distanceTip2TableCenter = getDistanceToTableCenter();
            DoAngularSpeedCaculation();

            // Turns the clearance plane off for learning before step 1 is queued.
            SetLearnClearancePlane();
            Learn(1);

            TriggerUI();
            return true;
        }


        //***********************************************************
        //* Method: GetSafeHeight
        //***********************************************************
        public override double GetSafeHeight()
        {
            // compute distance from tip center to safe height along normal...
            // coord transform the tip normal TO Part, just need the measuring axis normal, so can use partXYZ instead of partToAlign XYZ
            double[] pNormal = m_tip.NormalVector;
            // Takes the height of the tip along its normal in part coordinates, then adds the
            // measured diameter and the prehit distance. ClearanceHeightOkay uses the same formula
            // against the clearance plane.
            MachineToPart(false, pNormal, ref pNormal);
            // compute distance from current position to clearance plane
            double currentHeight = 0;
            currentHeight = MathRoutines.NCMath.dot(3, pNormal, m_startPosition);
            currentHeight += m_tip.Diameter_Measured + m_motion.m_prehit; // radius would give location of center along normal

            return currentHeight; // in props coords            
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            // Learning always passes. Otherwise, a height above the clearance plane sets the
            // status to ERR and raises an alarm.
            if (learning) return true;
            // compute distance from tip center to safe height along normal...
            // coord transform the tip's normal from Tip to Part, just need the measuring axis normal, so can use partXYZ instead of partToAlign XYZ
            double[] pNormal = m_tip.NormalVector;
            MachineToPart(false, pNormal, ref pNormal);
            // compute distance from current position to clearance plane
            double currentHeight = 0;
            currentHeight = MathRoutines.NCMath.dot(3, pNormal, m_startPosition);
            currentHeight += m_tip.Diameter_Measured + m_motion.m_prehit; // radius would give location of center along normal

            FeaturePlane p = new FeaturePlane();
            ProgramsManager progManager = Core.get_ProgramsManager();
            progManager.ClearancePlaneForCommand(this, ref p);
            // A height equal to the plane height still passes; only a strictly greater one fails.
            if (currentHeight > p.Height)
            {
                m_status = CommandStatus.ERR;
                // tell the user he needs to move up
                AddError(Utilities.ErrorLevel.ALARM, Utilities.FailureReason.FEATURE_FAIL_INVALID_ANGLE);
                return false;
            }

            return true;
        }

        public override void SetLearnClearancePlane()
        {
            // Learning moves never use the clearance plane. EndMove reads this flag to decide
            // whether to lift Z.
            m_useClearancePlane = false;
        }


        /// <summary>
        /// Process searching request. 
        /// </summary>
        /// <param name="suspendAfter">
        /// Determine whether we need to suspend after this searching cycle is done. 
        /// </param>
        public virtual bool Search(bool suspendAfter)
        {
            // Resets the search. The start angle is the current table angle in the work offset,
            // mapped into 0 to 360, so each Execute searches from wherever the table currently
            // stands.
            m_searchSumAngle = 0.0;

            m_suspendMonitorInsearch = suspendAfter;

            double[] norm = new double[3];            

            m_startAngle = MathRoutines.NCMath.MapAngle0To360(GetCurrentABCInWorkOffset()[m_tableIndex]);
            
            SetPartTransform();            

            BuildFeatureTransform(norm);                        

            double distanceTC = getDistanceToTableCenter();
            m_distanceTip2TableCenter = distanceTC;
            
            Console.WriteLine(">>>Search Start distance to center is {0}", m_distanceTip2TableCenter);

            // This is the arctangent of the tip radius over the distance to the centre;
            // BuildExecutionQueue uses arcsine for the same field. A radius of 3 and a distance of
            // 100 give the arctangent of 0.03.
            m_safePrehitAngle = Math.Abs(MathRoutines.NCMath.DAtan(m_tip.Radius_Measured / distanceTC));

            Console.WriteLine(">>>Search safe prehit angle is {0}", m_safePrehitAngle);

            m_includeAngle = CaculateIncludeAngle(distanceTC);

            Console.WriteLine(">>>Search Included angle is {0}", m_includeAngle);

            double[] cp = new double[3];

            // The approach point is the start position in feature coordinates, raised to clearance
            // height, so the first search move comes down from above.
            PartToFeature(true, m_startPosition, ref cp);

            cp.CopyTo(m_searchPrehitPoint, 0);

            m_searchPrehitPoint[2] = GetClearanceHeightInFeatureCoord();

            m_searching = true;
            // Continuous mode makes Compute build the real execution queue once the search
            // succeeds.
            m_measMode = Utilities.MeasurementMode.CONTINUOUS;

            m_currentLearnPoint = -1;
                        
            m_bSearchBeginning = true;

            // Hands control to the Learn and Compute state machine. The result of the search is
            // known only after Compute processes the SEARCHING step.
            Learn((int)CommandDef.CmdQueuePhase.SEARCHING);
            return true;
        }


        protected double GetRotationSpeed(double nominalSpeed)
        {
            // For the two listed OEM types, converts the nominal linear speed into degrees per
            // time unit at the current radius; for every other type the nominal value is returned
            // unchanged.
            double rotationSpeed = nominalSpeed;

            if( Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.CUSTOM_CALNORA  ||  Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.CUSTOM_CUSTOM) 
            {
                double measure_distance = getDistanceToTableCenter();
                // For example, a nominal 100 at a radius of 50 gives 100*360/(2*pi*50), about
                // 114.6. A zero radius divides by zero here.
                rotationSpeed = (nominalSpeed * 360.0) / (2 * Math.PI * measure_distance);
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotation Speed> nominalSpeed={0}, getDistanceToTableCenter = {1}, ComputedSpeed={2}", nominalSpeed, measure_distance, rotationSpeed);  
            }

            return rotationSpeed;
        }


        // learning
        public override bool Learn(int step)
        {
            // Records the step before anything is queued. Compute reads m_learningStep afterwards
            // to decide what comes next, including when Learn is called from inside Compute.
            m_learningStep = step;
            m_status = CommandStatus.Learning;

            double endAngle;

            int tag = 0;
            int tag_final = 0;

            double speed;

            double[] movePt1 = new double[3];

            // Every case that moves to the start takes this point: the start position in feature
            // coordinates.
            PartToFeature(true, m_startPosition, ref movePt1);

            switch (step)
            {
                case 1:
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();

                    // Step 1 sweeps one way from the start angle. With a start of 90 and a range
                    // of 30 on a clockwise table, it measures toward 120.
                    endAngle = m_startAngle + (isTableClockWise ? 1 : -1) * SearchAngleRange;

                    tag = CreateMoveRequest(movePt1, "", "");

                    speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);

                    tag_final = CreateMeasureRotaryRequest(m_rotaryTableAxis, endAngle, speed, false);

                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = {1}", endAngle, speed);

                    break;

                case 2:
                    // Step 2 sweeps the other way from the same start and does not move linearly
                    // first; in the same example it measures toward 60.
                    endAngle = m_startAngle - (isTableClockWise ? 1 : -1) * SearchAngleRange;

                    speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);

                    tag = tag_final = CreateMeasureRotaryRequest(m_rotaryTableAxis, endAngle, speed, false);

                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = {1}", endAngle, speed);

                    break;

                case 3:
                    // Step 3 only repositions the table, and only when NeedEndAngle asks for it;
                    // otherwise both tags stay 0.
                    if (NeedEndAngle(out endAngle))
                    {
                        tag = tag_final = CreateMoveRotaryTableRequest(m_rotaryTableAxis, endAngle, "", "");

                        if (m_measMode == Utilities.MeasurementMode.SINGLE) // This seems to only be true if only ONE point is to be measured.
                            tag_final = CreateSuspendRequest();
                    }
                    break;


                case (int)CommandDef.CmdQueuePhase.SEARCHING:
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();
                    // The first search pass moves to the prehit point first. Later passes only
                    // repeat the search measure from that point toward the start position.
                    if (m_searching && m_bSearchBeginning)
                    {
                        StartMove(m_searchPrehitPoint, ref tag);
                        tag_final = CreateSearchMeasureRequest(m_searchPrehitPoint, movePt1, false);
                        Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Start Move to prehit position {0}", m_searchPrehitPoint);
                        Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Search Measure {0}", movePt1);
                    }
                    else
                    {
                        tag = tag_final = CreateSearchMeasureRequest(m_searchPrehitPoint, movePt1, false);
                    }
                    break;

                case (int)CommandDef.CmdQueuePhase.SEARCH_ROTATE:
                    // Lifts to a clearance-safe height before rotating, so that the tip clears the
                    // part while the table turns to the next search angle.
                    GetSafeMovePointInCLP(m_searchPrehitPoint, ref m_searchSafeHeightPointCLP);
                    tag = CreateMoveRequest(m_searchSafeHeightPointCLP, "", "");

                    speed = GetRotationSpeed(m_motion.m_rotationSpeed);

                    // The target is the cumulative angle from the search start, not an increment
                    // from the current angle.
                    tag_final = CreateSearchMoveRotaryTableRequest(m_rotaryTableAxis, m_startAngle + m_searchSumAngle, speed);

                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> Search Move Rotary - Rotate the table to {0} and continue searching... Rotation Speed: {1}", m_startAngle + m_searchSumAngle, speed);

                    break;

                case (int)CommandDef.CmdQueuePhase.SEARCH_SUSPEND:
                    tag = tag_final = CreateSuspendRequest();
                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Suspend Monitor.......", false);
                    break;


                case (int)CommandDef.CmdQueuePhase.SEARCH_SUCCESS:
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();
                    // Repeats step 1's sweep from the found start angle. The final true argument
                    // is the only difference from step 1.
                    endAngle = m_startAngle + (isTableClockWise ? 1 : -1) * SearchAngleRange;
                    tag = CreateMoveRequest(movePt1, "", "");

                    speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);

                    tag_final = CreateMeasureRotaryRequest(m_rotaryTableAxis, endAngle, speed, true);

                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = {1}", endAngle, speed);
                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Target move in position is {0}", movePt1);
                    break;

                case (int)CommandDef.CmdQueuePhase.SEARCH_ROTATE_RETRY:
                    // Rotates the table to the actual angle that Compute just set, after rising to
                    // clearance height above the search point.
                    endAngle = m_actual.Angle;
                    double[] cp = new double[3];
                    m_searchPrehitPoint.CopyTo(cp, 0);
                    cp[2] = GetClearanceHeightInFeatureCoord();
                    tag = CreateMoveRequest(cp, "", "");

                    speed = GetRotationSpeed(m_motion.m_rotationSpeed);

                    tag_final = CreateSearchMoveRotaryTableRequest(m_rotaryTableAxis, endAngle, speed);

                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> Search Move Rotary - Rotate the table to {0} and continue searching... Rotation Speed: {1}", endAngle, speed);
                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Target move to prehit position is {0}", cp);
                    break;

                // These phases queue nothing, so ExecuteQueue receives tags of 0.
                case (int)CommandDef.CmdQueuePhase.SEARCH_MOVE:
                    break;

                case (int)CommandDef.CmdQueuePhase.SET_CP_STATUS:
                    break;
            }

            

            // Every step ends here with the current status. Status changes made inside the switch
            // are therefore passed on to the queue.
            ExecuteQueue(tag, tag_final, m_status, false);
            return true;
        }

        /// <summary>
        /// Calculate the safe position based on the input safe hit position.
        /// </summary>
        /// <param name="safePoint">
        /// Input a point in FCL which can indicate the position which has been touched. 
        /// </param>
        /// <param name="safePointInCLP">
        /// Output the clearance point in FCL.
        /// </param>
        protected void GetSafeMovePointInCLP(double[] safePoint, ref double[] safePointInCLP)
        {
            // Builds the result from the current commanded position, not from the first argument.
            // Z is raised to the clearance height, or kept if the current Z is already higher.
            double clearanceHeight = GetClearanceHeightInFeatureCoord();

            double[] movePt0 = new double[3];
            double[] actMovePt = new double[3];
            double[] vec = new double[3];

            // Replaces the caller's array rather than filling it. After the call,
            // m_searchSafeHeightPointCLP refers to a new array.
            safePointInCLP = new double[3];

            GetCurrentPosition(ref movePt0, ref actMovePt);
            
            double curHeightInFCL = movePt0[2];

            // With a clearance height of 20 and a current Z of 35, Z stays 35; with a current Z of
            // 10, it becomes 20.
            if (curHeightInFCL > clearanceHeight)
                clearanceHeight = curHeightInFCL;

            movePt0.CopyTo(safePointInCLP, 0);

            safePointInCLP[2] = clearanceHeight;
        }

        protected double CaculatePrehitAngle()
        {
            

            return 0;
        }

        /// <param name="includeAngle">
        /// In degrees
        /// </param>
        protected virtual double CaculateWidth(double includeAngle)
        {
            return 0;
        }
        //***********************************************************
        //* Method: ComputeGeometry
        //***********************************************************
        public override bool ComputeGeometry(bool learning)
        {
            // Reads the table angle stored with each of the two touches and derives the include
            // and mid angles from NCMath. The width depends on the subclass.
            double[] norm = new double[3];

            m_pointBuffer.GetABC(0, ref norm);
            double startA = norm[m_tableIndex];
            m_pointBuffer.GetABC(1, ref norm);
            double endA = norm[m_tableIndex];

            double midA;
            // For example, touches at 70 and 110 would give an include angle of 40 and a mid angle
            // of 90, if NCMath returns the span and its bisector.
            MathRoutines.NCMath.CaculateTheIncludeAndMidAngles(startA, endA, out m_includeAngle, out midA);

            // The base CaculateWidth returns 0, so the width stays 0 unless a subclass overrides
            // it.
            m_width = CaculateWidth(m_includeAngle);

            m_actual.Angle = MathRoutines.NCMath.MapAngle0To360(midA);

            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<RotaryMeasureCommand> StartAngle is {0}, endAngle is {1}, includedAngle is {2}, midAngle is {3}, Width is {4}.",
                startA, endA, m_includeAngle, m_actual.Angle, m_width);

            // Counts as measured however many points were buffered; Compute resets the buffer
            // afterwards.
            m_numPointsMeasured = m_numPointsInBuffer;

            if (!learning)
                m_isMeasured = true;

            return true;
        }

        private double calcSearchIncrementalAngle(double actAngle)
        {
            // Each search step rotates by half the include angle. With an include angle of 40, the
            // table advances 20 degrees per valid touch.
            return actAngle * 0.50;
        }

        //***********************************************************
        //* Method: Compute
        //***********************************************************
        public override bool Compute(bool learning)
        {
            bool pass;

            // A learn point of 0 or more means this touch is the learned start position. It is
            // stored in machine coordinates and checked against the clearance plane, and no
            // geometry is computed.
            if (m_currentLearnPoint >= 0)
            {
                double[] pos = new double[3];
                m_pointBuffer.GetUncompedPoint(0, ref pos);

                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Start position in feature coordinate {0}", pos);

                // This is the only place in this class that writes the stored start position apart
                // from Load and the StartMeasurePosition setter.
                FeatureToMachine(true, pos, ref m_startPositionMCforDisp);

                ClearanceHeightOkay(false);
                Utilities.EventArgs.CommandArgs args = new Utilities.EventArgs.CommandArgs(Utilities.EventArgs.CommandArgsType.RESET_BUTTON);
                this.TriggerUIWithArgs(args);
                return true;
            }

            // An empty buffer fails without changing the status.
            if (m_numPointsInBuffer < 1)
            {
                return false;
            }

            if (learning)
            {
                // Advances the learn state machine. Learn overwrites m_learningStep, so after
                // Learn(3) or Learn(SEARCH_ROTATE_RETRY) the check below falls through to the
                // final computation.
                switch (m_learningStep)
                {
                    case 1:
                        Learn(2);
                        break;

                    case 2:
                        Learn(3);
                        break;

                    case (int)CommandDef.CmdQueuePhase.SEARCHING:
                        bool pointValid = m_pointBuffer.CheckPointValid(0);

                        if (pointValid)
                        {
                            // With an include angle of 40, sums 0 to 320 keep rotating, and a
                            // valid touch at a sum of 340 fails, because 340+20 reaches 360.
                            if (m_searchSumAngle + calcSearchIncrementalAngle(m_includeAngle) >= 360.0)
                            {
                                ProcessSearchFailed();
                            }
                            else
                            {
                                // update prehit
                                double[] startPoint1 = new double[3];
                                m_pointBuffer.GetUncompedPoint(0, ref startPoint1);

                                // Lowers the approach height to 'prehit' above the touch, so the
                                // next search pass starts just over the surface that was hit.
                                m_searchPrehitPoint[2] = startPoint1[2] + m_motion.m_prehit;
                                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Before updating the prehit, touch point is {0}", startPoint1);
                                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Updated prehit, search prehit point is {0}", m_searchPrehitPoint);

                                m_searchSumAngle += calcSearchIncrementalAngle(m_includeAngle);

                                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> IncludedAngle is {0}, Searched Angle  is {1}",
                                    m_includeAngle, m_searchSumAngle);
                                
                                Learn((int)CommandDef.CmdQueuePhase.SEARCH_ROTATE);
                            }
                        }
                        else
                        {
                            // An invalid point ends the search: the start angle moves by the
                            // accumulated rotation, and the sweep is repeated from there.
                            m_startAngle += m_searchSumAngle;
                            
                            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Find it at the start angle {0}", m_startAngle);
                            
                            Learn((int)CommandDef.CmdQueuePhase.SEARCH_SUCCESS);
                        }
                        break;

                    case (int)CommandDef.CmdQueuePhase.SEARCH_ROTATE: 
                        Learn((int)CommandDef.CmdQueuePhase.SEARCHING);
                        break;

                    case (int)CommandDef.CmdQueuePhase.SEARCH_SUCCESS:
                        double[] startRot = new double[3];
                        m_pointBuffer.GetABC(0, ref startRot);

                        // The actual centre is half the include angle back from the first touch,
                        // against the sweep direction. A touch at 120 with an include angle of 40
                        // on a clockwise table gives 100.
                        m_actual.Angle = MathRoutines.NCMath.MapAngle0To360(startRot[m_tableIndex] - (isTableClockWise?1:-1) * m_includeAngle / 2.0);

                        Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Get rotary angles as {0}", startRot);
                        Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Compute the actual angle is {0}", m_actual.Angle);
                        
                        Learn((int)CommandDef.CmdQueuePhase.SEARCH_ROTATE_RETRY);
                        break;
                }

                if (m_status == CommandStatus.ERR)
                    return false;

                // All other steps return here and wait for the next Compute call. Only step 3 and
                // the search retry reach the result handling below.
                if (m_learningStep != 3 && m_learningStep != (int)CommandDef.CmdQueuePhase.SEARCH_ROTATE_RETRY)
                    return true;
            }

            pass = false;

            // A searched pass only positions the part, so geometry from its touches is not
            // computed and the pass counts as successful.
            if (!m_searching)
            {
                pass = ComputeGeometry(learning);
            }
            else
            {    
                pass = true;
            }

            if (m_status == CommandStatus.Learning)
            {
                if (!pass)
                    m_status = CommandStatus.ERR;
                else
                {
                    this.CopyLearnedToNominal();

                    if (m_measMode == Utilities.MeasurementMode.CONTINUOUS)
                    {
                        //First become true in the Search state
                        // Second becomes true when computing the part at position 0 but no the other points.
                        bool suspendAfter = !m_searching || (m_searching && m_suspendMonitorInsearch);

                        // No suspend is queued when the subclass returns to the centre angle
                        // afterwards. For example, a search called with suspendAfter false gives
                        // false; a plain learn gives true unless that return is needed.
                        suspendAfter = suspendAfter && !this.IsNeedBackToCenterAngle();
                        
                        BuildExecutionQueue(suspendAfter, false);
                    }
                    else
                    {
                        m_status = CommandStatus.DONE;
                    }
                }
            }
            else
            {
                if (!pass)
                    m_status = CommandStatus.ERR;
                else
                {
                    // Outside learning, a successful result optionally moves the table back to the
                    // measured centre before the status becomes DONE.
                    if (IsNeedBackToCenterAngle())
                    {
                        BackToActualCenterAngle();
                    }
                    m_status = CommandStatus.DONE;
                }
            }

            // Leaves the buffer empty and clears the search flag on every path that reaches here,
            // passing or failing.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            m_searching = false;

            return pass;
        }

        protected virtual bool IsNeedBackToCenterAngle()
        {
            return false;
        }

        protected void BackToActualCenterAngle()
        {
            // Queues a table move to the actual angle followed by a suspend, under status
            // MEASURING.
            int tag = CreateMoveRotaryTableRequest(m_rotaryTableAxis, m_actual.Angle, "", "");

            int tag_final = CreateSuspendRequest();

            ExecuteQueue(tag, tag_final, CommandStatus.MEASURING, true);
        }

        protected void ProcessSearchFailed()
        {
            // Marks the command as failed and raises an alarm, then sets the control status and
            // aborts the core, which stops the remaining queue.
            m_status = CommandStatus.ERR;
            m_errMsg = Utilities.ErrorCode.SEARCH_UNABLE_TO_FIND_PART;
            AddError(Utilities.ErrorLevel.ALARM, Utilities.FailureReason.FEATURE_FAIL_SEARCH_FOR_PART);

            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Search> Search failure because m_searchSumAngle<{0}> + m_includeAngle<{1}> >= 360.0",
                    m_searchSumAngle, m_includeAngle);

            DCMLoopSupervisor.DCMInstance.SetStatusToControl(Utilities.SlaveState.INUSE);
            Core.Abort();
        }


        protected virtual bool NeedEndAngle(out double endAngle) 
        {
            // The base version always requests a final table move, to the table angle returned by
            // GetMoveRotaryAxesABC. A subclass can override it to skip the move or choose another
            // angle.
            double[] rotAxes = GetMoveRotaryAxesABC();

            endAngle = rotAxes[m_tableIndex];

            return true;

        }

        
        private void DoAngularSpeedCaculation()
        {
            double[] dist = new double[3];
            // Convert the move distance from distance pivotal point to rotary always be x distance instead of planar distance
            PartToMachine(true, m_startPosition, ref dist);
        }

        protected double getDistanceToTableCenter()
        {
            // Converts the start position into machine coordinates and returns its 2D distance to
            // the table pivot. This value is the radius used by the speed conversion and the angle
            // estimates.
            double[] resultInMC = new double[3];
            PartToMachine(true, m_startPosition, ref resultInMC);
            return DistanceBetween(resultInMC, m_tableCenterMCS);         
        }

        protected double DistanceBetween(double[] start, double[] end)
        {
            double retVal = 0.0;
            retVal = MathRoutines.NCMath.PointPointDistance2D(2, end, start);
            return retVal;
        }

        // This function will get the distance for the input point. Will not update any current point position in the machine. 
        protected double getDistanceToTableCenter(double[] newStartPosInFCS)
        {
            // Works from a feature-coordinate point supplied by the caller and leaves the stored
            // start position untouched.
            double distance = 0.0;

            double[] tableCenter = new double[3];
            double[] pointInMC = new double[3];

            FeatureToMachine(true, newStartPosInFCS, ref pointInMC);
            m_tableCenterMCS.CopyTo(tableCenter, 0);

            distance = MathRoutines.NCMath.PointPointDistance2D(2, tableCenter, pointInMC);  


            return distance;
        }


        //***********************************************************
        //* Method: BuildExecutionQueue
        //***********************************************************
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // Builds the full two-sided measurement around the nominal angle. It returns false
            // without queuing anything when no points are configured or, unless finding, when the
            // clearance check fails.
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;

            if (m_numPointsToMeasure < 1)
            {
                AddError(Utilities.ErrorLevel.ALARM, Utilities.FailureReason.FEATURE_FAIL_LOGIC);
                return false;
            }

            if (!ClearanceHeightOkay(finding))
                return false;

            // transform points to a coord frame referenced to point 0
            double[] movePt0 = new double[3];
            double[] norm = new double[3];
            SetPartTransform();
            BuildFeatureTransform(norm);

            DoAngularSpeedCaculation();

            // The nominal angle serves as both the reference start and the centre of the two
            // sweeps.
            m_startAngle = m_nominal.Angle;
            double midAngle = m_nominal.Angle;

            int tag = 0;
            int tag_final = 0;


            double distanceTC = getDistanceToTableCenter();            

            m_distanceTip2TableCenter = distanceTC;

            Console.WriteLine(">>>buildexec m_distanceTip2TableCenter is {0}", m_distanceTip2TableCenter);

            // Unlike Search, this uses arcsine. A tip radius larger than the distance would leave
            // the valid arcsine range.
            m_safePrehitAngle = Math.Abs(MathRoutines.NCMath.DAsin(m_tip.Radius_Measured / distanceTC));

            Console.WriteLine(">>>buildexec m_safePrehitAngle is {0}", m_safePrehitAngle);

            m_includeAngle = CaculateIncludeAngle(distanceTC);

            Console.WriteLine(">>>buildexec m_includeAngle is {0}", m_includeAngle);
            
            double[] cp = new double[3];

            PartToFeature(true, m_startPosition, ref cp);

            Console.WriteLine(">>>start position in FCS is ({0}, {1}, {2})", cp[0], cp[1], cp[2]);

            cp.CopyTo(movePt0, 0);

            // The approach and retreat point lies straight above the start position, at clearance
            // height.
            movePt0[2] = GetClearanceHeightInFeatureCoord();
            
            // The order matters: rise to clearance, rotate to the mid angle, descend to the start,
            // and set the probe rotation to 0 before the first sweep.
            StartMove(movePt0, ref tag);

            tag_final = CreateMoveRotaryTableRequest(m_rotaryTableAxis, midAngle, "", "");
            
            tag_final = CreateMoveRequest(cp, "", "");

            tag_final = CreateProbeRotationRequest(0);

            // With an include angle of 40, a safe prehit of 2 and a prehit angle of 3: offset 5,
            // approach at mid+15, measure to mid+25, then approach at mid-15 and measure to
            // mid-25.
            double offsetAngle = m_safePrehitAngle + m_motion.m_prehitAngle;
            double midHalfAngle = m_includeAngle / 2.0;
            double hitAngle3 = midHalfAngle + offsetAngle;
            double preHitAngle2 = midHalfAngle - offsetAngle;
            // When the offset exceeds half the include angle, the approach is clamped to 0.1 past
            // the mid angle instead of crossing it. For example, an include angle of 6 with an
            // offset of 5 gives 0.1.
            preHitAngle2 = preHitAngle2 < 0 ? 0.100 : preHitAngle2;

            double angle1 = midAngle + preHitAngle2;

            CreateMoveRotaryTableRequest(m_rotaryTableAxis, angle1, "", "");
            double endAngle = midAngle + hitAngle3;

            double speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);

            tag_final = CreateMeasureRotaryRequest(m_rotaryTableAxis, endAngle, speed, false);

            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = {1}", endAngle, speed);




            CreateMoveRotaryTableRequest(m_rotaryTableAxis, midAngle, "", "");

            // The probe is turned 180 to face the second side, then turned back to 0 after the
            // retreat.
            tag_final = CreateProbeRotationRequest(180);

            angle1 = midAngle - preHitAngle2;

            CreateMoveRotaryTableRequest(m_rotaryTableAxis, angle1, "", "");

            speed = GetRotationSpeed(m_motion.m_RotaryMeasureSpeed);

            endAngle = midAngle - hitAngle3;
            tag_final = CreateMeasureRotaryRequest(m_rotaryTableAxis, endAngle, speed, false);

            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("<Rotary Measure> measure rotary targetAngle = {0}, Measure Speed = {1}", endAngle, speed);

            // Retreats to the approach point above the start. EndMove may overwrite its Z in
            // place.
            EndMove(movePt0, ref tag_final);

            double ctAngle = default(double);
            // Lets a subclass add a final table rotation before the probe is reset.
            if (NeedEndAngle(out ctAngle))
            {
                tag_final = CreateMoveRotaryTableRequest(m_rotaryTableAxis, ctAngle, "", "");
            }
            
            tag_final = CreateProbeRotationRequest(0);

            // The suspend is optional and always comes last in the queue.
            if (suspendAfter)
                tag_final = CreateSuspendRequest();

            m_status = CommandStatus.MEASURING;
            m_currentLearnPoint = -1;

            ExecuteQueue(tag, tag_final, CommandStatus.MEASURING, true);

            return true;
        }

        protected override void EndMove(double[] point, ref int tag_end)
        {            
            // With the clearance plane on, the caller's array gets the clearance Z written into it
            // before the move; otherwise the point is used as given.
            if (m_useClearancePlane)
            {
                double clearanceHeight = GetClearanceHeightInFeatureCoord();
                point[2] = clearanceHeight;
                tag_end = CreateMoveRequest(point, "", "");

            }
            else
            {
                tag_end = CreateMoveRequest(point, "", "");
            }
        }


        //***********************************************************
        //* Method: Execute
        //***********************************************************
        public override bool Execute(bool suspend)
        {
            // A suspending run first refreshes the learn offset used to display the move.
            bool pass = false;

            // LearnOffset is used for machine screen, so that we can display a backtrace machine move across the part
            // when GAGE tab is opened. These settings and data are deprecated (from 2010), but are still used for SHOWING MACH
            // Any command that can measure should update this: circle, slot, rotaryCircle, rotarySlot, 
            if (suspend)
                GetLearnOffset();

            // EXECUTE mode applies to the non-search path; Search switches the mode to CONTINUOUS,
            // so that Compute builds this queue after the part is found.
            m_measMode = Utilities.MeasurementMode.EXECUTE;           

            if (m_useSearch)
            {
                pass = Search(suspend);
            }
            else
                pass = BuildExecutionQueue(suspend, false);

            return pass;
        }

        protected override bool ReportDefaultAxisAvailable(Kinematics.MachineAxesEnum axis)
        {
            // Rotary measurements never report a default axis as available.
            return false;
        }

        /// <summary>
        /// Empty hook called at the end of Save, so that a subclass can write its own elements
        /// after the common ones.
        /// </summary>
        public virtual void SaveExtraSettings(XmlDocument xmlDoc, XmlNode xmlParent)
        {

        }

        /// <summary>
        /// Empty hook called at the end of Load, as the counterpart of SaveExtraSettings.
        /// </summary>
        public virtual void LoadExtraSettings(XmlDocument xmlDoc, XmlNode xmlParent)
        {

        }

        /// <summary>
        /// Writes MidAngle, StartPosition, SearchAngleRange, Width, UseSearch and PrehitAngle as
        /// Value attributes, then the report and extra settings. Load reads the same element names.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            /// Save common features
            SaveCommons(xmlDoc, xmlParent);


            /////     setting Intend angle
            XmlElement xmlNode = null;
            xmlNode = xmlDoc.CreateElement("MidAngle");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Value", m_nominal.Angle);

            ////     setting in in-feature measurement
            xmlNode = xmlDoc.CreateElement("StartPosition");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Value", m_startPositionMCforDisp, true, 3);

            xmlNode = xmlDoc.CreateElement("SearchAngleRange");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Value", m_searchAngleRange);

            xmlNode = xmlDoc.CreateElement("Width");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Value", m_width);

            //////           setting Search
            xmlNode = xmlDoc.CreateElement("UseSearch");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Value", m_useSearch);

            //////     setting prehit angle
            xmlNode = xmlDoc.CreateElement("PrehitAngle");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Value", m_motion.m_prehitAngle);

            //////    setting report 
            SaveReportParameters(xmlDoc, xmlParent as XmlElement);

            ///////   Save extra settings
            SaveExtraSettings(xmlDoc, xmlParent);

        }

        /// <summary>
        /// Load XMLNode into command from <location>/Command
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            /// Load Common settings
            LoadCommons(xmlDoc, xmlParent);

            double nominalMidAngle = 0;
            // Each value is read by element name; the start position is restored in machine
            // coordinates, exactly as it was saved.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "MidAngle", "Value", out nominalMidAngle);
            m_nominal.Angle = nominalMidAngle;


            double[] startPosition = new double[3];
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "StartPosition", "Value", ref m_startPositionMCforDisp);

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SearchAngleRange", "Value", out m_searchAngleRange);


            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Width", "Value", out m_width);

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "UseSearch", "Value", out m_useSearch);

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PrehitAngle", "Value", out m_motion.m_prehitAngle);

            LoadReportParameters(xmlDoc, xmlParent);

            LoadExtraSettings(xmlDoc, xmlParent);
        }

        

        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            // Emits a FeatureCmd of type MidAngle; the location output with nominal, actual and
            // angle tolerances is added under the passed node.
            XmlElement newXmlNode = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.MidAngle);
            XMLUtilities.AddProperty(xmlDoc, newXmlNode, "ID", DisplayName);

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.MidAngle, "Angle", DisplayName,
            m_nominal.Angle, m_actual.Angle, m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, DisplayName);
        }

        public Kinematics.MachineAxesEnum TargetRotaryAxis 
        { 
            // Lets Clone and callers retarget the table axis. The cached indices, direction and
            // pivot are not recomputed.
            get { return m_rotaryTableAxis;}
            set { m_rotaryTableAxis = value; } }

        public double[] StartMeasurePosition
        {
            // Reads the active work offset at call time, so the result changes if a different work
            // offset becomes active.
            get {
                
                GlobalManager globalManager = Core.get_GlobalManager();
                MachineManager machManager = Core.get_MachineManager();
                

                double[] result = new double[3];

                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("StartMeasurePosition : {0}", m_startPositionMCforDisp);
                m_startPositionMCforDisp.CopyTo(result, 0);

                // The getter passes sign -1 and the setter +1 to NCMath.delta with the same
                // work-offset XYZ; Clone relies on this pairing when it copies
                // StartMeasurePosition from one command to another.
                MathRoutines.NCMath.delta(result, -1, globalManager.ActiveWorkOffset.gAxes.XYZ, ref result);
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("StartMeasurePosition (add workoffset): {0}", result);




                return result;
            }
            set {
                GlobalManager globalManager = Core.get_GlobalManager();
                MachineManager machManager = Core.get_MachineManager();

                double[] result = new double[3];

                double[] resultInab = new double[3];

                double[] pivotPoint = new double[3];

                value.CopyTo(result, 0);

                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("Set_StartMeasurePosition (with pivot distance + workoffset) : {0}", result);
                
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("Set_StartMeasurePosition (with workoffset) : {0}", result);
                // Writes the result directly into the stored machine start position that Save
                // persists.
                MathRoutines.NCMath.delta(result, 1, globalManager.ActiveWorkOffset.gAxes.XYZ, ref m_startPositionMCforDisp);

                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile("Set_StartMeasurePosition : {0}", m_startPositionMCforDisp);
            }
        }

        public double IncludeAngle
        {
            // Reads return the latest estimate from Search or BuildExecutionQueue, or the value
            // measured by ComputeGeometry.
            get { return m_includeAngle; }
            set { m_includeAngle = value; }
        }

        public double Width
        {
            get { return m_width; }
            set { m_width = value; }
        }


        /// <summary>
        /// For this command the prehit "distance" is the prehit angle, which TestPrehitAngle checks
        /// and BuildExecutionQueue adds to the safe prehit angle.
        /// </summary>
        public override double PrehitDistance { get { return m_motion.m_prehitAngle; } set { m_motion.m_prehitAngle = value; } }
        public bool UseSearch { get { return m_useSearch; } set { m_useSearch = value; } }

        
        public override double[] NominalDirection
        {
            get
            {
                double[] vector = new double[3];
                // Directions are derived from the angle as 2D vectors; the setters convert a
                // vector back into the angle.
                ConvertAngleTo2DVector(m_nominal.Angle, ref vector);
                return vector;
            }
            set
            {
                m_nominal.Angle = Convert2DVectorToAngle(value);
            }
        }

        public override double[] ActualDirection
        {
            get
            {
                double[] vector = new double[3];
                ConvertAngleTo2DVector(m_actual.Angle, ref vector);
                return vector;
            }
            set
            {
                m_actual.Angle = Convert2DVectorToAngle(value);
            }
        }

        public override bool IsFeature()
        {
            return true;
        }

        public override bool NeedReported()
        {
            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // The nominal angle takes the actual angle after snapping, rather than the raw
            // measured value.
            m_nominal.Angle = getSnapAngleValue(m_actual.Angle);
        }

        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            EvaluationStruct report = m_report.getAngle();
            // Adds the angle evaluation, comparing the nominal and actual angles, after the base
            // parameters.
            this.EvaluateParameter(ref report, NominalAngle, ActualAngle, true);
        }

        protected void GetRotaryCenter(Kinematics.MachineAxesEnum rtAxis, ref double[] rotCenterInMach)
        {
            MachineManager machMgr = Core.get_MachineManager();
            // Reads the pivot from the machine at call time, unlike m_tableCenterMCS, which is
            // cached in the constructor.
            Utilities.RotaryAxisData offsetPos = machMgr.GetRotaryAxisFromMachine(rtAxis);
            offsetPos.AxisDef.PivotXYZ.CopyTo(rotCenterInMach, 0);
        }

        protected void CalcAngularSpeed(Kinematics.MachineAxesEnum rtAxis, double[] offsetPosInMach)
        {
            MachineManager machMgr = Core.get_MachineManager();
            double[] rotCenterInMach = new double[3];
            GetRotaryCenter(rtAxis, ref rotCenterInMach);
        }

        /// <summary>
        /// Creates a new command of the same type through the programs manager and copies the
        /// common data, start position, axis, nominal angle and search flag. The actual angle is
        /// copied only once this command has executed.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager cmdMgr = Core.get_ProgramsManager();

            AbstractCommandRotaryMeasure fCmd = cmdMgr.CreateCommand(Type, false, false, m_tip) as AbstractCommandRotaryMeasure;
            
            CloneCommand(fCmd);

            // Goes through the property pair, so the start position passes through the work-offset
            // conversion both ways under the same active offset.
            fCmd.StartMeasurePosition = this.StartMeasurePosition;
            fCmd.TargetRotaryAxis = this.m_rotaryTableAxis;

            fCmd.NominalAngle = NominalAngle;

            fCmd.UseSearch = this.UseSearch;

            if (this.IsExecuted)
            {
                fCmd.ActualAngle = this.ActualAngle;
            }

            fCmd.CloneReport(m_report);

            CloneCommonProperties(fCmd);

            return fCmd;


        }
    }
}
