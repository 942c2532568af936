/*
 * Learns a cylindrical clearance zone from two probed points, one giving a height and one a
 * diameter. StartLearn sets two learn points, Learn(0) queues a counter read, and Compute with
 * learning true, once both points are buffered, takes the height from one coordinate of the first
 * point and the diameter from another coordinate of the second. GetSafeHeight reports the learned
 * height, while execution queues no motion and only marks the command built. Save and Load keep
 * height and diameter as separate child elements.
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
    public class CommandCylinderClearancePlane : CommandFeature
    {
        public CommandCylinderClearancePlane(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_categoryType = CommandType.CATEGORY_MOVE;
            m_commandType = ctype;
            // plane feature for safe movements
            // contains x, y, and z position
            m_nominal = new NCLiteCore.Features.FeaturePlane();


            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            // Two learn points with their own prompts, the first for the height and the second for
            // the diameter.
            m_learningMessages = new string[2];
            m_learningMessages[0] = GlobalResource.StringRes.MSG_LEARN_CYLINDER_CLEARANCE_PLANE_HEIGHT;
            m_learningMessages[1] = GlobalResource.StringRes.MSG_LEARN_CYLINDER_CLEARANCE_PLANE_DIAMETER;
            m_learnPointType = new LearnPointType[2];
            m_learnPointType[0] = LearnPointType.saftey_point;
            m_learnPointType[1] = LearnPointType.saftey_point;
            m_needMonitorRunning = false;
        }

        public override double GetSafeHeight()
        {
            return m_clearancePlane.Height;
        }

        public override bool StartLearn()
        {
            GetLearnOffset();

            CommonStartLearn();

            m_currentLearnPoint = 0;
            // Compute needs both points in the buffer before it stores anything.
            m_totalLearnPoints = 2;

            TriggerUI();
            return true;
        }

        public override bool LearnMeasure()
        {
            // Takes no reading itself; it refreshes the UI and returns false.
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
                // Only step 0 queues a counter read, its id passed as both start and end of a
                // one-request queue.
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
                // DetermineAxes is called before the indices m_third and m_major are used below,
                // and before the point count is checked.
                DetermineAxes();
                // With fewer than two buffered points it returns false and leaves height, diameter
                // and status unchanged.
                if (m_numPointsInBuffer < 2) return false;

                double[] uncomp_pt = new double[3];

                m_pointBuffer.GetUncompedPoint(0, ref uncomp_pt);
                // Height is the first point's coordinate at index m_third; with m_third 2 and a
                // point (5, 5, 80) the height is 80.
                m_cylinderClearancePlane.Height = uncomp_pt[m_third];

                m_pointBuffer.GetUncompedPoint(1, ref uncomp_pt);
                // Diameter is the second point's coordinate at index m_major, taken as is with no
                // doubling and no reference to the first point.
                m_cylinderClearancePlane.Diameter = uncomp_pt[m_major];

                // Clearing the buffer means the next learning Compute waits for two fresh points.
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                CommandArgs e = new CommandArgs(CommandArgsType.FeatureComputed);
                TriggerUIWithArgs(e);
            }
            m_status = CommandStatus.BUILT;
            return true;
        }

        public override void CopyLearnedToNominal()
        {
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // No moves are queued; building only marks the command built.
            m_status = CommandStatus.BUILT;
            return true;
        }

        public override bool Execute(bool suspend)
        {
            if (suspend)
                GetLearnOffset();

            return BuildExecutionQueue(suspend, false);
        }

        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            CommandFeature copy = pm.CreateCommand(this.Type, false, false, m_tip) as CommandFeature;

            copy.Comment = this.Comment;
            // The copy's cylinder plane gets this one's height and diameter; the comment is the
            // only other value carried over.
            copy.CylinderClearancePlane.Height = m_cylinderClearancePlane.Height;
            copy.CylinderClearancePlane.Diameter = m_cylinderClearancePlane.Diameter;
            return copy;
        }

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            SaveCommons(xmlDoc, xmlParent);

            // Real save

            // clearance plane
            XmlElement elron = null;
            elron = xmlDoc.CreateElement("CylinderClearancePlane");
        
            // Height and Diameter each become a child element of the parent with a Value
            // attribute, the names Load looks for.
            elron = xmlDoc.CreateElement("Height");
            xmlParent.AppendChild(elron);
            XMLUtilities.AddAttribute(xmlDoc, elron, "Value", m_cylinderClearancePlane.Height, true);

            elron = xmlDoc.CreateElement("Diameter");
            xmlParent.AppendChild(elron);
            XMLUtilities.AddAttribute(xmlDoc, elron, "Value", m_cylinderClearancePlane.Diameter, true);

        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

            // Real load

            // height
            double val;
            // A missing Height or Diameter element leaves that value unchanged, since each is
            // assigned only when its read succeeds.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Height", "Value", out val))
                m_cylinderClearancePlane.Height = val;

            double val1;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Diameter", "Value", out val1))
                m_cylinderClearancePlane.Diameter = val1;
        }
        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_OK_TO_SAVE; }
        }
    }
}
