/*
 * Loads a probe onto the machine as one program step, using the pocket number of the assigned
 * TipManager. BuildExecutionQueue clears m_selectProbeCompleted and queues a load request,
 * optionally followed by a suspend. Compute reports success only once that flag has become true;
 * it then marks the command complete and stores the core TipManager's file name as the last used
 * probe. Every learning method returns false, so this step is never learned. Save and Load persist
 * only the display name, the feature index and the probe file name, and Load loads that file into
 * the shared core TipManager.
 */
using System;
using System.Xml;
using NCLiteCore;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Features;
using Utilities;

namespace NCLiteCore.Commands
{
    public class CommandSelectProbe : CommandFeature
    {
        /// <summary>
        /// Null until ProbeObject or Load assigns it. BuildExecutionQueue reads its PocketNumber
        /// without a null check, so it must be set before the command executes.
        /// </summary>
        private TipManager m_probeObj = null;
       

        /// <summary>
        /// The command has no learn points: the current point is -1, the total is 0 and there is a
        /// single blank learning message. Unlike the work-offset command, it asks for the monitor
        /// to run (m_needMonitorRunning is true).
        /// </summary>
        public CommandSelectProbe(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
           
            m_commandType = ctype;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[1];
            m_learningMessages[0] = " ";
            m_needMonitorRunning = true;
        }

        public TipManager ProbeObject
        {
            get { return m_probeObj; }
            // Setting the probe also switches m_tip to that probe's current orientation tip.
            // Assigning null leaves the previous m_tip in place.
            set
            {
                m_probeObj = value;
                if (m_probeObj != null)
                {
                    m_tip = m_probeObj.GetCurrentOrientationTip();
                }
            }
        }

        public override bool StartLearn()
        {
            return false;

        }

        public override bool LearnMeasure()
        {
            return false;

        }
        
        //check whether probe has been loaded in machine
        private bool CheckProbeHasBeenLoadOK()
        {
            // Returns true only when the tool number reported by the machine equals the pocket
            // number of the core TipManager, not of m_probeObj.
            bool ret = false;
            int preTool = -1;
            //get current tool number
            MachineManager Machine = NCLiteCore.Core.MachineManager;
            Machine.GetCurrentTool(ref preTool);
            if (preTool == NCLiteCore.Core.TipManager.PocketNumber)
            {
                ret = true;
            }
            return ret;
        }
        public override bool Execute(bool suspend)
        {
            return BuildExecutionQueue(suspend, false);
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            int req1 = 0;
            int req2 = 0;
            

            // Both request ids start as the load request, so without a suspend the last id passed
            // to ExecuteQueue is the load itself. With suspendAfter, req2 becomes a separate
            // suspend request.
            req2 = req1 = CreateLoadProbeRequest(m_probeObj.PocketNumber);
            if (suspendAfter)
                req2 = CreateSuspendRequest();

            // The flag is cleared before queueing, so Compute keeps returning false until the load
            // is reported finished.
            m_selectProbeCompleted = false;
            ExecuteQueue(req1, req2, CommandStatus.cmStatusRunning, true);

            return true;
        }

        public override bool Learn(int step)
        {
            return false;
        }

        public override bool ComputeGeometry(bool learning)
        {
            return false;
        }

        public override bool Compute(bool learning)
        {
            if (!m_selectProbeCompleted)
                return false;

            m_status = CommandStatus.cmStatusComplete;

            //save last used probe name
            Core.DefaultSetting.LastUsedProbeFileName = Core.TipManager.FileName;
            Core.DefaultSetting.SaveDefaultProbe();

            return true;
        }

        public override void CopyLearnedToNominal()
        {
        }

        // CLONE
        public override Command Clone()
        {
            // Local Variables
            CommandSelectProbe c = null;
            ProgramsManager mgr = null;

            // Clone Feature
            mgr = Core.ProgramsManager;
            // The clone is created with a null tip. Its tip is then filled in when ProbeObject is
            // assigned, and the clone shares the same TipManager instance.
            c = mgr.CreateCommand(Type, false, false, null) as CommandSelectProbe;

            c.ProbeObject = m_probeObj;
            return c;
        }

        // XML SAVE
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Local Variables
            XmlElement elem = null;
            string probeName = string.Empty;

            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "DisplayName", DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "UsedFeatureIndex", m_FeatureIndex, true);

            elem = xmlDoc.CreateElement("Probe");
            xmlParent.AppendChild(elem);

            // With no probe assigned, an empty file name is written.
            probeName = m_probeObj != null ? m_probeObj.FileName : string.Empty;
            XMLUtilities.AddAttribute(xmlDoc, elem, "ProbeFileName", probeName, true);
        }

        // XML LOAD
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // Local Variables
            string fileName = "";

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);

            // Reads the file name from a Probe element first and falls back to a Tip element when
            // that read fails.
            if (!XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Probe", "ProbeFileName", out fileName))
                XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Tip", "ProbeFileName", out fileName);

            if (!string.IsNullOrEmpty(fileName))
            {
                // A ".prb" name is mapped to the ".cal" file, for example "probe1.prb" becomes
                // "probe1.cal". A name whose ".prb" sits at index 0 is not converted, because the
                // check requires an index greater than 0.
                if (fileName.IndexOf(".prb") > 0)
                    fileName = fileName.Replace(".prb", ".cal");
            }

            // Load rebinds this command to the global TipManager and loads the file into it,
            // changing the shared probe state. A failed load only writes a message to the console,
            // and the default tip is still taken.
            m_probeObj = Core.TipManager;
            if (m_probeObj != null)
            {
                if(!  m_probeObj.LoadProbeFile(fileName))
                    Console.WriteLine(GlobalResource.StringRes.MSG_LOAD_PROBE_FILE_ERROR);

                m_tip = m_probeObj.GetDefaultTip();
            }
        }

        //No safe plane to implement
        public override void SetLearnClearancePlane()
        {
        }

        // No part to implement
        public override void SetPartTransform()
        {
        }

        // PROBE TIP IN WRIST ANGLE
        public override void SetProbeTipInWristAngle()
        {            
        }
    }
}
