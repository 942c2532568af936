/*
 * Records target angles for rotary and wrist axes plus a safe probe position, then replays them as
 * a queued sequence of machine moves. Learning issues one read-counter request. Compute(true) then
 * takes the first buffered point and its ABC as the nominal measure point and angles, and rebuilds
 * the part transform and the probe tip from those angles. Execution first checks the stored stroke
 * end against the machine when on a sub-spindle. It then queues a two-step approach to the safe
 * point, one rotary or wrist move per axis whose angle differs, and an optional suspend, and waits
 * for the rotary table. Save and Load round-trip the same fields through XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.Features;
using GlobalResource;
using NCLiteCore.MathRoutines;
using NCLiteCore.ExecuteManager;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;


namespace NCLiteCore.Commands
{
    public class CommandMoveRotaryAxes : CommandFeature
    {
        /// <summary>
        /// Set from the machine's expected stroke end in Compute(true) and from XML. On a
        /// sub-spindle it is compared with the live machine value in Execute and with the program's
        /// first MoveRotaryAxes command in TestParameters.
        /// </summary>
        public double StrokeEndPosition { get; set; }

        /// <summary>
        /// Per-axis targets owned by this command: UpdateAxesList fills it with copies, and Load
        /// replaces it with wrist axes ahead of rotary axes. Each AxisName must map to slot 0..2 of
        /// a three-element angle array.
        /// </summary>
        List<RotaryAxisData> m_MoveRotAxesList = new List<RotaryAxisData>();

        private Kinematics.PrimaryDirectionType m_primaryDirectionType;
        /// <summary>
        /// Chooses which of the six axis directions GetPrimaryDirection uses; it is written to XML
        /// and read back only for file versions above 231.
        /// </summary>
        public Kinematics.PrimaryDirectionType PrimaryDirection
        {
            get { return m_primaryDirectionType; }
            set { m_primaryDirectionType = value; }
        }


        public override bool IsDefineRotaryAxes() { return true; }

        /// <summary>
        /// Replaces the axis list with copies of the given entries, so later edits to the caller's
        /// objects do not reach this command; a null list would throw at GetEnumerator.
        /// </summary>
        public void UpdateAxesList(List<RotaryAxisData> axesList)
        {
            if(m_MoveRotAxesList == null)
                m_MoveRotAxesList = new List<RotaryAxisData>();

            m_MoveRotAxesList.Clear();
            
            IEnumerator<RotaryAxisData> rtData = axesList.GetEnumerator();
            while (rtData.MoveNext())
            {
                RotaryAxisData rt = rtData.Current;
                // CopyTo creates a new object for every entry, so each axis keeps its own target.
                RotaryAxisData rotData = null;
                rt.CopyTo(ref rotData);
                m_MoveRotAxesList.Add(rotData);
            }

            // Keeps the nominal angles in step with the new targets. SetPartTransform and
            // SetProbeTipInWristAngle read NominalABC, not the list.
            NominalABC = RotAngles;

        }

        /// <summary>
        /// Starts from the angles learned in Compute (m_rotAngles) and overwrites each slot that
        /// has a target in the list, returning a fresh array each call. Example: learned {0, 30,
        /// 90} with only a C target of 180 gives {0, 30, 180}.
        /// </summary>
        public double[] RotAngles
        {
            get
            {

                double[] rotAngles = new double[3];
                m_rotAngles.CopyTo(rotAngles, 0);

                if (m_MoveRotAxesList != null && m_MoveRotAxesList.Count > 0)
                {
                    IEnumerator<RotaryAxisData> rtData = m_MoveRotAxesList.GetEnumerator();
                    while (rtData.MoveNext())
                    {
                        RotaryAxisData rt = rtData.Current;

                        // A gives slot 0, and the other axes take their enum distance from A,
                        // which must stay within 0..2.
                        int index = rt.AxisName - MachineAxesEnum.A;

                        rotAngles[index] = rt.TargetValue;
                    }
                }


                return rotAngles;
            }

        }

        /// <summary>
        /// Reads one slot of RotAngles, so an axis without a list target reports its learned angle.
        /// </summary>
        public void getRotaryAngleByAxis(MachineAxesEnum rtAxis, out double angle)
        {
            double[] rotAngles = new double[3];
            RotAngles.CopyTo(rotAngles, 0);

            int index = rtAxis - MachineAxesEnum.A;

            angle = rotAngles[index];

        }
        /// <summary>
        /// The returned list is new, but its entries are the stored objects, so filling DisplayName
        /// here also changes this command's own axis data. Names come from the machine's axis list
        /// only where the axis definition has no displayed name, and nothing is filled when there
        /// is no MachineManager.
        /// </summary>
        public void GetAxesList(out List<RotaryAxisData> axesList)
        {
            axesList = new List<RotaryAxisData>(m_MoveRotAxesList);

            MachineManager mngr = Core.MachineManager;

            if(mngr!= null)
            {
                List<RotaryAxisData> fullList;
                mngr.GetRotaryAxesFromMachine(out fullList);


                foreach(RotaryAxisData rt in axesList)
                {
                    if(String.IsNullOrEmpty(rt.AxisDef.DisplayedName))
                    {
                        foreach(RotaryAxisData fullRt in fullList)
                        {
                            if(rt.AxisName.Equals(fullRt.AxisName))
                            {
                                rt.DisplayName = fullRt.DisplayName;
                            }
                        }
                    }
                }
                
                
            }

        }

        /// <summary>
        /// Reports the angle of the first wrist axis in the list (wrist axes come first after
        /// Load), looked up through RotAngles by its mapped axis ID. Returns false with 0.0 when
        /// the list has no wrist axis.
        /// </summary>
        public bool GetWristAxisAngle(out double wristAngle)
        {
            bool IsFind = false;
            wristAngle = 0.0;
            List<RotaryAxisData> currentAxesList = new List<RotaryAxisData>(m_MoveRotAxesList);

            foreach (RotaryAxisData rt in currentAxesList)
            {
                if (rt.AxisDef.KinematicsType == Kinematics.AxisType.Wrist)
                {
                    getRotaryAngleByAxis(rt.AxisDef.MaptoNCGAxisID, out wristAngle);
                    IsFind = true;
                    break;
                }
            }

            return IsFind;
        }

        /// <summary>
        /// Sets up a single learn point of type Measure, with one prompt for that point and a
        /// second for adding the command.
        /// </summary>
        public CommandMoveRotaryAxes(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_commandType = ctype;
            m_nominal = new Features.FeaturePoint();
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 1;

            m_learningMessages = new string[2];
            m_learningMessages[0] = StringRes.MSG_FEATURE_FRAME_LEARN1;
            m_learningMessages[1] = StringRes.PCD_ADD_COMMAND;

            m_learnPointType = new LearnPointType[1];
            m_learnPointType[0] = LearnPointType.Measure;

            m_needMonitorRunning = true;
        }

        /// <summary>
        /// No clearance plane is used while learning this command.
        /// </summary>
        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }

        /// <summary>
        /// Refreshes the learn offset and resets the step and point counters before the UI is told
        /// to show the first prompt.
        /// </summary>
        public override bool StartLearn()
        {
            GetLearnOffset();

            CommonStartLearn();

            m_learningStep = 0;
            m_currentLearnPoint = 0;

            TriggerUI();
            return true;
        }

        public override bool LearnMeasure()
        {

            // Step 10 is the only step Learn acts on.
            return Learn(10);
        }

        /// <summary>
        /// Any step other than 10 only marks the command running and returns true; a failed
        /// clearance or face check returns false before anything is queued.
        /// </summary>
        public override bool Learn(int step)
        {
            m_learningStep = step;
            m_status = CommandStatus.IsRunning;

            DetermineAxes();

            if (!ClearanceAndFaceOkay())
                return false;

            int rID = -1;
            int waitRID = -1;

            switch (step)
            {

                case 10:
                    // The transform is reset before the counter read, and the read request serves
                    // as both the start and the wait ID. Compute(true) later consumes the first
                    // buffered point.
                    m_transform.Reset();
                    waitRID = rID = CreateReadCounterRequest(false);

                    m_executeManager.Execute(rID, waitRID);
                                       
                    break;
            }

            return true;
        }
        /// <summary>
        /// Writes one axis block followed by a blank line for each report type of the report axis;
        /// any exception is logged and the method still returns true.
        /// </summary>
        public override bool ReportAxes(ReportParameters report, ref List<Utilities.ReportLine> s, Utilities.ReportTitle[] titleList)
        {
            try
            {
                Utilities.ExpressionType[] typeList = report.ReportAxis.getAllReportType().ToArray();
                for (int i = 0; i < typeList.Length; i++)
                {
                        GlobalUtility.CreateAxis(s, typeList[i], titleList, report);

                        GlobalUtility.CreateLine(s, Utilities.FeatureReportLineType.BlankLine, new String[] { ReportName });
                    }

            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
            }


            return true;
        }

        public override bool IsGeneralHeader() { return false; }


        /// <summary>
        /// Returns true on failure. On success the array holds the display name, the comment when
        /// present and the report name, plus one extra slot left as InitializeArray set it. When
        /// the report is not OK, it returns a single uninitialised slot.
        /// </summary>
        public override bool GenerateReportLines(out Utilities.LineInfo[] s, int width)
        {
            bool err = false;

            if (IsReportOK())
            {
                this.BuildReportParameters();

                ReportParameters report = new ReportParameters();
                report.Clone(m_report);

                List<Utilities.LineInfo> linesCont = new List<Utilities.LineInfo>();
                string driName = this.DisplayName;
                linesCont.Add(GlobalUtility.Add_FeatureInfo(driName));

                if (!string.IsNullOrEmpty(Comment))
                    linesCont.Add(GlobalUtility.Add_FeatureComment(Comment));

                linesCont.Add(GlobalUtility.Add_FeatureInfo(ReportName));

                s = new Utilities.LineInfo[linesCont.Count + 1];

                InitializeArray(ref s);
                linesCont.ToArray().CopyTo(s, 0);
            }
            else
            {
                s = new Utilities.LineInfo[1];
                err = true;
            }

            return err;
        }





        public override bool ComputeGeometry(bool learning) { return true; }

        /// <summary>
        /// Learning: needs at least one buffered point and takes point 0's uncompensated position
        /// and ABC as the nominal values. Running: returns false until the rotary-table moves are
        /// complete, then promotes WaitForRotaryTable to IsPointLearned.
        /// </summary>
        public override bool Compute(bool learning)
        {
            // Monitor CP Data is result for compute
            if (learning)
            {
                if (m_numPointsInBuffer < 1)
                    return false;

                double[] x = new double[3];
                double[] y = new double[3];
                double[] tip = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref x);

                m_pointBuffer.GetABC(0, ref y);

                // Stored so that RotAngles later falls back to these learned angles for axes
                // without a target.
                y.CopyTo(m_rotAngles, 0);

                StrokeEndPosition = GetExpectedStrokeEndPosition();

                NominalMeasurePoint = x;
                // Here the nominal angles are the raw learned ABC rather than the RotAngles
                // overlay that UpdateAxesList and Load use.
                NominalABC = y;

                // Must follow the NominalABC assignment, since both the transform and the tip
                // lookup read NominalABC.
                SetPartTransform();

                SetProbeTipInWristAngle();

                CommandArgs args = new CommandArgs(CommandArgsType.AxesChanged);
                TriggerUIWithArgs(args);

                m_status = CommandStatus.IsPointLearned;
                // The buffer is cleared so a later Compute(true) cannot reuse this point.
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                return true;
            }
            else
            {
                if (!m_RotTableCompleted)
                    return false;

                if (m_status == CommandStatus.WaitForRotaryTable)
                {
                    m_status = CommandStatus.IsPointLearned;
                }
                return true;
            }


        }

        /// <summary>
        /// Before the base trigger, it resets the part and feature transforms and picks the tip
        /// from the machine's current ABC in the work offset rather than the nominal angles.
        /// SetTempProbeTipInWristAngle may change that array in place.
        /// </summary>
        public override void Trigger()
        {
            
            double[] current = new double[3];
            current = GetCurrentABCInWorkOffset();

            SetTempResetPartTransform();

            SetTempProbeTipInWristAngle(current);

            base.Trigger();
        }

        /// <summary>
        /// Tests all six direction types against the probe vector in part coordinates. Casting 0..5
        /// to the direction type relies on the enum matching the index mapping in
        /// ComputePrimaryDirectionInFeatureCoord.
        /// </summary>
        public bool[] GetPrimaryDirectionsEnableArray()
        {
            SetPartTransform();

            bool[] arry = new bool[6];
            double[] primaryDirectionInFeature = new double[3];

            double[] probeInPart = new double[3];

            probeInPart = GetProbeVectorInPartCoordinates();


            for (int i = 0; i < 6; i++)
            {
                arry[i] = ComputePrimaryDirectionInFeatureCoord(
                    probeInPart, (Kinematics.PrimaryDirectionType)i, out primaryDirectionInFeature);
            }


            return arry;

        }

        /// <summary>
        /// Returns the projected vector for the stored PrimaryDirection whether or not that
        /// direction is enabled.
        /// </summary>
        public double[] GetPrimaryDirection()
        {
            SetPartTransform();
            double[] primaryDirectionInFeature = new double[3];

            double[] probeInPart = new double[3];

            probeInPart = GetProbeVectorInPartCoordinates();


            ComputePrimaryDirectionInFeatureCoord(probeInPart, m_primaryDirectionType, out  primaryDirectionInFeature);


            return primaryDirectionInFeature;
        }



        /// <summary>
        /// Types 0..2 give a positive unit vector along axis idx % 3, and 3..5 the negative one;
        /// e.g. idx 4 gives nm = -1 and axis 1, so {0, -1, 0}. Enabled only when the probe vector's
        /// angle to that direction lies in [5, 175].
        /// </summary>
        private bool ComputePrimaryDirectionInFeatureCoord(double[] ProbeVectorInPart, Kinematics.PrimaryDirectionType type, 
                                                              out double[] primaryDirectionInFeature)
        {
            double[] primaryDirectionInPart = new double[3];

            int idx = (int)type;

            int nm = (idx / 3) == 0 ? 1 : -1;
            int axis = idx % 3;
            primaryDirectionInPart[axis] = nm;

            //angle between 5 and 175
            primaryDirectionInFeature = new double[3];



            NCMath.VectorProjectPlane(ProbeVectorInPart, primaryDirectionInPart, ref primaryDirectionInFeature);

            double angle = NCMath.AngleBetween3D(ProbeVectorInPart, primaryDirectionInPart);


            // Rounding to 7 places lets near-boundary values pass, e.g. 4.99999999 rounds to 5.0
            // and is enabled.
            angle = Math.Round(angle, 7);
            bool bEnable = angle >= 5.0 && angle <= 175.0;

            return bEnable;
        }

        /// <summary>
        /// Resets both transforms and makes m_transform the reset part transform. Trigger and
        /// BuildExecutionQueue call it so moves are not built on the learned part transform;
        /// SetPartTransform restores it from NominalABC.
        /// </summary>
        private void SetTempResetPartTransform()
        {
            m_partTransform.Reset();
            m_featureTransform.Reset();

            m_partTransform.CopyTo(ref m_transform);
        }
        /// <summary>
        /// Rebuilds the part transform from a copy of NominalABC, clears the feature transform and
        /// makes m_transform the part transform.
        /// </summary>
        public override void SetPartTransform()
        {
            double[] abc = new double[3];

            NominalABC.CopyTo(abc, 0);

            // Build CONTACT transform - from active to feature (bestfit or CL)
            BuildPartTransform(abc);
            m_featureTransform.Reset();

            m_partTransform.CopyTo(ref m_transform);

        }

        /// <summary>
        /// Without a wrist the default tip is used. Otherwise the wrist slot must be 0..2 or an
        /// exception is thrown, and the tip is looked up at that angle plus the work offset.
        /// Example: wrist angle 90 with offset 10 selects the tip at 100.
        /// </summary>
        protected void SetTempProbeTipInWristAngle(double[] abc)
        {


            if (Core.MachineManager.NumWrists < 1)
            {
                m_tip = Core.TipManager.GetDefaultTip();

                return;
            }


            int wristAxisIndex = Core.MachineManager.GetWristAxisIndex();

            if (wristAxisIndex < 0 || wristAxisIndex > 2)
            {
                
                throw new Exception("Couldn't determine Wrist rotation axis");
            }

            // get WORK offset in Kinematic model frame
   
            abc[wristAxisIndex] += m_workOffset.gAxes.ABC[wristAxisIndex];


            m_tip = Core.TipManager.GetTip(abc[wristAxisIndex], true);
        }

        /// <summary>
        /// Selects the tip for the nominal wrist angle, not the machine's current one.
        /// </summary>
        public override void SetProbeTipInWristAngle()
        {
            double[] abc = new double[3];

            NominalABC.CopyTo(abc, 0);

            SetTempProbeTipInWristAngle(abc);

        }


        /// <summary>
        /// Compute(true) writes the learned values directly into the nominal point and angles, so
        /// nothing is copied here.
        /// </summary>
        public override void CopyLearnedToNominal()
        {
        }

        //Virtual Methods in CommandManager Layer 2
        public override bool Execute(bool suspend)
        {
            // On a sub-spindle the live stroke end must be close to the stored one. Otherwise the
            // mismatch is logged, the status becomes SafetyError, an out-of-tolerance collision
            // error is raised, and nothing is queued.
            if (Core.GlobalManager.IsSubSpindle)
            {
                double curStrokeEndPosition = this.GetCurrentStrokeEndPosition();
                if (!NCMath.CheckDoubleClosetoSame(curStrokeEndPosition, this.StrokeEndPosition))
                {
                    Bugout.WriteFile(DebugLevels.Release, "[MoveRotaryAxes-Execute] Current Stroke End W={0}, Command property W={1}",
                                                                         curStrokeEndPosition, StrokeEndPosition);

                    Status = CommandStatus.SafetyError;
                    Core.ErrorManager.AddError(Utilities.ErrorLevel.ProbeError, Utilities.FailureReason.CollisionOutOfToleranceRange, DisplayName);
                    return false;
                }
            }

            // The learn offset is refreshed only when the run will suspend after this command.
            if (suspend)
                GetLearnOffset();

            return BuildExecutionQueue(suspend, false);
        }


        /// <summary>
        /// Queues, in order: an approach move, the move to the safe point, axis rotations, an
        /// optional OEM re-move and an optional suspend. It runs them from the first request ID to
        /// the last and waits for the rotary table.
        /// </summary>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            if (suspendAfter) InitializeLastPosition();

            // While these moves are queued, m_transform holds the reset part transform, which
            // DebugTransform logs below.
            SetTempResetPartTransform();

            double[] tcp = new double[3];

            NominalMeasurePoint.CopyTo(tcp, 0);

            Bugout.WriteFile(DebugLevels.Release, "[MoveRotaryAxis]---Safe Position:{0}", tcp);


            int handle = -1;
            int id = -1;

            double[] commandAngles = new double[3];
            double[] currentPosition = new double[3];
            double[] currentABC = new double[3];
            double[] abc = new double[3];
            double[] moveTo = new double[3] { 0, 0, 0 };

            GetCurrentPosition(ref currentPosition, ref currentABC);
            Bugout.WriteFile(DebugLevels.Release, "[MoveRotaryAxis]---Get current Position:{0}", currentPosition);
            GetCurrentABCPosition(ref abc);

            currentPosition.CopyTo(moveTo, 0);
            double[] dirc = new double[3];
            // dirc is the unit direction from the current position to the safe point.
            NCMath.vminus(3, tcp, moveTo, ref dirc);
            NCMath.normalize(3, ref dirc);

            List<double> absList = m_tip.TipDirection.Select(c => Math.Abs(c)).ToList();
            // Picks the tip direction's largest-magnitude component; on a tie IndexOf takes the
            // first.
            int maxAxisIndex = absList.IndexOf(absList.Max());

            // When the path runs along the tip direction, the first move changes only the dominant
            // axis; otherwise every other axis moves first. Example: tip (0,0,-1), current
            // (0,0,100), target (50,0,20) gives dot > 0 and first move (0,0,20). Target (50,0,150)
            // gives dot < 0 and first move (50,0,100).
            if (NCMath.dot(3, m_tip.TipDirection, dirc) >= 0)
            {
                moveTo[maxAxisIndex] = tcp[maxAxisIndex];
            }
            else
            {

                tcp.CopyTo(moveTo, 0);
                moveTo[maxAxisIndex] = currentPosition[maxAxisIndex];
            }

            Bugout.WriteFile(DebugLevels.Release, "[MoveRotaryAxis]---1-Move to:{0}", moveTo);
            Bugout.WriteFile(DebugLevels.Release, "[MoveRotaryAxis]---2-Move to:{0}", tcp);
            DebugTransform(m_transform, "");

            handle = CreateMoveRequest(moveTo, "", "");
            id = CreateMoveRequest(tcp, "", "");
            // handle marks the start of the queue; if the first request was not created but the
            // second was, the queue starts at the second.
            if (handle < 0 && id > 0) handle = id;



            // Zeroed here and read after the axis loop to decide whether there is any rotary-table
            // move to wait for.
            m_RotTableMoveNumber = 0;
            if (m_MoveRotAxesList != null && m_MoveRotAxesList.Count > 0)
            {

                IEnumerator<RotaryAxisData> rtData = m_MoveRotAxesList.GetEnumerator();
                while (rtData.MoveNext())
                {
                    RotaryAxisData rt = rtData.Current;
                    // The mapped axis ID minus 6 gives the abc slot, so mapped IDs must be 6..8.
                    int axis = (int)(rt.AxisDef.MaptoNCGAxisID) - 6;



                    if (rt.AxisDef.KinematicsType == Kinematics.AxisType.Rotary)
                    {
                        // A move is queued only when the current angle differs exactly from the
                        // target. id then holds the last request queued, and axes of other
                        // kinematic types are skipped.
                        if (abc[axis] != rt.TargetValue)
                            id = CreateMoveRotaryTableRequest(rt.AxisName, rt.TargetValue,
                                                             "", "");
                    }
                    else if (rt.AxisDef.KinematicsType == Kinematics.AxisType.Wrist)
                    {
                        if (abc[axis] != rt.TargetValue)
                            id = CreateMoveWristRequest(rt.AxisName, rt.TargetValue,
                                                             MachineAxesEnum.undefine, 0.0);
                    }

                }

               
            }



            if (Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.Pelvofen)
            {
                // For this OEM type, the probe is sent to the safe point again after the
                // rotations.
                id = CreateMoveRequest(tcp, "", "");
            }

            // The suspend request is queued last, so it becomes the end of the queue.
            if (suspendAfter)
                id = CreateSuspendRequest();

            // With no rotary-table move counted, the rotation is treated as already complete, so
            // Compute(false) succeeds without waiting.
            m_RotTableCompleted = (m_RotTableMoveNumber == 0);

            ExecuteQueue(handle, id, CommandStatus.WaitForRotaryTable, true);

            return true;
        }

        /// <summary>
        /// True unless the named axis's current value exactly equals the target; axes other than A,
        /// B and C always report true.
        /// </summary>
        private bool NeedMove(MachineAxes srcObj, RotaryAxisData targetObj)
        {
            bool needMove = true;

            switch(targetObj.AxisName)
            {
                case MachineAxesEnum.A:
                    if (srcObj.A == targetObj.TargetValue)
                        needMove = false;
                    break;
                case MachineAxesEnum.B:
                   
                    if (srcObj.B == targetObj.TargetValue)
                        needMove = false;
                    break;
                case MachineAxesEnum.C:
                    if (srcObj.C == targetObj.TargetValue)
                        needMove = false;
                    break;
            }

            return needMove;
        }

        /// <summary>
        /// Axis data goes through UpdateAxesList, so the clone owns separate copies and recomputes
        /// its NominalABC from them.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager programsManager = Core.ProgramsManager;
            CommandMoveRotaryAxes cmd = programsManager.CreateCommand(Type, false, false, m_tip) as CommandMoveRotaryAxes;

            CloneCommand(cmd);

            cmd.NominalMeasurePoint = this.NominalMeasurePoint;
            cmd.StrokeEndPosition = this.StrokeEndPosition;
            cmd.PrimaryDirection = this.PrimaryDirection;

            if (m_MoveRotAxesList != null && m_MoveRotAxesList.Count > 0)
                cmd.UpdateAxesList(m_MoveRotAxesList);


            return cmd;
        }



        /// <summary>
        /// Axes are written as Axis_0..Axis_n under a RotaryAxes element whose Count attribute
        /// gives their number. The element is omitted when the list is empty, so Load skips the
        /// axis section for such files.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XMLUtilities.AddAttribute(xmlDoc, xmlParent as XmlElement, "DisplayName", DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, xmlParent as XmlElement, "UsedFeatureIndex", m_FeatureIndex, true);

            XMLUtilities.CreateElement(xmlDoc, xmlParent, "SafePosition", "value", m_nominal.Position);

            XMLUtilities.CreateElement(xmlDoc, xmlParent, "StrokePosition", "value", StrokeEndPosition);

            XMLUtilities.CreateElement(xmlDoc, xmlParent, "Comment", "Context", m_strComment);
            
            if (m_MoveRotAxesList != null && m_MoveRotAxesList.Count > 0)
            {
                XmlElement rtParent = XMLUtilities.CreateElement(xmlDoc, xmlParent, "RotaryAxes", "Count", m_MoveRotAxesList.Count);
                IEnumerator<RotaryAxisData> rtData = m_MoveRotAxesList.GetEnumerator();
                int index = 0;
                while (rtData.MoveNext())
                {
                    RotaryAxisData rt = rtData.Current;
                    XmlElement axes = XMLUtilities.CreateElement(xmlDoc, rtParent, String.Format("Axis_{0}", index++));
                    XMLUtilities.AddAttribute(xmlDoc, axes, "Type", rt.AxisDef.KinematicsType.ToString(), true);
                    XMLUtilities.AddAttribute(xmlDoc, axes, "Name", rt.AxisName.ToString(), true);
                    XMLUtilities.AddAttribute(xmlDoc, axes, "Angle", rt.TargetValue, true);
                }
            }

            XMLUtilities.AddAttribute(xmlDoc, xmlParent as XmlElement, "PrimaryDirection", this.PrimaryDirection.ToString(), true);
            
        }

        /// <summary>
        /// Reads back what Save writes; Enum.Parse throws on Type, Name or PrimaryDirection text
        /// that is not a valid member.
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double[] arrayPosT = new double[3];


            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName",ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SafePosition", "value", ref arrayPosT);

            double stroke;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "StrokePosition", "value",out stroke);

            StrokeEndPosition = stroke;

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Comment", "Context", out m_strComment);
           
           
            // This one array is also assigned as the SafePosition of every loaded axis.
            m_nominal.Position = arrayPosT;

            int count = 0;
            string axisTypeStr = string.Empty;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "RotaryAxes", "Count", out count) && count > 0)
            {
                XmlElement rtParent = XMLUtilities.GetElement(xmlDoc, xmlParent, "RotaryAxes");
                List<RotaryAxisData> axesList = new List<RotaryAxisData>();
                for (int index = 0; index < count; index++)
                {

                    Kinematics.AxisDef axisDef = new Kinematics.AxisDef();
                    XmlElement axis = XMLUtilities.GetElement(xmlDoc, rtParent, String.Format("Axis_{0}", index));

                    XMLUtilities.GetAttribute(xmlDoc, axis, "Type", ref axisTypeStr);
                    // axisTypeStr is reused for the Name attribute below. The saved axis name is
                    // parsed into MaptoNCGAxisID.
                    axisDef.KinematicsType = (Kinematics.AxisType)Enum.Parse(typeof(Kinematics.AxisType), axisTypeStr);
                    XMLUtilities.GetAttribute(xmlDoc, axis, "Name", ref axisTypeStr);
                    axisDef.MaptoNCGAxisID = (Kinematics.MachineAxesEnum)Enum.Parse(typeof(Kinematics.MachineAxesEnum), axisTypeStr);
                    RotaryAxisData rtAxisData = new RotaryAxisData(axisDef);
                    XMLUtilities.GetAttribute(xmlDoc, axis, "Angle", ref rtAxisData.TargetValue);

                    rtAxisData.SafePosition = arrayPosT;

                    axesList.Add(rtAxisData);

                }

                // Make sure Wrist axes appear first in the list, followed by Rotary axes
                m_MoveRotAxesList = axesList.Where(p => p.AxisDef.KinematicsType == Kinematics.AxisType.Wrist).ToList();
                // Axes of any kinematic type other than Wrist or Rotary are dropped here.
                m_MoveRotAxesList.AddRange(axesList.Where(p => p.AxisDef.KinematicsType == Kinematics.AxisType.Rotary));

                NominalABC = RotAngles;
            }

            string strmPrimaryDirection = null;
            // Older files have no PrimaryDirection attribute, so the current value is kept.
            if (ProgramsManager.LoadedFileVersion > 231)
            {
                XMLUtilities.GetAttribute(xmlDoc, xmlParent, "PrimaryDirection", ref strmPrimaryDirection);
                this.PrimaryDirection = (Kinematics.PrimaryDirectionType)Enum.Parse(typeof(Kinematics.PrimaryDirectionType), strmPrimaryDirection);
            }


        }

        /// <summary>
        /// On a sub-spindle, fails when this command's stroke end differs exactly from that of the
        /// first MoveRotaryAxes command in the current program; otherwise it returns the default
        /// enum value.
        /// </summary>
        public override Utilities.CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            if (Core.GlobalManager.IsSubSpindle)
            {
                Program mainSubProgram = ProgramsManager.GetCurrentProgram();
                List<Command> cmds = mainSubProgram.getCommandsByType(Utility.NC.Metrology.CommandType.MoveRotaryAxes);

                if(cmds.Count > 0)
                {
                    CommandMoveRotaryAxes cp_move_norm = cmds[0] as CommandMoveRotaryAxes;

                    Bugout.WriteFile(DebugLevels.Release, "[MoveRotaryAxes - TestParameters] W in NCG Program = {0}, Current Command W={1}",
                                                                         cp_move_norm.StrokeEndPosition, this.StrokeEndPosition);

                    if (cp_move_norm.StrokeEndPosition != this.StrokeEndPosition)
                        return Utilities.CommandTestFailure.MoveRotaryAxesStrokeError;

                }
               
            }

            return default(Utilities.CommandTestFailure);
        }


        /// <summary>
        /// Returns 0.0 when there is no MachineManager.
        /// </summary>
        public double GetCurrentStrokeEndPosition()
        {
            
            double strokeEndPostion = 0.0;

           

            MachineManager mngr = Core.MachineManager;


            if (mngr != null)
            {
                strokeEndPostion = mngr.GetCurrentStrokeEndPosition();
            }

            return strokeEndPostion;
        }

        /// <summary>
        /// Returns 0.0 when there is no MachineManager; Compute(true) stores this value as
        /// StrokeEndPosition.
        /// </summary>
        public double GetExpectedStrokeEndPosition()
        {
            double strokeEndPostion = 0.0;



            MachineManager mngr = Core.MachineManager;


            if (mngr != null)
            {
                strokeEndPostion = mngr.GetExpectedStrokeEndPosition();
            }


            return strokeEndPostion;
        }

    }
}
