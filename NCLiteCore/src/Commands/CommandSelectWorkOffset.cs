/*
 * Activates a named work offset on the machine as a program step. Learning, through LearnMeasure
 * calling Learn(0), first reads the machine's current axes for that name. It then queues an
 * active-work-offset request and always follows it with a suspend. Execution queues the same
 * request and adds a suspend only when asked. Both paths clear m_activeWorkOffsetCompleted, and
 * Compute succeeds only once that flag is true again. Save and Load persist the offset name as the
 * "name" attribute of a WorkOffset element.
 */
using System;
using System.Xml;
using NCLiteCore.Features;
using Garrolor.Software.NCGage.HelperLib;
using Utility.NC.Metrology;
using Utilities;


namespace NCLiteCore.Commands
{
    public class CommandSelectWorkOffset : CommandFeature
    {
        public CommandSelectWorkOffset(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_commandType = ctype;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[1];
            m_learningMessages[0] = " ";
            // Unlike the probe command, this one does not ask for the monitor to run.
            m_needMonitorRunning = false;
        }

        public override bool StartLearn()
        {
            // StartLearn only refreshes the UI and returns false. The actual learning is queued
            // from LearnMeasure.
            TriggerUI();
            return false;
        }

        public override bool LearnMeasure()
        {
            // Step 0 is the only step Learn queues anything for. Its result is ignored here, and
            // LearnMeasure always returns true.
            Learn(0);
            TriggerUI();

            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // There are no parameters to validate, so every stage passes.
            return CommandTestFailure.cmTestPass;
        }

        public override void SetLearnClearancePlane()
        {
            // This command never uses a clearance plane.
            m_useClearancePlane = false;
        }

        public override void SetPartTransform()
        {
        }

        public override void SetProbeTipInWristAngle()
        {
        }

        // LEARN
        public override bool Learn(int step)
        {
            m_status = CommandStatus.cmStatusPreparing;

            MachineManager machine = Core.MachineManager;
            
            // This runs for every step, including steps other than 0, which then return false
            // without queueing. It refreshes gAxes from the machine for the offset named in gName.
            machine.GetMachineWorkOffset(m_workOffset.gName, ref m_workOffset.gAxes);

            m_learningStep = step;
            m_status = CommandStatus.cmStatusPreparing;
            
            if (step == 0)
            {
                m_activeWorkOffsetCompleted = false;
                int loadReq, executeReq;
                // executeReq briefly equals the load request but is immediately replaced by a
                // suspend, so a learned work-offset step always ends suspended.
                loadReq = executeReq = CreateActiveWorkOffsetRequest(m_workOffset.gName);
                executeReq = CreateSuspendRequest();

                // The request pair goes straight to the execute manager rather than through
                // ExecuteQueue, so status is set by this method itself: Preparing here, Running in
                // BuildExecutionQueue.
                m_executeManager.Execute(loadReq, executeReq);
            }
            else
                return false;

            return true;
        }

        // COMPUTE GEOMETRY
        public override bool ComputeGeometry(bool learning)
        {
            // dummy routine

            return true;
        }

        // COMPUTE NOMINAL/ACTUAL
        public override bool Compute(bool learning)
        {
            // Compute fails until the active-work-offset request has been reported done, after
            // Learn or BuildExecutionQueue cleared the flag.
            if (!m_activeWorkOffsetCompleted)
                return false;

            m_status = CommandStatus.cmStatusComplete;
            return true;
        }

        // COPY LEARNED TO NOMINAL
        public override void CopyLearnedToNominal()
        {
        }

        // BUILD EXECUTION QUEUE
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // Local Variables
            int req1, req2;
            // End Local Variables

            m_status = CommandStatus.cmStatusRunning;

            m_activeWorkOffsetCompleted = false;
            req2 = req1 = CreateActiveWorkOffsetRequest(m_workOffset.gName);

            // Without suspendAfter, req2 stays equal to req1, and only the work-offset request is
            // passed on.
            if (suspendAfter) req2 = CreateSuspendRequest();
            m_executeManager.Execute(req1, req2);

            // All done.
            return true;
        }

        // EXECUTE
        public override bool Execute(bool suspend)
        {
            return BuildExecutionQueue(suspend, false);
        }

        // CLONE
        public override Command Clone()
        {
            // Local Variables
            ProgramsManager mgr = null;
            CommandFeature c = null;

            // Clone Feature
            mgr = Core.ProgramsManager;
            // The clone receives this command's tip, but only the offset name is copied; gAxes is
            // not carried over.
            c = mgr.CreateCommand(Type, false, false, m_tip) as CommandFeature;

            c.WorkOffset.gName = m_workOffset.gName;

            return c;
        }

        // XML SAVE
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // LOCAL VARIABLES
            XmlElement elem = null;

            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "DisplayName", DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "UsedFeatureIndex", m_FeatureIndex, true);

            elem = xmlDoc.CreateElement("WorkOffset");
            xmlParent.AppendChild(elem);

            XMLUtilities.AddAttribute(xmlDoc, elem, "name", m_workOffset.gName, true);
        }

        // XML LOAD
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // LOCAL VARIABLES
            XmlElement elem = null;

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);
            
            elem = XMLUtilities.GetElement(xmlDoc, xmlParent, "WorkOffset");
            
            string name = "";
            // name starts as an empty string, and m_workOffset.gName is overwritten with whatever
            // it holds after the attribute read.
            XMLUtilities.GetAttribute(xmlDoc, elem, "name", ref name);
                        
            m_workOffset.gName = name;
        }


        public override string FinalGuideMessage
        {
            get  
            {
                // This command always shows the generic learning resource string as its final
                // guide message.
                return GlobalResource.StringRes.PCD_MSG_LEARNING;
            }
        }
    }
}
