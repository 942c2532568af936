using System;
using NCLiteCore.MathRoutines;
using Utilities;

namespace NCLiteCore.Commands.SetMachine
{

    //! Class for setting the effective tool length used during tool calibration
    public class CommandSetToolLength : CommandPoint
    {
	    private double m_targetHeight = 0.0;
	    private int m_toolNumber = -1;

        public Utilities.eToolTableType ToolTable { get; set; }

        public CommandSetToolLength(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, Utility.NC.Metrology.CommandType ctype, TipObject tip) : base(ref executeManager, commandID, ctype, tip)
        { }

        protected override void InitGuideMessages()
        {
            // Manual points use an in-process guide; otherwise the operator is guided to a machine
            // surface.
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = GlobalResource.StringRes.MSG_POINT_MEASURE;
                m_learnPointType[0] = LearnPointType.InProcess;
            }
            else
            {
                m_learningMessages[0] = GlobalResource.StringRes.MSG_SET_TOOL_LENGTH_GUIDE1;
                m_learnPointType[0] = LearnPointType.MachineSurface;
            }
        }

        public override void Trigger()
        {
            // The tip is set to the current wrist angle before the base trigger starts the
            // command.
            SetProbeTipInWristAngle();
            base.Trigger();
        }

        //! Set the part transform
        public override void SetPartTransform()
        {
            // Tool length is measured in machine coordinates, so no part transform applies.
            SetPartTransformAsNone();
        }

        public override void SetProbeTipInWristAngle()
        {
            SetProbeTipInCurrentWristAngle();
        }

        protected override void BuildFeatureTransform(double[] origin)
        {
            BuildFeatureTransformBasedMachineCoords(origin);
        }

        //! Start the measurement of the tool using prehit strategy
        //! \returns true if the learning move was able to start
        public override bool LearnMeasure() // learn measure is for starting a normal measure
		{
			// Minus one marks that no point has been learned yet; Compute skips work while this is
			// zero or above.
			m_currentLearnPoint = -1; // learning, nothing learned yet
			m_totalLearnPoints = 0;

            // In Tool coords, the Probe or tool will move in the Z+ direction
            double[] normal = new double[] { 0, 0, 1 };

            // transform the directions into Part coords for the nominal normal
            FeatureToPart(false, normal, ref normal);

		    NominalNormal = normal;

            // if we're learning a new command the first point is always a prehit distance away from the Origin
            double[] pt1 = new double[3];
            // The first buffered point is used uncompensated as the nominal start of the learning
            // move.
            m_pointBuffer.GetUncompedPoint(0,ref pt1);
            // transform to part coords
            FeatureToPart(true,pt1,ref pt1);
            NominalMeasurePoint = pt1; // Machine coords
            BuildExecutionQueue(false, true);
            TriggerUI();
            return true;
        }

        //! Test to make sure Work Offset is meaningful
        //! \returns true if ok
        private bool CheckWorkOffsetMeaningful()
        {
            bool result = false;

            result = true;
            return result;
        }

        //! Build the execution queue for a tool measurement
        //! \returns true if ok
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;

            // At least one point is required to plan a probing move.
            if (m_numPointsToMeasure < 1)
            {
                AddError(Utilities.ErrorLevel.SoftLimit, FailureReason.VectorLengthZero);
                return false;
            }
            if (!CheckWorkOffsetMeaningful())
                return false;

            if (!ClearanceHeightOkay(false))
                return false;

            double m_precomp = m_tip.Radius_Measured;
            double[] normal = { 0, 0, 1 };
            double[] pos = new double[3];
            double[] targetPos = new double[3];
            double[] end = new double[3];
		    double prehit = MotionParams.m_prehit;

            double distance = m_motion.m_prehit - m_precomp; // prehit

            SetPartTransform();
            // setup the machine transform
            BuildFeatureTransform(NominalMeasurePoint);

            // build the execution queue for tool measurement.
            int i = 0;
            int offset = 0;

            if (finding)
            {
                distance = SearchDistance;
                if (Core.ManualPoints())
                { 
                    // In manual mode the search starts one prehit above the surface and, with
                    // finding set, travels SearchDistance below it.
                    NCMath.delta(pos, m_motion.m_prehit, normal, ref targetPos);
                }
                else
                {
                    pos.CopyTo(targetPos, 0);
                }
            }
            else
                NCMath.delta(pos, m_motion.m_prehit + m_precomp, normal, ref targetPos);

            // The probe approaches along -Z; end lies distance below pos, e.g. prehit 5 and tip
            // radius 1 give end at Z = -4 on the measure pass.
            NCMath.delta(pos, -distance, normal, ref end);

            // The index returned here starts the queue; if a suspend is added, offset moves to
            // that request so execution stops after the hit.
            offset = i = CreatePrehitMeasureRequest(targetPos, end, false, "", "");

            if (suspendAfter) offset = CreateSuspendRequest();

            CommandStatus finalStatus = finding ? CommandStatus.FindExecuted : CommandStatus.CalibrationExecuted;

            ExecuteQueue(i, offset, finalStatus, true);

            return true;
        }

        //! Compute the tool length based on measured points
        //! \params learning true if learning
        //! \returns true if ok
        public override bool Compute(bool learning)
        {
		    // A non-negative learn index means more points are still to be learned, so the result
		    // is not computed yet.
		    if (m_currentLearnPoint >= 0) // no need to compute if learning more points
		    {
			    return true;
            }
		    
		    if (m_numPointsInBuffer < 1) // no points
		    {
			    return false;
            }

			bool resultStatus = ComputeGeometry(learning);

			if (!resultStatus)
			{
				m_status = CommandStatus.ComputeFailed;
			}

		    // A compute failure sets ComputeFailed, but a non-learning pass then overwrites the
		    // status with Computed and the method still returns true.
		    if (!learning)
		    {
                m_status = CommandStatus.Computed;
            }
		    else // The second pass will bring it into position at the location it found
		    {
                // The learned point becomes the new nominal so the second pass probes at the
                // location just found, then suspends.
                CopyLearnedToNominal();
                BuildExecutionQueue(true, false);
            }

            return true;
        }

        //! Compute the value part of Compute. This may get done by itself if just calculating
        //! \param learning
        //! \returns true if ok
        public override bool ComputeGeometry(bool learning) // calculates the location of the hit data and 
        {
            bool resultStatus = true;
            // The measurement point consists of the prehit point minus the probe radius in the 
            // direction normal to the surface (pre_normal). The normal should be equal to the 
            // measured normal but is inverted!
            double[] m_pre_normal = new double[] { 0, 0, 1 };
            double[] pt = new double[3];

            m_formError = 0.0;
            // Compensate the point by the tool length and then by the tool 
            // probe size to get it from the tool to tip. 
            m_pointBuffer.CompensatePoint(0, m_pre_normal);
            m_pointBuffer.GetCompedPoint(0, ref pt);
            Console.WriteLine(string.Format("Point in Feature coods: {0}_{1}_{2}", pt[0], pt[1], pt[2]));

            // Transform measured points from Feature coords to Part coords for calculation
            FeatureToPart(true, pt, ref pt);
            Console.WriteLine(string.Format("Point in Part coods: {0}_{1}_{2}", pt[0], pt[1], pt[2]));
            // The nominal normal is replaced by the probe vector so deviation is measured along
            // the actual probe direction.
            NominalNormal = GetProbeVectorInPartCoordinates();

            // this is the measured point. If we are in pass 2 this will be equal to NominalMeasurePoint
            m_actual.Position = pt;

            return resultStatus;
        }

        public int ToolNumber { set => m_toolNumber = value; }

        public double TargetHeight { get => m_targetHeight; set => m_targetHeight = value; }

        public void UpdateToolLength()
        {
            MachineManager machineMngr = Core.get_MachineManager();
            double toolLengthOffset = 0.0;
            double wearLengthOffset = 0.0;
            // The deviation is subtracted, so a surface found higher than expected reduces the
            // offset stored in the memory the machine selects.
            double deviation = GetDeviationInNormalForUpdateTool();
            MemoryType selectedOffsetType = machineMngr.GetToolOffsetMemoryType();
            // Only one of wear or tool length is changed, chosen by the machine's offset memory
            // type.
            if (selectedOffsetType == MemoryType.Wear)
            {
                wearLengthOffset -= deviation;
            }
            else
            {
                toolLengthOffset -= deviation;
            }
        }

        public override string FinalGuideMessage => GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE;

    
        //! Test the input parameters for the command
        //! \return any failures that were detected but are not automatically fixed
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            MachineManager machineMngr = Core.get_MachineManager();
            CommandTestFailure retVal = CommandTestFailure.None;

            // Wrist position is only tested on mill-turn machines, and only while changing the
            // first guide point with the first point being learned.
            if (machineMngr.isMillTurn())
            {
                if (retVal == CommandTestFailure.None && stage == CommandTestStage.change_guide_point_1)
                {
                    if (m_currentLearnPoint == 0)
                    {
                        retVal = TestWristPosition();
                    }
                }
            }
            return retVal;
	    }
    }
}
