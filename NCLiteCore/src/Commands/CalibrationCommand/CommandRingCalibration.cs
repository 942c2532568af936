namespace NCLiteCore.Commands.CalibrationCommand
{
    using System;
    using System.Collections.Generic;
    using Kinematics;
    using NCLiteCore.ExecuteManager;
    using NCLiteCore.MathRoutines;
    using NCLiteCore.Features;
    using Utilities;
    using GlobalResource;
    using Utility.NC.Metrology;
    using System.Runtime.CompilerServices;
    using NCLiteCore;
    using Garrolor.Software.NCGage.HelperLib;

    /// <summary>
    /// A command to measure and compute the diameter of a bore
    /// by measuring the virtual tip size.
    /// </summary>
    public class CommandRingCalibration : CommandCalibration
    {
        //Constructors
        public CommandRingCalibration(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip) : base(ref executeManager, commandID, tip)
        {

            m_nominal = new FeatureRing();
            m_actual = new FeatureRing();

            m_commandType = ctype;
            m_numPointsInBuffer = 0;
            m_NumberOfPointsOnEquator = 36;
            m_IDOD = DiameterType.IDType;
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 0;

            // A toroidal full-calibration tip is preferred over the passed tip. StartLearn
            // replaces it anyway with the tip for the current orientation.
            m_tip = Core.TipManager.GetSpecialTypeFullCalTip(CalType.ToroidalTipCalType);
            if (m_tip == null)
            {
                m_tip = tip;
            }
        }
        /// <summary>
        /// This command does not actually involve learn points so the learning step hardly matters
        /// </summary>
        /// <returns></returns>
        public override bool StartLearn()
        {
            CommonStartLearn();

            m_tip = Core.TipManager.GetCurrentOrientationTip();

            // With center finding on, the rotation sequence starting at 100 is used; otherwise the
            // plain four-touch sequence starting at 150 is used.
            if (m_findCenter)
            {
                Learn(100);
            }
            else
                Learn(150);
            TriggerUI();
            return true;
        }

        public override bool LearnMeasure()
        {
            return false;
        }

        public override void CopyLearnedToNominal()
        {
            // The measured probe offset becomes the nominal, so later runs start from the
            // calibrated value.
            m_tip.Probe_Offset_Nominal = m_tip.Probe_Offset_Measured;
        }
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure worstError = TestPrehit();
            if (worstError != CommandTestFailure.Okay) return worstError;
            worstError = TestFeedRate();
            if (worstError != CommandTestFailure.Okay) return worstError;

            worstError = TestClearancePlane(stage);
            if (worstError != CommandTestFailure.Okay) return worstError;
            return worstError;
        }

        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }

        /// <summary>
        /// Learn the bore by moving from location to location until enough
        /// different positions have been completed for radii calculations
        /// NOTE: Clearance, Prehit, and RetractDistance from the TealObject
        ///       must be defined before calling this function.
        /// </summary>
        public override bool Learn(int step)
        {
            //pick the correct axes
            DetermineAxes();
            this.SetLearnClearancePlane();

            if (ClearanceAndFaceOkay() == false)  //confirm true signs on a distance argument
            {
                return false;
            }
            m_learningStep = step;
            m_status = CommandStatus.Busy;
            //our measured points will be the start + equator + end
            m_numPointsToMeasure = 5;

            double[] startPositions = new double[3];
            double[] endPositions = new double[3];
            double[] machineStart = new double[3];
            double[] machineEnd = new double[3];
            double[] normalDirection = new double[3];

            double axialTouch = m_tip.Radius_Nominal;
            int moveReq = 0;
            int measReq = 0;

            // nominal ring diameter minuse the nominal spheroid radius minus the prehit.
            double minorStartOffset = m_nominal.Radius - m_motion.m_prehit - m_tip.Radius_Nominal;
            if (minorStartOffset < 0) minorStartOffset = 0;

            // naminal ring diameter plus twice the prehit
            double minorEndOffset = m_nominal.Radius + 2 * m_motion.m_prehit;
            // Steps 100 to 120 are the sequence that uses probe rotation and ends with a circle
            // fit. Steps 150 to 161 find the center with four touches and no rotation. Compute
            // advances to the next step after each queue finishes.
            switch (step)
            {
                // This step only reads the jogged position; Compute then checks it and moves on to
                // step 101.
                case 100:  //Initially move to artifact location
                                 // have to get the readcounter in an execution request, or we will have no measured position
                    int readReq = CreateReadCounterRequest(true);
                    ExecuteQueue(readReq, readReq, CommandStatus.Busy, true);
                    break;
                case 101: //Measure first major minor point
                    m_pointBuffer.GetUncompedPoint(0, ref normalDirection);
                    // learned location 
                    normalDirection.CopyTo(m_learnCenter, 0);
                    double[] tipNormal = m_tip.NormalVector;
                    MachineToPart(false, tipNormal, ref tipNormal);
                    // The read position is shifted back along the tip normal by the tip length,
                    // which puts the learned center at the tip center rather than at the spindle
                    // reading.
                    NCMath.delta(m_learnCenter, -m_tip.TipLengthCenter, tipNormal, ref m_learnCenter);

                    // minor axis is in the current entry direction

                    endPositions[m_major] = 1;
                    endPositions[m_minor] = 0;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    moveReq = CreateProbeRotationRequest(0);
                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, true);
                    return true;
                // end step 101
                case 102:    // measure second major axis direction 
                    endPositions[m_major] = -1;
                    endPositions[m_minor] = 0;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    moveReq = CreateProbeRotationRequest(180);
                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, false);
                    return true;
                // end case 102

                case 103:  // move to the center of first major measures and measure first minor axis
                    m_pointBuffer.GetUncompedPoint(0, ref startPositions);
                    m_pointBuffer.GetUncompedPoint(1, ref endPositions);

                    // The major center is taken as the midpoint of the two opposite major touches.
                    // This uses buffer indices 0 and 1, so the buffer must hold only those two
                    // points at this step.
                    m_learnCenter[m_major] = (startPositions[m_major] + endPositions[m_major]) / 2;

                    moveReq = CreateMoveRequest(m_learnCenter);

                    endPositions[m_major] = 0;
                    endPositions[m_minor] = 1;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);
                    // The returned request id is not kept, so the queue runs from the move through
                    // to the measure.
                    CreateProbeRotationRequest(90);
                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, true);
                    return true;
                // end case 103

                case 104:  //Measure minor minor axis

                    endPositions[m_major] = 0;
                    endPositions[m_minor] = -1;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    moveReq = CreateProbeRotationRequest(270);
                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, false);
                    return true;
                // end case 104

                case 105:  //Measure second major point

                    //Find minor axis center
                    m_pointBuffer.GetUncompedPoint(0, ref startPositions);
                    m_pointBuffer.GetUncompedPoint(1, ref endPositions);
                    // The minor center is the midpoint of the two opposite minor touches. Together
                    // with step 103, this gives a first center for the re-measure in steps 105 and
                    // 106.
                    m_learnCenter[m_minor] = (startPositions[m_minor] + endPositions[m_minor]) / 2;

                    //Move to intersect of learned minor and major axes and find major axis center
                    moveReq = CreateMoveRequest(m_learnCenter);
                    endPositions[m_major] = -1;
                    endPositions[m_minor] = 0;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);
                    CreateProbeRotationRequest(180);
                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, false);
                    return true;
                // end case 105

                case 106:

                    //Measure second major point
                    endPositions[m_major] = 1;
                    endPositions[m_minor] = 0;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    moveReq = CreateProbeRotationRequest(0);
                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, false);
                    return true;
                // end case 106
                case 120:    // finally calculate the nominal position
                    moveReq = CreateMoveRequest(m_learnCenter);
                    int suspendReq = CreateSuspendRequest();

                    ExecuteQueue(moveReq, suspendReq, CommandStatus.Busy, false);
                    return true;
                // end step 120
                case 150:   //First Major Point
                           // have to get the readcounter in an execution request, or we will have no measured position
                    readReq = CreateReadCounterRequest(true);
                    ExecuteQueue(readReq, readReq, CommandStatus.Busy, true);
                    break;
                //end case 150
                case 151:
                    m_pointBuffer.GetUncompedPoint(0, ref normalDirection);
                    // learned location 
                    normalDirection.CopyTo(m_learnCenter, 0);
                    tipNormal = m_tip.NormalVector;
                    MachineToPart(false, tipNormal, ref tipNormal);
                    NCMath.delta(m_learnCenter, -m_tip.TipLengthCenter, tipNormal, ref m_learnCenter);

                    endPositions[m_major] = 1;
                    endPositions[m_minor] = 0;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(measReq, measReq, CommandStatus.Busy, true);
                    return true;
                // end case 151

                case 152:  //Second Major Point
                    endPositions[m_major] = -1;
                    endPositions[m_minor] = 0;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(measReq, measReq, CommandStatus.Busy, false);
                    return true;
                // end case 152

                case 153: //First Minor Point
                    m_pointBuffer.GetUncompedPoint(0, ref startPositions);
                    m_pointBuffer.GetUncompedPoint(1, ref endPositions);

                    m_learnCenter[m_major] = (startPositions[m_major] + endPositions[m_major]) / 2;

                    moveReq = CreateMoveRequest(m_learnCenter);

                    endPositions[m_major] = 0;
                    endPositions[m_minor] = 1;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(moveReq, measReq, CommandStatus.Busy, true);
                    return true;
                // end case 153

                case 154:   //Second Minor Point

                    endPositions[m_major] = 0;
                    endPositions[m_minor] = -1;
                    endPositions[m_third] = 0;
                    NCMath.delta(m_learnCenter, minorStartOffset, endPositions, ref machineStart);
                    NCMath.delta(m_learnCenter, minorEndOffset, endPositions, ref machineEnd);

                    measReq = CreatePrehitMeasureRequest(machineStart, machineEnd, true, string.Empty, string.Empty);

                    ExecuteQueue(measReq, measReq, CommandStatus.Busy, false);
                    return true;
                // end case 154

                case 160:    //Find Center
                    m_pointBuffer.GetUncompedPoint(0, ref startPositions);
                    m_pointBuffer.GetUncompedPoint(1, ref endPositions);

                    m_learnCenter[m_minor] = (startPositions[m_minor] + endPositions[m_minor]) / 2;

                    moveReq = CreateMoveRequest(m_learnCenter);
                    ExecuteQueue(moveReq, moveReq, CommandStatus.Busy, false);
                    return true;
                //end 160


                case 155:   //Finding Planes                    
                    break;                    
                case 156:   //Moving to find +Z                    
                    break;                    
                case 157:   //Moving to find -Z                    
                    break;                    
                case 158:   //Pulling Out                      
                    break;                    
                default:                    
                    break;                    
            }

            return true;
        }

        public override bool Compute(bool learning)
        {
            System.Console
                .WriteLine("Ring Compute Learning " + learning.ToString() + " learnstep " + m_learningStep.ToString() +
                           " m_currentLearnPoint " + m_currentLearnPoint.ToString());
            // Step 160 is exempt because it only moves to the computed center and measures nothing
            // new; every other step needs at least one point in the buffer before it can be
            // processed.
            if ((m_learningStep != 160) && (m_numPointsInBuffer < 1)) // m_learningStep = 160 is for finding ring center 
            {  //We should have at least one good measured point, other than the
                //current position used for start and end points
                return false;
            }

            bool found = false;
            //Take care of the learn case
            if (learning)
            {
            
                switch (m_learningStep)
                {
                    case 100:
                    case 150:
                    {
                        double[] machinePosition = new double[3];
                        m_pointBuffer.GetUncompedPoint(0, ref machinePosition);
                        // The jog checks are skipped when the ring center is being found, because
                        // the operator's start point is expected to be rough.
                        if (m_findCenter == false)
                        {
                            if ((CheckStartJogOKInZ(machinePosition) == false) ||
                                (CheckStartJogOKInXY(machinePosition) == false))
                            {
                                return false;
                            }
                        } // end if m_findCenter = false

                        Learn(m_learningStep + 1);
                    }
                        break;

                    case 101:
                    case 151:
                        Learn(m_learningStep + 1);
                        break;

                    case 102:
                    case 152:
                        Learn(m_learningStep + 1);
                        break;

                    case 103:
                    case 153:
                        Learn(m_learningStep + 1);
                        break;

                    case 104:
                        Learn(105);
                        break;

                    case 105:
                        Learn(106);
                        break;

                    case 106:
                        Learn(120);
                        break;

                    case 120:
                        if (ComputeCenter())
                        {
                            m_status = CommandStatus.Completed;
                        }
                        else
                        {
                            m_status = CommandStatus.Failed;
                            return false;
                        }
                        break;

                    // The no-rotation sequence skips 155 to 159 and goes straight to the center
                    // move.
                    case 154:
                        Learn(160);
                        break;

                    case 160:
                        // The step is set past 160 so that a later Compute call does not repeat
                        // the offset update.
                        m_learningStep = 161;

                        TipObject tip = m_tip;
                        if (tip != null)
                        {
                            double[] actualCenter = new double[3];

                            m_learnCenter.CopyTo(actualCenter, 0);
                            double[] normal = m_tip.NormalVector;
                            this.MachineToPart(false, normal, ref normal);
                            // The axial center is rebuilt from the nominal height and the tip
                            // length along the normal, because only the planar center was learned.
                            actualCenter[m_third] = m_nominal.Position[m_third] + (m_tip.TipLengthCenter * normal[m_third]);

                            m_actual.Position = actualCenter;
                            m_actual.Radius = m_nominal.Radius;

                            // The tip offset is the difference between the nominal and the learned
                            // center. At this point the radius is only the nominal value.
                            tip.UpdateTipOffset(m_nominal.Position, m_actual.Position);
                            tip.FormError = m_formError;

                            //This updates measured with learned and nominal
                            //with learned
                            CopyLearnedToNominal();
                        }
                        //Pull out of the part now.
                        BuildExecutionQueue(true, false);
                        break;
                    //end 160

                    case 155:   //Finding Planes                    
                        break;

                    case 156:   //Moving to find +Z                    
                        break;

                    case 157:   //Moving to find -Z                    
                        break;

                    case 158:  //Pulling Out                     
                        break;

                    case 159:   //Finding ring center                   
                        break;

                    default:
                        break;
                }
                return true;
            } //End learn case

            // A measuring run must return exactly the equator points plus the final plane point; a
            // partial or aborted run is rejected here before any fit is attempted.
            if (m_numPointsInBuffer != m_numPointsToMeasure)
            {
                return false;
            }

        //The rest is for the Measured Case
            found = ComputeGeometry(learning);
            if (!found)
            {
                m_status = CommandStatus.Failed;
            }
            else
            {
                TipObject tip = m_tip;
                if (tip != null)
                {
                    // The artifact data is stored on the tip before the ring calibration is
                    // computed from the buffered equator points.
                    tip.TipCalType = CalType.ToroidalTipCalType;
                    tip.ArtifactCenter = m_nominal.Position;
                    tip.ArtifactRadius = m_nominal.Radius;
                    tip.UsedWorkoffset = m_workOffset.gName;
                    tip.NumberOfPointsOnEquator = m_NumberOfPointsOnEquator;


                    double[] normal = m_tip.NormalVector;
                    this.MachineToPart(false, normal, ref normal);

                    tip.ComputeRingCalibration(m_actual.Position, m_actual.Radius, 
                                             normal,
                                             ref m_pointBuffer);
                }
                m_status = CommandStatus.Completed;
            }

            return found;
        }
        private bool CheckStartJogOKInXY(double[] nosePos)
        {
            bool status = true;
            double[] xyNose = new double[3];
            xyNose[m_major] = m_nominal.Position[m_major] - m_calibrationNominals[m_major];
            xyNose[m_minor] = m_nominal.Position[m_minor] - m_calibrationNominals[m_minor];
            double distance = NCMath.PointPointDistance2D(m_third, nosePos, xyNose);
            // The probe must be jogged to within 6 units of the expected center in the plane,
            // otherwise the run stops with a jog error.
            if (distance > 6.0)
            {
                AddError(ErrorLevel.Stop, FailureReason.JogIntoRing);
                m_status = CommandStatus.Failed;
                return false;
            }           
            return status;
        }

        private bool CheckStartJogOKInZ(double[] nosePos)
        {
            bool status = true;
            double[] projected = new double[3];
            double tipDistance =Math.Abs( NCMath.ProjectedDistance(m_nominal.Position, m_tip.TipDirection, nosePos, ref projected));
            double tipLength = m_tip.TipLengthEnd;
            double zoffset = tipDistance - tipLength;

            // The probe's depth along the tip direction must be within 25 units of the tip end
            // length. A smaller value means it is too deep and a larger value means it is too
            // high, and either one stops the run.
            if (zoffset < -25)
            {
                AddError(ErrorLevel.Stop, FailureReason.JogIntoTipZ);
                m_status = CommandStatus.Failed;
                return false;
            }
            else if (zoffset > 25)
            {
                AddError(ErrorLevel.Stop, FailureReason.JogOutOfTipZ);
                m_status = CommandStatus.Failed;
                return false;
            }
            return status;
        }

        /// <summary>
        /// Create the queue of execution entries which will
        /// perform all required movement and measuring.  Depending
        /// upon when measurement should occur it attaches the abort
        /// backoff to the move required after each measurement.  For
        /// individual entries created by this function it appends any
        /// traverse speeds etc.  Work Offsets for the move and measure
        /// events are queued or dequeued from the actual execution buffer
        /// by the ExecuteManager, and thus are not included in the request
        /// creation.  Once the execution queue is built it is passed
        /// to the ExecuteManager to step through.
        /// </summary>
        /// <param name="suspendAfter">Suspend after execution queue finished.</param>
        /// <param name="finding">Finding.</param>
        /// <returns></returns>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            InitializeLastPosition();
            DetermineAxes();
            this.SetLearnClearancePlane();

            // equator Points + Nominal center point
            m_numPointsToMeasure = m_NumberOfPointsOnEquator + 1;

            // A circle fit needs at least three equator points, so with the extra plane point the
            // total must be four or more.
            if (m_numPointsToMeasure < 4)
            {
                AddError(ErrorLevel.Stop, FailureReason.MinimumProbePoints);
                return false;
            }          
            double axialTouch = m_tip.Radius_Nominal;
            double[] axialStart = new double[3];
            double[] axialEnd = new double[3];
            double[] bufferPoint = new double[3];
            m_nominal.Position.CopyTo(axialStart, 0);
            // The axial start takes the learned height on the third axis while the other coordinates come
            // from the nominal center.
            axialStart[m_third] = m_learnCenter[m_third];

            // move to the plane (the readcounter is in the first request by default)
            int tipZDirection = m_tip.TipDirection[m_third] < 0 ? 1 : -1; // if tip points to negative Z, then Z direction should be positive
            double zDist = axialStart[m_third] + (25 * tipZDirection);
            int firstExecReq =0;
            int lastMoveReq = 0;
            int boreFirstReq = 0;
            int boreLastReq = 0;
            firstExecReq = CreateOneAxisMoveRequest((MachineAxesEnum)m_third, axialStart[m_third]);

            // NOTE: numberpoints -1 becaused the nominal center was appended to the point list.
            MeasureOneLevelBore(axialStart, m_numPointsToMeasure -1, axialTouch, 0, ref boreFirstReq, ref boreLastReq, true, false, null);

            //Set the Z Axis on the start point.
            CreateOneAxisMoveRequest((MachineAxesEnum)m_third, zDist);

            // move to intersection of plan and the ring.
            NCMath.delta(axialStart, m_nominal.Radius + 2 * axialTouch, m_majorAxis, ref axialEnd);
            bufferPoint[m_major] = axialEnd[m_major];
            bufferPoint[m_minor] = axialEnd[m_minor];
            bufferPoint[m_third] = zDist;
            CreatePrehitMeasureRequest(bufferPoint, axialEnd, true, string.Empty, string.Empty);
            
            //The last request is a move for safety.
            lastMoveReq = CreateOneAxisMoveRequest((MachineAxesEnum)m_third, zDist);
            // When a suspend is requested, it replaces the safety move as the last request, so the
            // queue ends paused rather than on that move.
            if (suspendAfter)
            {
                lastMoveReq = CreateSuspendRequest();
            }
            ExecuteQueue(firstExecReq, lastMoveReq, CommandStatus.Measuring, true);
            return true;
        }

        /// <summary>
        /// Build and execute the buffer to perform stage 1.
        /// </summary>
        public override bool Execute(bool suspend)
        {

            MachineManager mm = Core.MachineManager;

            // The counter offset means machine coordinates, so all axes are zeroed. Any other name
            // of one character or fewer is rejected.
            if (m_workOffset.gName == GlobalConstParameters.ConstCounter)
            {
                m_workOffset.gAxes.ZeroAll();
            }
            else if (m_workOffset.gName.Length > 1)
            {
                mm.GetMachineWorkOffset(m_workOffset.gName, ref m_workOffset.gAxes);
            }
            else
            {
                return false;
            }
            return this.BuildExecutionQueue(suspend, false);
        }

        private bool ComputeCenter()
        {           
            m_pointBuffer.TransferBuffer2D(false, m_major, m_minor, m_third);
            double arcCenter;
            double offCenter;

            double normalComponent;
            double radiusextent;

            int nErr = NCMath.FitCircle(out arcCenter, out offCenter, out normalComponent, out radiusextent);
            if (nErr != 0)
            {
                AddError(ErrorLevel.Stop, FailureReason.FittingCircle);
                return false;
            }
            double[] actualCenter = new double[3];
            actualCenter[m_major] = arcCenter;
            actualCenter[m_minor] = offCenter;
            // The axial coordinate is left as negative infinity; the learn path never reads it,
            // and the center-finding step 160 rebuilds the axial value from the nominal position
            // and tip length instead.
            actualCenter[m_third] = double.NegativeInfinity;
            m_actual.Position = actualCenter;
            return true;
        }
        /// <summary>
        /// Compute the final results.
        /// </summary>

        public override bool ComputeGeometry(bool learning)
        {
            // Set the Axis.  Note that this needs to be done anytime the current workoffset is changed.
            DetermineAxes();

            //Get the nominal minor position
            double[] minorPoint = new double[3];
            // The last buffered point is the plane touch queued after the equator points, so only
            // its axial coordinate is used for the ring height.
            m_pointBuffer.GetUncompedPoint(m_numPointsToMeasure - 1, ref minorPoint);

            //remove since it was added to the queue as last point measure
            m_pointBuffer.RemovePoint(m_numPointsToMeasure - 1);

            //Perform the fit.
            m_pointBuffer.TransferBuffer2D(false, m_major, m_minor, m_third);
            double arcCenter;
            double offCenter;
            double arcRadius;

            double radiusextent;

            int nErr = NCMath.FitCircle(out arcCenter, out offCenter, out arcRadius, out radiusextent);
            if (nErr != 0)
            {
                AddError(ErrorLevel.Stop, FailureReason.FittingCircle);
                return false;
            }

            double[] actualCenter = new double[3];
            actualCenter[m_major] = arcCenter;
            actualCenter[m_minor] = offCenter;
            actualCenter[m_third] = minorPoint[m_third];
            m_actual.Position = actualCenter;
            m_actual.Radius = arcRadius;

            m_formError = radiusextent;
            return true;
        }

        public override Command Clone()
        {
            ProgramsManager programsManager = Core.ProgramsManager;
            Command newCmd = programsManager.CreateCommand(this.Type, false, false, m_tip);
            
            return newCmd;
       }

        /// <summary>
        /// generate the final message after learn has completed, instructs operator to start measure.
        /// </summary>
        public override string FinalGuideMessage
        {
            get { return StringRes.MSG_RING_CALIBRATION_JOG; }
        }
    }
}
