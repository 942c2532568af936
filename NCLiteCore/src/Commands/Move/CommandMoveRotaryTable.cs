/*
 * Moves to a safe position and then turns the enabled rotary table axes to stored angles. Learning
 * takes one reading at step 10, whose position and ABC values become the nominal point and ABC.
 * BuildExecutionQueue compares the current Z in work coordinates with the nominal Z to choose the
 * approach moves, appends one rotate request per enabled axis and an optional suspend, then runs
 * the queue. Compute outside learning waits on m_RotTableCompleted. The enable flags and rotation
 * angles are shared by building, cloning and persistence, which writes them with the safe
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Kinematics;

using Garrolor.Software.NCGage.HelperLib;

using HelperLib.Constant;

using Utilities;
using Utilities.EventArgs;

using Utility.NC.Metrology;

using NCLiteCore.Features;

using MATH = NCLiteCore.MathRoutines.NCMath;


namespace NCLiteCore.Commands.Move
{
    public class CommandMoveRotaryTable : CommandFeature

    {
        /// <summary>
        /// One enable flag per rotary axis, from RotAxis1 onward; BuildExecutionQueue rotates only
        /// the enabled axes.
        /// </summary>
        private bool[] m_axesEnable = new bool[3];
        public bool[] RotAxesEnable
        {
            get { return m_axesEnable; }
            // The setter copies values into the existing three-element array, so a longer array
            // throws and the caller's array is not kept; the getter hands out the field itself.
            set { value.CopyTo(m_axesEnable, 0); }
        }

        public double RotarySpeed
        {
            // Reads and writes the rotation speed held in m_motion.
            get { return m_motion.m_rotationSpeed; }
            set { m_motion.m_rotationSpeed = value; }
        }
      
        public CommandMoveRotaryTable(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID,tip)
        {
            m_commandType = ctype;

            m_nominal = new NCLiteCore.Features.FeaturePoint();

            // The learn point index and total start at 0 and 1 here, and StartLearn leaves the
            // total unchanged.
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 1;
            // Two messages but a single learn point type.
            m_learningMessages = new string[2];
            m_learningMessages[0] = GlobalResource.StringRes.MSG_FEATURE_FRAME_LEARN1;
            m_learningMessages[1] = GlobalResource.StringRes.PCD_ADD_COMMAND;
            m_learnPointType = new LearnPointType[1];
            m_learnPointType[0] = LearnPointType.saftey_point;
            m_needMonitorRunning = true;
        }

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
            // Measuring goes straight to learn step 10, the only step that queues a reading.
            return Learn(10);  // point 1 learning
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure fail = CommandTestFailure.PASSED;

            return fail;
        }

        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }

        public override bool Learn(int step)
        {
            m_learningStep = step;

            m_status = CommandStatus.READY;

            DetermineAxes();
            // DetermineAxes runs first; if ClearanceAndFaceOkay then fails, false is returned with
            // nothing queued, though the status is already READY.
            if (!ClearanceAndFaceOkay())  // one of the settings is wrong, can't continue
                return false;

            int read = -1;
            int read1 = -1;

            switch (step)
            {
                case 10:
                    // read and read1 hold the same id, making a one-request queue.
                    read1 = read = CreateReadCounterRequest(false);
                    m_executeManager.Execute(read, read1);
                    break;
            }
            return true;
        }

        public override bool ComputeGeometry(bool learning)
        {
            // nothing to compute
            return true;
        }
       
        public override bool Compute(bool learning)
        {
            if (learning)
            {
                if (m_numPointsInBuffer < 1)
                    return false;

                double[] uncomp_pt = new double[3];
                double[] abc = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref uncomp_pt);
                // Besides the position, the ABC values of the same buffered point are read and
                // kept as NominalABC.
                m_pointBuffer.GetABC(0, ref abc);

                NominalMeasurePoint = uncomp_pt;
                NominalABC = abc;

                // The UI is notified before the buffer is cleared; learning returns here without
                // changing the status.
                CommandArgs e = new CommandArgs(CommandArgsType.FeatureComputed);
                TriggerUIWithArgs(e);

                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                return true;
            }


            // Outside learning, false is returned until m_RotTableCompleted, cleared when the
            // queue is built, is true again.
            if (!m_RotTableCompleted)
                return false;

            // Only an executing command becomes BUILT; other states are kept, and the buffer is
            // still cleared.
            if (m_status == CommandStatus.EXECUTING)
            {
                m_status = CommandStatus.BUILT;
            }

            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return true;
        }
        public override void CopyLearnedToNominal()
        {
        }

        public override bool Execute(bool suspend)
        {
            if (suspend)
                GetLearnOffset();

            return BuildExecutionQueue(suspend,false);
            
        }

       
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            if (suspendAfter)
                InitializeLastPosition();

            double[] safePos = new double[3];

            // safePos is a copy, so changing its Z below leaves m_nominal.Position intact.
            MATH.vcopy(3, m_nominal.Position, ref safePos);

            int move = -1;
            int target = -1;
            bool error = false;
            // z clearance check, move in z if above nominal     
            double zDist = safePos[2];
            double current_z = zDist;

            MachineManager mm = Core.MachineManager;

            if (mm.IsConnected())
            {
                MachineAxes curAxes = new MachineAxes();
                mm.GetCounters(ref curAxes);

                // current_z is the Z counter moved into work coordinates: the probe offset Z is
                // added, measured if the tip is calibrated and nominal otherwise, then the work
                // offset Z is subtracted.
                current_z = curAxes.Z;

                if (m_tip != null)
                {
                    double[] probe_offset = new double[3];
                    if (m_tip.IsCalibrated)
                        probe_offset = m_tip.Probe_Offset_Measured;
                    else probe_offset = m_tip.Probe_Offset_Nominal;

                    // add offset from tip base or vertical tool
                    current_z += probe_offset[2];
                }
                else error = true;

                if (m_workOffset != null)
                    current_z -= m_workOffset.gAxes.Z;
                else
                    error = true;
            }
            else error = true;

            if (error)
            {
                // not moving to the cof is intentional so that the split machine 
                // does not get confused about potential target moves downstream
                // need only to express the destination axes in the same coordinate system
                // CMM or DRO position values will be in the WCS
                move = target = CreateMoveRequest(safePos, "", "");
            }
            else
            {
                // Example: Z counter 100, probe offset Z -20 and work offset Z 30 give current_z
                // 50; with a nominal Z of 40 the machine goes to the nominal X, Y at Z 50, then to
                // Z 40.
                if (current_z > zDist)
                {
                    // if we are above the clearance plane, move get there first
                    // then move to the nominal position. This does reduce efficiency somewhat
                    // as it requires the machine to be in the rotary table coordinate space

                    double oldz = safePos[2];

                    safePos[2] = current_z;

                    move = CreateMoveRequest(safePos, "", "");

                    safePos[2] = oldz;

                    target = CreateMoveRequest(safePos, "", "");
                }
                else
                {
                    // At or below the nominal height, Z alone rises to zDist first, then the move
                    // to the full safe position follows.
                    move = CreateOneAxisMoveRequest(MachineAxesEnum.Z, zDist);
                    target = CreateMoveRequest(safePos, "", "");
                }
            
                // If the first request was not created, the queue starts at the target move,
                // provided its id is above 0.
                if (move < 0 && target > 0)
                    move = target;
            }

            m_RotTableMoveNumber = 0;


            for (int i = 0; i < 3; ++i)
            {
                if (m_axesEnable[i])
                {
                    // The axis is found by offsetting from RotAxis1, so indices 0, 1 and 2 map to
                    // RotAxis1 and the two enum values after it; each rotate request becomes the
                    // new last entry.
                    MachineAxesEnum axis = (MachineAxesEnum)((int)MachineAxesEnum.RotAxis1 + i);
                    target = CreateRotateAxisRequest(axis, m_rotAngles[i]);
                }
            }

            if (suspendAfter)
                target = CreateSuspendRequest();


            // Cleared before the queue runs so Compute returns false until the flag is set again.
            m_RotTableCompleted = false;

            ExecuteQueue(move, target, CommandStatus.EXECUTING, true);
            return true;
        }

       
       

        /// <summary>
        /// Virtual so a derived class can change how each axis rotation is requested; here it makes
        /// a rotary table move with empty text arguments.
        /// </summary>
        protected virtual int CreateRotateAxisRequest(MachineAxesEnum axis, double target)
        {
            return CreateMoveRotaryTableRequest(axis, target, "", "");
        }

        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            NCLiteCore.Commands.Move.CommandMoveRotaryTable copy = pm.CreateCommand(this.Type, false,false, m_tip) as CommandMoveRotaryTable;

            CloneCommand(copy);
            copy.RotAngles = m_rotAngles;
            // Goes through the RotAxesEnable setter, so the copy gets its own array with the same
            // flags.
            copy.RotAxesEnable = m_axesEnable;
            copy.NominalMeasurePoint = this.NominalMeasurePoint;

            return copy;
        }



        public void MakeTransform(double[] zeroPoint, double[] rotaryAngles)
        {
            
            if (!m_transformBuilt)
            {

            }
        }


        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // DisplayName and UsedFeatureIndex are written as attributes on the parent itself,
            // with no SaveCommons call, and Load reads them back the same way.
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "DisplayName", this.DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "UsedFeatureIndex", m_FeatureIndex, true);
         
            // Real save
           
            // describe the type of table being used
            XmlElement elron = null;


            // Rotation
            elron = xmlDoc.CreateElement("Rotation");
            xmlParent.AppendChild(elron);
            // Rotation holds the three angles and the three enable flags, each written as three
            // entries.
            XMLUtilities.AddAttribute(xmlDoc, elron, "value", this.RotAngles, true, 3);
            XMLUtilities.AddAttribute(xmlDoc, elron, "Enable", this.RotAxesEnable, true, 3);
            // Position
            
            elron = xmlDoc.CreateElement("SafePosition");
            xmlParent.AppendChild(elron);
            XMLUtilities.AddAttribute(xmlDoc, elron, "value", m_nominal.Position, true, 3);
        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            XmlElement elron = null;

            double[] val1 = new double[3];

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);
            // Real load

            // Rotation and work planes
            elron = XMLUtilities.GetElement(xmlDoc, xmlParent, "Rotation");
            // Angles and enable flags are read as three values each and applied through the
            // property setters.
            XMLUtilities.GetAttribute(xmlDoc, elron, "value", ref val1, 3);
            RotAngles = val1;
            bool[] val2 = new bool[3];
            XMLUtilities.GetAttribute(xmlDoc, elron, "Enable", ref val2, 3);
            RotAxesEnable = val2;

            // Position
            elron = XMLUtilities.GetElement(xmlDoc, xmlParent, "SafePosition");
            // The safe position, read as three values, becomes m_nominal.Position, the target
            // BuildExecutionQueue moves to.
            XMLUtilities.GetAttribute(xmlDoc, elron, "value", ref val1, 3);
            m_nominal.Position = val1;
        }

        public override string FinalGuideMessage
        {
            get { return  GlobalResource.StringRes.MSG_OK_TO_SAVE; }
        }
    }
}
