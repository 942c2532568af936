using System;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using System.Xml;

using Garrolor.Software.NCGage.HelperLib;
using CtrlrInterface;
using Kinematics;
using Utilities;
using GlobalResource;
using Utility.NC.Metrology;

using NCLiteCore;
using NCLiteCore.ExecuteManager;
using NCLiteCore.ReportAxesManager;
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// Perpendicularity command definition.  This command computes the amount of perpendicularity error between two nominally
    /// perpendicular features and reports the results.
    /// </summary>
    public class CommandPerpendicularity : CommandConstructAngle
    {
        private double m_NominalPerpendicularity = 0.0;
        /// <summary>
        /// Gets or sets the nominal Perpendicularity.
        /// </summary>
        /// <value>
        /// The nominal Perpendicularity value.
        /// </value>
        public double NominalPerpendicularity
        {
            get { return m_NominalPerpendicularity; }
            set { m_NominalPerpendicularity = value; }
        }

        private double m_ActualPerpendicularity = 0.0;
        /// <summary>
        /// Gets or sets the actual Perpendicularity.
        /// </summary>
        /// <value>
        /// The actual Perpendicularity value.
        /// </value>
        public double ActualPerpendicularity
        {
            get { return m_ActualPerpendicularity; }
            set { m_ActualPerpendicularity = value; }
        }

        private double m_EvaluateLength = 0.0;
        /// <summary>
        /// Gets or sets the evaluate length.
        /// The length at which to compute the perpendicularity.
        /// </summary>
        /// <value>
        /// The evaluate length.
        /// </value>
        public double EvaluateLength
        {
            get { return m_EvaluateLength; }
            set { m_EvaluateLength = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandPerpendicularity"/> class.
        /// </summary>
        /// <param name="commandID">The command ID.</param>
        /// <param name="tip">The probe tip.</param>
        public CommandPerpendicularity(int commandID, TipObject tip) : base(commandID, tip)
        {
            // The nominal angle defaults to 90 because perpendicular features ideally meet at a
            // right angle; the deviation is measured from it.
            m_NominalangleBetween = 90.0;
            m_ActualangleBetween = 0.0;

            m_commandType = CommandType.PerpendicularityType;
        }

        /// <summary>
        /// Copy to a new command
        /// </summary>
        /// <param name="featCmd">The command to copy to</param>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd != null && featCmd is CommandPerpendicularity)
            {
                var clone = featCmd as CommandPerpendicularity;
                clone.ClearFeatures();
                clone.AddFeature(this.FirstCommand.DisplayName);
                clone.AddFeature(this.SecondCommand.DisplayName);

                clone.NominalAngleBetween = m_NominalangleBetween;
                clone.ActualAngleBetween = m_ActualangleBetween;
                clone.NominalPerpendicularity = m_NominalPerpendicularity;
                clone.ActualPerpendicularity = m_ActualPerpendicularity;
                clone.EvaluateLength = m_EvaluateLength;

                clone.CloneReport(m_report);

                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// Updates the nominals.
        /// </summary>
        /// <param name="report">The report.</param>
       public override void UpdateNominals(ReportParameters report)
        {
            if (report != null)
            {
                m_report.Clone(report);

                m_NominalangleBetween = report.getAngle().m_nominal;

                m_NominalPerpendicularity = report.getPerpendicularity().m_nominal;

                var m_ReportAxesManager = Core.ReportAxesManager;
                ReportAxisObject reportAxisObject;
                m_ReportAxesManager.getAxisObjectByType(m_commandType, out reportAxisObject);
                ReportAxisListClass m_report_axis = report.ReportAxis;
                reportAxisObject.UpdateAxesDefault(ref m_report_axis);
            }
        }

        /// <summary>
        /// Makes a new clone of the command and returns it.
        /// </summary>
        /// <returns>
        /// cloned Perpendicularity command.
        /// </returns>
        public override Command Clone()
        {
            var programsManager = Core.ProgramsManager;
            CommandPerpendicularity cmd = programsManager.CreateCommand(Type, false, false, m_tip) as CommandPerpendicularity;
            cmd.Comment = Comment;
            Command base_cmd = cmd;
            CopyTo(ref base_cmd);
            return cmd;
        }

        /// <summary>
        /// Clears the construction results.
        /// </summary>
        public override void ClearConstructionResults()
        {
            m_ActualangleBetween = 0.0;
            m_ActualPerpendicularity = 0.0;
        }

        /// <summary>
        /// Constructs the feature using any features previously  measured or included in the feature list.
        /// </summary>
        /// <returns>true if successful</returns>
        public override bool Construct(bool overrideNominal)
        {
            var success = false;
            ClearConstructionResults();
            m_isCreationCompleted = false;

            // Exactly two features are required; more or fewer sets a message and returns without
            // touching the status.
            if (m_Features.Count > 2)
            {
                m_cmdMsg = StringRes.MSG_OVER_FEATURE_COUNT;
                return success;
            }
            else if (m_Features.Count < 2)
            {
                m_cmdMsg = StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return success;
            }

            var firstCmd = m_Features[0];
            var secondCmd = m_Features[1];
            if (firstCmd == null || secondCmd == null)
            {
                m_cmdMsg = StringRes.MSG_BAD_COMMAND;
                return success;
            }

            if (firstCmd.IsSupportConstructAngle() && secondCmd.IsSupportConstructAngle())
            {
                success = true;
                m_isCreationCompleted = true;

                if (firstCmd.IsExecuted && secondCmd.IsExecuted)
                {
                    // For an actual angle of 90.2 and an evaluate length of 100, the error is
                    // tan(0.2°) x 100, about 0.349.
                    m_ActualangleBetween = Math.Abs(NCMath.AngleBetween3D(firstCmd.ActualDirection, secondCmd.ActualDirection));
                    // Unlike parallelism, the angle is not folded near 180 and the product is not
                    // wrapped in Math.Abs, so a negative evaluate length gives a negative result.
                    m_ActualPerpendicularity = NCMath.DTan( Math.Abs(m_ActualangleBetween - m_NominalangleBetween) ) * m_EvaluateLength;
                    m_status = CommandStatus.Executed;
                }
            }

            if (!success)
            {
                m_cmdMsg = StringRes.MSG_CONSTRUCTION_FAILED;
                TriggerUI();
            }

            // update command information for report
            base.BuildReportParameters();


            return success;
        }

        /// <summary>
        /// Aborts this Perpendicularity command. 
        /// </summary>
        public override void Abort()
        {
            // Abort puts the nominal angle back to 90, matching the constructor, rather than zero.
            m_NominalangleBetween = 90.0;
            m_ActualangleBetween = 0.0;

            m_NominalPerpendicularity = 0.0;
            m_ActualPerpendicularity = 0.0;
            m_EvaluateLength = 0.0;

            // Clear all features
            m_Features.Clear();

            m_status = CommandStatus.Unexecuted;
            m_isCreationCompleted = false;
        }

        /// <summary>
        /// Executes this Perpendicularity command
        /// </summary>
        /// <param name="suspendAfter">[in] suspendAfter</param>
        public override bool Execute(bool suspendAfter)
        {            
            if (!(m_Features.Count == 2))
            {
                m_status = CommandStatus.Failed;
                return false;
            }

            var firstCmd = m_Features[0];
            var secondCmd = m_Features[1];

            if (firstCmd == null || secondCmd == null)
            {
                m_status = CommandStatus.Failed;
                return false;
            }

            // If either feature has not executed, the command is Skipped but still returns true.
            if (firstCmd.Status == CommandStatus.Executed && secondCmd.Status == CommandStatus.Executed)
            {
                if (firstCmd.IsSupportConstructAngle() && secondCmd.IsSupportConstructAngle())
                {
                    m_ActualangleBetween = Math.Abs(NCMath.AngleBetween3D(firstCmd.ActualDirection, secondCmd.ActualDirection));
                    m_ActualPerpendicularity = NCMath.DTan(Math.Abs(m_ActualangleBetween - m_NominalangleBetween)) * m_EvaluateLength;
                    m_status = CommandStatus.Executed;
                }
            }
            else
                m_status = CommandStatus.Skipped;

            return true;
        }

        /// <summary>
        /// Builds the report parameters.
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            EvaluationStruct evalWithTolAngle = m_report.getAngle();
            EvaluateParameter(ref evalWithTolAngle, m_NominalangleBetween, m_ActualangleBetween, true);

            EvaluationStruct evalWithTol_Perpendicularity = m_report.getPerpendicularity();
            EvaluateParameter(ref evalWithTol_Perpendicularity, m_NominalPerpendicularity, m_ActualPerpendicularity, true);
        }

        /// <summary>
        /// Saves this Perpendicularity command to the XmlDocument in an xml format
        /// </summary>
        /// <param name="xmlDoc">[in] xmlDoc</param>
        /// <param name="xmlParent">[in] xmlParent</param>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            System.Xml.XmlElement xmlElement = null;

            SaveCommons(xmlDoc, xmlParent);

            xmlElement = xmlDoc.CreateElement("FirstFeature"); xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Name", this.FirstCommand.DisplayName, true);
            xmlElement = xmlDoc.CreateElement("SecondFeature"); xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Name", this.SecondCommand.DisplayName, true);
            xmlElement = xmlDoc.CreateElement("AngleBetween"); xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Angle", m_NominalangleBetween, true);
            xmlElement = xmlDoc.CreateElement("EvaluateLength"); xmlParent.AppendChild(xmlElement);
            XMLUtilities.AddAttribute(xmlDoc, xmlElement, "Length", m_EvaluateLength, true);

            // Report parameters are written only when the file version is above zero.
            if (ProgramsManager.FileVersion > 0)
            {
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }

        }

        /// <summary>
        /// Loads  this Perpendicularity command from the XmlDocument
        /// </summary>
        /// <param name="xmlDoc">[in] xmlDoc</param>
        /// <param name="xmlParent">[in] xmlParent</param>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

           string name = "";
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstFeature", "Name", out name))
                AddFeature(name);

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondFeature", "Name", out name))
                AddFeature(name);

            // Keys that are absent leave the nominal angle at its current value, 90 for a new
            // command.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AngleBetween", "Angle", out m_NominalangleBetween);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "EvaluateLength", "Length", out m_EvaluateLength);
            LoadReportParameters(xmlDoc, xmlParent);
        }

        /// <summary>
        /// translates this Perpendicularity command parameters in XML file
        /// </summary>
        /// <param name="xmlDoc">[in] xmlDoc</param>
        /// <param name="xmlNode">[out] xmlNode</param>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            base.XmlOutput(xmlDoc, xmlNode);
            // This output uses the parallelism object type with the label "Perpendicularity".
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PARALLELISM,
                "Perpendicularity", this.DisplayName,
                m_NominalPerpendicularity,
                m_ActualPerpendicularity,
                m_report.getPerpendicularity().m_plusTol,
                m_report.getPerpendicularity().m_minusTol,
                this.DisplayName, this.FirstCommand.DisplayName, this.SecondCommand.DisplayName);
        }
     }
}
