using System;
using System.Collections.Generic;
using Kinematics;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;

namespace NCLiteCore.Commands
{
    /// <summary>
    /// This is a feature measured outside a program. It learns against an empty work offset, uses
    /// no part transform and uses no clearance plane.
    /// </summary>
    public class CommandBaseFeatureForNotInProgram : CommandFeature
    {
        public CommandBaseFeatureForNotInProgram(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {

        }

        public override void Trigger()
        {
            // The tip is chosen from the current wrist angle before the base trigger runs, so the
            // base works with the matching tip.
            this.SetProbeTipInWristAngle();
            base.Trigger();
        }

        protected override void GetLearnOffset()
        {
            // A freshly constructed WorkOffsets is copied in, so learning starts from a default
            // offset rather than the active one.
            WorkOffsets workOffset = new WorkOffsets();
            workOffset.CopyTo(ref m_workOffset);
        }

        public override bool StartLearn()
        {
            GetLearnOffset();
            CommonStartLearn();
            m_currentLearnPoint = 0;
            // Only manual-point mode picks the tip again here; otherwise Trigger has already
            // picked it.
            if (Core.ManualPoints())
                SetProbeTipInWristAngle();
            return true;
        }

        public override void SetPartTransform()
        {
            SetPartTransformAsNone();
        }

        protected override void BuildFeatureTransform(double[] origin)
        {
            BuildFeatureTransformBasedMachineCoords(origin);
        }

        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }

       
        public override Utilities.CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            Utilities.CommandTestFailure ret = Utilities.CommandTestFailure.None;
            if (stage == CommandTestStage.BeforeLearnMove)
            {
                // The wrist position is checked only before the first learn move.
                if (m_currentLearnPoint == 0)
                {
                    ret = TestWristPosition();
                }
            }
            return ret;
        }

        protected virtual void InitLearningParam()
        {
        }

        //
        // Summary:
        //     Updates the Workoffset of current feature command. When learning a point with 2D approach method, we should pass the
        //     nominal normal to here. Only the component whose normal is smaller than 0.98 is used.
        //
        // Parameters:
        //   gName:
        //     The Work Offset Name.
        //
        //   wof:
        //     The x,y,z distance from learned position to nominal position in measurement unit.
        //
        // Returns:
        //     True if the method success, false otherwise.
        protected bool UpdateWorkOffset2D(string gName, double[] wof)
        {
            double[] newNominalNormal = new double[3];
            this.NominalNormal.CopyTo(newNominalNormal, 0);
            NCLiteCore.MathRoutines.NCMath.normalize(3, ref newNominalNormal);

            if (m_status == Utilities.CommandStatus.Learn3)
            {
                // The value -1e20 marks an axis that UpdateWorkOffsetAction must leave unchanged.
                double disableAxis = -1e20;
                double[] axisWo = new double[3];
                double sensitive = 0.98;
                // 2D rule: an axis the normal lies along is excluded. Example: normal (0, 0.995,
                // 0.0995) excludes Y, while X and Z take their wof values.
                axisWo[0] = Math.Abs(newNominalNormal[0]) >= sensitive ? disableAxis : wof[0];
                axisWo[1] = Math.Abs(newNominalNormal[1]) >= sensitive ? disableAxis : wof[1];
                axisWo[2] = Math.Abs(newNominalNormal[2]) >= sensitive ? disableAxis : wof[2];
                return UpdateWorkOffsetAction(gName, axisWo);
            }
            // Outside the Learn3 status nothing is updated and false is returned.
            return false;
        }

        //
        // Summary:
        //     Updates the Workoffset of current feature command. When learning a point with 1D approach method, we should pass the
        //     nominal normal to here. Only the component whose normal is at least 0.99 is used.
        //
        // Parameters:
        //   gName:
        //     The Work Offset Name.
        //
        //   wof:
        //     The distance from measured position to nominal position.
        //
        // Returns:
        //     True if update successfully, false otherwise.
        protected bool UpdateWorkOffset1D(string gName, double[] wof)
        {
            double[] newNominalNormal = new double[3];
            this.NominalNormal.CopyTo(newNominalNormal, 0);
            NCLiteCore.MathRoutines.NCMath.normalize(3, ref newNominalNormal);

            if (m_status == Utilities.CommandStatus.Learn3)
            {
                double disableAxis = -1e20;
                double[] axisWo = new double[3];
                double sensitive = 0.99;
                // 1D rule, the inverse of the 2D rule: only an axis with |n| >= 0.99 keeps its wof
                // value. Example: (0.1, 0.995, 0) updates Y only, and a diagonal such as (0.707,
                // 0.707, 0) updates no axis.
                axisWo[0] = Math.Abs(newNominalNormal[0]) >= sensitive ? wof[0] : disableAxis;
                axisWo[1] = Math.Abs(newNominalNormal[1]) >= sensitive ? wof[1] : disableAxis;
                axisWo[2] = Math.Abs(newNominalNormal[2]) >= sensitive ? wof[2] : disableAxis;
                return UpdateWorkOffsetAction(gName, axisWo);
            }
            return false;
        }

        public override Command Clone()
        {
            return null;
        }

        public override bool Execute(bool suspend)
        {
            return false;
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            return false;
        }

        public override bool Compute(bool learning)
        {
            return false;
        }

        public override bool ComputeGeometry(bool learning)
        {
            return false;
        }

        public override void CopyLearnedToNominal()
        {
        }

        public override bool Learn(int step)
        {
            return false;
        }

        public override bool LearnMeasure()
        {
            return false;
        }

        //
        // Summary:
        //     Determines which axis of the machine is perpendicular to the feature which is only learned 2D.
        //
        // Parameters:
        //   alongAxis:
        //     The probe along axis
        //
        // Returns:
        //     True if the probe along axis determined successfully, false otherwise
        public bool DetermineProbeAlongAxis(out MeasurementFace alongAxis)
        {
            // The value -1 lies outside the enum and means "undetermined". It is left in place
            // whenever false is returned.
            alongAxis = (MeasurementFace)(-1);
            MachineManager machineManager = Core.MachineManager;
            double wristAngle = 0.0;
            bool getWristAngleSucess = GetMillturnWristAngle(out wristAngle);
            if (getWristAngleSucess)
            {
                // This is an exact comparison with zero. Only an untilted wrist uses the machine's
                // probe direction.
                if (wristAngle == 0.0)
                {
                    alongAxis = machineManager.ProbeDirection;
                }
                else
                {
                    double[] tipVector = GetProbeVectorInPartCoordinates();
                    PartToMachine(false, tipVector, ref tipVector);
                    // A tip vector with a machine component above 0.9 picks the plane
                    // perpendicular to that axis; for example, (0.95, 0.3, 0) gives YZ. A tip
                    // tilted between axes fails.
                    if (Math.Abs(tipVector[0]) > 0.9)
                        alongAxis = MeasurementFace.YZface;
                    else if (Math.Abs(tipVector[1]) > 0.9)
                        alongAxis = MeasurementFace.ZXface;
                    else if (Math.Abs(tipVector[2]) > 0.9)
                        alongAxis = MeasurementFace.XYface;
                    else
                        return false;
                }
            }
            else
                return false;

            return true;
        }

        public override void SetProbeTipInWristAngle()
        {
            this.SetProbeTipInCurrentWristAngle();
        }

    }
}
