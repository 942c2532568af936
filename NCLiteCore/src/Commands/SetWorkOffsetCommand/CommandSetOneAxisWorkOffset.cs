/*
 * Sets a one-axis work offset from a single probed point. In manual-point mode StartLearn asks the
 * hardware for one manual measurement. LearnMeasure then uses that uncompensated point as both
 * actual and nominal position, builds the feature frame around it, derives the probing axis
 * m_thirdAxis and queues the measurement with BuildExecutionQueue. When that point comes back,
 * Compute calls ComputeGeometry, which compensates the point along m_thirdAxis, converts it to
 * machine coordinates and sets the status. UpdateWorkOffset then passes the offset to
 * UpdateWorkOffset1D.
 */
using Kinematics;
using System;
using System.Collections.Generic;
using System.Linq;
using NCLiteCore.ExecuteManager;
using Utilities;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using NCLiteCore.Features;

namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
    public class CommandSetOneAxisWorkOffset : CommandBaseFeatureForNotInProgram
    {
        /// <summary>
        /// Sizes the command for one point on one level, with m_currentLearnPoint at -1 and no
        /// learn points until StartLearn. The single prompt and point type depend on
        /// Core.ManualPoints(): a measurement prompt when points are probed by hand, otherwise a
        /// positioning prompt. On mill-turn machines the rotate-probe text is put in front of
        /// either prompt.
        /// </summary>
        public CommandSetOneAxisWorkOffset(ref ExecuteManagerClass executeManager,
                                                int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeaturePoint();
            m_actual = new FeaturePoint();

            m_commandType = ctype;
            m_numPointsToMeasure = 1;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 1;
            m_numLevels = 1;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            m_learningMessages = new string[1];
            m_learnPointType = new LearnPointType[1];

            MachineManager mm = Core.MachineManager;
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = GlobalResource.StringRes.MSG_POINT_MEASURE;
                m_learnPointType[0] = LearnPointType.Measurement;

                if (mm.isMillTurn())
                {
                    m_learningMessages[0] = GlobalResource.StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + GlobalResource.StringRes.MSG_POINT_MEASURE;
                }
            }
            else
            {
                m_learningMessages[0] = GlobalResource.StringRes.MSG_POINT_POSITION;
                m_learnPointType[0] = LearnPointType.Positioning;

                if (mm.isMillTurn())
                {
                    m_learningMessages[0] = GlobalResource.StringRes.PCD_MSG_ROTATE_PROBE_ALONG_MACHINE_AXIS + GlobalResource.StringRes.MSG_POINT_POSITION;
                }
            }
        }

        /// <summary>
        /// Sets one learn point after the base setup. In manual-point mode it issues a single
        /// manual measure request, passing its ID as both the first and the last action so only
        /// that request runs, and then refreshes the UI.
        /// </summary>
        public override bool StartLearn()
        {
            base.StartLearn();
            m_totalLearnPoints = 1;

            //Request additional points from the hardware if necessary
            if (m_manualPoints)
            {
                int actionID;
                actionID = CreateManualMeasureRequest(false);
                m_executeManager.Execute(actionID, actionID);
            }

            TriggerUI();
            return (true);
        }

        /// <summary>
        /// Here only measurement can be carried out
        /// </summary>
        /// <returns></returns>
        public override bool LearnMeasure()
        {
            // Setting the counters to -1 and 0 ends teaching, so Compute stops returning early on
            // m_currentLearnPoint.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            double[] actual;
            actual = new double[3];
            // Point 0 is the one taught point and is read uncompensated; the compensation
            // direction m_thirdAxis is only set further down.
            m_pointBuffer.GetUncompedPoint(0, ref actual);

            m_actual.Position = actual;

            m_learningStep = 1;

            // Order matters here: the feature frame must exist before MachineToFeature uses it,
            // and SetLearnClearancePlane reads m_nominal.Position, so CopyLearnedToNominal has to
            // run before it.
            BuildFeatureTransform(actual);
            CopyLearnedToNominal();

            MachineToFeature(false, NominalNormal, ref m_thirdAxis);

            SetLearnClearancePlane();
            // The buffer is emptied so the queued measurement fills it from point 0, which
            // ComputeGeometry reads.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            BuildExecutionQueue(true, true);
            TriggerUI();
            return (true);
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // test probe tip parameters specific for this command 
            CommandTestFailure returnVal = base.TestParameters(stage);
            if (returnVal != CommandTestFailure.kTestPassed)
            {
                return returnVal;
            }
            // A search distance or prehit of zero is rejected as well as a negative one; any
            // failure from the base checks is returned unchanged before these run.
            if (m_searchDistance <= 0.0)
                return CommandTestFailure.kBadSearchDistance;

            if (m_motion.m_prehit <= 0.0)
                return CommandTestFailure.kBadPrehit;
            return (CommandTestFailure.kTestPassed);

        }

        public override void SetLearnClearancePlane()
        {
            m_clearancePlane.Face = m_face;
            if (Core.ManualPoints())
            {
                // The plane sits the tip radius plus twice the prehit beyond the taught coordinate
                // on the third axis, on the side given by m_thirdSign; e.g. coordinate 10, sign
                // +1, radius 1 and prehit 2 give 10 + (1 + 4) = 15.
                m_clearancePlane.Height = m_nominal.Position[m_third] + m_thirdSign * (m_tip.Radius_Nominal + 2.0 * m_motion.m_prehit);
                m_useClearancePlane = true;
            }
            else
            {
                // Automatic positioning uses no clearance plane, but the clearance axis below is
                // still set to the third axis.
                m_useClearancePlane = false;
            }

            m_clearAxis = (MachineAxesEnum)m_third;
        }

        public override bool Learn(int step)
        {
            // No step-by-step teaching is done here; LearnMeasure handles all learning in one
            // call.
            return true;
        }

        public override bool ComputeGeometry(bool learning)
        {
            // One point has no form, so the form error is reset to zero.
            m_formError = 0.0;

            double[] actual;
            actual = new double[3];

            // While learning, the raw point is used. During execution, point 0 is first
            // compensated along m_thirdAxis expressed in the feature frame.
            if (learning)
                m_pointBuffer.GetUncompedPoint(0, ref actual);
            else
            {
                double[] compVector;
                compVector = new double[3];
                PartToFeature(false, m_thirdAxis, ref compVector);
                m_pointBuffer.CompensatePoint(0, compVector);
                m_pointBuffer.GetCompedPoint(0, ref actual);
            }

            // The result is converted to machine coordinates in place, with the same array as
            // source and target.
            FeatureToMachine(true, actual, ref actual);
            m_actual.Position = actual;

            if (!learning)
            {
                // After execution, the nominal and actual normals are both set from m_thirdAxis
                // converted from part to machine coordinates.
                double[] vec = new double[3];
                PartToMachine(false, m_thirdAxis, ref vec);
                m_nominal.Normal =  m_actual.Normal = vec;
            }
         
            return true;
        }

        public override bool Compute(bool learning)
        {
            // Nothing is computed while a learn point is still pending, and an empty buffer
            // reports false.
            if (m_currentLearnPoint >= 0)
                return (true);

            if (m_numPointsInBuffer < 1)
                return (false);

            // ComputeGeometry here always returns true, so the status ends as CalcInTol. The
            // buffer is then cleared, and Compute returns true either way.
            bool result = ComputeGeometry(learning);
            if (result == false)
                m_status = CommandStatus.CalcOutOfTol;
            else
                m_status = CommandStatus.CalcInTol;

            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return (true);
        }

       
        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            return UpdateWorkOffset1D(gName, wof);
        }

        public override void CopyLearnedToNominal()
        {
            m_nominal.Position = m_actual.Position;
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // InitializeLastPosition and DetermineAxes run before any target is built.
            InitializeLastPosition();

            DetermineAxes();

            // Zero points to measure terminates the command with kNoResult.
            if (m_numPointsToMeasure < 1)
            {
                AddError(ErrorLevel.kCommandTerminating, FailureReason.kNoResult);
                return false;
            }

            double radius = m_tip.Radius_Measured;
            double[] center = new double[3];
            double[] mnp = new double[3];
            double[] approachPt = new double[3];
            double[] probeDir = new double[3];
            m_thirdAxis.CopyTo(probeDir, 0);

            m_nominal.Position.CopyTo(center, 0);

            int actionID = 0;

            int nextActionID = 0;

            PartToFeature(TRANSFORM, center, ref center);
            MachineToFeature(NOTRANSFORM, probeDir, ref probeDir);

            if (Core.ManualPoints())
            {
                // Manual mode starts at prehit plus tip radius out along m_thirdAxis and aims a
                // prehit past the nominal point; e.g. prehit 2, radius 1, axis (0,0,1) and nominal
                // z 0 give a start at z 3 and an approach point at z -2.
                NCMath.delta(center, m_motion.m_prehit + radius, m_thirdAxis, ref mnp);
                NCMath.delta(center, -m_motion.m_prehit, m_thirdAxis, ref approachPt);
            }
            else
            {
                // Automatic mode starts at the nominal point itself and searches SearchDistance
                // against probeDir.
                center.CopyTo(mnp, 0);
                NCMath.delta(center, -1.0 * SearchDistance, probeDir, ref approachPt);
            }
            StartMove(mnp, ref actionID);

            nextActionID = CreatePrehitMeasureRequest(mnp, approachPt, false, "", "");

            m_currentLearnPoint = -1;

            // The prehit request's ID is overwritten by the suspend request, so ExecuteQueue
            // receives the range from the StartMove action to the suspend.
            nextActionID = CreateSuspendRequest();
            ExecuteQueue(actionID, nextActionID, CommandStatus.InProgress, true);

            return true;
        }
        public override string ExecuteMessage
        {
            get { return GlobalResource.StringRes.MSG_EXECUTING; }
        }

        public override void SetProbeTipInWristAngle()
        {
            double wristAngle = 0;
            bool validWristAngle = GetMillturnWristAngle(out wristAngle);
            if (validWristAngle)//if it is not a millturn machine or failed to get wrist angle, we don't set it. It is kind of error handling.
                m_tip = Core.TipManager.GetTip(wristAngle, true);//Change the tip to specified wrist angle
        }

        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE; }
        }
    }

}
