/*
 * Two command classes that set machine work offsets from probing in machine coordinates, with no
 * part transform and a default-constructed learn offset. AbstractSetRotaryAxis is the base for
 * rotary-axis commands. It uses one learn point and writes a single rotary angle into the named
 * work offset. On success it passes the offset to the current program, and to the active offset
 * when the names match. CommandSet3AxesSphereWorkOffset writes through UpdateWorkOffsetAction,
 * places a learn clearance plane above the sphere top and accepts any clearance height. Both write
 * offsets only when the command status is Done.
 */
using System.Collections.Generic;
using NCLiteCore.MathRoutines;
using System;
using Kinematics;
using Utilities;
using HelperLib;
using Utility.NC.Metrology;
using NCLiteCore.ExecuteManager;
using GlobalResource;

namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
    #region AbstractSetRotaryAxis
    public abstract class AbstractSetRotaryAxis : AbstractCommandRotaryMeasure
    {

        public AbstractSetRotaryAxis(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip) 
            : base(ref executeManager, commandID, ctype, tip)
        {
        }

        public override void SetPartTransform()
        {    // Make sure to OVERRIDE if tip is rotated!
            SetPartTransformAsNone();
        }

        protected override  void BuildFeatureTransform(double[] origin)
        {
            this.BuildFeatureTransformBasedMachineCoords(origin);
        }

        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }

        protected override void GetLearnOffset()
        {
            // The default-constructed offset is copied over m_workOffset, so learning starts from
            // it.
            WorkOffsets m_tempOffset = new WorkOffsets();
            m_tempOffset.CopyTo(ref m_workOffset);
        }

        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            if (m_status == CommandStatus.Done)
            {
                // Only wof[0] is read. It passes through MapAngle0To360 and then MapOffsetToRange
                // for the rotary table axis.
                double wofAngle = wof[0];
                // Every axis starts at -1e20, and only the rotary table axis index receives the
                // angle.
                MachineAxes axes = new MachineAxes(-1e20, -1e20, -1e20, -1e20, 
                    -1e20, -1e20, -1e20, -1e20, -1e20);
                int axisIndex = (int)m_rotaryTableAxis;
                wofAngle = NCMath.MapAngle0To360(wofAngle);
                MapOffsetToRange(ref wofAngle, m_rotaryTableAxis);
                axes.SetAxis(axisIndex, wofAngle);
                MachineManager machineManager = Core.MachineManager;
                ErrorCode ret = machineManager.SetMachineWorkOffset(gName, axes);
                // Program and active-offset updates happen only when the machine returns Ok; in
                // every other case false is returned.
                if (ret == ErrorCode.Ok)
                {   
                    //Once complete the CAM needs to be notified the the offsets in file have changed.
                    WorkOffsets wO = new WorkOffsets();
                    wO.gName = gName;
                    wO.gAxes = axes;

                    Program CurrentProgram = ProgramsManager.GetCurrentProgram();
                    CurrentProgram.UpdateWorkOffset(wO);

                    GlobalManager globalManager = Core.GlobalManager;
                    if (globalManager.ActiveWorkOffset != null && gName == globalManager.ActiveWorkOffset.gName)   // user can sometimes select 0 in which case we don't want this to activate this call and change active offsets.
                    {
                        globalManager.ChangeActiveWorkOffset(wO);
                    }
                    
                    return true;
                }
            }
            return false;
        }

        public override Utilities.CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            return CommandTestFailure.None;
        }
        public override void Trigger()
        {
            this.SetProbeTipInCurrentWristAngle();
            base.Trigger();
        }
        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE;
            }
        }

        public override bool StartLearn()
        {
            this.GetLearnOffset();
            CommonStartLearn();
            // One learn point, with the counter reset to 0.
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 1;
            TriggerUI();
           
            return true;
        }

        public override Command Clone()
        {
            return this;  // This is just a dummy function.  Rotary command does not have a work offset
        }
        public override void CopyLearnedToNominal()
        {
        }
    }
    #endregion


    public class CommandSet3AxesSphereWorkOffset : CommandSphere
    {

        public CommandSet3AxesSphereWorkOffset(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            m_measMode = MeasurementMode.Learn;
        }

        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            if (m_status == CommandStatus.Done)
            {
                // Writes happen only after the measurement has finished. Before that, false is
                // returned without calling UpdateWorkOffsetAction.
                return UpdateWorkOffsetAction(gName, wof);
            }
            return false;
        }

        public override void Trigger()
        {
            this.SetProbeTipInWristAngle();
            base.Trigger();

        }

        public override void SetProbeTipInWristAngle()
        {
            SetProbeTipInCurrentWristAngle();
        }

        protected override void BuildFeatureTransform(double[] origin)
        {
            this.BuildFeatureTransformBasedMachineCoords(origin);
        }

        protected override void GetLearnOffset()
        {
            WorkOffsets m_tempOffset = new WorkOffsets();
            m_tempOffset.CopyTo(ref m_workOffset);
        }

        public override void SetPartTransform()
        {    // Make sure to OVERRIDE if tip is rotated!
            SetPartTransformAsNone();
        }

        public override void SetLearnClearancePlane()
        {
            double[] dummyArray = new double[3];
            m_tip.NormalVector.CopyTo(dummyArray, 0);
            // The height is the top-center point projected on the tip normal, plus the prehit. For
            // a normal of (0,0,1), a top center at z=50 and a prehit of 2, the height is 52.
            m_clearancePlane.Height = NCMath.dot(3, dummyArray, m_topCenterPt) + m_motion.m_prehit; 
            m_clearancePlane.ClearancePlaneUse = true;
            m_useClearancePlane = true;
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            return true;  //This sphere command doesn't use the clearance plate as a safty measure
        }

        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE;
            }
        }
    }
}
