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
using NCLiteCore.ReportAxesManager;
using NCLiteCore.ExecuteManager;
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// Parallelism command definition.  This command computes the amount of parallelism error between two nominally parallel
    /// features and reports the results.
    /// </summary>
    public class CommandParallelism : CommandConstructAngle
    {
        private double m_NominalParallelism = 0.0;
        /// <summary>
        /// Gets or sets the nominal parallelism.
        /// </summary>
        /// <value>
        /// The nominal parallelism value.
        /// </value>
        public double NominalParallelism
        {
            get { return m_NominalParallelism; }
            set { m_NominalParallelism = value; }
        }

        private double m_ActualParallelism = 0.0;
        /// <summary>
        /// Gets or sets the actual parallelism.
        /// </summary>
        /// <value>
        /// The actual parallelism value.
        /// </value>
        public double ActualParallelism
        {
            get { return m_ActualParallelism; }
            set { m_ActualParallelism = value; }
        }

        private double m_EvaluateLength = 0.0;
        /// <summary>
        /// Gets or sets the evaluate length.
        /// The length at which to compute the parallelism.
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
        /// Initializes a new instance of the <see cref="CommandParallelism"/> class.
        /// </summary>
        /// <param name="commandID">The command ID.</param>
        /// <param name="tip">The probe tip.</param>
        public CommandParallelism(int commandID, TipObject tip) : base(commandID, tip)
        {
            // The nominal angle is zero because parallel features ideally have no angle between
            // them.
            m_NominalangleBetween = 0.0;
            m_ActualangleBetween = 0.0;

            m_commandType = CommandType.ParallelismType;
        }

        /// <summary>
        /// Indicates whether or not this command has dimensional results to be reported.
        /// </summary>
        /// <returns>
        /// True if the command reports on a dimensional result.
        /// </returns>
        public override bool IsDiemension()
        {
            return true;
        }

        /// <summary>
        /// Copy to a new command
        /// </summary>
        /// <param name="featCmd">The command to copy to</param>
        public override void CopyTo(ref Command featCmd)
        {
            // Only a CommandParallelism target is filled; any other type is left untouched, and
            // the base copy is skipped too.
            if (featCmd != null && featCmd is CommandParallelism)
            {
                var clone = featCmd as CommandParallelism;
                // Features are cleared first so the clone ends up with exactly this command's two
                // features, added by display name.
                clone.ClearFeatures();
                clone.AddFeature(this.FirstCommand.DisplayName);
                clone.AddFeature(this.SecondCommand.DisplayName);

                clone.NominalAngleBetween = m_NominalangleBetween;
                clone.ActualAngleBetween = m_ActualangleBetween;
                clone.NominalParallelism = m_NominalParallelism;
                clone.ActualParallelism = m_ActualParallelism;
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
                // The whole report is copied before the nominals are read from it, so later edits
                // to the passed report do not change this command.
                m_report.Clone(report);

                m_NominalangleBetween = report.getAngle().m_nominal;

                m_NominalParallelism = report.getParallelism().m_nominal;

                var m_ReportAxesManager = Core.ReportAxesManager;
                ReportAxisObject reportAxisObject;
                m_ReportAxesManager.getAxisObjectByType(m_commandType, out reportAxisObject);
                ReportAxisListClass m_report_axis = report.ReportAxis;
                // The report's axis list is passed by reference so the default axes for this
                // command type can be applied to it.
                reportAxisObject.UpdateAxesDefault(ref m_report_axis);
            }
        }

        /// <summary>
        /// Makes a new clone of the command and returns it.
        /// </summary>
        /// <returns>
        /// cloned Parallelism command.
        /// </returns>
        public override Command Clone()
        {
            var programsManager = Core.ProgramsManager;
            // The copy is created through the programs manager so it gets a fresh command ID, and
            // CopyTo then fills in features, values and report.
            CommandParallelism cmd = programsManager.CreateCommand(Type, false, false, m_tip) as CommandParallelism;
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
            m_ActualParallelism = 0.0;
        }

        /// <summary>
        /// Constructs the feature using any features previously  measured or included in the feature list.
        /// </summary>
        /// <returns>true if successful</returns>
        public override bool Construct(bool overrideNominal)
        {
            var success = false;
            // Actuals are reset first so a failed construction never reports results from an
            // earlier run.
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

            // Success depends only on both features supporting an angle construction. Results are
            // computed only when both have already been executed, so an unexecuted pair still
            // succeeds with cleared actuals.
            if (firstCmd.IsSupportConstructAngle() && secondCmd.IsSupportConstructAngle())
            {
                success = true;
                m_isCreationCompleted = true;

                if (firstCmd.IsExecuted && secondCmd.IsExecuted)
                {
                    // The two features' directions may point opposite ways; AdjustAngle folds
                    // angles near 180 back toward zero before the deviation is taken.
                    m_ActualangleBetween = Math.Abs(NCMath.AngleBetween3D(firstCmd.ActualDirection, secondCmd.ActualDirection));
                    m_ActualangleBetween = AdjustAngle(m_ActualangleBetween);
                    // The error is the lateral offset across the evaluate length, so for a 0.1
                    // degree deviation over 50 units it is tan(0.1°) x 50, about 0.087.
                    m_ActualParallelism = Math.Abs( NCMath.DTan(Math.Abs( m_ActualangleBetween - m_NominalangleBetween)) * m_EvaluateLength);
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
        /// Aborts this Parallelism command. 
        /// </summary>
        public override void Abort()
        {
            // Abort restores every value to its constructor state, including the zero nominal
            // angle.
            m_NominalangleBetween = 0.0;
            m_ActualangleBetween = 0.0;

            m_NominalParallelism = 0.0;
            m_ActualParallelism = 0.0;
            m_EvaluateLength = 0.0;

            // Clear all features
            m_Features.Clear();

            m_status = CommandStatus.Unexecuted;
            m_isCreationCompleted = false;
        }

        /// <summary>
        /// Replaces an angle within one degree of 180 by its deviation from 180.
        /// </summary>
        /// <param name="angle">The angle.</param>
        /// <returns></returns>
        double AdjustAngle(double angle)
        {
            var adjustedAngle = angle;
            // An angle within 0.0001 of 180 counts as exactly antiparallel and becomes zero, so
            // direction vectors pointing opposite ways still report as parallel.
            if (Math.Abs(Math.Abs(angle) - 180.0) < 0.0001)
                adjustedAngle = 0.0;
            // This check runs after the first and also covers its range, so an angle within one
            // degree of 180 ends up as its distance from 180; for example 179.6 becomes 0.4.
            // Angles farther from 180 pass through unchanged.
            if (Math.Abs(Math.Abs(angle) - 180.0) < 1.0)
                adjustedAngle = Math.Abs(Math.Abs(angle) - 180.0);
            return adjustedAngle;
        }

        /// <summary>
        /// Executes this Parallelism command
        /// </summary>
        /// <param name="suspendAfter">[in] suspendAfter</param>
        public override bool Execute(bool suspendAfter)
        {            
            // Unlike Construct, a wrong feature count or a null feature marks the command Failed
            // and returns false.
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
            // If both executed but one cannot construct an angle, the status is left unchanged.
            if (firstCmd.Status == CommandStatus.Executed && secondCmd.Status == CommandStatus.Executed)
            {
                if (firstCmd.IsSupportConstructAngle() && secondCmd.IsSupportConstructAngle())
                {
                    m_ActualangleBetween = Math.Abs(NCMath.AngleBetween3D(firstCmd.ActualDirection, secondCmd.ActualDirection));
                    m_ActualangleBetween = AdjustAngle(m_ActualangleBetween);
                    m_ActualParallelism = Math.Abs(NCMath.DTan(Math.Abs(m_ActualangleBetween - m_NominalangleBetween)) * m_EvaluateLength);
                    m_status = CommandStatus.Executed;
                }
            }
            else
                m_status = CommandStatus.Skipped;

            return true;
        }

        /// <summary>
        /// Tests the parameters.
        /// </summary>
        /// <param name="stage"></param>
        /// <returns>
        /// CommandTestFailure
        /// </returns>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            return CommandTestFailure.NoFailure;
        }

        /// <summary>
        /// Gets the name of the report command.
        /// </summary>
        /// <value>
        /// The name of the report command.
        /// </value>
        public override string ReportCommandName
        {
            get
            {
                return string.Format(StringRes.PCD_REPORT_NAME_FORMAT, this.DisplayName, this.FirstCommand.DisplayName, this.SecondCommand.DisplayName);
            }
        }

        /// <summary>
        /// Builds the report parameters.
        /// This function updates the report item with the current data.
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            EvaluationStruct evalWithTolAngle = m_report.getAngle();
            EvaluateParameter(ref evalWithTolAngle, m_NominalangleBetween, m_ActualangleBetween, true);

            EvaluationStruct evalWithTol_Parallelism = m_report.getParallelism();
            EvaluateParameter(ref evalWithTol_Parallelism, m_NominalParallelism, m_ActualParallelism, true);
        }

        /// <summary>
        /// Saves this Parallelism command to the XmlDocument in an xml format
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
            // Only the nominal angle and evaluate length are written; actual results are
            // recomputed after loading.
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
        /// Loads  this Parallelism command from the XmlDocument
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

            // Keys that are absent leave the nominal angle and length at their current values.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AngleBetween", "Angle", out m_NominalangleBetween);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "EvaluateLength", "Length", out m_EvaluateLength);
            LoadReportParameters(xmlDoc, xmlParent);
         }

        /// <summary>
        /// translates this Parallelism command parameters in XML file
        /// </summary>
        /// <param name="xmlDoc">[in] xmlDoc</param>
        /// <param name="xmlNode">[out] xmlNode</param>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            base.XmlOutput(xmlDoc, xmlNode);
            // The output records the parallelism value together with its plus and minus tolerances
            // from the report.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_PARALLELISM,
                "Parallelism", this.DisplayName,
                m_NominalParallelism,
                m_ActualParallelism,
                m_report.getParallelism().m_plusTol,
                m_report.getParallelism().m_minusTol,
                this.DisplayName, this.FirstCommand.DisplayName, this.SecondCommand.DisplayName);
        }
    }
}
