using System;
using System.Collections.Generic;
using GlobalResource;
using Kinematics;
using NCLiteCore.Errors;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using Utility.NC.Metrology;
using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using Utilities.EventArgs;

namespace NCLiteCore.Commands
{
    //
    // Summary:
    //     Defines a SetProbeLength command.
    public class CommandSetProbeLength : CommandFeature
    {
        public string ToolWorkOffsetName
        { get { return m_toolWorkOffsetName; } set { m_toolWorkOffsetName = value; } }
        /// <summary>
        /// An empty name or ConstCounter means no tool offset is subtracted in ComputeGeometry.
        /// </summary>
        protected string m_toolWorkOffsetName = "";

        /// <summary>
        /// When true, ComputeGeometry subtracts the tool work offset. StartLearn clears it and
        /// BuildExecutionQueue sets it again.
        /// </summary>
        protected bool m_setStatusDone = true;
        //
        // Summary:
        //     Initializes a new instance of the ProbeLength class.
        public CommandSetProbeLength(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeaturePoint();
            m_actual = new FeaturePoint();
            m_commandType = ctype;
            m_numPointsToMeasure = 1;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 1;
            m_numLevels = 1;
            // The value -1 means no learn point is pending. Compute only does its work in that
            // state.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[1];
            m_learnPointType = new LearnPointType[1];
            // With manual points the user measures the point; otherwise the user positions the
            // probe and the machine approaches.
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_POINT_MEASURE;
                m_learnPointType[0] = LearnPointType.MeasurePoint;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_POINT_POSITION;
                m_learnPointType[0] = LearnPointType.Approach;
            }
        }

        protected override void GetLearnOffset()
        {
            WorkOffsets workOffset = new WorkOffsets();
            workOffset.CopyTo(ref m_workOffset);
        }

        //
        // Summary:
        //     initialize everything the command need before everything.
        //
        // Returns:
        //     True.
        public override bool StartLearn()
        {
            GetLearnOffset();
            CommonStartLearn();

            m_totalLearnPoints = 1;

            // In manual mode a measure request is queued and run immediately.
            if (m_manualPoints)
            {
                int idx = 0;
                idx = CreateManualMeasureRequest(false);
                m_executeManager.Execute(idx, idx);
            }
            m_setStatusDone = false;
            TriggerUI();
            return true;
        }

        //
        // Summary:
        //     Learns the current commands nominal data from the measured point.
        //
        // Returns:
        //     True if the method success, false otherwise.
        public override bool LearnMeasure()
        {
            // These are reset before Compute, which otherwise returns early without computing.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            if (!this.Compute(true))
                return false;

            DetermineAxes();
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            // The measured point becomes the nominal point, so the next execution targets it.
            m_nominal.Position = m_actual.Position;
            this.SetLearnClearancePlane();
            m_learningStep = 1;

            // The queue is built to suspend afterwards.
            this.BuildExecutionQueue(true, true);
            this.TriggerUI();
            return true;
        }

        //
        // Summary:
        //     Tests the parameter of this command.
        //
        // Parameters:
        //   stage:
        //     The test stage.
        //
        // Returns:
        //     A value indicates whether the test are sucess, if not, which reason it doesnt fit.
        public override Utilities.CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            return Utilities.CommandTestFailure.None;
        }
        //
        // Summary:
        //     Builds the clearance plane.
        public override void SetLearnClearancePlane()
        {
            m_clearancePlane.Face = m_face;
            // The plane is offset opposite to the tip direction along the third axis. Example in
            // manual mode: nominal 10, tip direction negative, radius 3, prehit 2 gives a height
            // of 10 + (3 + 4) = 17.
            int signchanged = m_tip.TipDirection[m_third] < 0.0 ? 1 : -1;
            if (Core.ManualPoints())
            {
                m_clearancePlane.Height = m_nominal.Position[m_third] + signchanged * (m_tip.Radius_Nominal + 2.0 * m_motion.m_prehit);
                m_useClearancePlane = true;
            }
            else
            {
                // In automatic mode the height is computed but the plane is switched off.
                m_clearancePlane.Height = m_nominal.Position[m_third] + signchanged * (m_motion.m_prehit);
                m_useClearancePlane = false;
            }
            m_clearAxis = (MachineAxesEnum)m_third;
        }
        //
        // Summary:
        //     Set the transform to none.
        public override void SetPartTransform()
        {
            SetPartTransformAsNone();
        }

        public override void SetProbeTipInWristAngle()
        {
            SetProbeTipInCurrentWristAngle();
        }

        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            CommandFeature cloned = pm.CreateCommand(Type, false, false, m_tip) as CommandFeature;
            cloned.Face = this.Face;
            cloned.ClearancePlaneFace = this.Face;
            cloned.ClearancePlaneHeight = this.ClearancePlaneHeight;
            return cloned;
        }

        public override bool Learn(int step)
        {
            return true;
        }

        //
        // Summary:
        //     Builds the feature's Actual.
        //
        // Returns:
        //     True if compute is succeeded, false otherwise.
        public override bool ComputeGeometry(bool learning)
        {
            DetermineAxes();
            m_formError = 0;
            // Get the point we measured and compensate it.
            double[] pt2comp = new double[3];
            // Learning keeps the raw point. Execution first compensates it along the tool vector
            // in part coordinates.
            if (learning)
                m_pointBuffer.GetUncompedPoint(0, ref pt2comp);
            else
            {
                double[] toolvector = m_tip.NormalVector;
                MachineToPart(false, toolvector, ref toolvector);
                m_pointBuffer.CompensatePoint(0, toolvector);
                m_pointBuffer.GetCompedPoint(0, ref pt2comp);
            }

            m_actual.Position = pt2comp;
            if (m_setStatusDone)
            {
                double[] pos = m_actual.Position;
                double probeCenterOffset = 0;
                // The offset is subtracted on the third axis only, and only when the offset has a
                // value there. Example: 50 with an offset of 12 gives 38.
                if ((m_toolWorkOffsetName != GlobalConstParameters.ConstCounter) &&
                   (m_toolWorkOffsetName != ""))
                {
                    MachineManager machineManager = Core.MachineManager;
                    WorkOffsets wo = machineManager.GetWorkOffset(m_toolWorkOffsetName);
                    if ((wo != null) && (wo.gAxes.GetAxis(m_third, ref probeCenterOffset)))
                        pos[m_third] -= probeCenterOffset;
                }
                m_actual.Position = pos;
            }
            return true;
        }
        //
        // Summary:
        //     Updates the information after probing, such as tip compensation, first point learning and learned feature Compute.
        //
        // Parameters:
        //
        // Returns:
        //     True if the method succeed, false otherwise.
        public override bool Compute(bool learning)
        {
            DetermineAxes();

            // While a learn point is pending, nothing is computed and the buffer is kept.
            if (m_currentLearnPoint >= 0)
            {
                return true;
            }

            if (m_numPointsInBuffer < 1)
                return false;

            bool computeOK = ComputeGeometry(learning);
            // A geometry failure still returns true, but it sets the Error status. The buffer is
            // cleared in both cases.
            if (!computeOK)
                m_status = Utilities.CommandStatus.Error;
            else
                m_status = Utilities.CommandStatus.Learn3;
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            return true;
        }

        public override void CopyLearnedToNominal()
        {
        }
        //
        // Summary:
        //     Builds the execution queue.
        //
        // Parameters:
        //   suspendAfter:
        //     The method will suspend after ececuting current queue or not.
        //
        // Returns:
        //     True if the process successed, false otherwise.
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // queue a move to the sphere
            this.InitializeLastPosition();
            if (m_numPointsToMeasure < 1)
            {
                AddError(Utilities.ErrorLevel.Error, FailureReason.NotEnoughPoints);
                return false;
            }
            DetermineAxes();
            double toolRadius = m_tip.Radius_Measured;
            double[] target = new double[3];
            double[] safeTarget = new double[3];
            double[] finalTarget = new double[3];
            int mIndex = 0;
            int qIndex = 0;
            NCMath.vcopy(3, m_nominal.Position, ref target);
            {
                double[] toolvector = m_tip.NormalVector;
                MachineToPart(false, toolvector, ref toolvector);
                if (Core.ManualPoints())
                {
                    // Manual mode: the move starts prehit + radius back along the tool vector and
                    // ends prehit beyond the target. Example: target 0 along +Z, prehit 2, radius
                    // 3 gives a start at 5 and an end at -2.
                    NCMath.delta(target, m_motion.m_prehit + toolRadius, toolvector, ref safeTarget);
                    NCMath.delta(target, -m_motion.m_prehit, toolvector, ref finalTarget);

                }
                else
                {
                    // Automatic mode searches past the target by the search distance.
                    NCMath.delta(target, toolRadius, toolvector, ref safeTarget);
                    NCMath.delta(target, -1.0 * m_searchDistance, toolvector, ref finalTarget);
                }
            }
            StartMove(safeTarget, ref mIndex);

            qIndex = CreatePrehitMeasureRequest(safeTarget, finalTarget, false, "", "");
            // Reset to -1 so that the next Compute processes the measured point.
            m_currentLearnPoint = -1;
            if (suspendAfter)
                qIndex = CreateSuspendRequest();
            this.ExecuteQueue(mIndex, qIndex, Utilities.CommandStatus.Moving, true);
            // Set after queueing, so the measurement of this run has the tool offset applied.
            m_setStatusDone = true;
            return true; // everything worked

        }

        //
        // Summary:
        //     Executes the command has been built on BuildQueue
        //
        // Returns:
        //     True for powering through, false for stopped somewhere along the way.
        public override bool Execute(bool suspend)
        {
            // The learn offset is refreshed on every execution.
            GetLearnOffset();
            return BuildExecutionQueue(suspend, false);
        }
        //
        // Summary:
        //     Gets the final message for leaning the current feature.
        public override string FinalGuideMessage
        {
            get { return StringRes.MSG_GO_MEASURE_EXECUTE; }
        }
    }
}
