/*
 * Sets a rotary-axis work offset from a key that is taught with two positioning points and
 * measured one-sided by the inherited key routine. SetLearnClearancePlane records the current
 * machine position in m_safepositionMCS and sets a part-face clearance plane from the tip normal.
 * GetClearanceHeightInFeatureCoord later measures how far that saved position lies from the
 * feature origin along the tip normal. The command works in machine coordinates with no part
 * transform. The offset is written only to the rotary table axis, and only after a CalcInTol fit.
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
    public class CommandSetRotaryAxisKey : CommandKey
    {
        /// <summary>
        /// Current machine position, captured when the learn clearance plane is set and read by
        /// GetClearanceHeightInFeatureCoord.
        /// </summary>
        protected double[] m_safepositionMCS = new double[3];

        /// <summary>
        /// Two prompts, both for positioning points, each combining the align text with one side of
        /// the key.
        /// </summary>
        public CommandSetRotaryAxisKey(ref ExecuteManagerClass executeManager, int commandID,
                            CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            m_measMode = MeasurementMode.kMeasurementModeOneSided;

            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];

            m_learningMessages[0] = GlobalResource.StringRes.MSG_KEY_POSITION_ALIGN + GlobalResource.StringRes.MSG_KEY_POSITION_SIDE;
            m_learnPointType[0] = LearnPointType.Positioning;

            m_learningMessages[1] = GlobalResource.StringRes.MSG_KEY_POSITION_ALIGN + GlobalResource.StringRes.MSG_KEY_POSITION_SIDE2;
            m_learnPointType[1] = LearnPointType.Positioning;

        }

        public override bool StartLearn()
        {
            bool result = base.StartLearn();

            // Two learn points, matching the two prompts.
            m_totalLearnPoints = 2;
            return result;
        }

        public override void SetLearnClearancePlane()
        {
            double[] currMCS = new double[3];
            double[] currWCS = new double[3];
            GetCurrentPosition(ref currMCS, ref currWCS);

            // The current position is copied and then converted from feature to machine
            // coordinates in place. currMCS itself is left unchanged and is used for the height.
            currMCS.CopyTo(m_safepositionMCS, 0);
            FeatureToMachine(TRANSFORM, m_safepositionMCS, ref m_safepositionMCS);

            // The tip normal is taken into the feature frame and normalized, and the plane height
            // is its dot product with the current position; e.g. normal (0,0,1) and position z 80
            // give a height of 80.
            double[] vec = m_tip.NormalVector;
            MachineToFeature(TRANSFORM, vec, ref vec);
            NCMath.normalize(3, ref vec);

            m_clearancePlane.Height = NCMath.dot(3, vec, currMCS);

            m_clearancePlane.Face = MeasurementFace.kMeasurementPartFace;
            m_useClearancePlane = true;
        }

        public override void SetPartTransform()
        {
            SetPartTransformAsNone();
        }

        protected override void BuildFeatureTransform(double[] origin)
        {
            BuildFeatureTransformBasedMachineCoords(origin);
        }

        protected override double GetClearanceHeightInFeatureCoord()
        {
            double[] probeVector = m_tip.NormalVector;
            double[] currMCS = new double[3];
            double[] currFeature = new double[3];
            // Converting the zero vector from feature to machine coordinates gives the feature
            // origin in machine coordinates.
            FeatureToMachine(TRANSFORM, currFeature, ref currFeature);

            NCMath.normalize(3, ref probeVector);
            // The height is the distance from the feature origin to the saved position along the
            // tip normal; e.g. normal (0,0,1), saved z 50 and origin z 20 give 30. It is also
            // stored in m_clearancePlane.Height.
            m_clearancePlane.Height = NCMath.dot(3, probeVector, m_safepositionMCS) - NCMath.dot(3, probeVector, currFeature);
            return m_clearancePlane.Height;
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            //ClearanceHeightOkay is used to determine whether there is enough clearance on y/z plane.
            //It is meaningless in XC mill-turn machine
            return true;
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
            if (m_status != CommandStatus.CalcInTol)
                return false;

            double newOffset = wof[0];// Since all axes are rotary we do not need to check for linear offsets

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
            if (returnVal != CommandTestFailure.kTestPassed)
            {
                return returnVal;
            }
            // Dominance is checked before the rotary-angle test, and the rotary-angle test is the
            // only check that receives stage.
            returnVal = TestDominateAngle();
            if (returnVal != CommandTestFailure.kTestPassed)
                return returnVal;

            // test XC millturn machine center 
            return TestRotaryAngle(stage);

        }

        public override void Trigger()
        {
            // The tip for the current wrist angle is chosen before the base trigger runs.
            SetProbeTipInCurrentWristAngle();
            base.Trigger();
        }
        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_GO_EXECUTE_KEY; }
        }

        public override Command Clone()
        {
            // Returns this same instance, so the clone shares all state with the original.
            return this;
        }

        protected override bool NeedEndAngle(out double endAngle)
        {
            // The end angle is the nominal key angle held in m_nominal.Angle.
            endAngle = m_nominal.Angle;
            return true;
        }

        protected override bool IsNeedBackToCenterAngle()
        {
            return true;
        }
    }
}
