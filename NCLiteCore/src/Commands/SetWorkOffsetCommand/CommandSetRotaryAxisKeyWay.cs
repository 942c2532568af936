/*
 * Sets a rotary-axis work offset from a keyway that the inherited keyway routine measures in
 * one-sided mode. The command works in machine coordinates, with no part transform, no learn
 * clearance plane and a clearance check that always passes. The clearance height is taken from the
 * start position in the feature frame, and the table returns to its start angle. After a CalcInTol
 * fit, the angle is written to the rotary table axis only and then copied into the current program
 * and the matching active offset.
 */
using System;
using System.Collections.Generic;
using Utilities;
using NCLiteCore.ExecuteManager;
using Kinematics;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
    public class CommandSetRotaryAxisKeyWay : CommandKeyway
    {

        public CommandSetRotaryAxisKeyWay(ref ExecuteManagerClass executeManager, int commandID,
                            CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            m_measMode = MeasurementMode.kMeasurementModeOneSided;                         
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            //ClearanceHeightOkay is used to determine whether there is enough clearance on y/z plane.
            //It is meaningless in XC mill-turn machine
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

        protected override void GetLearnOffset()
        {
            // A newly constructed WorkOffsets is copied into m_workOffset, so learning uses its
            // default values.
            WorkOffsets current = new WorkOffsets();
            current.CopyTo(ref m_workOffset);
        }

        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            // Only a fit within tolerance is written; otherwise false is returned.
            if (m_status != CommandStatus.CalcInTol)
                return false;

            double newOffset = wof[0];

            // Every axis starts at -1E20, and only the rotary table axis is overwritten with the
            // angle.
            MachineAxes offsets = new MachineAxes(-1E20, -1E20, -1E20, -1E20, -1E20, -1E20, -1E20, -1E20, -1E20);
            MachineManager mm = Core.MachineManager;
            // The angle is wrapped with MapAngle0To360 and then adjusted by MapOffsetToRange for
            // this axis.
            newOffset = NCMath.MapAngle0To360(newOffset);

            int rotaryAxis = (int)m_rotaryTableAxis;
            MapOffsetToRange(ref newOffset, m_rotaryTableAxis);
            offsets.SetAxis(rotaryAxis, newOffset);

            ErrorCode err = mm.SetMachineWorkOffset(gName, offsets);
            // The program and the active offset are updated only after the machine accepts the
            // offset, and the active one only when its gName matches.
            if (err == ErrorCode.kNoMachiningError)
            {
                WorkOffsets wo = new WorkOffsets();
                wo.gName = gName;
                wo.gAxes = offsets;

                Program currentProgram = ProgramsManager.GetCurrentProgram();
                currentProgram.UpdateWorkOffset(wo);

                GlobalManager mg = Core.GlobalManager;
                if (mg.ActiveWorkOffset != null && gName == mg.ActiveWorkOffset.gName)
                {
                    mg.ChangeActiveWorkOffset(wo);
                }
                return true;
            }

            return false;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // test probe tip parameters specific for this command 
            CommandTestFailure returnVal = CommandTestFailure.kTestPassed;
            // test prehit angle parameter
            returnVal = TestPrehitAngle();
            // The base checks are not run; only the prehit angle and axis dominance are tested, in
            // that order.
            if (returnVal != CommandTestFailure.kTestPassed)
            {
                return returnVal;
            }

            // test pitch axis dominance, and stylus dominance in pitch axis
            return TestDominateAngle();
        }

        public override void Trigger()
        {
            // The tip for the current wrist angle is chosen before the base trigger runs.
            SetProbeTipInCurrentWristAngle();
            base.Trigger();
        }
        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE; }
        }

        public override Command Clone()
        {
            // Returns this same instance, so the clone shares all state with the original.
            return this;
        }

        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }
        protected override double GetClearanceHeightInFeatureCoord()
        {
            double[] retPos = new double[3];
            // The clearance height is the feature-frame Z of m_startPosition.
            PartToFeature(true, m_startPosition, ref retPos);
            return retPos[2];
        }

        protected override bool NeedEndAngle(out double endAngle)
        {
            // The table ends back at m_startAngle.
            endAngle = m_startAngle;
            return true;
        }

        protected override bool IsNeedBackToCenterAngle()
        {
            return true;
        }
    }
}
