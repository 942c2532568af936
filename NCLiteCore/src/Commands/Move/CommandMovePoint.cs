/*
 * Learns and replays a move to a point. Learning reads one counter position, stores it as the
 * actual position and builds the part and feature transforms from it. BuildExecutionQueue rebuilds
 * the transforms from the nominal position, queues a move to an intermediate point chosen from the
 * current Z, then a second move and an optional suspend, and hands the queue to the execute
 * manager. Compute outside learning waits on m_moveCompleted before marking the command built.
 * Save and Load persist the nominal position.
 */
using System;
using System.Xml;

using Garrolor.Software.NCGage.HelperLib;

using NCLiteCore.Features;

using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;

using MATH = NCLiteCore.MathRoutines.NCMath;

namespace NCLiteCore.Commands.Move
{
    public class CommandMovePoint : CommandFeature
    {
        
        public CommandMovePoint(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID,tip)
        {
            m_nominal = new NCLiteCore.Features.FeaturePoint();
            // Nominal and actual are both points: learning fills the actual position, while the
            // nominal position drives BuildExecutionQueue and persistence.
            m_actual = new NCLiteCore.Features.FeaturePoint();
            
            m_commandType = ctype;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 1;
            m_numLevels = 1;

            // The type ends up COMMAND_MOVE_POINT whatever ctype is passed, since this replaces
            // the value set above.
            m_commandType = CommandType.COMMAND_MOVE_POINT;

            m_status = CommandStatus.LEARNING;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[1];
            m_learningMessages[0] = GlobalResource.StringRes.MSG_LEARN_MOVE_POINT;
            m_learnPointType = new LearnPointType[1];
            m_learnPointType[0] = LearnPointType.saftey_point;
            m_needMonitorRunning = true;
        }

        public override bool StartLearn()
        {
            GetLearnOffset();
            CommonStartLearn();

            m_currentLearnPoint = 0;
            // One learn point, matching the single message and learn point type set in the
            // constructor.
            m_totalLearnPoints = 1;

            TriggerUI();
            return true;

        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure fail = CommandTestFailure.PASSED;

            return fail;
        }

        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = true;
        }

        public override bool LearnMeasure()
        {
            TriggerUI();
            return false;
        }

        public override bool Learn(int step)
        {
            m_learningStep = step;

            // build the learn for this command
            if (step == 0)
            {
                // Only step 0 queues a counter read, passed as both start and end of a one-request
                // queue.
                int read = CreateReadCounterRequest(false);
                m_executeManager.Execute(read, read);
            }

            // The status becomes READY after any read is queued, on every step.
            m_status = CommandStatus.READY;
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
                // Returns false until at least one point is buffered.
                if (m_numPointsInBuffer < 1) return false;

                double[] uncomp_pt = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref uncomp_pt);
                // The learned point becomes the actual position and, after the part transform is
                // set, the origin of the feature transform.
                m_actual.Position = uncomp_pt;

                SetPartTransform();

                BuildFeatureTransform(uncomp_pt);

                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();
                // CopyLearnedToNominal has an empty body here, so learning leaves
                // m_nominal.Position as it was.
                CopyLearnedToNominal();
                m_status = CommandStatus.BUILT;
                CommandArgs e = new CommandArgs(CommandArgsType.FeatureComputed);
                TriggerUIWithArgs(e);
            }
            else
            {
                // Outside learning, false is returned and the status kept until m_moveCompleted,
                // cleared when moves are queued, is true again.
                if (!m_moveCompleted)
                {
                    return false;
                }
                m_status = CommandStatus.BUILT;
            }
            return true;
        }

        public override void CopyLearnedToNominal()
        {
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            if (suspendAfter)
                InitializeLastPosition();

            SetPartTransform();
            BuildFeatureTransform(m_nominal.Position);

            double[] pos = new double[3];
            double[] zPos = new double[3];
            double[] world = new double[3];
            double[] zeroPos = new double[3];

            // world receives the current position; its Z alone decides which intermediate point is
            // used.
            GetCurrentPosition(ref world, ref zPos);
            // We need to do a move to safe Z-heght in as few moves as possible. We chose Z0.
            // 1st check to see if we are above or below the part. If below, we move in Z first.
            // if above, we move in X,Y first.

            if (world[2] <= 0)
            {
                // At or below Z 0, X and Y are kept and Z goes to 0: from (10, 20, -5) the
                // intermediate point is (10, 20, 0).
                zeroPos[0] = world[0];
                zeroPos[1] = world[1];
                zeroPos[2] = 0.0f;
            }
            else
            {
                // Above Z 0, Z is kept and X and Y go to 0: from (10, 20, 15) the intermediate
                // point is (0, 0, 15).
                zeroPos[0] = 0.0f;
                zeroPos[1] = 0.0f;
                zeroPos[2] = world[2];
            }

            int move = CreateMoveRequest(zeroPos, "", "");



            int target = CreateMoveRequest(pos, "", "");

            if (suspendAfter)
                target = CreateSuspendRequest();

            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            // A negative id means the first move request was not created; the command is then
            // marked built and the UI told, with nothing executed.
            if (move < 0)
            {
                m_status = CommandStatus.BUILT;
                CommandArgs e = new CommandArgs(CommandArgsType.FeatureComputed);
                TriggerUIWithArgs(e);
            }
            else
            {
                // Cleared before Execute so the non-learning Compute returns false until the flag
                // is set again.
                m_moveCompleted = false;
                // build the execution request, notify manager we are done building.
                m_status = CommandStatus.EXECUTING;
                m_executeManager.Execute(move, target);
            }

            return true;
        }

        public override bool Execute(bool suspend)
        {
            if (suspend)
                GetLearnOffset();

            return BuildExecutionQueue(suspend,false);
        }

        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            CommandFeature copy = pm.CreateCommand(this.Type, false, false, m_tip) as CommandFeature;
            // The copy gets this command's nominal point and comment.
            copy.NominalMeasurePoint = this.NominalMeasurePoint;
            copy.Comment = this.Comment;

            return copy;
        }

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            SaveCommons(xmlDoc, xmlParent);

            // Real save

            // Position
            XmlElement elron = null;
            elron = xmlDoc.CreateElement("Position");
            xmlParent.AppendChild(elron);

            // The position is written as three values, read back by Load into m_nominal.Position.
            XMLUtilities.AddAttribute(xmlDoc, elron, "value", m_nominal.Position, true,3);
        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

            // Real load
            double[] val = new double[3];
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Position", "value", ref val))
                m_nominal.Position = val;
        }

        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_OK_TO_SAVE; }
        }
    }
}
