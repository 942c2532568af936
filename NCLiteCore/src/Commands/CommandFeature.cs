/*
 * Provides the shared base for probing features. It holds the learn state, the motion settings, a
 * buffer of probed points and a private list of queued machine interface objects. Builders such as
 * the corner, circle and sphere routines turn nominal geometry into move and measure requests
 * through the Create* helpers. Each helper adds its object both to m_executeList and to the shared
 * execute manager, and ExecuteQueue then starts a tag range. CheckForThingsToDo is polled: it
 * calls QueueCompleted, which drains finished objects in order, fills the point buffer and
 * advances learning, and then calls the subclass's Compute. Points pass between part, feature and
 * machine frames through m_transform, which SetPartTransform rebuilds and which every request is
 * created with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Kinematics;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;
using NCLiteCore.InterfaceObject;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.EventArgs;
using Utilities.MachineDefinition;
using Utility.NC.Metrology;
using Icon = System.Drawing.Icon;
using RotaryAxisData = Utilities.RotaryAxisData;

namespace NCLiteCore.Commands
{
    /// <summary>
    /// Abstract base of the measurable features. Status moves from Idle to Learning, Measuring or
    /// Pending while queued objects run. CheckForThingsToDo then turns it into Measured or Error,
    /// depending on whether QueueCompleted and Compute succeed.
    /// </summary>
    public abstract class CommandFeature : Command
    {
        protected MeasurementMode m_measMode           = MeasurementMode.UseMachinePoints;
        /// <summary>
        /// Holds the count returned by the point buffer's AddPoint. ExecuteQueue, StopExec and
        /// CommonStartLearn reset it to zero together with the buffer.
        /// </summary>
        protected int             m_numPointsInBuffer  = 0;
        protected int             m_numPointsMeasured  = 0;
        protected int             m_numPointsToMeasure = 0;

        /// <summary>
        /// Snapshot of Core.ManualPoints() taken at construction. The corner routines query
        /// Core.ManualPoints() live instead, so the two can disagree if the setting changes after
        /// the feature is built.
        /// </summary>
        protected bool                   m_manualPoints = false;
        /// <summary>
        /// Receives every probed point that QueueCompleted takes from a finished measure,
        /// read-counter or manual object. The subclass Compute methods read the points back by
        /// index.
        /// </summary>
        protected CommandPointBuffer     m_pointBuffer  = new CommandPointBuffer();
        /// <summary>
        /// Shared manager that actually runs the queued objects. The Create* helpers register each
        /// object here as well as in m_executeList.
        /// </summary>
        protected ExecuteManagerClass    m_executeManager;
        /// <summary>
        /// This feature's own list of outstanding objects. QueueCompleted waits on this list, and
        /// Abort, StopExec, Clear and RemovePoint empty it.
        /// </summary>
        protected ExecuteList            m_executeList = new ExecuteList(0);
        /// <summary>
        /// Together with Learning status, a value above zero makes IsLearning and IsProbeMoving
        /// true. Abort and Clear set it back to zero.
        /// </summary>
        protected int                    m_learningStep = 0;
        // isPoint argument of the coordinate conversions: a point is moved with the origin, a vector only turned.
        protected const bool             TRANSFORM = true;
        protected const bool             NOTRANSFORM = false;
        /// <summary>
        /// GuideMessage indexes this array by m_currentLearnPoint, so it needs an entry for every
        /// learn point below m_totalLearnPoints.
        /// </summary>
        protected string[]               m_learningMessages;
        protected int                    m_totalLearnPoints   = 0;
        /// <summary>
        /// A value of -1 means no learning is in progress, and values from 0 up to
        /// m_totalLearnPoints-1 name the next point to take. Reaching m_totalLearnPoints means
        /// every point is in, which shows the final guide message and the start-measure button.
        /// </summary>
        protected int                    m_currentLearnPoint  = -1;
        /// <summary>
        /// Gives one entry per learn point. kMachine points are read from the counters on Trigger,
        /// while kManual points in manual mode are queued as manual measure requests.
        /// </summary>
        protected LearnPointType[]       m_learnPointType     = null;

        /// <summary>
        /// The instance is never replaced. The MotionParams setter copies values into it, and every
        /// Create* helper reads its speeds and the prehit from it.
        /// </summary>
        protected MotionParameters       m_motion     = new MotionParameters ( );
        protected string m_guidMsg = "";

        /// <summary>
        /// When a routine is finding, this replaces the normal 2×prehit search travel in the corner
        /// routines and the fixed radius in the boss routine.
        /// </summary>
        protected double m_searchDistance;
        protected bool m_needMonitorRunning = true;

        protected bool   m_isMeasured = false;
        protected int    m_pointsPerLevel = 0;
        protected int    m_numLevels      = 0;
        /// <summary>
        /// Gives the alpha start and end, in degrees, for the circle routines. Equal values, or
        /// values 360 apart, mean a full circle of evenly spaced points.
        /// </summary>
        protected double[] m_sweeps = new double[2];
        /// <summary>
        /// Gives the two phi angles, in degrees, bounding the band of sphere levels in
        /// GetPointCounts. The order does not matter because they are swapped if reversed, and
        /// equal values mean the band from 0 to 90.
        /// </summary>
        protected double[] m_levels = new double[2];
        protected double m_searchAngleRange = 100.0;
        protected double m_length = 0.0;
        protected double m_width  = 0.0;
        protected double m_length2 = 0.0;
        /// <summary>
        /// When set, MoveToPrehitAndMeasure first retracts along the probe vector to
        /// m_localClearanceHeight before moving to each prehit point. Measured in the feature
        /// frame.
        /// </summary>
        protected bool m_localClearancePlane = false;
        protected bool m_useClearancePlane = false;       
        protected double m_localClearanceHeight = 0.0;
        /// <summary>
        /// Expected probe offset X, Y and Z that CalibrationPasses compares against the measured
        /// tip offset.
        /// </summary>
        protected double[] m_calibrationNominals = new double[3];
        /// <summary>
        /// Gives the tolerances for X, Y, Z, diameter and form error, in that order.
        /// CalibrationPasses treats a tolerance of exactly zero as a check that always passes.
        /// </summary>
        protected double[] m_calibrationTolerances = new double[5];

        // Internal variables for detection of request abort.
        protected bool m_updateWorkOffsetCompleted = false;
        protected bool m_updateToolOffsetCompleted = false; 
        protected bool m_activeWorkOffsetCompleted = false;
        protected bool m_selectProbeCompleted = false;
        /// <summary>
        /// Each rotary-table, search-rotary, rotary-measure or wrist request adds one. Each
        /// matching completion in QueueCompleted subtracts one, and m_RotTableCompleted is set when
        /// the count reaches zero.
        /// </summary>
        protected int m_RotTableMoveNumber = 0;
        protected bool m_RotTableCompleted = false;
        protected bool m_moveCompleted = false;

        protected double[] m_startPoint = new double[3];
        /// <summary>
        /// CheckWidthVector normalizes this vector. It rebuilds it from the nominal axis when the
        /// vector is not unit length or leans too far toward the axis.
        /// </summary>
        protected double[] m_widthVector = new double[3];
        protected bool m_isClockwise = true;

        // Find Center & Find Core checkbox
        protected bool m_findCenter = false;
        /// <summary>
        /// Write-only switch for the find-center option. Subclasses read m_findCenter directly.
        /// </summary>
        public bool FindCenter
        {
            set { m_findCenter = value; }
        }

        /// <summary>
        /// Hooks each feature type supplies. CheckForThingsToDo calls Compute with true while
        /// learning and false otherwise, and the BuildExecutionQueue overrides are expected to
        /// queue objects and start them through ExecuteQueue.
        /// </summary>
        public abstract bool Learn(int step);
        public abstract void CopyLearnedToNominal();
        public abstract void SetLearnClearancePlane();
        public abstract bool BuildExecutionQueue(bool suspendAfter, bool finding);
        public abstract bool Compute(bool learning);
        public abstract bool ComputeGeometry(bool learning);
        public abstract bool StartLearn();
        public abstract bool LearnMeasure();

        /// <summary>
        /// Returns true in the base class. Subclasses override it to say whether learning must
        /// happen at the rotary-axes positions.
        /// </summary>
        public virtual bool isNeedLearningUnderMoveRotaryAxesPositions()
        {
            return true;
        }

        /// <summary>
        /// Starts Idle with phi levels 5 to 25 degrees and zero sweeps, which the circle routines
        /// read as a full circle. Motion values come from the global settings, and the calibration
        /// tolerances get their defaults.
        /// </summary>
        protected CommandFeature(ref ExecuteManagerClass  executeManager, int commandID, TipObject tip) 
            : base(commandID, tip)
        {
            // Taken once here; later changes to the global manual-points setting do not reach
            // m_manualPoints.
            m_manualPoints = Core.ManualPoints();
            this.m_executeManager = executeManager;

            m_levels [0] = 5;
            m_levels [1] = 25;

            m_sweeps[0] = 0.0;
            m_sweeps[1] = 0.0;

            GlobalManager gM = Core.GlobalManager;

            // A fresh MotionParameters is filled and handed to the MotionParams setter. The setter
            // copies the move, rotation and finding speeds and the prehit into the existing
            // m_motion.
            MotionParameters motion = new MotionParameters ( );
            motion.m_moveSpeed = gM.TraverseFeedRate;
            motion.m_rotationSpeed = gM.RotationSpeed;
            motion.m_findingSpeed = gM.FindingFeedRate;
            motion.m_RotaryMeasureSpeed = gM.MeasureRotationSpeed;
            motion.m_prehit = gM.PreHit;
            MotionParams = motion;

            m_status = CommandStatus.Idle;
            m_isMeasured = false;

            m_calibrationNominals[0] = m_calibrationNominals[1] = m_calibrationNominals[2] = 0.0;
            // Defaults are 5 for X and Y, 25 for Z, 0.5 for diameter and 0.2 for form error.
            m_calibrationTolerances[0] = m_calibrationTolerances[1] = 5.0;
            m_calibrationTolerances[2] = 25.0;

            m_calibrationTolerances[3] = 0.5;
            m_calibrationTolerances[4] = 0.2;
        }

        /// <summary>
        /// Refreshes the speeds from the global settings but keeps this feature's own prehit.
        /// PrehitDistance returns m_motion.m_prehit, so the setter writes that value back onto
        /// itself.
        /// </summary>
        public void UpdateMotionSpeed()
        {
            GlobalManager gMan = Core.GlobalManager;
            MotionParameters motion = new MotionParameters();
            motion.m_moveSpeed = gMan.TraverseFeedRate;
            motion.m_rotationSpeed = gMan.RotationSpeed;
            motion.m_findingSpeed = gMan.FindingFeedRate;
            motion.m_RotaryMeasureSpeed = gMan.MeasureRotationSpeed;
            motion.m_prehit = PrehitDistance;
            MotionParams = motion;
        }

        /// <summary>
        /// Rebuilds state derived from the loaded data: the part transform from the rotary
        /// orientation, the probe tip for the wrist angle, and then the subclass's work-face hook.
        /// </summary>
        public void InitializeAfterSerialization()
        {
            SetPartTransform();
            SetProbeTipInWristAngle();
            SetWorkFace();
        }
       
        /// <summary>
        /// Virtual hook that InitializeAfterSerialization calls last, after the transform and tip
        /// are set.
        /// </summary>
        protected virtual void SetWorkFace()
        {
            if (m_nominal != null)
            {
                double[] position = new double[3];
            }
        }

        /// <summary>
        /// Builds the part transform from an all-zero orientation. This is the frame with no rotary
        /// rotation, which then also becomes m_transform.
        /// </summary>
        protected void SetPartTransformAsNone()
        {
            m_partTransform.Reset();

            double[] orientations = new double[CoordinateSystem.N_DIM];
            this.BuildPartTransform(orientations);

            m_featureTransform.Reset();
            m_partTransform.CopyTo(ref m_transform);
        }

        /// <summary>
        /// Returns the rotary angles of the governing rotary-axes command, or all zeros when
        /// neither the program manager nor the program's last definition supplies one.
        /// </summary>
        public double[] GetMoveRotaryAxesABC()
        {
            double[] orientations = new double[CoordinateSystem.N_DIM];
            CommandMoveRotaryAxes moveRotaryAxesCmd;
            GetMoveRotaryAxesCommand(out moveRotaryAxesCmd);
            if (moveRotaryAxesCmd != null)
            {
                moveRotaryAxesCmd.RotAngles.CopyTo(orientations, 0);
            }
            return orientations;
        }

        /// <summary>
        /// Chooses the part orientation in two ways. It uses the angles of the governing
        /// rotary-axes command when there is one, otherwise the live A, B and C counters relative
        /// to the work offset. It then makes m_transform equal to the new part transform with no
        /// feature transform applied.
        /// </summary>
        public virtual void SetPartTransform()
        {
            double[] orientations = new double[CoordinateSystem.N_DIM];

            CommandMoveRotaryAxes moveRotaryAxesCmd;
            GetMoveRotaryAxesCommand(out moveRotaryAxesCmd);
            if (moveRotaryAxesCmd != null)
            {
                moveRotaryAxesCmd.RotAngles.CopyTo(orientations, 0);
            }
            else
            {
                MachineManager machMan = Core.MachineManager;
                MachineAxes machAxes = new MachineAxes();
                machMan.GetCounters(ref machAxes);
                machAxes.ABC.CopyTo(orientations, 0);
                // Counters are machine angles. Removing the work offset's A, B and C gives the
                // angles the part frame is built from; for example, a counter of B 35 with a work
                // offset of B 5 gives 30.
                orientations[0] -= m_workOffset.gAxes.ABC[0];
                orientations[1] -= m_workOffset.gAxes.ABC[1];
                orientations[2] -= m_workOffset.gAxes.ABC[2];
            }
            
            BuildPartTransform(orientations);

            // The feature transform is reset before copying so m_transform starts as the pure part
            // frame. Requests created afterwards all carry this m_transform.
            m_featureTransform.Reset();
            m_partTransform.CopyTo(ref m_transform);
        }

        /// <summary>
        /// Changes m_tip only on machines that report exactly one wrist axis, using that axis's
        /// live counter value. Otherwise the tip stays as it is.
        /// </summary>
        protected void SetProbeTipInCurrentWristAngle()
        {
            double wristAngle = 0;
            bool isMillTurn = GetMillturnWristAngle(out wristAngle);
            if (isMillTurn) m_tip = Core.TipManager.GetTip(wristAngle, true);
        }

        /// <summary>
        /// Machines that are not mill-turn always get the default tip. Mill-turn machines look up
        /// the tip for the wrist angle implied by the rotary command plus the work offset.
        /// </summary>
        public virtual void SetProbeTipInWristAngle()
        {
            if (!Core.MachineManager.isMillTurn())
            {
                m_tip = Core.TipManager.GetDefaultTip();
                return;
            }

            double[] orientations = new double[CoordinateSystem.N_DIM];

            CommandMoveRotaryAxes moveRotaryAxesCmd;
            GetMoveRotaryAxesCommand(out moveRotaryAxesCmd);
            if (moveRotaryAxesCmd != null)
            {
                moveRotaryAxesCmd.RotAngles.CopyTo(orientations, 0);
            }

            // The index picks A, B or C in the orientation array. Anything outside 0 to 2 stops
            // here with an exception instead of indexing out of range.
            int axisIndex = Core.MachineManager.GetWristAxisIndex();
            if (axisIndex < 0 || axisIndex > 2)
            {
                throw new Exception("Couldn't determine Wrist rotation axis");
            }

            // Adds the work offset back, which reverses the subtraction in SetPartTransform to get
            // a machine wrist angle. For example, a command of B 30 with a work offset of B 5
            // looks up the tip at 35.
            orientations[axisIndex] += m_workOffset.gAxes.ABC[axisIndex];
            m_tip = Core.TipManager.GetTip(orientations[axisIndex], true);
        }

        public virtual void UpdateLearningMessages()
        {
        }
        /// <summary>
        /// Returns kNone in the base class. Subclasses combine the protected Test* checks for the
        /// given stage.
        /// </summary>
        public virtual CommandTestFailure TestParameters(CommandTestStage stage)
        {
            return CommandTestFailure.kNone;
        }

        /// <summary>
        /// Fails when the traverse speed is zero or negative.
        /// </summary>
        protected CommandTestFailure TestFeedRate()
        {
            if (m_motion.m_moveSpeed <= 0.0)
                return CommandTestFailure.kInvalidFeedrate;
            return CommandTestFailure.kNone;
        }
        /// <summary>
        /// Fails when the prehit distance is zero or negative, since every approach and target
        /// point is offset by it.
        /// </summary>
        protected CommandTestFailure TestPrehit()
        {
            if (m_motion.m_prehit <= 0.0)
                return CommandTestFailure.kBadPreHit;
            else
                return CommandTestFailure.kNone;
        }

        /// <summary>
        /// Only machines with exactly one wrist axis are checked. For any other axis count the
        /// result stays kNone.
        /// </summary>
        protected CommandTestFailure TestWristPosition()
        {
            CommandTestFailure ret = CommandTestFailure.kNone;
            double actualWristAngle = 0;
            MachineManager machMan = Core.MachineManager;
            MachineAxes machAxes;
            GetMachineCounter(out machAxes);
            List<RotaryAxisData> rotaryAxesData;
            int wristAngleCount = machMan.GetWristAxesFromMachine(out rotaryAxesData);
            if (wristAngleCount == 1)
            {
                // Single Axis Machines (A90/B90)
                machAxes.GetAxis(rotaryAxesData[0].AxisName, ref actualWristAngle);
                // The absolute angle must be a whole multiple of 90. For example, -180 and 270
                // pass, while 45 or 90.5 give kWristAngleIncorrect.
                double modAngle =  Math.Abs(actualWristAngle) % 90;
                
                if (modAngle != 0)
                    ret = CommandTestFailure.kWristAngleIncorrect;                
            }
            else if ( wristAngleCount == 2 )
            {
                // Double Axis Machines (A45/B45,A30/B60 etc.)
            }
            return ret;
        }

        /// <summary>
        /// Only the learn and measure stages require a usable clearance height; other stages pass.
        /// </summary>
        protected virtual CommandTestFailure TestClearancePlane(CommandTestStage stage)
        {
            CommandTestFailure ret = CommandTestFailure.kNone;

            if (stage == CommandTestStage.StageLearn || stage == CommandTestStage.StageMeasure)
            {
                if (!ClearanceHeightOkay(false))
                {
                    ret = CommandTestFailure.kNoClearancePlane;
                }
            }
            return ret;
        }
        /// <summary>
        /// Called when the user presses the trigger. It reads the current point without calibration
        /// compensation.
        /// </summary>
        public virtual void Trigger()
        {
            ReadPoint(false);
        }

        /// <summary>
        /// Does nothing when no learn point is current or all of them are taken. Otherwise it
        /// queues and immediately runs a single counter read, whose result QueueCompleted adds to
        /// the buffer.
        /// </summary>
        protected void ReadPoint(bool isCalibrating)
        {
            if (m_currentLearnPoint < 0 || m_currentLearnPoint >= m_totalLearnPoints)
                return;

            // Machine-type points are always read here, and so is every point when manual mode is
            // off. Manual points in manual mode are instead queued as manual measure requests by
            // RemovePoint and QueueCompleted.
            if (m_learnPointType[m_currentLearnPoint] == LearnPointType.kMachine || !m_manualPoints)
            {
                int id = CreateReadCounterRequest(isCalibrating);
                // Start and end tags are the same, so only this one object is run.
                m_executeManager.Execute(id, id);
                m_status = CommandStatus.Learning;
                Bugout.WriteFile(DebugLevels.Detailed, "Trigger set status to Learning");
            }
        }

        /// <summary>
        /// Steps learning back one point, as long as at least one point was taken. It drops the
        /// newest buffered point, cancels anything still queued and, for a manual point, re-arms
        /// the manual measure request.
        /// </summary>
        public void RemovePoint()
        {
            if (m_currentLearnPoint <= 0)
                return;

            // Decremented before the buffer is touched. For example, with points 0 and 1 taken the
            // pointer goes from 2 to 1 and the last buffer entry is removed.
            m_currentLearnPoint--;
            int index = m_pointBuffer.NumberPoints - 1;
            if (index >= 0)
                m_pointBuffer.RemovePoint(index);
            m_status = CommandStatus.Idle;

            // Both the shared queue and this feature's list are cleared, so no stale completion
            // can advance the pointer that was just moved back.
            m_executeManager.ClearQueue();
            m_executeList.ClearQueue();

            // Re-arming is needed because the manual request for the point now current was
            // consumed when that point was taken.
            if (m_learnPointType[m_currentLearnPoint] == LearnPointType.kManual && m_manualPoints)
            {
                int id = CreateManualMeasureRequest(false);
                m_executeManager.Execute(id, id);
                m_status = CommandStatus.Learning;
                Bugout.WriteFile(DebugLevels.Detailed, "RemovePoint set status to Learning");
            }

            TriggerUI();
        }

        /// <summary>
        /// Returns 0 in the base class. Subclasses report their own safe height.
        /// </summary>
        public virtual double GetSafeHeight()
        {
            return 0.0;
        }

        /// <summary>
        /// The base class accepts any clearance height. TestClearancePlane and the sphere builders
        /// rely on subclasses to override this.
        /// </summary>
        public virtual bool ClearanceHeightOkay(bool learning)
        {
            return true;
        }

        public virtual bool UpdateWorkOffset(string gName, double[] wof)
        {
            return true;
        }
        /// <summary>
        /// Writes X, Y and Z of offset to the named work offset on the machine. Only if the machine
        /// accepts it does the code also store the offset in the current program and, when the name
        /// is the active one, in the global active offset.
        /// </summary>
        protected bool UpdateWorkOffsetAction(string gName, double[] offset)
        {
            GlobalManager gman = Core.GlobalManager;
            double Unused = -1.0E+20;
            // The remaining axes stay at the -1.0E+20 value passed to the constructor. Only X, Y
            // and Z are copied from offset, by their MachineAxesEnum index.
            MachineAxes machAxes = new MachineAxes(Unused, Unused, Unused, Unused, Unused, Unused, Unused, Unused, Unused);
            machAxes.X = offset[(int)MachineAxesEnum.X];
            machAxes.Y = offset[(int)MachineAxesEnum.Y];
            machAxes.Z = offset[(int)MachineAxesEnum.Z];
            MachineManager machMan = Core.MachineManager;
            ErrorCode success = machMan.SetMachineWorkOffset(gName, machAxes);
            // On any error code the program and global state stay unchanged and false is returned.
            if (success == ErrorCode.kSuccess)
            {
                WorkOffsets wo = new WorkOffsets();
                wo.gName = gName;
                wo.gAxes = machAxes;
                NCLiteCore.Program currentProgram = NCLiteCore.ProgramsManager.GetCurrentProgram();
                currentProgram.UpdateWorkOffset(wo);
                // The global active offset is replaced only when it exists and has the same name;
                // other offsets are left alone.
                if (gman.ActiveWorkOffset != null)
                {
                    if (gName == gman.ActiveWorkOffset.gName)
                    {
                        gman.ChangeActiveWorkOffset(wo);
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Counts as executed only in Measured status; Error or a finished but not computed queue
        /// does not count.
        /// </summary>
        public override bool IsExecuted
        {
            get
            {
                if (this.m_status == CommandStatus.Measured)
                {
                    return true;
                }
                else 
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// First asks the program manager for the rotary-axes command that governs this feature. If
        /// none is found, it falls back to the current program's last rotary-axes definition, which
        /// may also be null.
        /// </summary>
        public override void GetMoveRotaryAxesCommand(out CommandMoveRotaryAxes moveRotaryAxesCmd)
        {
            ProgramsManager pgmsMan = Core.ProgramsManager;
            pgmsMan.GetMoveRotaryAxesCommand(this, out moveRotaryAxesCmd);
            if (moveRotaryAxesCmd == null)
            {
                moveRotaryAxesCmd = NCLiteCore.ProgramsManager.GetCurrentProgram().getLastRTAxesDef();
            }
        }
        /// <summary>
        /// Cancels this feature's pending objects, resets the learn step and report, and lets
        /// FeatureClean restart learning or return the status to Idle.
        /// </summary>
        public void Abort()
        {
            m_executeList.ClearQueue();
            m_learningStep = 0;
            this.FeatureClean();

            m_report = null;
        }
        /// <summary>
        /// Cancels this feature's pending objects and returns to Idle with an empty point buffer.
        /// Unlike Abort, it does not restart learning.
        /// </summary>
        public void StopExec()
        {
            m_executeList.ClearQueue();
            m_status = CommandStatus.Idle;
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            m_report = null;
        }
        /// <summary>
        /// Clears only this feature's list and the learn step; status and buffer stay as they are.
        /// </summary>
        public virtual void Clear()
        {
            m_executeList.ClearQueue();
            
            m_learningStep = 0;
        }
        /// <summary>
        /// The sweep may span at most 360 degrees. For example, 0 to 270 passes, while -90 to 300
        /// spans 390 and fails.
        /// </summary>
        protected bool SweepAnglesOkay()
        {
            if (Math.Abs(this.m_sweeps[1] - this.m_sweeps[0]) > 360)
                return false;
            else 
                return true;
        }
        /// <summary>
        /// Polled to advance the feature. In Learning, Measuring or Pending status, once
        /// QueueCompleted reports the list drained, it runs Compute and notifies the UI or records
        /// Error.
        /// </summary>
        public override void CheckForThingsToDo()
        {
            if (m_status != saveStatus)
                 saveStatus = m_status;
            
            if (m_status == CommandStatus.Error)
                return;

            if (m_status == CommandStatus.Learning)
            {
                // QueueCompleted returns true only when the list became empty during this call, so
                // Compute runs once per finished batch rather than on every poll.
                if (QueueCompleted())
                {
                    Bugout.WriteFile(DebugLevels.Detailed, "QueueCompleted for Learning " + m_dispName);   
                    if (Compute(true))
                    {
                        // While learning, the UI is notified only after Compute has moved the
                        // status to Measured; partial learning gets its UI updates from
                        // QueueCompleted.
                        if (m_status == CommandStatus.Measured)
                        {
                            TriggerUI();
                        }
                    }
                    else
                        m_status = CommandStatus.Error;
                }
            }
            else
                if (m_status == CommandStatus.Measuring)
                {
                    if (QueueCompleted())
                    {
                        Bugout.WriteFile(DebugLevels.Detailed, "QueueCompleted for Measuring " + m_dispName);
                        if (Compute(false))
                        {
                            TriggerUI();
                        }
                        else
                            m_status = CommandStatus.Error;
                    }
                }
                else
                    if (m_status == CommandStatus.Pending)
                    {
                        if (QueueCompleted())
                        {
                            Bugout.WriteFile(DebugLevels.Detailed, "QueueCompleted for Pending" + m_dispName);
                            // Pending features become Measured here directly, without notifying
                            // the UI.
                            if (Compute(false))
                                m_status = CommandStatus.Measured;
                            else
                                m_status = CommandStatus.Error;
                        }
                    }
            // An error is reported to the UI only when no program is executing, so errors during a
            // program run go through the program's own handling.
            if (m_status == CommandStatus.Error && !ProgramsManager.GetCurrentProgram().Executing)
            {
                TriggerUI();
            }
        }

        /// <summary>
        /// Passes when no clearance plane is used, when the clearance plane is on the measurement
        /// face itself, or when the two face enum values differ by exactly 3. Any other pair
        /// records a fatal error and returns false.
        /// </summary>
        public bool ClearanceAndFaceOkay()
        {
            if (m_useClearancePlane)
            {
                if (m_face != m_clearancePlane.Face)
                {
                    int diff = m_clearancePlane.Face - m_face;
                    if (diff != 3 && diff != -3)
                    {
                        //The  measurement will be discarded because the nominal face and clearance plane are not perpendicular to each other
                        this.AddError(ErrorLevel.Fatal, FailureReason.MeasurementPlaneNotPerpendToClearancePlane);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Restarts the timeout of this feature's list; IsTimedOut reports the list's state.
        /// </summary>
        public void ResetTimeout()
        {
            m_executeList.ResetTimeout();
        }

        /// <summary>
        /// Consumes finished objects from the oldest onward, stopping at the first one still
        /// pending. It returns true only when at least one object was consumed and the list is now
        /// empty; an empty list on entry, a pending object or an error object gives false.
        /// </summary>
        protected bool QueueCompleted()
        {
            bool ret = false;

            while (m_executeList.Count > 0)
            {
                ret = true;
                InterfaceObjectClass o;
                // Get the oldest one if it isn't pending.
                if (!m_executeList.GetOldestIfNotPending(out o))
                {
                    // When the oldest object is still running, nothing is removed and false is
                    // returned so the caller waits for a later poll.
                    if (o!=null)
                        Bugout.WriteFile(DebugLevels.Detailed, "Command " + o.ToString() + " is pending. Obj interface tag is " + o.Tag);
                    ret = false;
                    break;
                }
                Bugout.WriteFile(DebugLevels.Detailed, "Command " + o.ToString() + " is pending. Obj interface tag is " + o.Tag);
                Bugout.WriteFile(DebugLevels.Detailed, "CommandFeature -- Command in Queue Completed" + o.ToString() + " " + o.Status.ToString() + " Tag is " + o.Tag);
                // Each finished object restarts the timeout, so a long queue that keeps
                // progressing is not flagged as timed out.
                m_executeList.ResetTimeout();
                ObjectType t = o.Type;
                // An error object sets Error status, copies its error text and stops the walk. It
                // stays in the list, so later polls stop at it again.
                if (o.Status == InterfaceObjectStatus.Error)
                {
                    m_status = CommandStatus.Error;
                    m_errMsg = o.ecd;
                    ret = false;

                    // A failed manual measurement also tells the UI the point was not accepted,
                    // with the wrist-changed message.
                    if (t == ObjectType.ManualMeasure)
                    {
                        CommandArgs args = new CommandArgs(CommandArgsType.kGetManualPoint);
                        args.ISOK = false;
                        args.Message = GlobalResource.StringRes.MSG_ERROR_WRIST_HAVE_CHANGED;
                        TriggerUIWithArgs(args);
                    }
                    break;
                }

                // These object types each carry a probed or read position, which becomes one
                // buffer entry together with the orientation and tip it was taken with.
                if (t == ObjectType.FindPoint || t == ObjectType.Measure || t == ObjectType.SearchMeasure || t == ObjectType.MeasureRotary || t == ObjectType.ReadCounters || t == ObjectType.ManualMeasure)
                {
                    double[] p = new double[CoordinateSystem.N_DIM];
                    double[] orient = new double[CoordinateSystem.N_DIM];
                    double[] uvw = new double[CoordinateSystem.N_DIM];
                    o.getPoint(ref p);
                    o.getABC(ref orient);
                    // Only counter reads supply U, V and W; the other types leave them at zero.
                    if (t == ObjectType.ReadCounters)
                        o.getUVW(ref uvw);
                    double[] vector = new double[3];
                    // Only manual and normal measure objects supply an approach vector; every
                    // other point type stores a zero vector.
                    if (t == ObjectType.ManualMeasure || t == ObjectType.Measure)

                        o.getVector(ref vector);
                    else
                        vector[0] = vector[1] = vector[2] = 0.0; // Could be MEASURE_PLANE.

                    TipObject tip = o.Tip;

                    // The buffer is told which command owns it each time a point is added.
                    m_numPointsInBuffer = m_pointBuffer.AddPoint(p, orient, vector, uvw, tip);
                    m_pointBuffer.m_cmd = this;
                    if (t == ObjectType.Measure)
                        Bugout.WriteFile(DebugLevels.Detailed, "Measure Object Satisfied: " + o.Tag + " (" + p[0] + ", " + p[1] + ", " + p[2] + ", " + orient[0] + ", " + orient[1] + ", " + orient[2] + ")");
                    else if (t == ObjectType.SearchMeasure)
                        Bugout.WriteFile(DebugLevels.Detailed, "Search Measure Object Satisfied: " + o.Tag + " (" + p[0] + ", " + p[1] + ", " + p[2] + ", " + orient[0] + ", " + orient[1] + ", " + orient[2] + ")");
                    else if (t == ObjectType.MeasureRotary)
                        Bugout.WriteFile(DebugLevels.Detailed, "Measure Rotary Object Satisfied: " + o.Tag + " (" + p[0] + ", " + p[1] + ", " + p[2] + ", " + orient[0] + ", " + orient[1] + ", " + orient[2] + ")");
                    else if (t == ObjectType.ManualMeasure)
                        TriggerUIWithArgs(new CommandArgs(CommandArgsType.kGetManualPoint));
                    // While learning, each buffered point moves the learn pointer on by one,
                    // provided learning is active with a positive point count.
                    if (m_status == CommandStatus.Learning)
                    {
                        // Need to check while using traceability user select punch retract, changed wrist angle
                        // Adding m_totalLearnPoin != 0 condition for safety reason 
                        if (m_currentLearnPoint >= 0 && m_totalLearnPoints > 0)
                        {
                            // Check to see if more points are needed.
                            m_currentLearnPoint++;
                            // For example, with 4 learn points and the pointer at 2 it moves to 3
                            // and the next point is prepared. From 3 it moves to 4, which equals
                            // the total and marks learning complete.
                            if (m_currentLearnPoint < m_totalLearnPoints)
                            {
                                // Only a manual point in manual mode needs a request queued in
                                // advance; machine points wait for Trigger.
                                if (m_learnPointType[m_currentLearnPoint] == LearnPointType.kManual && m_manualPoints)
                                {
                                    int id = CreateManualMeasureRequest(false);
                                    m_executeManager.Execute(id, id);
                                    m_status = CommandStatus.Learning;
                                }
                            }
                            else
                                m_currentLearnPoint = m_totalLearnPoints;
                            // The UI is refreshed after every learned point so guide messages and
                            // buttons follow the pointer.
                            TriggerUI();
                        }
                    }
                    ret = true;
                }
                else if (t == ObjectType.Move)
                {
                    // Marks that a plain move finished; subclasses can read m_moveCompleted.
                    m_moveCompleted = true;
                    ret = true;
                }

                // Check if we must finish the command.
                var wristType = Core.MachineManager.ControlType.ToString();
                // The work-offset flag is set only when the control type's name contains this
                // literal text; on other controls such a completion leaves the flag untouched.
                if (t == ObjectType.UpdateWorkOffset && wristType.Contains("pelvavel"))
                {
                    m_updateWorkOffsetCompleted = true;
                    ret = true;
                }
                else if (t == ObjectType.UpdateToolOffset)
                {
                    m_updateToolOffsetCompleted = true;
                    ret = true;
                }
                else if (t == ObjectType.LoadProbe)
                { 
                    m_selectProbeCompleted = true;
                    ret = true;
                }
                else if (t == ObjectType.ActiveWorkOffset)
                { 
                    m_activeWorkOffsetCompleted = true;
                    ret = true;
                }
                else if (t == ObjectType.MoveRotaryTable || t == ObjectType.SearchMoveRotaryTable || t == ObjectType.MoveWrist)
                {
                    // The counter was raised once per rotary or wrist request. For example, with
                    // three such requests queued, the flag is set when the third completes.
                    if (--m_RotTableMoveNumber == 0)
                        m_RotTableCompleted = true;
                    ret = true;
                }

                //Now remove it.
                m_executeList.Remove(o);
                // Removal happens after all the bookkeeping, so the next loop pass sees the
                // following object as the oldest.
                Console.WriteLine("[Commandfeature-QueueCompleted] execute list remove obj = {0}, total = {1}", o.Tag, m_executeList.Count);
            }

            return ret;
        }

        public CommandStatus getStatus()
        {
            return m_status;
        }

        public bool AddCounterReadRequest()
        {
            return true;
        }
        public bool AddMoveRequest(ref double[] xyz)
        {
            return true;
        }
        public bool AddMoveRequest(ref double[] xyz, ref double[] ijk)
        {
            return true;
        }

        /// <summary>
        /// Writes the clearance plane height into the coordinate normal to the plane's face: X for
        /// the YZ faces, Y for the ZX faces, Z otherwise. The axis output names the one chosen, and
        /// the result is true on every path.
        /// </summary>
        public bool MoveToClearancePlane(ref FeaturePlane pl, ref MachineAxesEnum axis, ref double[] movePt)
        {
            bool retVal = false;
            axis = MachineAxesEnum.Z;

            if (m_clearancePlane.Face == MeasurementFace.YZRightFace || m_clearancePlane.Face == MeasurementFace.YZLeftFace)
            {
                movePt[(int)MachineAxesEnum.X] = m_clearancePlane.Height;
                axis = MachineAxesEnum.X;
                retVal = true;
            }
            else
            {
                if (m_clearancePlane.Face == MeasurementFace.ZXRightFace || m_clearancePlane.Face == MeasurementFace.ZXLeftFace)
                {
                    movePt[(int)MachineAxesEnum.Y] = m_clearancePlane.Height;
                    axis = MachineAxesEnum.Y;
                    retVal = true;
                }
                else
                {
                    movePt[(int)MachineAxesEnum.Z] = m_clearancePlane.Height;
                    retVal = true;
                }
            }
            return retVal;
         }

        /// <summary>
        /// Sets the status before starting the manager, so the next poll of CheckForThingsToDo
        /// already handles this batch. By default it also empties the point buffer so the batch's
        /// points start at index 0.
        /// </summary>
        protected void ExecuteQueue(int tag_start, int tag_end, CommandStatus status = CommandStatus.Executing, bool bResetPointBuffer = true)
        {
            if (bResetPointBuffer)
            {
                m_pointBuffer.Reset();
                m_numPointsInBuffer = 0;
            }

            //now start the interface
            m_status = status;
            Bugout.WriteFile(DebugLevels.Detailed, "\nExecuting object list for >>>{0}, Tag from {1} to {2}", DisplayName, tag_start, tag_end);
            // Runs the objects with tags from tag_start through tag_end in the shared manager.
            m_executeManager.Execute(tag_start, tag_end);
        }

        /// <summary>
        /// Executes a counter read immediately instead of queuing it, and returns the position and
        /// U, V, W in the frame of m_transform with the current tip and work offset. The result is
        /// always true.
        /// </summary>
        protected bool GetCurrentPosition(ref double[] curPos, ref double[] curUVW)
        {
            ReadCounterInterfaceObject cmd = new ReadCounterInterfaceObject(-1, m_tip, m_workOffset, m_transform);
            cmd.Execute();
            cmd.getPoint(ref curPos);
            cmd.getUVW(ref curUVW);
            Bugout.WriteFile(DebugLevels.Detailed, "Work offset: " + this.m_workOffset.gAxes.AxesXYZString);
            m_transform.BuildDebugStrings();
            Bugout.WriteFile(DebugLevels.Detailed, "GetCurrentPosition:" + m_transform.m_row0);
            Bugout.WriteFile(DebugLevels.Detailed, "GetCurrentPosition:" + m_transform.m_row1);
            Bugout.WriteFile(DebugLevels.Detailed, "GetCurrentPosition:" + m_transform.m_row2);
            Bugout.WriteFile(DebugLevels.Detailed, String.Format("GetCurrentPosition:{0} --- {1}", m_transform.m_row3, this.Type));
            return true;
        }

        /// <summary>
        /// Same immediate read with the calibrating flag set from isPivot, and without the debug
        /// output.
        /// </summary>
        protected bool GetCurrentPosition(bool isPivot, ref double[] curPos, ref double[] curUVW)
        {
            ReadCounterInterfaceObject cmd = new ReadCounterInterfaceObject(-1, m_tip, m_workOffset, m_transform);
            cmd.Calibrating = isPivot;
            cmd.Execute();
            cmd.getPoint(ref curPos);
            cmd.getUVW(ref curUVW);
            return true;
        }

        /// <summary>
        /// Immediate counter read that returns only the rotary angles.
        /// </summary>
        protected bool GetCurrentABC(ref double[] curABC)
        {
            ReadCounterInterfaceObject cmd = new ReadCounterInterfaceObject(-1, m_tip, m_workOffset, m_transform);
            cmd.Execute();
            cmd.getABC(ref curABC);
            return true;
        }

        /// <summary>
        /// Replaces m_tip with the tip for the current orientation before reading. It returns the
        /// tip centre coordinate along the third axis index m_third.
        /// </summary>
        public double GetSafeRotationTipHeight()
        {
            double safeHeight = 0.0; // If it reach here , should be in work plane and clearance plane has been deleted

            m_tip = Core.TipManager.GetCurrentOrientationTip();
            double[] here = new double[3];
            GetCurrentTipCenterPosition(ref here);
            safeHeight = here[m_third];

            return safeHeight;
        }

        /// <summary>
        /// Reads in calibrating (pivot) mode and returns the coordinate along m_third; m_tip is not
        /// changed.
        /// </summary>
        public double GetSafeRotationPivotHeight()
        {
            double safeHeight = 0.0; // If it reach here , should be in work plane and clearance plane has been deleted
            double[] curPos = new double[3];
            double[] curUVW = new double[3];
            GetCurrentPosition(true, ref curPos, ref curUVW);

            safeHeight = curPos[m_third];

            return safeHeight;
        }

        /// <summary>
        /// Convenience form: a plain move to the approach point followed by a probe, with no
        /// clearance plane handling.
        /// </summary>
        protected int CreateMoveMeasureRequest(double[] targetPosition, double upHeight, double downDepth, double[] dir)
        {
            int tagNumber = 0;
            return CreateMoveMeasureRequest(targetPosition, upHeight, downDepth, dir, false, ref tagNumber, false);
        }

        /// <summary>
        /// Builds an approach point and a target on the line through targetPosition along dir. It
        /// moves to the approach point, optionally through the clearance plane, probes toward the
        /// target and can retract through the plane afterwards. Returns the last tag queued.
        /// </summary>
        protected int CreateMoveMeasureRequest(double[] targetPosition, double upHeight, double downDepth, double[] dir, bool isStartMove, ref int tagNumber, bool isEndMove)
        {
            double[] pt1 = new double[3];
            double[] pt2 = new double[3];
            int tag_end = 0;

            // The approach point lies upHeight along dir from the target, and the probe end lies
            // downDepth along dir.
            NCMath.delta(targetPosition, upHeight, dir, ref pt1);
            if (isStartMove)
                StartMove(pt1, ref tagNumber);
            else
            {
                CreateMoveRequest(pt1);
            }

            NCMath.delta(targetPosition, downDepth, dir, ref pt2);
            tag_end = CreatePrehitMeasureRequest(pt1, pt2, false);

            // EndMove raises pt1 to the clearance height in place and returns the tag of that
            // final retract.
            if (isEndMove)
                EndMove(pt1, ref tag_end);
            return tag_end;
        }

        /// <summary>
        /// Live A, B and C counters minus the work offset's A, B and C, the same orientation
        /// SetPartTransform uses when no rotary command exists.
        /// </summary>
        protected double[] GetCurrentABCInWorkOffset()
        {
            double[] orientations = new double[CoordinateSystem.N_DIM];
            MachineAxes machAxes;
            GetMachineCounter(out machAxes);

            machAxes.ABC.CopyTo(orientations, 0);
            orientations[0] -= m_workOffset.gAxes.ABC[0];
            orientations[1] -= m_workOffset.gAxes.ABC[1];
            orientations[2] -= m_workOffset.gAxes.ABC[2];
            return orientations;
        }

        /// <summary>
        /// Reads all axis counters from the machine manager into a new MachineAxes.
        /// </summary>
        protected void GetMachineCounter(out MachineAxes machAxes)
        {
            MachineManager machMan = Core.MachineManager;
            machAxes = new MachineAxes();
            machMan.GetCounters(ref machAxes);
        }

        /// <summary>
        /// Returns false with an angle of 0 unless the machine reports exactly one wrist axis; in
        /// that case it gives that axis's live counter value.
        /// </summary>
        public bool GetMillturnWristAngle(out double wristAngle)
        {
            wristAngle = 0;
            MachineManager machMan = Core.MachineManager;
            MachineAxes machAxes;
            GetMachineCounter(out machAxes);
            List<RotaryAxisData> rotaryAxesData;
            int wristAngleCount = machMan.GetWristAxesFromMachine(out rotaryAxesData);
            if ( wristAngleCount == 1 )
            {
                machAxes.GetAxis(rotaryAxesData[0].AxisName, ref wristAngle);
            }
            else return false;
            return true;
        }
        
        // Function returns clearance height
        protected virtual double GetClearanceHeightInFeatureCoord()
        {
            double[] tmppos = new double[3];
            double[] offset = new double[3];
            // Maps the part origin into the feature frame so the part-frame clearance height can
            // be shifted by the origin's feature Z. For example, a height of 50 with the origin at
            // feature Z -10 gives 40.
            PartToFeature(true, tmppos, ref offset);

            // Make sure clearance height is above the feature.
            double moveHeight = m_clearancePlane.Height + offset[CoordinateSystem.Z];

            return moveHeight;
        }

        // Function moves machine to the commanded position.
        protected virtual void StartMove(double[] safePoint, ref int tag_start)
        {
            // With a clearance plane the path has three legs: rise vertically from the current
            // position to the travel height, cross at that height above safePoint, then descend to
            // it. tag_start is the first leg's tag.
            if (m_useClearancePlane)
            {
                double clearHeight;

                clearHeight = GetClearanceHeightInFeatureCoord();

                double[] here = new double[3];
                double[] mypos2 = new double[3];
                double[] ptsafeclr = new double[3];
                double[] gotosafept = new double[3];

                GetCurrentPosition(ref here, ref mypos2);
                double curheight = here[CoordinateSystem.Z];
                // The travel height never goes below where the probe already is. For example, with
                // a clearance of 40 and the probe at 80, the crossing happens at 80.
                if (curheight > clearHeight)
                    clearHeight = curheight;

                here.CopyTo(ptsafeclr, 0);
                ptsafeclr[CoordinateSystem.Z] = clearHeight;

                NCMath.vcopy(CoordinateSystem.N_DIM, safePoint, ref gotosafept);
                if(this.Type == CommandType.kCalibrateTip)
                    DebugTransform();
                // Only the first leg's tag is returned, so ExecuteQueue starting from it runs the
                // whole path.
                tag_start = CreateMoveRequest(ptsafeclr);

                gotosafept[CoordinateSystem.Z] = clearHeight;
                CreateMoveRequest(gotosafept);
                CreateMoveRequest(safePoint);
            }
            else
            {
                tag_start = CreateMoveRequest(safePoint);
            }
        }

        /// <summary>
        /// Moves to point and then up to the clearance height when a clearance plane is used, or
        /// just to point otherwise. tag_end is the last move. The caller's point array gets its Z
        /// replaced by the clearance height.
        /// </summary>
        protected virtual void EndMove(double[] point, ref int tag_end)
        {

            if (m_useClearancePlane)
            {
                CreateMoveRequest(point);
                double clearHeight = GetClearanceHeightInFeatureCoord();
                // This assignment changes the caller's array, so callers that reuse the array
                // afterwards see the raised Z.
                point[CoordinateSystem.Z] = clearHeight;
                tag_end = CreateMoveRequest(point);
            }
            else
            {
                tag_end = CreateMoveRequest(point);
            }
        }

        /// <summary>
        /// Probes from prehit toward target. When a local clearance plane is set and the last
        /// commanded position sits below it along the probe vector, it first lifts to that height
        /// and travels there above prehit. tagStart is the first object queued and tagEnd the
        /// measure.
        /// </summary>
        protected void MoveToPrehitAndMeasure(double[] prehit, double[] target, ref int tagStart, ref int tagEnd, bool isCalibrating)
        {
            bool add_local_clear = m_localClearancePlane;
            double delta = 0.0;
            double dist = 0.0;

            double[] last = new double[3];
            double[] vector = new double[3];

            // The probe vector is turned into the feature frame as a direction only, so heights
            // along it are feature-frame distances.
            vector = GetProbeVectorInPartCoordinates();

            PartToFeature(false, vector, ref vector);

            if (add_local_clear)
            {
                last = GetLastMovePostionInFeature();

                // The last commanded position, as recorded by SetLastCommandPostion, is measured
                // along the probe vector.
                dist = NCMath.dot(CoordinateSystem.N_DIM, last, vector);

                delta = m_localClearanceHeight - dist;

                // No lift is queued when the probe is already at or above the local height. For
                // example, height 10 with the last position at 12 needs none, while at 4 it lifts
                // by 6.
                if (delta <= 0)
                    add_local_clear = false;
            }

            if (add_local_clear)
            {
                double[] desired = new double[3];

                NCMath.delta(last, delta, vector, ref desired);
                tagStart = CreateMoveRequest(desired);
                // The second lift point is prehit pushed along the vector up to the same local
                // height, so the descent to prehit is straight along the probe vector.
                delta = m_localClearanceHeight - NCMath.dot(CoordinateSystem.N_DIM, vector, prehit);
                NCMath.delta(prehit, delta, vector, ref desired);
                CreateMoveRequest(desired);
            }

            tagEnd = CreatePrehitMeasureRequest(prehit, target, isCalibrating);
            // Without a lift, the measure is both the first and the last object.
            if (!add_local_clear)
                tagStart = tagEnd;
        }

        /// <summary>
        /// Gives the probe direction for one of 4 fixed points on a circle spread over the sweep;
        /// step selects the point, from 0 to 3.
        /// </summary>
        protected void ComputerCircleProbingIJK(int step, bool isBore, ref double[] ijk)
        {
            double startAngle = m_sweeps[0];
            double endAngle = m_sweeps[1];
            double[] alphPhi = new double[2];
            double alphStep;
            int numPointsInLevel = 4; //Fixed, min needed to get the job done easily.

            // A zero or full 360 sweep spreads the points 90 degrees apart. Any other sweep places
            // the 4 points at its ends and two thirds between, for example 0 to 90 gives 0, 30, 60
            // and 90.
            if (Math.Abs(endAngle - startAngle) < 0.001 || Math.Abs(Math.Abs(endAngle - startAngle) - 360) < 0.001)
            {
                alphStep = 360.0/numPointsInLevel;
                endAngle = startAngle+(numPointsInLevel-1)*alphStep;
            }
            else
                alphStep = (endAngle - startAngle) / (numPointsInLevel - 1);
            alphPhi[0] = startAngle + step * alphStep;
            alphPhi[1] = 0.0;

            ConvertAnglesTo3DVector(alphPhi, ref ijk);
        }

        /// <summary>
        /// Queues one ring of numPointsToMeasure inward-facing hits around center for a bore.
        /// Levels alternate direction, the first hit of level 0 approaches through StartMove, and
        /// the last hit of the last level retracts through EndMove when a clearance plane is used
        /// and not calibrating.
        /// </summary>
        protected void MeasureOneLevelBore(double[] center, int numPointsToMeasure, double probeRadius, int level, ref int tagStart, ref int tagEnd, bool isCalibrating, bool finding, Transform featureTransform)
        {
            double[] ptPrehit = new double[CoordinateSystem.N_DIM];
            double[] ptTarget = new double[CoordinateSystem.N_DIM];
            double[] normal = new double[CoordinateSystem.N_DIM];
            double alphStep;
            // Even levels run from sweep[0] to sweep[1] and odd levels from sweep[1] to sweep[0],
            // so consecutive levels reverse and the probe does not travel back around the bore.
            double startAngle = m_sweeps[level%2];
            double endAngle = m_sweeps[(level+1)%2];

            // For a full circle the step is 360/n. For example, with n = 4 and a start of 0, level
            // 0 visits 0, 90, 180, 270 and level 1 starts at 270 and goes back to 0.
            if (Math.Abs(endAngle - startAngle) < 0.001 || Math.Abs(Math.Abs(endAngle - startAngle) - 360.0) < 0.001)
            {
                alphStep = 360.0/numPointsToMeasure;
                if (level % 2 == 0)
                    endAngle = startAngle + (numPointsToMeasure - 1) * alphStep;
                else
                {
                    // On odd levels the start is pushed to the far end and the step is negated.
                    startAngle = endAngle + (numPointsToMeasure - 1) * alphStep;
                    alphStep = -alphStep;
                }
            }
            else
                alphStep = (endAngle - startAngle) / (numPointsToMeasure - 1);
            double multFactor = 1.0;
            // When finding, the target reaches three prehits past the nominal wall instead of one,
            // which leaves room for a bore that is off its nominal place.
            if (finding)
                multFactor = 3.0;

            // The prehit circle lies one prehit plus the probe radius inside the wall and is
            // clamped at the centre. For example, radius 10, prehit 2 and probe radius 1 give 7
            // (clamped to 0 for bores smaller than prehit plus probe), with a target of 11, or 15
            // when finding.
            double prehitRadius = m_nominal.Radius - (m_motion.m_prehit + probeRadius);

            if (prehitRadius < 0.0)
                prehitRadius = 0.0;
            double targetRadius = m_nominal.Radius + multFactor * m_motion.m_prehit - probeRadius;

            //from the start angle
            for (int i = 0; i < numPointsToMeasure; ++i)
            {
                normal[CoordinateSystem.X] = NCMath.DCos(startAngle);
                normal[CoordinateSystem.Y] = NCMath.DSin(startAngle);
                normal[CoordinateSystem.Z] = 0.0;
                startAngle += alphStep;

                NCMath.delta(center, prehitRadius, normal, ref ptPrehit);
                NCMath.delta(center, targetRadius, normal, ref ptTarget);

                //measure point number two through end of first level
                if (i == 0 && level == 0) 
                {
                    // Only the very first hit of the whole pattern uses StartMove, so the
                    // clearance path is travelled once.
                    StartMove(ptPrehit, ref tagStart);
                    tagEnd = CreatePrehitMeasureRequest(ptPrehit, ptTarget, isCalibrating);
                }
                else
                {
                    // The first hit of each later level probes directly from where the previous
                    // level ended, without the local clearance lift.
                    if (i == 0)
                    {
                        tagEnd = CreatePrehitMeasureRequest(ptPrehit, ptTarget, isCalibrating);
                    }
                    else
                    {
                        // The lift's start tag is not needed here, since tagStart was already set
                        // by the first hit.
                        int dummy = 0;
                        MoveToPrehitAndMeasure(ptPrehit, ptTarget, ref dummy, ref tagEnd, isCalibrating);
                    }
                }
                //on last point of last level
                if (i == numPointsToMeasure - 1 && level == m_numLevels - 1 && !isCalibrating && this.m_useClearancePlane)
                    EndMove(ptPrehit, ref tagEnd);
            }
        }

        /// <summary>
        /// Queues one ring of outward-facing hits around a boss. The probe stays outside the wall
        /// between hits and adds intermediate moves where a straight hop between approach points
        /// would pass too close. movePt returns the last approach point queued.
        /// </summary>
        protected void MeasureOneLevelBoss(double[] center, int numPointsToMeasure, double moveHeight,
                                  int level, ref int tagStart, ref int tagEnd, ref double[] movePt, bool finding)
        {
            double[] ptPrehit = new double[CoordinateSystem.N_DIM];
            double[] normal = new double[CoordinateSystem.N_DIM];
            double alphStep;
            double prbRadius = this.m_tip.Radius_Measured;
            double startAngle = m_sweeps[level % 2];
            double endAngle = m_sweeps[(level + 1) % 2];

            if (Math.Abs(endAngle - startAngle) < 0.001 || Math.Abs(Math.Abs(endAngle - startAngle) - 360.0) < 0.001)
            {
                alphStep = 360.0 / numPointsToMeasure;
                if (level % 2 == 0)
                    endAngle = startAngle + (numPointsToMeasure - 1) * alphStep;
                else
                {
                    startAngle = endAngle + (numPointsToMeasure - 1) * alphStep;
                    alphStep = -alphStep;
                }
            }
            else
                alphStep = (endAngle - startAngle) / (numPointsToMeasure - 1);
            
            double fixedRadius = m_motion.m_prehit - prbRadius;

            if (finding)
                fixedRadius = SearchDistance;

            // Approach points lie one prehit plus the probe radius outside the nominal wall. Probe
            // ends lie one prehit inside it, clamped at the centre. For example, radius 10, prehit
            // 2 and probe radius 1 give 13 and 9.
            double targetRadius = m_nominal.Radius + m_motion.m_prehit + prbRadius;

            double target_wire_radius = m_nominal.Radius - m_motion.m_prehit + prbRadius;
            if (target_wire_radius < 0.0)
                target_wire_radius = 0.0;

            int addCount = 0;
            // The chord between two approach points on the circle of radius adj must stay at least
            // opp from the centre, which is half a prehit outside the probe-inflated wall. Its
            // largest allowed angle is 2·acos(opp/adj).
            double opp = m_nominal.Radius + prbRadius + 0.50 * m_motion.m_prehit;
            double adj = targetRadius;
            double ratio = opp / adj;
            // With the numbers above, opp 12 over adj 13 gives about 22.6 degrees, so a hop of up
            // to about 45.2 degrees is allowed. When opp is not below adj a 30 degree hop is used.
            double step = 2.0 * (ratio < 1.0 ? NCMath.DAcos(ratio) : 30.0);
            if (step < Math.Abs(alphStep))
            {
                // For example, with a 90 degree step, (int)(90/45.2) = 1 waypoint is added and the
                // hop becomes 45 degrees. The signed step keeps the waypoints turning in the
                // ring's direction.
                addCount = (int)(Math.Abs(alphStep) / step);
                step = alphStep / (addCount + 1);
            }
            //from the start angle
            for (int i = 0; i < numPointsToMeasure; ++i)
            {
                normal[CoordinateSystem.X] = NCMath.DCos(startAngle);
                normal[CoordinateSystem.Y] = NCMath.DSin(startAngle);
                normal[CoordinateSystem.Z] = 0.0;
                NCMath.delta(center, targetRadius, normal, ref movePt);
                NCMath.delta(center, target_wire_radius, normal, ref ptPrehit);
                // The first hit of level 0 goes through StartMove, the first of other levels
                // probes directly, and the rest go through MoveToPrehitAndMeasure.
                if (i == 0 && level == 0)
                {
                    StartMove(movePt, ref tagStart);
                    tagEnd = CreatePrehitMeasureRequest(movePt, ptPrehit, false);

                }
                else
                {
                    if (i == 0)
                    {
                        tagEnd = CreatePrehitMeasureRequest(movePt, ptPrehit, false);
                    }
                    else
                    {
                        int dt = 0;
                        MoveToPrehitAndMeasure(movePt, ptPrehit, ref dt, ref tagEnd, false);
                    }
                }
                // With a local clearance plane the waypoints are skipped, since
                // MoveToPrehitAndMeasure lifts above the boss between hits.
                if (!this.m_localClearancePlane)
                {
                    if (i < numPointsToMeasure - 1)
                    {
                        for (int j = 0; j < addCount; ++j)
                        {
                            double tmpAlph = startAngle + (j + 1) * step;
                            normal[CoordinateSystem.X] = NCMath.DCos(tmpAlph);
                            normal[CoordinateSystem.Y] = NCMath.DSin(tmpAlph);
                            normal[CoordinateSystem.Z] = 0.0;
                            NCMath.delta(center, targetRadius, normal, ref movePt);
                            tagEnd = CreateMoveRequest(movePt);
                        }
                    }
                }
                // The final retract is added after the last hit when a clearance plane is used or
                // the requested height differs from the centre's Z.
                if (i == numPointsToMeasure - 1 && level == m_numLevels - 1 &&
                    (this.m_useClearancePlane ||  moveHeight != center[2]))
                {
                    EndMove(movePt, ref tagEnd);
                }
                // The angle advances after the waypoints, which are measured from the current
                // angle toward the next hit.
                startAngle += alphStep;
            }
        }

        /// <summary>
        /// A report is available only for a feature that is really measured, which needs both the
        /// measured flag and Measured status.
        /// </summary>
        public override bool IsReportOK()
        {
            return IsFeature() && IsMeasured;
        }

        /// <summary>
        /// An abort during learning restarts learning from point 0. Otherwise any finished, running
        /// or failed status drops to Idle.
        /// </summary>
        protected virtual void FeatureClean()
        {
            if (m_status == CommandStatus.Learning)
                CommonStartLearn();
            else
            {
                if (m_status == CommandStatus.Measured || m_status == CommandStatus.Measuring || m_status == CommandStatus.Pending || m_status == CommandStatus.Error)
                    m_status = CommandStatus.Idle;
                
                Console.WriteLine ( m_status.ToString ( ) );
                Console.WriteLine ( DisplayName );
            }
        }

        /// <summary>
        /// Rebuilds m_transform before resetting the pointer and buffer, so the new learn points
        /// are taken in the current rotary orientation.
        /// </summary>
        protected bool CommonStartLearn()
        {
            SetPartTransform();
            m_currentLearnPoint = 0;
            m_status = CommandStatus.Learning;
            Bugout.WriteFile(DebugLevels.Detailed, "CommonStartLearn set status to Learning");
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            return true;
        }

        /// <summary>
        /// Builds a frame at center whose Z is northPole and whose X points away from the stem,
        /// projected square to the pole. Sphere points at alpha 0 therefore lie on the side away
        /// from the stem.
        /// </summary>
        protected Transform CreateStemAvoidaceTransform(double[] center, double[] northPole, double[] stem)
        {
            Transform transform = new Transform();

            double[] one = new double[3];
            double[] ortho = new double[3];

            // When the stem is within about 25.8 degrees of the pole (dot above 0.90), it cannot
            // set the X direction. Global X or Y, whichever is less aligned with the pole, is used
            // instead.
            if (NCMath.dot(3, northPole, stem) > 0.90)
            {
                one[0] = 1.0;
                ortho[1] = 1.0;
                if (Math.Abs(NCMath.dot(3, northPole, one)) <= Math.Abs(NCMath.dot(3, northPole, ortho)))
                {
                    NCMath.cross(northPole, one, ref ortho);
                    NCMath.cross(ortho, northPole, ref one);
                }
                else
                {
                    NCMath.cross(ortho, northPole, ref one);
                    NCMath.cross(northPole, one, ref ortho);
                }
            }
            else
            {
                // Otherwise X is the reversed stem with its component along the pole removed,
                // found by two cross products.
                stem.CopyTo(one, 0);
                NCMath.dscale(3, -1.0, ref one);
                NCMath.cross(northPole, one, ref ortho);
                NCMath.cross(ortho, northPole, ref one);
            }

            NCMath.normalize(3, ref one);
            NCMath.normalize(3, ref ortho);
            // The two computed axes are normalized first; northPole is used as given, so it should
            // already be unit length.
            transform.Set(center, one, ortho, northPole);

            return transform;
        }

        /// <summary>
        /// Finds a corner from four buffered points, with points 0 and 1 on the first line and 2
        /// and 3 on the second. It orients the lines away from the corner, compensates the points
        /// for the probe along in-plane normals, and sets the actual position, direction and angle.
        /// When learning it also stores what the corner queue builders need.
        /// </summary>
        public bool ComputeCornerGeometry(bool learning, bool isFeature)
        {
            double[] p1 = new double[3];
            double[] p2 = new double[3];
            double[] p3 = new double[3];
            double[] p4 = new double[3];
            double[] ld1 = new double[3];
            double[] ld2 = new double[3];
            double[] normal1 = new double[3];
            double[] normal2 = new double[3];
            double[] ref_vector = new double[3];
            double[] tmp1 = new double[3];
            double probeRadius = m_tip.Radius_Measured;


            // Uncompensated points give the line directions and a first corner estimate; only
            // after that are the normals known for probe compensation.
            m_pointBuffer.GetUncompedPoint(0, ref p1);
            m_pointBuffer.GetUncompedPoint(1, ref p2);
            m_pointBuffer.GetUncompedPoint(2, ref p3);
            m_pointBuffer.GetUncompedPoint(3, ref p4);

            // Directions are flattened to the XY plane of the feature frame, so the corner is
            // found in projection and takes the Z of point 0.
            NCMath.vminus(3, p1, p2, ref ld1);
            ld1[2] = 0.0;
            NCMath.normalize(3, ref ld1);
            NCMath.vminus(3, p3, p4, ref ld2);
            ld2[2] = 0.0;            
            NCMath.normalize(3, ref ld2);
            NCMath.LineLineIntersect2D(2, p1, ld1, p3, ld2, ref tmp1);
            tmp1[CoordinateSystem.Z] = p1[CoordinateSystem.Z];
            // Each direction is flipped if needed to point from the corner toward the farther of
            // its line's two points. For example, with the corner at the origin and points at
            // (10,0) and (5,0), the direction is +X.
            if (NCMath.PointPointDistance2D(2, tmp1, p1) > NCMath.PointPointDistance2D(2, tmp1, p2))
                p1.CopyTo(ref_vector, 0);
            else
                p2.CopyTo(ref_vector, 0);
            
            if (NCMath.ProjectedDistance2D(2, tmp1, ld1, ref_vector, ref ref_vector) < 0.0)
                NCMath.dscale(3, -1.0, ref ld1);

            if (NCMath.PointPointDistance2D(2, tmp1, p3) > NCMath.PointPointDistance2D(2, tmp1, p4))
                p3.CopyTo(ref_vector, 0);
            else
                p4.CopyTo(ref_vector, 0);

            if (NCMath.ProjectedDistance2D(2, tmp1, ld2, ref_vector, ref ref_vector) < 0.0)
                NCMath.dscale(3, -1.0, ref ld2);

            // With manual points the stored probe vectors of points 0 and 2 give the rough normal
            // sides. Otherwise the other line's direction is used, reversed for an inside corner,
            // because it points from the corner into the part.
            if (Core.ManualPoints())
            {
                m_pointBuffer.GetVector(0, ref normal1);
                m_pointBuffer.GetVector(2, ref normal2);
                MachineToFeature(false, normal1, ref normal1);
                MachineToFeature(false, normal2, ref normal2);
            }
            else
            {
                ld2.CopyTo(normal1, 0); 
                ld1.CopyTo(normal2, 0); 
                if (m_IDOD == DiameterType.kID)
                {
                    NCMath.dscale(3, -1.0, ref normal1);
                    NCMath.dscale(3, -1.0, ref normal2);
                }

            }

            // The exact normal is the in-plane perpendicular of the line direction, flipped to the
            // same side as the rough guess.
            ref_vector[0] = ld1[1];
            ref_vector[1] = -ld1[0];
            ref_vector[2] = 0.0;

            if (NCMath.dot(3, ref_vector, normal1) < 0)
                NCMath.dscale(3, -1.0, ref ref_vector);
            ref_vector.CopyTo(normal1, 0);

            ref_vector[0] = ld2[1];
            ref_vector[1] = -ld2[0];
            ref_vector[2] = 0.0;

            if (NCMath.dot(3, ref_vector, normal2) < 0)
                NCMath.dscale(3, -1.0, ref ref_vector);
            ref_vector.CopyTo(normal2, 0);
            
            
            // Both points of a line are compensated with that line's normal, and the lines are
            // then intersected again from the compensated points.
            m_pointBuffer.CompensatePoint(0, normal1);
            m_pointBuffer.CompensatePoint(1, normal1);
            m_pointBuffer.CompensatePoint(2, normal2);
            m_pointBuffer.CompensatePoint(3, normal2);

            m_pointBuffer.GetCompedPoint(0, ref p1);
            m_pointBuffer.GetCompedPoint(1, ref p2);
            m_pointBuffer.GetCompedPoint(2, ref p3);
            m_pointBuffer.GetCompedPoint(3, ref p4);

            NCMath.LineLineIntersect2D(2, p1, ld1, p3, ld2, ref tmp1);
            tmp1[CoordinateSystem.Z] = p1[CoordinateSystem.Z];
            FeatureToPart(true, tmp1, ref ref_vector);
            m_actual.Position = ref_vector;
            m_actual.Axis = ld1;
            // The corner angle is the angle between the two oriented directions.
            m_actual.Angle = NCMath.AngleBetween2D(2, ld1, ld2);
            
             if (learning)
            {
                // Must save this information, active ABC can be change !!, Must save part coordinate not feature coordinate!
                 FeatureToPart(false, ld1, ref m_firstLineDir);
                 FeatureToPart(false, ld2, ref m_secondLineDir);
                 FeatureToPart(false, normal1, ref m_firstLineNormal);
                 FeatureToPart(false, normal2, ref m_secondLineNormal);
                
                // The distances from the corner to each of the four compensated points become
                // Offset1 to Offset4, which the corner builders use to place the hits again.
                m_offset[0,0] = NCMath.PointPointDistance2D(2,tmp1,p1);
                m_offset[0,1] = NCMath.PointPointDistance2D(2,tmp1,p2);
                m_offset[1,0] = NCMath.PointPointDistance2D(2,tmp1,p3);
                m_offset[1,1] = NCMath.PointPointDistance2D(2,tmp1,p4);
            }
            // The actual normal is the probe vector in part coordinates, set whether learning or
            // not.
            m_actual.Normal = GetProbeVectorInPartCoordinates();
             return true;
        }

        /// <summary>
        /// Queues and starts the four hits of an outside corner from the learned directions,
        /// normals and offsets: two along the first line, a move around the corner, two along the
        /// second. It can first route around the corner from the live position. Returns false only
        /// when ClearanceAndFaceOkay fails.
        /// </summary>
        public bool BuildExecutionQueueCornerOD(bool suspendAfter, bool finding, bool avoidCorner)
        {
            // When a suspend is appended, the recorded last commanded position is reset first.
            if (suspendAfter)
                InitializeLastPosition();

            if (!ClearanceAndFaceOkay())
            return false;
           
            double[] tmppos = new double[3];
            double[] tmppos2 = new double[3];
            double[] linedir1 = new double[3];
            double[] linedir2 = new double[3];
            double[] linenormal1 = new double[3];
            double[] linenormal2 = new double[3];
            double[] midpoint = new double[3];
            double[] newcenter = new double[3];
            double prbRadius = m_tip.Radius_Measured;
            
            bool prehit_only = false;
            if (!Core.ManualPoints() & finding) //Corner w/closing
                prehit_only = true;             //pre-hit program point

            int tagStart = 0;
            int tagEnd = 0;

            // The learned data were saved in part coordinates so a changed rotary orientation is
            // handled; here they are brought into the current feature frame.
            PartToFeature(false, m_firstLineDir, ref linedir1);
            PartToFeature(false, m_secondLineDir, ref linedir2);
            PartToFeature(false, m_firstLineNormal, ref linenormal1);
            PartToFeature(false, m_secondLineNormal, ref linenormal2);
            PartToFeature(true, m_nominal.Position, ref midpoint); // In feature frame, z is the axis of projection

            // Distances along each line from the corner: off1 and off2 on the first line, off3 and
            // off4 on the second.
            double off1 = m_offset[0,0];
            double off2 = m_offset[0,1];
            double off3 = m_offset[1,0];
            double off4 = m_offset[1,1];

            if (prehit_only)
            {
                double[] point_a = new double[3];
                double[] point_b = new double[3];
                double[] tmpOrigin = new double[3];
                double[] tmpInt = new double[3];
                midpoint.CopyTo(tmpOrigin, 0);
                // In finding mode without manual points the programmed corner is taken as a prehit
                // point. The corner used is where the two lines meet after each is shifted one
                // prehit against its normal.
                NCMath.delta(midpoint, -m_motion.m_prehit, linenormal1, ref point_a);
                NCMath.delta(midpoint, -m_motion.m_prehit, linenormal2, ref point_b);
                NCMath.LineLineIntersect2D(2, point_a, linedir1, point_b, linedir2, ref midpoint);
                NCMath.delta(midpoint, -prbRadius, linedir1, ref tmppos);
                NCMath.delta(tmppos, -prbRadius, linedir2, ref tmppos2);
                // The shift of the corner, measured along each line, is taken off that line's
                // offsets so the hits stay at the same places on the part.
                double dist = NCMath.ProjectedDistance2D(2, tmpOrigin, linedir1, midpoint, ref tmpInt);
                double dist2 = NCMath.ProjectedDistance2D(2, tmpOrigin, linedir2, midpoint, ref tmpInt);

                // In projection 2D, should be off1 = off1 - dist, off2 = off2 - dist , not off1 = off1 + dist, off2 = off1 + dist!
                off1 -= dist;
                off2 -= dist;
                off3 -= dist2;
                off4 -= dist2;
            }

            bool bDoneSafe = false;
            // Z of -1E20 means no live position was read; later steps skip the direct approach
            // unless Z rises above -1E10.
            double[] safePoint = new double[3] {0.0, 0.0, -1E20};
            if (avoidCorner) // Avoid going through Location directly
            {
                // step 1, get current position first and convert to feature coordinate
                double[] newcenter1 = new double[3];
                // The routing point lies three probe radii back along both line directions from
                // the feature-frame origin.
                NCMath.delta(newcenter1, (-3.0 * prbRadius), linedir1, ref tmppos);
                NCMath.delta(tmppos, (-3.0 * prbRadius), linedir2, ref tmppos2);
                bDoneSafe = true;
                MachineManager mm = Core.MachineManager;
                // Routing needs the live position, so without a machine connection the normal
                // approach is used.
                if (mm.IsConnected())
                {
                    GetCurrentPosition(ref safePoint, ref tmppos); // Still use machine coordinate
                }
                else
                    bDoneSafe = false;
                if (bDoneSafe)
                {
                    double[] newSafePoint = new double[3];
                    double[] dist = new double[3];
                    // The horizontal direction from the live position to the corner is used; if
                    // the probe is within 0.01 of the corner in projection, routing is skipped.
                    NCMath.vminus(CoordinateSystem.N_DIM, midpoint, safePoint, ref newSafePoint);
                    newSafePoint[CoordinateSystem.Z] = 0.0;
                    double dist_value = (double)NCMath.normalize(CoordinateSystem.N_DIM, ref newSafePoint);
                    if (dist_value < 0.01)
                        bDoneSafe = false;
                    else
                    {
                        // The sign of the two lines' cross product fixes the corner's turning
                        // sense. The approach direction must give the same sign with the first
                        // line, otherwise routing is skipped.
                        NCMath.cross(linedir1, linedir2, ref dist);
                        double sign = 1.0;
                        if (dist[CoordinateSystem.Z] < 0.0)
                            sign = -1.0;
                        NCMath.cross(linedir1, newSafePoint, ref dist);

                        if (sign * dist[CoordinateSystem.Z] < 0.0)
                        {
                            bDoneSafe = false;
                        }
                        else
                        {
                            // step 1.2 transform from machine to feature and move to specified  position 
                            if (safePoint[2] > midpoint[2])
                            {
                                // Coming from above, the probe first crosses at its own height to
                                // above the routing point and then descends. Coming from below, it
                                // rises in place to the routing height and then crosses.
                                tmppos[0] = tmppos2[0];
                                tmppos[1] = tmppos2[1];
                                tmppos[2] = safePoint[2];
                            }
                            else
                            {
                                tmppos[0] = safePoint[0];
                                tmppos[1] = safePoint[1];
                                tmppos[2] = tmppos2[2];
                            }
                            tagStart = CreateMoveRequest(tmppos);
                            CreateMoveRequest(tmppos2);
                        }
                    }
                }
            }
            // The first hit's approach is off1 along the first line and one prehit plus the probe
            // radius out along its normal. The probe end is searchDist back along the normal.
            NCMath.delta(midpoint, off1, linedir1, ref tmppos);
            NCMath.delta(tmppos, m_motion.m_prehit + prbRadius, linenormal1, ref tmppos);
            // Normal measuring searches two prehits, which is one prehit past the nominal surface;
            // finding uses m_searchDistance instead.
            double searchDist = 2.0 * m_motion.m_prehit;
            if (finding)
            {
                searchDist = m_searchDistance;
            }

            NCMath.delta(tmppos, -1.0 * searchDist, linenormal1, ref tmppos2);
            // The first approach is built here unless the routing path already ended there or the
            // live Z is the same as the approach Z.
            if (!bDoneSafe && tmppos[2] != safePoint[2])
            {
                if (!m_useClearancePlane && safePoint[2] > -1E+10)
                {
                    double[] tmppos3 = new double[3];
                    // With a live position and no clearance plane, the probe goes level first from
                    // whichever side is higher and then straight to the approach point. Otherwise
                    // StartMove handles the approach.
                    if (safePoint[2] > tmppos[2])
                    {
                        tmppos3[0] = tmppos[0];
                        tmppos3[1] = tmppos[1];
                        tmppos3[2] = safePoint[2];
                    }
                    else
                    {
                        tmppos3[0] = safePoint[0];
                        tmppos3[1] = safePoint[1];
                        tmppos3[2] = tmppos[2];
                    }
                    tagStart = CreateMoveRequest(tmppos3);
                    CreateMoveRequest(tmppos);
                }
                else
                    StartMove(tmppos, ref tagStart);
            }

            // The first hit's tag is not kept; tagStart already points at the start of the
            // approach.
            CreatePrehitMeasureRequest(tmppos, tmppos2, false);

            // Both the approach and the probe end slide by off2 - off1 along the first line for
            // the second hit.
            NCMath.delta(tmppos, off2 - off1, linedir1, ref tmppos);
            NCMath.delta(tmppos2, off2 - off1, linedir1, ref tmppos2);

            int dummyTag = 0;
            MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummyTag, ref tagEnd, false);

            // Without a local clearance plane the probe moves around the corner at standoff. It
            // goes to where the first line's approach path meets the second line shifted out by
            // prehit plus probe radius.
            if (!this.m_localClearancePlane)
            {
                double[] safe = new double[3];
                double[] tmp = new double[3];
                tmppos.CopyTo(safe, 0);
                NCMath.delta(midpoint, (m_motion.m_prehit + prbRadius), linenormal2, ref tmp);
                NCMath.LineLineIntersect2D(2, safe, linedir1, tmp, linedir2, ref tmppos);
                CreateMoveRequest(tmppos);
            }

            
            //*****Second segment*****
            NCMath.delta(midpoint, off3, linedir2, ref tmppos);
            // The second line is probed in the same way as the first, starting off3 along it.
            NCMath.delta(tmppos, m_motion.m_prehit + prbRadius, linenormal2, ref tmppos);
            NCMath.delta(tmppos, -searchDist, linenormal2, ref tmppos2);
            MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummyTag, ref tagEnd, false);

            // The last hit slides by off4 - off3 along the second line.
            NCMath.delta(tmppos, off4 - off3, linedir2, ref tmppos);
            NCMath.delta(tmppos2, off4 - off3, linedir2, ref tmppos2);
            MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummyTag, ref tagEnd, false);  


            // With a clearance plane the probe retracts to it after the last hit; EndMove raises
            // the Z of tmppos in place.
            if (this.m_useClearancePlane)
            {//follow the expected path of warnings.
                EndMove(tmppos, ref tagEnd);
            }

            m_currentLearnPoint = -1; // -1 means that it is not learning.
            // A suspend object becomes the end of the tag range so execution halts after the
            // corner.
            if (suspendAfter)
                tagEnd = CreateSuspendRequest();

            // The buffer is reset, so the four hits land at indexes 0 to 3 in the order
            // ComputeCornerGeometry expects.
            ExecuteQueue(tagStart, tagEnd, CommandStatus.Measuring, true);

            return true;
        }

        /// <summary>
        /// Inside-corner form of the corner builder, with no routing option. Without a clearance
        /// plane it needs a machine connection to plan the approach from the live position,
        /// otherwise it records a critical traverse error and returns false.
        /// </summary>
        public bool BuildExecutionQueueCornerID(bool suspendAfter, bool finding)
        {
            if (suspendAfter)
                InitializeLastPosition();

            if (!ClearanceAndFaceOkay())
            return false;
            

            double[] tmppos = new double[3];
            double[] tmppos2 = new double[3];
            double[] linedir1 = new double[3];
            double[] linedir2 = new double[3];
            double[] linenormal1 = new double[3];
            double[] linenormal2 = new double[3];
            double[] midpoint = new double[3];
            double prbRadius = m_tip.Radius_Measured;
            bool prehit_only = false;
            if (!Core.ManualPoints() & finding) //Corner w/closing
                prehit_only = true;             //pre-hit program point

            int tagStart = 0;
            int tagEnd = 0;

            PartToFeature(false, m_firstLineDir, ref linedir1);
            PartToFeature(false, m_secondLineDir, ref linedir2);
            PartToFeature(false, m_firstLineNormal, ref linenormal1);
            PartToFeature(false, m_secondLineNormal, ref linenormal2);
            PartToFeature(true, m_nominal.Position, ref midpoint); // In feature frame, z is the axis of projection

            double off1 = m_offset[0,0];
            double off2 = m_offset[0,1];
            double off3 = m_offset[1,0];
            double off4 = m_offset[1,1];

            if (prehit_only)
            {
                double[] point_a = new double[3];
                double[] point_b = new double[3];
                double[] tmpOrigin = new double[3];
                double[] tmpInt = new double[3];
                midpoint.CopyTo(tmpOrigin, 0);
                NCMath.delta(midpoint, -m_motion.m_prehit, linenormal1, ref point_a);
                NCMath.delta(midpoint, -m_motion.m_prehit, linenormal2, ref point_b);
                NCMath.LineLineIntersect2D(2, point_a, linedir1, point_b, linedir2, ref midpoint);

                double dist = NCMath.ProjectedDistance2D(2, tmpOrigin, linedir1, midpoint, ref tmpInt);
                double dist2 = NCMath.ProjectedDistance2D(2, tmpOrigin, linedir2, midpoint, ref tmpInt);

                // In projection 2D, should be off1 = off1 - dist, off2 = off2 - dist , not off1 = off1 + dist, off2 = off1 + dist!
                off1 -= dist;
                off2 -= dist;
                off3 -= dist2;
                off4 -= dist2;
            }

            NCMath.delta(midpoint, off1, linedir1, ref tmppos);
            NCMath.delta(tmppos, m_motion.m_prehit + prbRadius, linenormal1, ref tmppos);
            double searchDist = 2.0 * m_motion.m_prehit;
            if (finding)
            {
                searchDist = m_searchDistance;
            }

            // Without a clearance plane the live position is read directly, and the approach goes
            // level first from whichever side is higher.
            if (!this.m_useClearancePlane)
            {
                double[] safePoint = new double[3] {-1E20, 0.0, 0.0};
                MachineManager mm = Core.MachineManager;
                if (!mm.IsConnected())
                {
                    this.AddError ( ErrorLevel.Critical, FailureReason.TraverseFail );
                    return ( false );
                }

                GetCurrentPosition(ref safePoint, ref tmppos2);
                double[] dummy = new double[3];
                if (safePoint[2] > tmppos[2])
                {
                    dummy[0] = tmppos[0];
                    dummy[1] = tmppos[1];
                    dummy[2] = safePoint[2];
                }
                else
                {
                    dummy[0] = safePoint[0];
                    dummy[1] = safePoint[1];
                    dummy[2] = tmppos[2];
                }
                tagStart = CreateMoveRequest(dummy);
                CreateMoveRequest(tmppos);
            }
            else
                StartMove(tmppos, ref tagStart);
            
            // Inside a corner the probe end reaches the search distance plus one probe radius back
            // along the normal.
            NCMath.delta(tmppos, -searchDist - prbRadius, linenormal1, ref tmppos2);
            CreatePrehitMeasureRequest(tmppos, tmppos2, false);

            NCMath.delta(tmppos, off2 - off1, linedir1, ref tmppos);
            NCMath.delta(tmppos2, off2 - off1, linedir1, ref tmppos2);
            
            int dummyTag = 0;
            MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummyTag, ref tagEnd, false);

            //*****Second segment*****
            NCMath.delta(midpoint, off3, linedir2, ref tmppos);
            // The second line's hits follow directly, without the move around the corner that the
            // outside corner uses.
            NCMath.delta(tmppos, m_motion.m_prehit + prbRadius, linenormal2, ref tmppos);
            NCMath.delta(tmppos, -searchDist - prbRadius, linenormal2, ref tmppos2);
            MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummyTag, ref tagEnd, false);

            NCMath.delta(tmppos, off4 - off3, linedir2, ref tmppos);
            NCMath.delta(tmppos2, off4 - off3, linedir2, ref tmppos2);
            MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummyTag, ref tagEnd, false);

            if (this.m_useClearancePlane)
            {//follow the expected path of warnings.
                EndMove(tmppos, ref tagEnd);
            }

            m_currentLearnPoint = -1; // -1 means that it is not learning.
            if (suspendAfter)
                tagEnd = CreateSuspendRequest();

            ExecuteQueue(tagStart, tagEnd, CommandStatus.Measuring, true);

            return true;
        }

        /// <summary>
        /// Queues, but does not start, a sphere probing pattern for calibrating a wrist-head tip.
        /// Points are laid out in a frame built on the sphere with its X facing away from the stem,
        /// and currentTipPosition returns the final queued position. Returns false with a critical
        /// error for fewer than 4 points.
        /// </summary>
        public bool BuildExecutionQueueSphereForWristHeadCalibration(int numPointsToMeasure, SphereTool sphereTool, TipObject tip, ref double[] currentTipPosition, bool isTipOffsetOff)
        {
            if (numPointsToMeasure < 4)
            {
                this.AddError ( ErrorLevel.Critical, FailureReason.MinimumPointsNotReached );
                return ( false );
            }

            FeaturePlane plane = new FeaturePlane();
            // The clearance plane used for the first approach passes through the current tip
            // position with the tip's normal.
            plane.SetClearancePlane(true, currentTipPosition, tip.NormalVector);

            double probeRadius = tip.TipRadius;
            double[] northPole = new double[3];
            tip.NormalVector.CopyTo(northPole, 0);
            // Points are generated in the stem frame, where Z is the tip normal, and each is
            // mapped back with aaback before queuing.
            Transform stemAlignedTransform = this.CreateStemAvoidaceTransform(sphereTool.Center, northPole, sphereTool.StemVector);

            int[] pointsPerLevel;
            double[] phiAngles; //angle in phi for start of level
            double[] alphStartAngles;//angle in alpha for start of level
            double[] alphEndAngles;//angle in alpha for end of level
            double[] movePt = new double[3];
            // This vector is passed to GetPointCounts as the direction the alpha ranges are
            // centred on; the loops later reuse the array for positions.
            movePt[0] = -1.0;
            bool makeLocalClearancePlane = false;
            int numLevels = 0;
            // Zeroing both levels makes GetPointCounts use its default phi band from 0 to 90
            // degrees.
            m_levels[0] = 0;
            m_levels[1] = 0;
            double spanOfTheSphere = this.GetPointCounts(numPointsToMeasure, ref numLevels, movePt, out pointsPerLevel, out phiAngles,
                                                                out alphStartAngles, out alphEndAngles, ref makeLocalClearancePlane);

            double[] adjustedPosition = new double[3];
            double[] prehitPositionInCounter = new double[3];
            double[] tmpAlphPhiLst = new double[numPointsToMeasure];
            double[] tmpPhiLst = new double[numPointsToMeasure];
            double[] tmp = new double[2];
            double[] normal = new double[3];
            double[] target = new double[3];
            double[] target2 = new double[3];
            int k = 0;

            for (int i = 0; i < numLevels; ++i)
            {
                // Passed in, numPointsInLevel[i]
                double startAngle = alphStartAngles[i];
                double endAngle = alphEndAngles[i];
                // For a full circle, even levels run from the start to one step short of 360 and
                // odd levels run the same range backwards. For example, with 8 points the levels
                // span 315 degrees in 45 degree steps.
                if (Math.Abs(endAngle - startAngle) < 0.001 || Math.Abs(Math.Abs(endAngle - startAngle) - 360.0) < 0.001)
                {
                    double tmp1 = 360.0 / pointsPerLevel[i];
                    if (i % 2 == 0)
                        endAngle = startAngle + 360 - tmp1;
                    else
                        startAngle = endAngle + 360 - tmp1;
                }
                double step = phiAngles[i];
                // The points of a level are spaced evenly from start to end inclusive, so n points
                // give n - 1 gaps.
                double angleStep = (endAngle - startAngle) / (pointsPerLevel[i] - 1);
                for (int j = 0; j < pointsPerLevel[i]; ++j)
                {
                    tmpPhiLst[k] = step;
                    tmpAlphPhiLst[k++] = startAngle;
                    startAngle += angleStep;
                }
            }
            // Approach points lie one prehit plus the probe radius outside the sphere, and probe
            // ends one prehit inside that contact radius.
            double radiusToUse = sphereTool.Radius + m_motion.m_prehit + probeRadius;
            double radiusToUsePost = sphereTool.Radius - m_motion.m_prehit + probeRadius;

            k = 0;
            for (int i = 0; i < numLevels; ++i)
            {
                double angleStep = 360.0 / pointsPerLevel[i];

                double tmpX0 = probeRadius * NCMath.DCos(tmpPhiLst[k]);
                double tmpX = m_motion.m_prehit * NCMath.DCos(tmpPhiLst[k]);
                int addCount = 0;
                double step = 0.0;
                double opp = radiusToUse - probeRadius;
                double RsinPhi = opp * NCMath.DSin(tmpPhiLst[k]);
                // Waypoints are considered only while the level's ring radius stays below the
                // sphere radius by more than 0.01. The hop test follows the boss routine, with
                // half a probe radius as margin; levels at or near the equator get none.
                if (RsinPhi < sphereTool.Radius - 0.01)
                {
                    double adj = opp * NCMath.DCos(tmpPhiLst[k]);
                    double hypotenuse = Math.Sqrt(sphereTool.Radius * sphereTool.Radius - RsinPhi * RsinPhi);
                    double tmpOpp = hypotenuse + 0.5 * probeRadius;
                    double tmpAdj = adj;
                    double ratio = tmpOpp / tmpAdj;
                    step = ratio < 1.0 ? 2.0 * NCMath.DAcos(ratio) : 30.0;
                    if (step < angleStep)
                    {
                        addCount = (int)(angleStep / step);
                        step = angleStep / (addCount + 1);
                    }
                }

                for (int j = 0; j < pointsPerLevel[i]; ++j)
                {
                    tmp[0] = tmpPhiLst[k];
                    tmp[1] = tmpAlphPhiLst[k];
                    // Each hit's direction comes from its phi and alpha; both the approach point
                    // and the probe end lie on that direction from the sphere centre.
                    ConvertAnglesTo3DVectorZAxis(tmp, ref normal);
                    movePt[CoordinateSystem.X] = radiusToUse * normal[CoordinateSystem.X];
                    movePt[CoordinateSystem.Y] = radiusToUse * normal[CoordinateSystem.Y];
                    movePt[CoordinateSystem.Z] = radiusToUse * normal[CoordinateSystem.Z];

                    target2[CoordinateSystem.X] = radiusToUsePost * normal[CoordinateSystem.X];
                    target2[CoordinateSystem.Y] = radiusToUsePost * normal[CoordinateSystem.Y];
                    target2[CoordinateSystem.Z] = radiusToUsePost * normal[CoordinateSystem.Z];

                    stemAlignedTransform.aaback(true, movePt, ref adjustedPosition);
                    stemAlignedTransform.aaback(true, target2, ref target);
                    // Before the very first hit the probe goes to the clearance-plane projection
                    // of a point outside and above the first approach, then to that point, and
                    // only then probes.
                    if (i == 0 && j == 0)
                    {
                        target2[CoordinateSystem.X] = (radiusToUse + sphereTool.Radius * 0.5) * normal[CoordinateSystem.X];
                        target2[CoordinateSystem.Y] = (radiusToUse + sphereTool.Radius * 0.5) * normal[CoordinateSystem.Y];
                        target2[CoordinateSystem.Z] = radiusToUse;
                        stemAlignedTransform.aaback(true, target2, ref prehitPositionInCounter);

                        double[] safe = new double[3];
                        plane.GetClearanceMovePoint(prehitPositionInCounter, ref safe);
                        CreateMoveRequest(safe);
                        CreateMoveRequest(prehitPositionInCounter);
                    }
                    // The calibrating flag of each measure comes from isTipOffsetOff.
                    CreatePrehitMeasureRequest(adjustedPosition, target, isTipOffsetOff);
                    // Intermediate moves are added between hits of the same level but not after a
                    // level's last hit.
                    if (addCount > 0 && j < pointsPerLevel[i] - 1)
                    {
                        double alph1 = tmpAlphPhiLst[k];
                        double alph2 = tmpAlphPhiLst[k + 1];
                        double alphStep = (alph2 - alph1) / (addCount + 1);

                        for (int tmpCount = 0; tmpCount < addCount; ++tmpCount)
                        {
                            double tmpAlpha = alph1 + (tmpCount + 1) * alphStep;
                            tmp[1] = tmpAlpha;
                            ConvertAnglesTo3DVectorZAxis(tmp, ref normal);
                            movePt[CoordinateSystem.X] = radiusToUse * normal[CoordinateSystem.X];
                            movePt[CoordinateSystem.Y] = radiusToUse * normal[CoordinateSystem.Y];
                            movePt[CoordinateSystem.Z] = radiusToUse * normal[CoordinateSystem.Z];
                            stemAlignedTransform.aaback(true, movePt, ref adjustedPosition);
                            CreateMoveRequest(adjustedPosition);
                        }
                    }
                    k++;
                }
            }
            // The probe finishes over the pole: up to the approach height, then to X = 0, then to
            // Y = 0.
            movePt[CoordinateSystem.Z] = radiusToUse;
            stemAlignedTransform.aaback(true, movePt, ref adjustedPosition);
            CreateMoveRequest(adjustedPosition);
            movePt[CoordinateSystem.X] = 0.0;
            stemAlignedTransform.aaback(true, movePt, ref adjustedPosition);
            CreateMoveRequest(adjustedPosition);
            movePt[CoordinateSystem.Y] = 0.0;
            stemAlignedTransform.aaback(true, movePt, ref adjustedPosition);
            // The pole itself is probed only when the phi band ends at 90 degrees; in that case
            // GetPointCounts left one point for it.
            if (Math.Abs(90.0 - spanOfTheSphere) < 0.01)
            {
                target2[CoordinateSystem.X] = 0.0;
                target2[CoordinateSystem.Y] = 0.0;
                target2[CoordinateSystem.Z] = radiusToUsePost;
                stemAlignedTransform.aaback(true, target2, ref target);
                CreatePrehitMeasureRequest(adjustedPosition, target, isTipOffsetOff);
            }
            // The final position is handed back so a following call can start its clearance move
            // from it.
            adjustedPosition.CopyTo(currentTipPosition, 0);

            return true;
        }
        /// <summary>
        /// Queues, but does not start, a sphere pattern for rotary-table calibration around center.
        /// Levels change by a single move along the third axis, and a temporary local clearance
        /// plane is applied when GetPointCounts asks for one. tag_start and tag_end bound the
        /// queued range.
        /// </summary>
        public bool BuildExecutionQueueSphereForRotTableCalibration(ref int tag_start, ref int tag_end, bool finding, int numPointsToMeasure, double[] center, double[] sphereToolVector, double sphereRadius,double startTipHeight)
        {
           
            // Sets up the axis data, including m_third and m_thirdSign used below, before any
            // height is computed.
            DetermineAxes ( );
            double prbRadius = m_tip.Radius_Measured;
            // The clearance check is skipped when finding.
            if (!finding && !ClearanceHeightOkay(false))
                return false;

            if (numPointsToMeasure < 4)
            {
                this.AddError ( ErrorLevel.Critical, FailureReason.MinimumPointsNotReached );
                return ( false );
            }

            int[] pointsPerLevel;
            double[] phiAngles; //angle in phi for start of level
            double[] alphStartAngles;//angle in alpha for start of level
            double[] alphEndAngles;//angle in alpha for end of level
            bool makeLocalClearancePlane = false;
            bool restoreClearPlane = false;
            int numLevels = 0;
            double spanOfTheSphere = this.GetPointCounts(numPointsToMeasure, ref numLevels, sphereToolVector, out pointsPerLevel, out phiAngles,
                                                                out alphStartAngles, out alphEndAngles, ref makeLocalClearancePlane);
            double[] tmpAlphPhiLst = new double[numPointsToMeasure];
            double[] tmpPhiLst = new double[numPointsToMeasure];
            double[] pointOnSphere = new double[3];
            double[] pointOffSphere = new double[3];
            double[] tmp = new double[2];
            double[] normal = new double[3];
            int k = 0;

            // A local clearance plane is turned on only if none was active, and is switched off
            // again at the end. An existing plane is left as it was.
            if (makeLocalClearancePlane && !this.m_localClearancePlane)
            {
                restoreClearPlane = true;
                this.m_localClearancePlane = true;
                // The local height is one prehit plus the probe radius above the top of the sphere
                // along the third axis, on the side given by m_thirdSign.
                m_localClearanceHeight = center[m_third] + (sphereRadius + prbRadius + m_motion.m_prehit) * (double)m_thirdSign;
            }

            //Initialize all the points.
            for (int i = 0; i < numLevels; ++i)
            {
                // Passed in, numPointsInLevel[i]
                double startAngle = alphStartAngles[i];
                double endAngle = alphEndAngles[i];
                if (Math.Abs(endAngle - startAngle) < 0.001 || Math.Abs(Math.Abs(endAngle - startAngle) - 360.0) < 0.001)
                {
                    double tmp1 = 360.0 / pointsPerLevel[i];
                    if (i % 2 == 0)
                        endAngle = startAngle + 360 - tmp1;
                    else
                        startAngle = endAngle + 360 - tmp1;
                }
                double step = phiAngles[i];
                double angleStep = (endAngle - startAngle) / (pointsPerLevel[i] - 1);
                for (int j = 0; j < pointsPerLevel[i]; ++j)
                {
                    tmpPhiLst[k] = step;
                    tmpAlphPhiLst[k++] = startAngle;
                    startAngle += angleStep;
                }
            }
            double radiusOnSphere = sphereRadius + m_motion.m_prehit + prbRadius;
            double radiusOffSphere = sphereRadius - m_motion.m_prehit + prbRadius;

            k = 0;
            for (int i = 0; i < numLevels; ++i)
            {
                double angleStep = 360.0 / pointsPerLevel[i];

                double tmpX0 = prbRadius * NCMath.DCos(tmpPhiLst[k]);
                double tmpX = m_motion.m_prehit * NCMath.DCos(tmpPhiLst[k]);
                int addCount = 0;
                double step = 0.0;
                double opp = radiusOnSphere - prbRadius;
                double RsinPhi = opp * NCMath.DSin(tmpPhiLst[k]);
                if (RsinPhi < sphereRadius - 0.01)
                {
                    double adj = opp * NCMath.DCos(tmpPhiLst[k]);
                    double hypotenuse = Math.Sqrt(sphereRadius * sphereRadius - RsinPhi * RsinPhi);
                    double tmpOpp = hypotenuse + 0.5 * prbRadius;
                    double tmpAdj = adj;
                    double ratio = tmpOpp / tmpAdj;
                    step = ratio < 1.0 ? 2.0 * NCMath.DAcos(ratio) : 30.0;
                    if (step < angleStep)
                    {
                        addCount = (int)(angleStep / step);
                        step = angleStep / (addCount + 1);
                    }
                }
                // With a local clearance plane the lifts between hits replace the intermediate
                // waypoints.
                if (this.m_localClearancePlane)
                    addCount = 0;
                int dummy1 = 0;
                int dummy2 = 0;

                for (int j = 0; j < pointsPerLevel[i]; ++j)
                {
                    tmp[0] = tmpPhiLst[k];
                    tmp[1] = tmpAlphPhiLst[k];
                    this.ConvertAnglesTo3DVector(tmp, ref normal);
                    NCMath.delta(center, radiusOnSphere, normal, ref pointOnSphere);
                    NCMath.delta(center, radiusOffSphere, normal, ref pointOffSphere);
                    if (i == 0 && j == 0)
                    {
                        double[] safePoint = new double[3];
                        pointOnSphere.CopyTo(safePoint, 0);
                        // The first approach starts at startTipHeight above the first approach
                        // point, then descends and probes toward the probe end along the normal.
                        safePoint[this.m_third] = startTipHeight;
                        tag_start = CreateMoveRequest(safePoint);
                        CreateMoveRequest(pointOnSphere);
                        CreateMeasureRequest(pointOffSphere, normal, false);
                    }
                    else
                    {
                        if (j == 0)
                        {
                            // At a level change the probe first moves only along the third axis to
                            // the new level's height, then continues with the normal hit.
                            CreateOneAxisMoveRequest((MachineAxesEnum)this.m_third, pointOnSphere[this.m_third]);
                        }
                        this.MoveToPrehitAndMeasure(pointOnSphere, pointOffSphere, ref dummy1, ref dummy2, false);
                    }
                    if (addCount > 0 && j < pointsPerLevel[i] - 1)
                    {
                        double alph1 = tmpAlphPhiLst[k];
                        double alph2 = tmpAlphPhiLst[k + 1];
                        double alphStep = (alph2 - alph1) / (addCount + 1);

                        for (int tmpCount = 0; tmpCount < addCount; ++tmpCount)
                        {
                            double tmpAlpha = alph1 + (tmpCount + 1) * alphStep;
                            tmp[1] = tmpAlpha;
                            this.ConvertAnglesTo3DVector(tmp, ref normal);
                            NCMath.delta(center, radiusOnSphere, normal, ref pointOnSphere);
                            CreateMoveRequest(pointOnSphere);
                        }
                    }
                    k++;
                }
            }
            tmp[0] = 90.0;
            tmp[1] = 0.0;
            this.ConvertAnglesTo3DVector(tmp, ref normal);
            // At the end the probe rises along the third axis to the approach height of the
            // closing angle pair, then moves to that point.
            pointOnSphere[m_third] = center[m_third] + normal[m_third] * radiusOnSphere;
            CreateMoveRequest(pointOnSphere);
            NCMath.delta(center, radiusOnSphere, normal, ref pointOnSphere);
            // When the band stops short of 90 degrees there is no closing hit; otherwise the
            // closing point is probed before the final retract.
            if (Math.Abs(90.0 - spanOfTheSphere) > 0.01)
            {
                this.EndMove(pointOnSphere, ref tag_end);
            }
            else
            {
                NCMath.delta(center, radiusOffSphere, normal, ref pointOffSphere);
                CreatePrehitMeasureRequest(pointOnSphere, pointOffSphere, false);
                this.EndMove(pointOnSphere, ref tag_end);
            }

            // Restores the state from before the call, so the temporary plane does not persist in
            // the saved feature.
            if (restoreClearPlane)
            {
                this.m_localClearancePlane = false;
                m_localClearanceHeight = 0.0;
            }

            return true;
        }
        /// <summary>
        /// Queues, but does not start, a sphere pattern around center in the feature frame. It uses
        /// StartMove and EndMove for the clearance path and the same point distribution as the
        /// calibration builders, returning the tag range through the ref parameters.
        /// </summary>
        public bool BuildExecutionQueueSphere(ref int tag_start, ref int tag_end, bool finding,
                                        int numPointsToMeasure, double[] center, double sphereRadius)
        {
             double prbRadius = m_tip.Radius_Measured;
            if (!finding && !ClearanceHeightOkay(false))
                return false;

            if (numPointsToMeasure < 4)
            {
                this.AddError ( ErrorLevel.Critical, FailureReason.MinimumPointsNotReached );
                return ( false );
            }
            int[] pointsPerLevel;
            double[] alphPhiLst; //angle in alph in degrees
            bool makeLocalClearancePlane = false;
            bool restoreClearPlane = false;
            int numLevels = 0;
            double spanOfTheSphere = this.GetPointCounts(numPointsToMeasure, ref numLevels, out pointsPerLevel, out alphPhiLst, ref makeLocalClearancePlane);
            // The temporary local clearance height is one prehit plus the probe radius above the
            // sphere top in Z, switched off again before returning.
            if (makeLocalClearancePlane && !this.m_localClearancePlane)
            {
                restoreClearPlane = true;
                this.m_localClearancePlane = true;
                m_localClearanceHeight = center[2] + sphereRadius + prbRadius + m_motion.m_prehit;
            }

            double[] tmppos = new double[3] {center[0], center[1], center[2] + 2.0 * sphereRadius};
            double[] tmppos2 = new double[3];
            double[] normal = new double[3];
            double[] tmpAlphPhiLst = new double[numPointsToMeasure];
            double[] tmpPhiLst = new double[numPointsToMeasure];
            double[] tmp = new double[2];

            int k = 0;
            double step;
            double startAngle;
            double angleStep;
            for (int i = 0; i < numLevels; ++i)
            {
                // Even levels start at 0 and go up by 360/n. Odd levels start one step below 360
                // and go down. For example, with 4 points level 0 uses 0, 90, 180, 270 and level 1
                // uses 270, 180, 90, 0.
                if (i % 2 == 0)
                {
                    angleStep = 360.0 / pointsPerLevel[i];
                    startAngle = 0.0;
                }
                else
                {
                    angleStep = -360.0 / pointsPerLevel[i];
                    startAngle = 360.0 + angleStep;
                }
                for (int j = 0; j < pointsPerLevel[i]; ++j)
                {
                    tmpPhiLst[k] = alphPhiLst[i];
                    tmpAlphPhiLst[k] = startAngle;
                    startAngle += angleStep;
                    k++;
                }
            }
            double radiusToUse = sphereRadius + m_motion.m_prehit + prbRadius;
            // Probe ends are placed relative to the nominal radius, while approaches use
            // sphereRadius.
            double radiusToUsePost = m_nominal.Radius - m_motion.m_prehit + prbRadius;

            tmp[0] = tmpPhiLst[0];
            tmp[1] = tmpAlphPhiLst[0];
            this.ConvertAnglesTo3DVector(tmp, ref normal);

            NCLiteCore.MathRoutines.NCMath.delta(tmppos, radiusToUse, normal, ref tmppos);

            k = 0;
            for (int i = 0; i < numLevels; ++i)
            {
                angleStep = 360.0 / pointsPerLevel[i];

                double tmpX0 = prbRadius * NCMath.DCos(tmpPhiLst[k]);
                double tmpX = m_motion.m_prehit * NCMath.DCos(tmpPhiLst[k]);
                int addCount = 0;
                step = 0.0;
                double opp = radiusToUse - prbRadius;
                double RsinPhi = opp * NCMath.DSin(tmpPhiLst[k]);
                if (RsinPhi < sphereRadius - 0.01)
                {
                    double adj = opp * NCMath.DCos(tmpPhiLst[k]);
                    double hypotenuse = Math.Sqrt(sphereRadius * sphereRadius - RsinPhi * RsinPhi);
                    double tmpOpp = hypotenuse + 0.5 * prbRadius;
                    double tmpAdj = adj;
                    double ratio = tmpOpp / tmpAdj;
                    step = ratio < 1.0 ? 2.0 * NCMath.DAcos(ratio) : 30.0;
                    if (step < angleStep)
                    {
                        addCount = (int)(angleStep / step);
                        step = angleStep / (addCount + 1);
                    }
                }
                if (this.m_localClearancePlane)
                    addCount = 0;

                int dummy1 = 0;
                int dummy2 = 0;
                for (int j = 0; j < pointsPerLevel[i]; ++j)
                {
                    tmp[0] = tmpPhiLst[k];
                    tmp[1] = tmpAlphPhiLst[k];
                    this.ConvertAnglesTo3DVector(tmp, ref normal);
                    NCMath.delta(center, radiusToUse, normal, ref tmppos);
                    NCMath.delta(center, radiusToUsePost, normal, ref tmppos2);

                    if (i == 0 && j == 0)
                    {
                        StartMove(tmppos, ref tag_start);
                        CreateMeasureRequest(tmppos2, normal, false);
                    }
                    else
                    {
                        // At a level change the probe moves from the last commanded position
                        // straight to the new level's Z before continuing.
                        if (j == 0)
                        {
                            double[] tempPt = new double[3];
                            tempPt = GetLastMovePostionInFeature();
                            tempPt[2] = tmppos[2];
                            CreateMoveRequest(tempPt);
                        }
                        MoveToPrehitAndMeasure(tmppos, tmppos2, ref dummy1, ref dummy2, false);
                    }
                    if (addCount > 0 && j < pointsPerLevel[i] - 1)
                    {
                        double alph1 = tmpAlphPhiLst[k];
                        double alph2 = tmpAlphPhiLst[k + 1];
                        double alphStep = (alph2 - alph1) / (addCount + 1);

                        for (int tmpCount = 0; tmpCount < addCount; ++tmpCount)
                        {
                            double tmpAlpha = alph1 + (tmpCount + 1) * alphStep;
                            tmp[1] = tmpAlpha;
                            this.ConvertAnglesTo3DVector(tmp, ref normal);
                            NCMath.delta(center, radiusToUse, normal, ref tmppos);
                            CreateMoveRequest(tmppos);
                        }
                    }
                    k++;
                }
            }
            tmp[0] = 90.0;
            tmp[1] = 0.0;
            this.ConvertAnglesTo3DVector(tmp, ref normal);
            tmppos[2] = center[2] + normal[2] * radiusToUse;
            CreateMoveRequest(tmppos);
            NCMath.delta(center, radiusToUse, normal, ref tmppos);
            // The closing point is probed only when the phi band ends at 90 degrees, as in the
            // calibration builders.
            if (Math.Abs(90.0 - spanOfTheSphere) > 0.01)
            {
                this.EndMove(tmppos, ref tag_end);
            }
            else
            {
                NCMath.delta(center, radiusToUsePost, normal, ref tmppos2);
                CreatePrehitMeasureRequest(tmppos, tmppos2, false);
                this.EndMove(tmppos, ref tag_end);
            }

            if (restoreClearPlane)
            {
                this.m_localClearancePlane = false;
                m_localClearanceHeight = 0.0;
            }
            return true;
        }

        /// <summary>
        /// Splits numberPointsToMeasure into levels of phi within m_levels. It fills phi and
        /// per-level alpha ranges centred on the given vector, and returns the band's end angle.
        /// When a single level would not reach the pole, it asks for two levels and a local
        /// clearance plane.
        /// </summary>
        protected double GetPointCounts(int numberPointsToMeasure, ref int numLevels, double[] sphereToolVector,
                                out int[] pointsPerLevel, out double[] phiAngles, out double[] alphStartAngles,
                                out double[] alphEndAngles, ref bool makeLocalClearancePlane)
        {
            double[] array = new double[2];
            // Only the second angle of the converted vector is used, as the centre of each level's
            // alpha range.
            Convert3DVectorToAnglesZAxis(sphereToolVector, ref array);
            double vect_alpha2 = array[0];
            double vect_alpha1 = array[1];
            double halfOverlap = 45.0;
            double startAngle;
            double endAngle;
            double cumAlphaAngles = 0.0;
            double phiStep;
            int ptsPerLevel;
            double avgAlphaPerLevel;
            
            startAngle = m_levels[0];
            endAngle = m_levels[1];
            
            // Equal levels mean the default band from 0 to 90; reversed levels are swapped.
            if (startAngle == endAngle)
            {
                startAngle = 0;
                endAngle = 90;
            }
            
            if (startAngle > endAngle)
            {
                double tmp = startAngle;
                startAngle = endAngle;
                endAngle = tmp;
            }

            // The level count grows with the point count, for example 25 points give 3 levels.
            // Exactly 161 points is a special layout of 10 levels.
            if (numberPointsToMeasure < 8)
                numLevels = 1;
            else if (numberPointsToMeasure < 18)
                numLevels = 2;
            else if (numberPointsToMeasure < 32)
                numLevels = 3;
            else if (numberPointsToMeasure < 50)
                numLevels = 4;
            else if (numberPointsToMeasure < 72)
                numLevels = 5;
            else if (numberPointsToMeasure < 98)
                numLevels = 6;
            else if (numberPointsToMeasure < 128)
                numLevels = 7;
            else if(numberPointsToMeasure == 161)
                numLevels = 10;
            else
                numLevels = 8;

            // The arrays have one slot more than the level count, which leaves room when one level
            // is raised to two below.
            pointsPerLevel = new int[numLevels + 1];
            phiAngles = new double[numLevels + 1];
            alphEndAngles = new double[numLevels + 1];
            alphStartAngles = new double[numLevels + 1];

            // 161 points use 10 levels of 16 hits at phi 0, 9, ... 81, each spanning 0 to 337.5 in
            // 22.5 degree steps and reversed on odd levels. The remaining point is the pole.
            if (numberPointsToMeasure == 161)
            {
                startAngle = 0;
                for (int i = 0; i < numLevels; ++i)
                {
                    pointsPerLevel[i] = 16;
                    phiAngles[i] = startAngle;
                    startAngle += 9.0;
                    if (i % 2 == 0)
                    {
                        alphStartAngles[i] = 0.0;
                        alphEndAngles[i] = 337.5;
                    }
                    else
                    {
                        alphStartAngles[i] = 337.5;
                        alphEndAngles[i] = 0.0;
                    }
                }
                m_numLevels = numLevels;
                return endAngle;
            }

            // One level below the pole cannot cover the band, so two levels are used and the
            // caller is told to add a local clearance plane.
            if (numLevels == 1 && Math.Abs(90 - endAngle) > 0.01)
            {
                makeLocalClearancePlane = true;
                numLevels = 2;
            }
            // Levels are spread evenly from the start angle, so the band's end angle is never
            // itself a level.
            phiStep = (endAngle - startAngle) / numLevels;
            double sumCos = 0.0;

            double val = startAngle;
            for (int i = 0; i < numLevels; ++i)
            {
                phiAngles[i] = val;
                // Ring size follows cos(phi), so points are shared in proportion to each level's
                // circumference.
                sumCos += 360.0 * NCMath.DCos(val);
                val += phiStep;
                if (i % 2 == 0)
                {
                    // Each level spans 270 degrees, from 135 before to 135 after the vector's
                    // alpha, skipping 90 degrees on the opposite side. Odd levels run the range
                    // backwards.
                    alphEndAngles[i] = (vect_alpha1 + 180.0) - halfOverlap;
                    alphStartAngles[i] = (vect_alpha1 - 180.0) + halfOverlap;
                }
                else
                {
                    alphStartAngles[i] = (vect_alpha1 + 180.0) - halfOverlap;
                    alphEndAngles[i] = (vect_alpha1 - 180.0) + halfOverlap;
                }
                cumAlphaAngles = alphEndAngles[i];
            }
            int sum = 0;
            //Adjusting points for smaller levels.
            avgAlphaPerLevel = sumCos / (numberPointsToMeasure - 1);
            val = startAngle;
            for (int i = 0; i < numLevels; ++i)
            {
                // For example, 25 points with the default levels 5 and 25 give phis 5, 11.67 and
                // 18.33. The average share is 1052.9 / 24, about 43.9 degrees per point.
                double delta = 360.0 * NCMath.DCos(val);
                if (i == numLevels - 1)
                {
                    // The last level takes what is left, minus one point for the pole. When the
                    // band stops short of 90 there is no pole hit, so that point goes back to the
                    // levels.
                    ptsPerLevel = numberPointsToMeasure - sum - 1;
                    if (Math.Abs(90 - endAngle) > 0.01)
                        ptsPerLevel++;
                }
                else
                {
                    // With the example above, level 0 gets round(358.6 / 43.9) = 8 plus 1 because
                    // the band ends below 90, so 9. Level 1 gets 8 and the last level gets 25 - 17
                    // - 1 + 1 = 8, for 25 in total.
                    ptsPerLevel = (int)(delta / avgAlphaPerLevel + 0.5);
                    if (ptsPerLevel < 2)
                        ptsPerLevel = 2;
                    else if (i == 0)
                    {
                        if (Math.Abs(90 - endAngle) > 0.01)
                            ptsPerLevel++;
                    }
                }
                sum += ptsPerLevel;
                pointsPerLevel[i] = ptsPerLevel;

                val += phiStep;
            }
            m_numLevels = numLevels;
            return endAngle;
        }
        /// <summary>
        /// Simpler form used by BuildExecutionQueueSphere. It fills only phi angles and point
        /// counts and leaves the alpha layout to the caller. A tip calibrated as kHSTarget always
        /// starts from one level.
        /// </summary>
        protected double GetPointCounts(int numberPointsToMeasure, ref int numLevels,
                                out int[] pointsPerLevel, out double[] phiAngles, ref bool makeLocalClearancePlane)
        {
            // 161 points give 10 levels of 16 at phi 0, 9, ... 81 over 0 to 90 degrees; this
            // overload sizes its arrays to exactly the level count.
            if (numberPointsToMeasure == 161)
            {
                numLevels = 10;
                double startAngle = 0;
                double endAngle = 90.0;
                pointsPerLevel = new int[numLevels];
                phiAngles = new double[numLevels];

                double phiStep1 = (endAngle - startAngle) / numLevels;
                double val1 = startAngle;
                for (int i = 0; i < numLevels; ++i)
                {
                    phiAngles[i] = val1;
                    val1 += phiStep1;
                    pointsPerLevel[i] = 16;
                }
                return endAngle;
            }

            double startAngle2 = m_levels[0];
            double endAngle2 = m_levels[1];

            if (startAngle2 == endAngle2)
            {
                startAngle2 = 0;
                endAngle2 = 90;
            }

            if (startAngle2 > endAngle2)
            {
                double tmp = startAngle2;
                startAngle2 = endAngle2;
                endAngle2 = tmp;
            }

            
            // The level count rule matches the other overload, except that there is no 161 case
            // beyond the one above and a kHSTarget tip always uses one level.
            if( m_tip.TipCalType == CalType.kHSTarget )
                numLevels = 1;
            else if (numberPointsToMeasure < 8)
                numLevels = 1;
            else if (numberPointsToMeasure < 18)
                numLevels = 2;
            else if (numberPointsToMeasure < 32)
                numLevels = 3;
            else if (numberPointsToMeasure < 50)
                numLevels = 4;
            else if (numberPointsToMeasure < 72)
                numLevels = 5;
            else if (numberPointsToMeasure < 98)
                numLevels = 6;
            else if (numberPointsToMeasure < 128)
                numLevels = 7;
            else numLevels = 8;

            if (numLevels == 1 && Math.Abs(90 - endAngle2) > 0.01)
            {
                makeLocalClearancePlane = true;
                numLevels = 2;
            }

            pointsPerLevel = new int[numLevels];
            phiAngles = new double[numLevels];

            double phiStep = (endAngle2 - startAngle2) / numLevels;

            double sumCos = 0.0;
            double val = startAngle2;

            for (int i = 0; i < numLevels; ++i)
            {
                phiAngles[i] = val;
                sumCos += 360.0 * NCMath.DCos(val);
                val += phiStep;
            }

            int sum = 0;  
            // As in the other overload, each level's share follows cos(phi), and the last level
            // makes the total come out exactly.
            double avgAlphaPerLevel = sumCos / (numberPointsToMeasure - 1);
            
            val = startAngle2;
            for (int i = 0; i < numLevels; ++i)
            {
                double delta = 360.0 * NCMath.DCos(val);
                int ptsPerLevel;
                if (i == numLevels - 1)
                {
                    ptsPerLevel = numberPointsToMeasure - sum - 1;
                    if (Math.Abs(90 - endAngle2) > 0.01)
                        ptsPerLevel++;
                }
                else
                {
                    ptsPerLevel = (int)(delta / avgAlphaPerLevel + 0.5);
                    if (ptsPerLevel < 2)
                        ptsPerLevel = 2;
                    else if (i == 0)
                    {
                        if (Math.Abs(90 - endAngle2) > 0.01)
                            ptsPerLevel++;
                    }
                }
                sum += ptsPerLevel;
                pointsPerLevel[i] = ptsPerLevel;

                val += phiStep;
            }

            m_numLevels = numLevels;
            return endAngle2;
        }

        /// <summary>
        /// Checks the measured tip against five limits: probe offset X, Y and Z against the
        /// calibration nominals, diameter against its nominal, and form error against 0. passArray
        /// holds each result. Without a tip every entry is false and false is returned.
        /// </summary>
        public bool CalibrationPasses(out bool[] passArray)
        {
            passArray = new bool[5];

            passArray[0] = passArray[1] = passArray[2] = passArray[3] = passArray[4] = false;

            if (m_tip == null)
                return false;

            double[] nominal = new double[5];
            double[] actual = new double[5];

            m_calibrationNominals.CopyTo(nominal, 0);
            nominal[3] = m_tip.Diameter_Nominal;
            nominal[4] = 0.0;  // Fine Position (Straightness)
            m_tip.Probe_Offset_Measured.CopyTo(actual, 0);
            actual[3] = m_tip.Diameter_Measured;
            actual[4] = m_formError;

            bool ret = true;
            for (int i = 0; i < 5; ++i)
            {
                // A zero tolerance switches that check off and marks it passed.
                if (m_calibrationTolerances[i] == 0.0)
                {
                    passArray[i] = true;
                    continue;
                }
                // For example, a diameter tolerance of 0.5 with nominal 6.0 and measured 6.3
                // passes, since 0.3 is within it; 6.6 would fail.
                double diff = Math.Abs(actual[i] - nominal[i]);
                if (diff > m_calibrationTolerances[i])
                    ret = false;
                else
                    passArray[i] = true;
            }
            return ret;
        }

        /// <summary>
        /// Writes a header and one line per buffered point, giving its index and the uncompensated
        /// X, Y, Z. An existing file is overwritten.
        /// </summary>
        public void CreatePointBufferOutput(string fileName)
        {
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName))
            {
                int cnt = m_pointBuffer.NumberPoints;
                writer.WriteLine ( "No.: (X, Y, Z)" );


                for (int i = 0; i < cnt; ++i)
                {
                    double[] pt = new double[ CoordinateSystem.N_DIM ];

                    m_pointBuffer.GetUncompedPoint(i, ref pt);
                    writer.WriteLine(@"{0}: ({1}, {2}, {3})", i, pt[0], pt[1], pt[2]);
                }

                writer.Close();
            }
        }

        /// <summary>
        /// Replaces uncompensated buffer points with values from a text file, in order. Any I/O or
        /// number-format exception is logged and ends the read, and points replaced before it stay
        /// replaced.
        /// </summary>
        public void OverridePointBuffer(string fileName)
        {
            try
            {
               using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName))
               {
                   string text;
                   int count = 0;

                   while ((text = reader.ReadLine()) != null)
                   {
                       // Each line is split on commas and its first three non-blank fields become
                       // X, Y, Z; further fields are ignored.
                       string[] info = text.Split(',');

                       double[] m = new double[3];
                       int index = 0;
                       foreach (string item in info)
                       {
                           // Blank fields are skipped and do not count toward the three.
                           if(string.IsNullOrEmpty(item.Trim()))
                           {
                               continue;
                           }
                           else
                           {
                               m[index++] = Convert.ToDouble(item); 
                               if ( index == 3 )
                               {
                                   break;
                               }    
                           }
                        }
                       
                       // A line with fewer than three numbers is skipped and does not use up a
                       // buffer index.
                       if(index < 3)
                           continue;

                       // Lines beyond the buffer's point count are read but change nothing.
                       if (count < this.m_pointBuffer.NumberPoints)
                       {
                           this.m_pointBuffer.ChangeUncompedPoint(count, m);
                       }

                       count++;
                   }
               }
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
                Bugout.WriteException(e);
                Console.WriteLine("I/O Error: ");
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Tip centre in the frame of m_transform; the U, V, W values are read and dropped.
        /// </summary>
        public bool GetCurrentTipCenterPosition(ref double[] here)
        {
            double[] tmpPos = new double[3]; // not needed
            return GetCurrentPosition(ref here, ref tmpPos);
        }

        public bool GetCurrentABCPosition(ref double[] abc)
        {
            return GetCurrentABC(ref abc);
        }
        
        /// <summary>
        /// Reads X, Y, Z straight from the machine counters, optionally shifts them to the tip
        /// position of m_tip, then optionally subtracts the work offset's X, Y, Z. Returns false
        /// and leaves here untouched when the machine is not connected.
        /// </summary>
        public bool GetCurrentPosition(bool applyWorkOff, bool applyTipOffset, ref double[] here)
        {
            MachineManager mman = Core.MachineManager;
            if ( !mman.IsConnected ( ) )
                return ( false );
            
            MachineAxes machAxes = new MachineAxes();
            mman.GetCounters(ref machAxes);
            
            // GetCounters only read X , Y, Z. Not A , B , C. They are from last command value 
            //
            here[CoordinateSystem.X] = machAxes.X;
            here[CoordinateSystem.Y] = machAxes.Y;
            here[CoordinateSystem.Z] = machAxes.Z;
            TipObject tip = m_tip;
            // The tip offset is applied before the work offset is subtracted; it is skipped when
            // there is no tip.
            if (applyTipOffset && tip != null)
            {
                tip.GetTipPosition(here, ref here);
            }
            if (applyWorkOff && m_workOffset != null)
            {
                here[CoordinateSystem.X] -= m_workOffset.gAxes.X;
                here[CoordinateSystem.Y] -= m_workOffset.gAxes.Y;
                here[CoordinateSystem.Z] -= m_workOffset.gAxes.Z;
            }
            return true;
        }

        /// <summary>
        /// The recorded position is held in machine coordinates, so converting it here gives the
        /// right point in the current feature frame.
        /// </summary>
        protected double[] GetLastMovePostionInFeature()
        {
            double[] here = new double[3];
            GlobalManager gMan = Core.GlobalManager;
            MachineToFeature(true, gMan.LastMovePosition, ref here);
            return here;
        }
        /// <summary>
        /// Every move and prehit request records its point here through m_transform. Later
        /// planning, such as the lift in MoveToPrehitAndMeasure, reads the last queued position,
        /// not where the machine is now.
        /// </summary>
        protected void SetLastCommandPostion(double[] pntInFeature)
        {
            double[] here = new double[3];
            FeatureToMachine(true, pntInFeature, ref here);
            GlobalManager gMan = Core.GlobalManager;
            gMan.LastMovePosition = here;
            Bugout.WriteFile(DebugLevels.Detailed, String.Format("Set LastCommandedPosition:{0} {1} {2}", gMan.LastMovePosition[0], gMan.LastMovePosition[1], gMan.LastMovePosition[2]));

        }

        /// <summary>
        /// Clearing the manual steps restarts learning through the subclass's StartLearn.
        /// </summary>
        public virtual void ClearManualSteps()
        {
            StartLearn();
        }

        /// <summary>
        /// Keeps the width vector a unit vector square to the nominal axis. If its length before
        /// normalizing was not within 0.0001 of 1, or it is more than about 5.7 degrees from
        /// perpendicular (dot above 0.1), it is rebuilt as the axis crossed with the third axis.
        /// </summary>
        public void CheckWidthVector()
        {
            bool sw = false;
            double tmp = NCMath.normalize(CoordinateSystem.N_DIM, ref m_widthVector);
            if (tmp < 0.9999 || tmp > 1.0001)
                sw = true;
            else
                if (Math.Abs(NCMath.dot(CoordinateSystem.N_DIM, m_widthVector, m_nominal.Axis)) > 0.1)
                    sw = true;
            if(sw)
                NCMath.cross(m_nominal.Axis, m_thirdAxis, ref m_widthVector);
        }

        /// <summary>
        /// Copies the shared probing setup to another feature: clearance, levels and points,
        /// nominal normal and diameter, search and prehit distances, pattern sizes, corner offsets,
        /// level and sweep angles, corner angles and the axis-reporting options.
        /// </summary>
        protected void CloneCommonProperties(CommandFeature newFeature)
        {
            newFeature.LocalClearancePlaneInUse = m_localClearancePlane;
            newFeature.LocalClearancePlaneHeight = m_localClearanceHeight;
             
            newFeature.NumberLevels = NumberLevels;
            newFeature.PointsPerLevel = PointsPerLevel;
            newFeature.PointsToMeasure = PointsToMeasure;
            NominalNormal.CopyTo(newFeature.NominalNormal, 0);
            newFeature.NominalDiameter = NominalDiameter;
            newFeature.LocalClearancePlaneInUse = LocalClearancePlaneInUse;
            newFeature.LocalClearancePlaneHeight = LocalClearancePlaneHeight;
            newFeature.SearchDistance = SearchDistance;

            newFeature.PrehitDistance = PrehitDistance;
            newFeature.PatternLength = PatternLength;
            newFeature.PatternWidth = PatternWidth;
            newFeature.PatternLength2 = PatternLength2;
            newFeature.Offset1 = Offset1;
            newFeature.Offset2 = Offset2;
            newFeature.Offset3 = Offset3;
            newFeature.Offset4 = Offset4;

            // Levels and sweeps are copied into the new feature's own arrays instead of sharing
            // them.
            Levels.CopyTo(newFeature.Levels, 0);
            Sweeps.CopyTo(newFeature.Sweeps, 0);

            newFeature.StartCornerAngle = StartCornerAngle;
            newFeature.EndCornerAngle = EndCornerAngle;
            newFeature.m_dependentFeature = m_dependentFeature;
            newFeature.m_useFeatureForAxisMeasurement = m_useFeatureForAxisMeasurement;
            newFeature.m_useAxisMeasurement = m_useAxisMeasurement;
            newFeature.m_AxisEnterValue = m_AxisEnterValue;
            newFeature.m_MeasurementHeight = m_MeasurementHeight;
            // Should not copy Comment, or Name around.
        }

        /// <summary>
        /// Resets the global last commanded position before a suspended queue is built.
        /// </summary>
        protected void InitializeLastPosition()
        {
            GlobalManager gMan = Core.GlobalManager;
            gMan.InitLastCommandPostion();
        }

        /// <summary>
        /// Queues a counter read using the current tip, work offset and m_transform and returns its
        /// tag. As with every Create* helper, the object goes into both this feature's list and the
        /// shared manager.
        /// </summary>
        protected int CreateReadCounterRequest(bool isCalibrating)
        {
            ReadCounterInterfaceObject p;
            int tagNum = m_executeManager.CreateReadCounterRequest(out p, m_tip, m_workOffset, m_transform);
            p.Calibrating = isCalibrating;
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateReadCounterRequest For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a linear move to movePt in the frame of m_transform at the traverse speed and
        /// returns its tag. The point is recorded as the last commanded position first, so later
        /// planning starts from it.
        /// </summary>
        protected int CreateMoveRequest(double[] movePt, string subFeature = "", string objId = "")
        {
            SetLastCommandPostion(movePt);
            MoveInterfaceObject p;
            int tagNum = m_executeManager.CreateMoveRequest(movePt, m_motion.m_moveSpeed, out p, m_tip, m_workOffset, m_transform);
            Console.WriteLine(String.Format("CreateMoveRequest {0}, {1}, {2}", movePt[0], movePt[1], movePt[2]) + " --- " + tagNum.ToString());
            Bugout.WriteFile(DebugLevels.Detailed, "CreateMoveRequest For " + m_dispName + " " + String.Format("{0}, {1}, {2}", movePt[0], movePt[1], movePt[2]) + tagNum.ToString());
            p.BelongedCommandId = DisplayName;
            p.SubFeatureId = subFeature;
            p.UnitId = objId;
            // Adding to m_executeList lets QueueCompleted track the move; adding to the manager
            // lets it run.
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            return tagNum;
        }
        /// <summary>
        /// Queues a move of a single axis and updates only that coordinate of the last commanded
        /// position.
        /// </summary>
        protected int CreateOneAxisMoveRequest(MachineAxesEnum axis, double target)
        {
            double[] last = GetLastMovePostionInFeature();
            last[(int)axis] = target;
            SetLastCommandPostion(last);
            MoveOneAxisInterfaceObject p;
            int tagNum = m_executeManager.CreateOneAxisMoveRequest(axis, target, m_motion.m_moveSpeed, out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateOneAxisMoveRequest For " + m_dispName + " " + String.Format("{0}, {1}", axis, target) + " --- " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a rotary-table move at the rotation speed and counts it in m_RotTableMoveNumber,
        /// which QueueCompleted counts down.
        /// </summary>
        protected int CreateMoveRotaryTableRequest(MachineAxesEnum axis, double target, string subFeature = "", string objId = "")
        {
            MoveRotaryTableInterfaceObject p;
            int tagNum = m_executeManager.CreateMoveRotaryTableRequest(axis, target, m_motion.m_rotationSpeed, out p, m_tip, m_workOffset, m_transform);
            p.BelongedCommandId = DisplayName;
            p.SubFeatureId = subFeature;
            p.UnitId = objId;
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateMoveRotaryTableRequest For " + m_dispName + " " + String.Format("{0}, {1}", axis, target) + " --- " + tagNum.ToString());
            Console.WriteLine("CreateMoveRotaryTableRequest " + String.Format("{0}, {1}", axis, target) + " --- " + tagNum.ToString() + " --- " + m_motion.m_rotationSpeed);

            m_RotTableMoveNumber++;
            return tagNum;
        }

        protected int CreateSearchMoveRotaryTableRequest(MachineAxesEnum axis, double target)
        {
            return CreateSearchMoveRotaryTableRequest(axis, target, m_motion.m_rotationSpeed);
        }

        /// <summary>
        /// Queues a searching rotary-table move at the given speed and counts it like the other
        /// rotary requests.
        /// </summary>
        protected int CreateSearchMoveRotaryTableRequest(MachineAxesEnum axis, double target, double speed)
        {
            SearchMoveRotaryTableInterfaceObject p;
            int tagNum = m_executeManager.CreateSearchMoveRotaryTableRequest(axis, target, speed, out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateSearchMoveRotaryTableRequest For " + m_dispName + " " + String.Format("{0}, {1}", axis, target) + " --- " + tagNum.ToString());
            Console.WriteLine("CreateSearchMoveRotaryTableRequest " + String.Format("{0}, {1}", axis, target) + " --- " + tagNum.ToString() + " --- " + m_motion.m_rotationSpeed);

            m_RotTableMoveNumber++;
            return tagNum;
        }

        protected int CreateMeasureRotaryRequest(MachineAxesEnum axis, double target, bool bSearch = false) // move back forth to let it start from the same direction of each time
        {
            return CreateMeasureRotaryRequest(axis, target, m_motion.m_RotaryMeasureSpeed, bSearch);
        }

        /// <summary>
        /// Queues a rotary measurement at the given speed, searching when bSearch is set, and
        /// counts it toward m_RotTableMoveNumber.
        /// </summary>
        protected int CreateMeasureRotaryRequest(MachineAxesEnum axis, double target, double speed,bool bSearch = false)
        {
            MeasureRotaryInterfaceObject p;
            int tagNum = m_executeManager.CreateMeasureRotaryRequest(axis, target, bSearch, speed, out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateMeasureRotaryRequest For " + m_dispName + " " + String.Format("Axis = {0}, target = {1}, Speed = {2}", axis, target, speed) + " --- " + tagNum.ToString());
            Console.WriteLine("CreateMeasureRotaryRequest " + String.Format("{0}, {1}, {2}", axis, target, bSearch) + " --- " + tagNum.ToString() + " --- " + m_motion.m_RotaryMeasureSpeed);
            m_RotTableMoveNumber++;
            return tagNum;
        }

        /// <summary>
        /// Queues a wrist move of one or two axes at the rotation speed; a second axis of undefine
        /// means only the first moves. It is counted with the rotary requests.
        /// </summary>
        protected int CreateMoveWristRequest(MachineAxesEnum axis1, double target1, MachineAxesEnum axis2 = MachineAxesEnum.undefine, double target2 = 0.0)
        {
            MoveWristInterfaceObject p;
            int tagNum = m_executeManager.CreateMoveWristRequest(axis1, target1, axis2, target2, m_motion.m_rotationSpeed, out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateMoveWristRequest For " + m_dispName + " " + tagNum.ToString());
            m_RotTableMoveNumber++;
            return tagNum;
        }

        /// <summary>
        /// Queues a measure toward target from wherever the probe is. The approach vector ijk is
        /// stored on the object, and QueueCompleted reads it back into the buffer.
        /// </summary>
        protected int CreateMeasureRequest(double[] target, double[] ijk, bool isCalibrating)
        {
            MeasureInterfaceObject p;
            int tagNum = m_executeManager.CreateMeasureRequest(target, m_motion.m_moveSpeed, out p, m_tip, m_workOffset, m_transform);
            p.Calibrating = isCalibrating;
            p.Vector = ijk;
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateMeasureRequest For " + m_dispName + " Target " + String.Format("{0}, {1}, {2}", target[0], target[1], target[2]) + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a move to prehitPt followed by probing toward measurePt, and records prehitPt as
        /// the last commanded position.
        /// </summary>
        protected int CreatePrehitMeasureRequest(double[] prehitPt, double[] measurePt, bool isCalibrating, string subFeature = "", string objId = "")
        {
            SetLastCommandPostion(prehitPt);
            MeasureInterfaceObject p;
            double[] tmp = new double[3];
            // The target is copied, so the caller can keep reusing its array, as the queue
            // builders do, without changing a queued target.
            measurePt.CopyTo(tmp, 0);
            
            int tagNum = m_executeManager.CreateMeasureRequest(prehitPt, tmp, m_motion.m_moveSpeed, out p, m_tip, m_workOffset, m_transform);
            p.Calibrating = isCalibrating;
            p.BelongedCommandId = DisplayName;
            p.SubFeatureId = subFeature;
            p.UnitId = objId;
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreatePrehitMeasureRequest For " + m_dispName +  String.Format("Prehit {0}, {1}, {2}", prehitPt[0], prehitPt[1], prehitPt[2]) + "Target " + String.Format("{0}, {1}, {2}", tmp[0], tmp[1], tmp[2]) + " " + tagNum.ToString());
            Console.WriteLine("CreatePrehitMeasureRequest Prehit" + String.Format("{0}, {1}, {2}", prehitPt[0], prehitPt[1], prehitPt[2]) + " --- " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Searching form of the prehit measure; it records the prehit point and copies the target
        /// the same way.
        /// </summary>
        protected int CreateSearchMeasureRequest(double[] prehitPt, double[] measurePt, bool isCalibrating)
        {
            SetLastCommandPostion(prehitPt);
            SearchMeasureInterfaceObject p;

            double[] tmp = new double[3];
            measurePt.CopyTo(tmp, 0);
            int tagNum = m_executeManager.CreateSearchMeasureRequest(prehitPt, tmp, m_motion.m_moveSpeed, out p, m_tip, m_workOffset, m_transform);
            p.Calibrating = isCalibrating;

            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateSearchMeasureRequest For " + m_dispName + " " + tagNum.ToString()+" with speed "+m_motion.m_moveSpeed);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateSearchMeasureRequest prehit position is {0}", prehitPt);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateSearchMeasureRequest target position is {0}", tmp);
            Console.WriteLine("CreateSearchMeasureRequest " + String.Format("{0}, {1}, {2}", prehitPt[0], prehitPt[1], prehitPt[2]) + " ---  --- " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a request for a manually taken point; on completion QueueCompleted buffers it and
        /// advances learning.
        /// </summary>
        protected int CreateManualMeasureRequest(bool isCalibrating)
        {
            ManualMeasureInterfaceObject p;
            int tagNum = m_executeManager.CreateManualMeasureRequest(out p, m_tip, m_workOffset, m_transform);
            p.Calibrating = isCalibrating;
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateManualMeasureRequest For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }

        protected int CreateProbeRotationRequest( double angle)
        {
            ProbeRotationInterfaceObject p;
            int tagNum = m_executeManager.CreateProbeRotationRequest(angle, out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateProbeRotationRequest For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }
        
        /// <summary>
        /// Queues loading the probe from the given pocket; its completion sets
        /// m_selectProbeCompleted.
        /// </summary>
        protected int CreateLoadProbeRequest(int i_PocketNumber)
        {
            LoadProbeInterfaceObject p;
            int tagNum = m_executeManager.CreateLoadProbeRequest(out p, m_tip, m_workOffset, m_transform, i_PocketNumber);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
         
            return tagNum;
        }

        /// <summary>
        /// Queues a switch of the active work offset to gcode; its completion sets
        /// m_activeWorkOffsetCompleted.
        /// </summary>
        protected int CreateActiveWorkOffsetRequest(string gcode)
        {
            ActiveWorkOffsetInterfaceObject p;
            int tagNum = m_executeManager.CreateActiveWorkOffsetRequest(gcode, out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateActiveWorkOffsetObj For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a tool offset update of length and diameter wear; its completion sets
        /// m_updateToolOffsetCompleted.
        /// </summary>
        protected int CreateUpdateToolOffsetRequest(string toolNumber, double lengthWear, double diameterWear)
        {
            UpdateToolOffsetInterfaceObject p;
            int tagNum = m_executeManager.CreateUpdateToolOffsetRequest(out p, toolNumber, lengthWear, diameterWear, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateUpdateToolOffsetRequest For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a work offset update for gName; its completion sets the flag only on controls
        /// named in QueueCompleted.
        /// </summary>
        protected int CreateUpdateWorkOffsetRequest(string gName, WorkOffsets workOffsetAxes)
        {
            UpdateWorkOffsetInterfaceObject p;
            int tagNum = m_executeManager.CreateUpdateWorkOffsetRequest(out p, gName, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateUpdateWorkOffsetRequest For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Queues a suspend; the corner builders make it the end tag so execution pauses after the
        /// feature.
        /// </summary>
        protected int CreateSuspendRequest()
        {
            SuspendInterfaceObject p;
            int tagNum = m_executeManager.CreateSuspendRequest(out p, m_tip, m_workOffset, m_transform);
            m_executeList.AddToList(p);
            m_executeManager.AddToList(p);
            Bugout.WriteFile(DebugLevels.Detailed, "CreateSuspendRequest For " + m_dispName + " " + tagNum.ToString());
            return tagNum;
        }

        /// <summary>
        /// Rounds the fractional part of value to the nearest multiple of snapValue, with the
        /// integer part and the sign kept. A remainder of exactly half a step rounds down. A snap
        /// below 1E-10 returns the value unchanged. For example, 2.37 with snap 0.05 gives 2.35,
        /// and -2.38 gives -2.40.
        /// </summary>
        private double SnapIt(double value, double snapValue)
        {
            if (snapValue < 1E-10)
                return value;
            double sign = 1.0;
            if (value < 0)
            {
                sign = -1.0;
                value *= -1.0;
            }
            double intPart = Math.Truncate(value);
            double partialPart = value - intPart;
            int numMults = (int)(partialPart / snapValue);
            double remainder = partialPart - (numMults * snapValue);
            // Only a remainder strictly above half a step rounds up, so for magnitudes, halves
            // round toward zero.
            if (remainder > 0.5 * snapValue)
                numMults++;

            return sign * (intPart + (double)numMults * snapValue);
        }

        /// <summary>
        /// The snap value is applied in inches. Millimetre values are converted, snapped and
        /// converted back, for example 10 mm becomes 0.3937 inches, snaps to 0.39 with a 0.01 snap,
        /// and returns 9.906 mm.
        /// </summary>
        public double getSnapValue(double value)
        {
            double snapVal = Core.GlobalManager.SnapValue;

            if (Core.GlobalManager.MeasurementUnit == MeasurementUnits.kMillimeters)
            {
                value = value / 25.4; //Convert to inches for comparison
            }

            double retVal = SnapIt(value, snapVal);

            if (Core.GlobalManager.MeasurementUnit == MeasurementUnits.kMillimeters)
            {
                retVal = retVal * 25.4; //Convert back for display
            }

            return retVal;
        }

        /// <summary>
        /// Snaps each of the three coordinates separately.
        /// </summary>
        public double[] getSnapValue(double[] value)
        {
            double[] ret = new double[3];

            ret[0] = getSnapValue(value[0]);
            ret[1] = getSnapValue(value[1]);
            ret[2] = getSnapValue(value[2]);

            return ret;
        }

        /// <summary>
        /// Angles are snapped directly with the global angle snap, with no unit conversion.
        /// </summary>
        public double getSnapAngleValue(double value)
        {
            double snapAngle = Core.GlobalManager.SnapAngleValue;

            return SnapIt(value, snapAngle);
        }
        /// <summary>
        /// Snaps a direction by converting it to its two angles, snapping each, and rebuilding a
        /// vector from them.
        /// </summary>
        public double[] getSnapVectorValue(double[] vector)
        {
            double[] alphaPhi = new double[2];

            Convert3DVectorToAngles(vector, ref alphaPhi);
            alphaPhi[0] = getSnapAngleValue(alphaPhi[0]);
            alphaPhi[1] = getSnapAngleValue(alphaPhi[1]);

            double[] ret = new double[3];
            ConvertAnglesTo3DVector(alphaPhi, ref ret);

            return ret;
        }

        public bool IsMeasured
        {
            get
            {
                //Returns status of command status and flag that actually measured
                return (m_isMeasured && Status == CommandStatus.Measured);
            }
        }

        public bool LocalClearancePlaneInUse
        {
            get { return m_localClearancePlane; }
            set { m_localClearancePlane = value; }
        }

        public double LocalClearancePlaneHeight
        {
            get { return m_localClearanceHeight; }
            set { m_localClearanceHeight = value; }
        }

        public double SearchAngleRange
        {
            get { return m_searchAngleRange; }
            set { m_searchAngleRange = value; }
        }

        public double SearchDistance
        {
            get { return m_searchDistance; }
            set { m_searchDistance = value; }
        }
        
        /// <summary>
        /// Reads and writes the prehit in m_motion, which every approach and target offset is built
        /// from.
        /// </summary>
        public virtual double PrehitDistance
        {
            get { return m_motion.m_prehit; }
            set { m_motion.m_prehit = value; }
        }
        
        public MeasurementMode MeasMode
        {
            get { return m_measMode; }
            set { m_measMode = value; }
        }

        public int NumberLevels
        {
            get { return m_numLevels; }
            set { m_numLevels = value; }
        }

        public int PointsPerLevel
        {
            get { return m_pointsPerLevel; }
            set { m_pointsPerLevel = value; }
        }

        public virtual double PatternLength
        {
            get { return m_length; }
            set { m_length = value; }
        }

        public virtual double PatternWidth
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public virtual double PatternLength2
        {
            get { return m_length2; }
            set { m_length2 = value; }
        }

        /// <summary>
        /// Offset1 and Offset2 are the two hit distances along the first corner line, and Offset3
        /// and Offset4 along the second, as stored when a corner is learned.
        /// </summary>
        public virtual double Offset1
        {
            get { return m_offset[0, 0]; }
            set { m_offset[0, 0] = value; }
        }

        public virtual double Offset2
        {
            get { return m_offset[0, 1]; }
            set { m_offset[0, 1] = value; }
        }

        public virtual double Offset3
        {
            get { return m_offset[1, 0]; }
            set { m_offset[1, 0] = value; }
        }

        public virtual double Offset4
        {
            get { return m_offset[1, 1]; }
            set { m_offset[1, 1] = value; }
        }
        /// <summary>
        /// The setter copies the values into the existing array, so the caller's array is not
        /// shared.
        /// </summary>
        public double[] WidthVector
        {
            get { return m_widthVector; }
            set { value.CopyTo(m_widthVector, 0); }
        }

        /// <summary>
        /// For kCalibratePivot the nominal normal is negated when read and when written, so the
        /// angles describe the opposite direction and still round-trip.
        /// </summary>
        public virtual double[] NominalVectorAngles
        {
            get
            {
                double[] vec = new double[2];
                double[] temporary = new double[CoordinateSystem.N_DIM];
                NominalNormal.CopyTo(temporary, 0);
                if (m_commandType == CommandType.kCalibratePivot)
                    NCMath.dscale(CoordinateSystem.N_DIM, -1.0, ref temporary);
                Convert3DVectorToAngles(temporary, ref vec);
                return vec;
            }
            set
            {
                double[] vec = new double[CoordinateSystem.N_DIM];

                ConvertAnglesTo3DVector(value, ref vec);
                if (m_commandType == CommandType.kCalibratePivot)
                    NCMath.dscale(CoordinateSystem.N_DIM, -1.0, ref vec);
                NominalNormal = vec;
            }
        }
        public virtual double[] ActualVectorAngles
        {
            get
            {
                double[] vec = new double[2];
                double[] temporary = new double[CoordinateSystem.N_DIM];
                ActualNormal.CopyTo(temporary, 0);
                if (m_commandType == CommandType.kCalibratePivot)
                    NCMath.dscale(CoordinateSystem.N_DIM, -1.0, ref temporary);
                
                Convert3DVectorToAngles(temporary, ref vec);
                return vec;
            }
        }
        /// <summary>
        /// The setter keeps the raw angle pair and also rebuilds the nominal normal from it through
        /// NominalVectorAngles.
        /// </summary>
        public override double[] Nominal3DVectorAngles
        {
            get
            {
                return m_NominalVectorAngles;
            }
            set
            {
                    value.CopyTo(m_NominalVectorAngles, 0);
                    this.NominalVectorAngles = value;
            }
        }
        public double[] Actual3DVectorAngles
        {
            get
            {
                return ActualVectorAngles;
            }
        }
        
        /// <summary>
        /// The setter copies the first two values into m_levels; the array itself is never
        /// replaced.
        /// </summary>
        public double[] Levels
        {
            get { return m_levels; }
            set
            {
                double[] v = value;
                m_levels[0] = v[0];
                m_levels[1] = v[1];
            }
        }

        public double[] Sweeps
        {
            get { return m_sweeps; }
            set
            {
                double[] v = value;
                m_sweeps[0] = v[0];
                m_sweeps[1] = v[1];
            }
        }

        public bool ClearancePlaneUse
        {
            get { return m_useClearancePlane; }
            set { m_useClearancePlane = value; }
        }
        public bool IsTimedOut
        {
            get { return m_executeList.IsTimedOut; }
        }


        public int PointsToMeasure
        {
            get { return m_numPointsToMeasure; }
            set { m_numPointsToMeasure = value; }
        }

        public double CalibrationNominalX
        {
            get { return m_calibrationNominals[0]; }
            set { m_calibrationNominals[0] = value; }
        }
        public double CalibrationNominalY
        {
            get { return m_calibrationNominals[1]; }
            set { m_calibrationNominals[1] = value; }
        }
        public double CalibrationNominalZ
        {
            get { return m_calibrationNominals[2]; }
            set { m_calibrationNominals[2] = value; }
        }
        public double CalibrationToleranceX
        {
            get { return m_calibrationTolerances[0]; }
            set { m_calibrationTolerances[0] = value; }
        }
        public double CalibrationToleranceY
        {
            get { return m_calibrationTolerances[1]; }
            set { m_calibrationTolerances[1] = value; }
        }
        public double CalibrationToleranceZ
        {
            get { return m_calibrationTolerances[2]; }
            set { m_calibrationTolerances[2] = value; }
        }
        public double CalibrationToleranceD
        {
            get { return m_calibrationTolerances[3]; }
            set { m_calibrationTolerances[3] = value; }
        }
        public double CalibrationToleranceF
        {
            get { return m_calibrationTolerances[4]; }
            set { m_calibrationTolerances[4] = value; }
        }
        public virtual bool IsClockwise
        {
            get { return m_isClockwise; }
            set { m_isClockwise = value; }
        }
        /// <summary>
        /// The setter copies the move, rotation and finding speeds and the prehit into the existing
        /// m_motion.
        /// </summary>
        public MotionParameters MotionParams
        {
            get { return m_motion; }
            set 
            { m_motion.m_moveSpeed = value.m_moveSpeed;
              m_motion.m_rotationSpeed = value.m_rotationSpeed;
              m_motion.m_findingSpeed = value.m_findingSpeed;
              m_motion.m_prehit = value.m_prehit;
            }
        }

        public int TotalLearnPoints
        {
            get { return m_totalLearnPoints; }
        }

        public virtual string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_GO_MEASURE; }
        }

        public virtual string ExecuteMessage
        {
            get { return GlobalResource.StringRes.MSG_LEARNING; }
        }

        /// <summary>
        /// Before learning, shows the save message once Measured, or the execute message otherwise.
        /// During learning it shows the current point's message, and after the last point the final
        /// message.
        /// </summary>
        public virtual string GuideMessage
        {
            get
            {
                if (m_currentLearnPoint < 0)
                {
                    if (m_status == CommandStatus.Measured)
                    {
                        return GlobalResource.StringRes.MSG_SAVE_COMMAND_START_NEW;
                    }
                    else
                        return ExecuteMessage;
                }
                else
                    if (m_currentLearnPoint < m_totalLearnPoints)
                        return m_learningMessages[m_currentLearnPoint];
                    else
                        if (m_currentLearnPoint == m_totalLearnPoints)
                        {
                            return FinalGuideMessage;
                        }
                return GlobalResource.StringRes.MSG_UNKNOWN;
            }
        }

        public int CurrentLearnPoint
        {
            get { return m_currentLearnPoint; }
        }

        public bool IsLearnCompleted
        {
            get { return m_status == CommandStatus.Measured; }
        }

        /// <summary>
        /// The trigger is offered only while a learn point is current, and only if it is a machine
        /// point or manual mode is off.
        /// </summary>
        public virtual bool ShowTriggerButton
        {
            get
            {
                bool bRet = false;
                if (m_currentLearnPoint >= 0 && m_currentLearnPoint < m_totalLearnPoints)
                {
                    if (m_learnPointType[m_currentLearnPoint] == LearnPointType.kMachine)
                        bRet = true;
                    else
                    {
                        if (!m_manualPoints)
                            bRet = true;
                    }
                }
                return bRet;
            }
        }
        /// <summary>
        /// Offered once all learn points are taken.
        /// </summary>
        public virtual bool ShowStartMeasureButton
        {
            get { return m_currentLearnPoint == m_totalLearnPoints; }
        }
        public virtual bool ShowRemoveButton
        {
            get
            {
                if (m_currentLearnPoint > 0)
                    return true;
                else
                    return false;
            }
        }
        public bool NeedMonitorRunning
        {
            get { return m_needMonitorRunning; }
        }
        public bool IsLearning
        {
            get { return m_learningStep > 0 && m_status == CommandStatus.Learning; }
        }
        /// <summary>
        /// Cancel is offered in any status other than Idle or Learning, and also during learning
        /// once at least one point has been taken.
        /// </summary>
        public bool ShowCancelButton
        {
            get { return ((m_status != Utilities.CommandStatus.Idle && m_status != Utilities.CommandStatus.Learning) || m_currentLearnPoint > 0); }
        }

        /// <summary>
        /// True while learning is active or a measurement queue is running.
        /// </summary>
        public bool IsProbeMoving
        {
            get
            {
                bool bIsProbeMoving = false;
                bool status = ( m_learningStep > 0 && m_status == CommandStatus.Learning ) || m_status == CommandStatus.Measuring;
                    bIsProbeMoving = status;
                return bIsProbeMoving;
            }
        }

        /// <summary>
        /// Reads the shared settings of a feature from XML. The work offset element is optional.
        /// The axis-reporting options are read only when m_useAxisMeasurement is already true, so
        /// it must be set before this runs. A stored tip angle activates the matching tip.
        /// </summary>
        protected override void LoadCommons(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlParent)
        {
            string strTemp = "";
            System.Xml.XmlElement elemTemp = null;

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);

            double[] mynorm = new double[CoordinateSystem.N_DIM];
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Normal", "Nominal", ref mynorm))
                m_nominal.Normal = mynorm;

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LocalClearance", "Active", out m_localClearancePlane);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LocalClearance", "Height", out m_localClearanceHeight);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Comment", "Context", out m_strComment);

            // Without a WorkOffset element, the feature keeps its current work offset.
            elemTemp = XMLUtilities.GetElement(xmlDoc, xmlParent, "WorkOffset");
            if (elemTemp != null)
            {//ok for older version without.
                if (XMLUtilities.GetAttribute(xmlDoc, elemTemp, "Name", ref strTemp))
                    m_workOffset.gName = strTemp;

                double[] worOffValue = new double[9];
                // The offset value holds nine axis values and is applied only when all nine are
                // read.
                if (XMLUtilities.GetAttribute(xmlDoc, elemTemp, "Value", ref worOffValue, 9))
                    new MachineAxes(worOffValue).CopyTo(ref m_workOffset.gAxes);

            }

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Motion", "Prehit", out m_motion.m_prehit);
            if (m_useAxisMeasurement)
            {
                XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AxesReportingOption", "MeasurementHeight", out m_MeasurementHeight);
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AxesReportingOption", "isReferenceFeature", out m_useFeatureForAxisMeasurement))
                {
                    if (m_useFeatureForAxisMeasurement)
                        XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AxesReportingOption", "FeatureName", out m_dependentFeature);
                    else
                        XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AxesReportingOption", "EnterValue", out m_AxisEnterValue);
                }
            }

            double tipAngle = 0.0;
            // The tip is restored by its angle location, the same value SaveCommons writes.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Tip", "Value", out tipAngle))
            {
                m_tip = Core.TipManager.ActivateTipObject(tipAngle);
            }
        }

        /// <summary>
        /// Writes the base data first, then local clearance, work offset name and nine axis values,
        /// prehit, the axis-reporting options when enabled, and the tip angle when a tip exists, in
        /// the layout LoadCommons reads.
        /// </summary>
        protected override void SaveCommons(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            System.Xml.XmlElement elemTemp = null;

            base.SaveCommons(xmlDoc, xmlParent);

            elemTemp = xmlDoc.CreateElement("LocalClearance");
            xmlParent.AppendChild(elemTemp);
            XMLUtilities.AddAttribute(xmlDoc, elemTemp, "Active", m_localClearancePlane, true);
            XMLUtilities.AddAttribute(xmlDoc, elemTemp, "Height", m_localClearanceHeight, true);

            elemTemp = xmlDoc.CreateElement("WorkOffset");
            xmlParent.AppendChild(elemTemp);
            XMLUtilities.AddAttribute(xmlDoc, elemTemp, "Name", m_workOffset.gName, true);

            double[] worOffValue = new double[9];
            m_workOffset.gAxes.GetAxes(ref worOffValue);
            XMLUtilities.AddAttribute(xmlDoc, elemTemp, "Value", worOffValue, true, 9);

            elemTemp = xmlDoc.CreateElement("Motion");
            xmlParent.AppendChild(elemTemp);
            XMLUtilities.AddAttribute(xmlDoc, elemTemp, "Prehit", m_motion.m_prehit, true);
            if (m_useAxisMeasurement)
            {
                elemTemp = xmlDoc.CreateElement("AxesReportingOption");
                xmlParent.AppendChild(elemTemp);
                XMLUtilities.AddAttribute(xmlDoc, elemTemp, "MeasurementHeight", m_MeasurementHeight, true);
                XMLUtilities.AddAttribute(xmlDoc, elemTemp, "isReferenceFeature", m_useFeatureForAxisMeasurement, true);
                if (m_useFeatureForAxisMeasurement)
                    XMLUtilities.AddAttribute(xmlDoc, elemTemp, "FeatureName", m_dependentFeature, true);
                else
                    XMLUtilities.AddAttribute(xmlDoc, elemTemp, "EnterValue", m_AxisEnterValue, true);
            }

            if (m_tip != null)
                elemTemp = XMLUtilities.CreateElement(xmlDoc, xmlParent, "Tip", "Value", m_tip.AngleLocation);

        }

        public void Save2DAngle(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement elemRoot, string label, double angle)
        {
            XMLUtilities.AddAttribute(xmlDoc, elemRoot, label, angle , true);
        }

        /// <summary>
        /// Reads the angle directly when present; otherwise reads a three-value vector under the
        /// same label and converts it to a 2D angle.
        /// </summary>
        public void Load2DAngle(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement elem, string label, ref double angle)
        {
            
            if (!XMLUtilities.GetAttribute(xmlDoc, elem, label, ref angle))
            {
                double[] normal = new double[CoordinateSystem.N_DIM];

                if (XMLUtilities.GetAttribute(xmlDoc, elem, label, ref normal, 3))
                    angle = Convert2DVectorToAngle(normal);
            }
          
        }
        /// <summary>
        /// Converts a linear speed at pos into a rotary speed in degrees, as 360 × speed / (2π ×
        /// distance), rounded to one decimal. For example, 500 at 100 from the centre gives 286.5.
        /// </summary>
        protected double DistanceToAngularSpeed(double[] rotCenter, double[] pos, double distSpeed)
        {
             double rFactor;
             double distToRot;
            distToRot = NCLiteCore.MathRoutines.NCMath.Distance( rotCenter, pos);
            rFactor = distSpeed * 360/( 6.283185307179586 * distToRot);
            return Math.Round(rFactor, 1 );
        }
        /// <summary>
        /// Returns false in the base class; subclasses that work in their own feature frame
        /// override it.
        /// </summary>
        public virtual bool IsFeatureFrame()
        {
            return false;
        }
        /// <summary>
        /// Turns a part-frame direction into the feature frame by going through the machine frame
        /// and removing the machine-on-table transform. It normalizes the result before the final
        /// conversion.
        /// </summary>
        protected void VectorTransform(double[] partVector, ref double[] featureVector)
        {
            double[] machVector = new double[3];
            double[] temporary = new double[3];
            PartToMachine(false, partVector, ref machVector);

            Transform transform = new Transform();
            this.BuildTransformOnMachine(ref transform);
            transform.aaback(false, machVector, ref temporary);
            NCMath.normalize(CoordinateSystem.N_DIM, ref temporary);

            MachineToFeature(false, temporary, ref featureVector);
        }

        /// <summary>
        /// Turns a work-face normal expressed on the machine into a part-frame normal: it removes
        /// the machine-on-table transform, normalizes, then maps machine to part as a direction.
        /// </summary>
        protected double[] WorkFacetoNormal(double[] faceNormal)
        {
            double[] normal = new double[3];
            double[] n = new double[3];
            double[] temporary = new double[3];
            double[] out_normal = new double[3];

            this.DebugTransform(m_transform, "before WorkFacetoNormal");

            System.Console.WriteLine("*******WorkFacetoNormal*******");
            Transform transform = new Transform();
            this.BuildTransformOnMachine(ref transform);
            transform.aaback(false, faceNormal, ref temporary);
            NCMath.normalize(CoordinateSystem.N_DIM, ref temporary);
            DirectMachineToPart(false, temporary, ref out_normal);
            System.Console.WriteLine(string.Format("New Routine- normal:({0}, {1}, {2})", out_normal[0], out_normal[1], out_normal[2]));
            System.Console.WriteLine("*******The End*******");
            this.DebugTransform(m_transform, "after WorkFacetoNormal");
            return out_normal;
        }

        /// <summary>
        /// Reverse of WorkFacetoNormal: maps the part normal to the machine as a direction, applies
        /// the machine-on-table transform forward and normalizes the result.
        /// </summary>
        protected double[] NormaltoWorkFace(double[] normal)
        {
            double[] tmpPos = m_nominal?.Position;
            double[] normal1= new double[3];
            double[] tmp = new double[3];
            double[] Outface = new double[3];
            this.DebugTransform(m_transform, "before NormaltoWorkFace");

            System.Console.WriteLine("*******NormaltoWorkFace*******");
            DirectPartToMachine(false, normal, ref normal1);
            System.Console.WriteLine(string.Format("New Routine- normal:({0}, {1}, {2})", normal1[0], normal1[1], normal1[2]));
            Transform transform = new Transform();
            this.BuildTransformOnMachine(ref transform);
            transform.aaforw(false, normal1, ref Outface);
            NCMath.normalize(CoordinateSystem.N_DIM, ref Outface);
            System.Console.WriteLine("*******The End*******");
            this.DebugTransform(m_transform, "after NormaltoWorkFace");
            return Outface;
        }
    }
}
