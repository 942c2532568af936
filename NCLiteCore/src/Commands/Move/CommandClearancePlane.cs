/*
 * Learns a safety clearance plane from one probed point. StartLearn sets up a single learn point,
 * Learn(0) queues one counter read through the execute manager, and Compute with learning true
 * turns the buffered uncompensated point into a plane height along the transformed tip normal,
 * keeping the point as the nominal position. GetSafeHeight then reports that height. Execution
 * queues no motion: BuildExecutionQueue only marks the command built. Save and Load keep the face,
 * height and nominal tip position as child elements of the parent node.
 */
using System;
using System.Linq;
using System.Xml;

using Garrolor.Software.NCGage.HelperLib;

using NCLiteCore.Features;

using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;

using MATH = NCLiteCore.MathRoutines.NCMath;

namespace NCLiteCore.Commands.Move
{
    public class CommandClearancePlane : CommandFeature
    {
        public CommandClearancePlane(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID,tip)
        {
            m_commandType = ctype;
            // plane feature for safe movements
            // contains x, y, and z position
            m_nominal = new NCLiteCore.Features.FeaturePlane();
            m_categoryType = CommandType.CATEGORY_MOVE;

            // Learning starts with no current point; StartLearn later sets the index to 0 and the
            // total to 1.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            // One message and one learn point type, matching the single point StartLearn asks for.
            m_learningMessages = new string[1];
            m_learningMessages[0] = GlobalResource.StringRes.MSG_LEARN_CLEARANCE_PLANE;
            m_learnPointType = new LearnPointType[1];
            m_learnPointType[0] = LearnPointType.saftey_point;
            m_needMonitorRunning = false;
        }

        public override double GetSafeHeight()
        {
            // Reports the height learned in Compute or read in Load, not a value taken from the
            // current machine position.
            return m_clearancePlane.Height;
        }

        public override bool StartLearn()
        {
            GetLearnOffset();

            CommonStartLearn();

            m_currentLearnPoint = 0;
            m_totalLearnPoints = 1;

            TriggerUI();
            return true;

        }

        public override bool LearnMeasure()
        {
            // Takes no reading itself; it only refreshes the UI and returns false, the reading
            // being queued by Learn(0).
            TriggerUI();
            return false;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            return CommandTestFailure.PASSED;
        }

        public override void SetLearnClearancePlane()
        {
            // note, this has valid orientation, but does require a probe offset
            // to offset the learn from the center of tip.
            m_useClearancePlane = false;
        }

        public override bool Learn(int step)
        {
            m_learningStep = step;
            m_status = CommandStatus.READY;

            // build the learn for this command
            if (step == 0)
            {
                // Only step 0 queues work: a counter read whose request id is passed as both first
                // and last entry, so the queue holds that one request.
                int read = CreateReadCounterRequest(false);
                m_executeManager.Execute(read, read);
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
                // Returns false until the counter read has put at least one point in the buffer,
                // leaving the status unchanged.
                if (m_numPointsInBuffer < 1) return false;

                double[] uncomp_pt = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref uncomp_pt);

                double[] probe_vec = m_tip.NormalVector;
                // The tip normal goes through m_transform.aaforw before use, so the height is
                // measured along the transformed direction.
                m_transform.aaforw(false, probe_vec, ref probe_vec);
               

                // Height is the dot product of that direction with the uncompensated point; a
                // direction of (0, 0, 1) and a point of (10, 20, 55) give a height of 55.
                m_clearancePlane.Height = MATH.dot(3, probe_vec, uncomp_pt);
                m_nominal.Position = uncomp_pt;


                // Clearing the count and buffer makes a later learning Compute return false until
                // a new point is read.
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                CommandArgs e = new CommandArgs(CommandArgsType.FeatureComputed);
                TriggerUIWithArgs(e);
            }
            // Reached on both paths, so a non-learning Compute always reports success and marks
            // the command built.
            m_status = CommandStatus.BUILT;
            return true;
        }

        public override void CopyLearnedToNominal()
        {
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // No moves are queued; the command's effect comes through GetSafeHeight.
            m_status = CommandStatus.BUILT;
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
            CommandFeature copy = pm.CreateCommand(this.Type, false,false,m_tip) as CommandFeature;

            copy.Comment = this.Comment;
            // Only the comment and height carry over; face and nominal tip position keep the new
            // command's values.
            copy.ClearancePlaneHeight = m_clearancePlane.Height;
            return copy;
        }

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Each value goes into its own child element of the parent, found again by Load under
            // the same element and attribute names.
            SaveCommons(xmlDoc, xmlParent);

            // Real save

            // clearance plane
            XmlElement elronLinePlane = null;
            elronLinePlane = xmlDoc.CreateElement("ClearancePlane");
            xmlParent.AppendChild(elronLinePlane);
            XMLUtilities.AddAttribute(xmlDoc, elronLinePlane, "Face", m_clearancePlane.Face.ToString(), true);

            // height
            elronLinePlane = xmlDoc.CreateElement("Height");
            xmlParent.AppendChild(elronLinePlane);
            XMLUtilities.AddAttribute(xmlDoc, elronLinePlane, "Value", m_clearancePlane.Height, true);

            elronLinePlane = xmlDoc.CreateElement("TipPos");
            xmlParent.AppendChild(elronLinePlane);
            XMLUtilities.AddAttribute(xmlDoc, elronLinePlane, "Nominal", m_nominal.Position, true,3);

        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

            // Real load
            string str = "";

            // clearance plane
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "ClearancePlane", "Face", out str))
            {
                // Enum.Parse throws if the stored text is not a MeasurementFace name; the parsed
                // face is also applied to the command's Face property.
                m_clearancePlane.Face = (MeasurementFace)Enum.Parse(typeof(MeasurementFace), str);

                Face = m_clearancePlane.Face;
            }

            // height
            string decimalString = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            double val;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Height", "Value", out val))
                m_clearancePlane.Height = val;
            double[] val1 = new double[3];

            // TipPos is read only for files saved above version 242; for older files the nominal
            // position stays as constructed.
            if (ProgramsManager.LoadedFileVersion > 242)
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "TipPos", "Nominal", ref val1))
                    m_nominal.Position = val1;
            }
        }
        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_OK_TO_SAVE; }
        }
        protected override void SetWorkFace() 
        {
           
        }
    }
}
