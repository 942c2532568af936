/*
 * Sets a rotary-axis work offset from a flat that the inherited flat routine measures in one-sided
 * mode. The command works in machine coordinates: there is no part transform, the feature frame is
 * built on machine coordinates, a default work offset is used while learning, and there is no
 * learn clearance plane or clearance check. Once the fit is CalcInTol, UpdateWorkOffset puts the
 * measured angle into range and writes it to the rotary table axis. It then copies the new offset
 * into the current program and, when the names match, into the active offset.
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
    public class CommandSetRotaryAxisFlat : CommandFlat
    {
        
        public CommandSetRotaryAxisFlat(ref ExecuteManagerClass executeManager, int commandID,
                            CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
               m_measMode = MeasurementMode.kMeasurementModeOneSided;                
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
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
            // Only a fit within tolerance is written; otherwise nothing changes and false is
            // returned.
            if (m_status != CommandStatus.CalcInTol)
                return false;

            double newOffset = wof[0];

            // Every axis starts at -1E20, and only the rotary table axis is overwritten, so only
            // that axis carries the measured angle.
            MachineAxes offsets = new MachineAxes(-1E20, -1E20, -1E20, -1E20, -1E20, -1E20, -1E20, -1E20, -1E20);
            MachineManager mm = Core.MachineManager;
            // wof[0] is wrapped with MapAngle0To360 and then adjusted by MapOffsetToRange for the
            // rotary axis before it is stored.
            newOffset = NCMath.MapAngle0To360(newOffset);

            int rotaryAxis = (int)m_rotaryTableAxis;
            MapOffsetToRange(ref newOffset, m_rotaryTableAxis);
            offsets.SetAxis(rotaryAxis, newOffset);

            ErrorCode err = mm.SetMachineWorkOffset(gName, offsets);
            // The program and the global active offset are updated only after the machine accepts
            // the offset. The active offset changes only when its gName matches.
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
            // The base checks are not run; only the prehit angle and then axis dominance are
            // tested, stopping at the first failure.
            if (returnVal != CommandTestFailure.kTestPassed)
                return returnVal;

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
            // The move ends at m_startAngle, which returns the table to the angle it started from.
            endAngle = m_startAngle;
            return true;
        }

        protected override bool IsNeedBackToCenterAngle()
        {
            return true;
        }
    }
}
