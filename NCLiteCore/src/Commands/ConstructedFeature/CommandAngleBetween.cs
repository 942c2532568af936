/*
 * Builds a dimension that measures the angle between the direction vectors of two referenced
 * feature commands. It can replace that angle with its supplement. Construct takes the nominal
 * angle from the features' nominal directions and, once both features have executed, the actual
 * angle from their actual directions. Execute recomputes only the actual angle, from features
 * whose status is COMPLETED. Clone creates a blank command through the programs manager and fills
 * it with CopyTo. Save and Load persist the two feature names, the supplement flag and the nominal
 * angle as XML elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using NCLiteCore.ReportAxesManager;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// construct angle between plane, circle cylinder features.
    /// </summary>
    public class CommandAngleBetween : CommandConstructAngle
    {
        /// <summary>
        /// Filled from the first feature's nominal measure point during Construct; it is allocated
        /// in the constructor so that CopyTo into it has a target array.
        /// </summary>
        private double[] m_insertPoint = null;

        /// <summary>
        /// When true, Construct and Execute store 180 minus the computed angle, so a computed 30 is
        /// reported as 150.
        /// </summary>
        public bool IsSupplement { get { return m_Supplement; } set { m_Supplement = value; } }
        private bool m_Supplement = false;
        private bool m_hasInsertPoint = false;

        public CommandAngleBetween(int commandID, TipObject tip) : base(commandID, tip)
        {
            m_commandType = CommandType.CMD_ANGLE;
            m_insertPoint = new double[3];
        }

        public override bool IsDiemension()
        {
            return true;
        }

        public bool HasInsertPoint { get { return m_hasInsertPoint; } }

        public double[] InsertPoint
        {
            get
            {
                // Returns a fresh three-element copy so callers cannot change the stored point.
                double[] ret = new double[3];
                m_insertPoint.CopyTo(ret, 0);
                return ret;
            }
        }

        public override void CopyTo(ref Command featCmd)
        {
            // A null target or one of another type is left untouched, and base.CopyTo is not
            // reached either.
            if((featCmd != null)&&(featCmd is CommandAngleBetween))
            {
                CommandAngleBetween cmd = featCmd as CommandAngleBetween;
                // Clearing first means the target ends with exactly these two features, re-added
                // by display name, whatever it held before.
                cmd.ClearFeatures();

                cmd.AddFeature(FirstCommand.DisplayName);
                cmd.AddFeature(SecondCommand.DisplayName);
                
                cmd.IsSupplement = m_Supplement;
                cmd.NominalAngleBetween = m_NominalangleBetween;
                cmd.ActualAngleBetween = m_ActualangleBetween;

                // The report is cloned before base.CopyTo runs, so the base copy happens last.
                cmd.CloneReport(m_report);

                base.CopyTo(ref featCmd);
            }
        }
        /// <summary>
        /// update nominals of construction
        /// </summary>
        /// <param name="report"></param>
        public override void UpdateNominals(ReportParameters report)
        {
            if (report != null)
            {
                // Copies the incoming report into this command's own report, then takes the
                // nominal angle from its angle evaluation.
                m_report.Clone(report);
                EvaluationStruct evalAngle = report.getAngle();
                m_NominalangleBetween = evalAngle.m_nominal;
                ReportAxesManager.ReportAxesManager reportAxesManager = Core.ReportAxesManager;
                ReportAxisObject REPORTAXIS_ANGLE;
                // Looks up the report-axis object registered for this command type and applies its
                // axis defaults to the incoming report's axis list.
                reportAxesManager.getAxisObjectByType(m_commandType,out REPORTAXIS_ANGLE);
                ReportAxisListClass temp = report.ReportAxis;
                REPORTAXIS_ANGLE.UpdateAxesDefault(ref temp);
            }
        }

        public override Command Clone()
        {
            ProgramsManager progManager = Core.ProgramsManager;
            // The comment is copied here because CopyTo does not carry it.
            CommandAngleBetween copy = progManager.CreateCommand(this.Type, false, false, m_tip) as CommandAngleBetween;
            copy.Comment = this.Comment;
            Command cmd = copy as Command;
            CopyTo(ref cmd);
            return copy;
        }

        /// <summary>
        /// Clears all the resulting nominal and actual constructed values
        /// </summary>
        public override void ClearConstructionResults()
        {
            // Only the actual angle is reset; Construct recomputes the nominal itself.
            m_ActualangleBetween = 0.0;
        }

        /// <summary>
        /// Constructs the angle between the directions of the two features.
        /// </summary>
        public override bool Construct(bool overrideNominal)
        {
            bool constructSuccess = false;
            ClearConstructionResults();
            m_isCreationCompleted = false;

            // Exactly two features are required. With any other count this returns early, sets
            // only a message, and skips the failure message and the report rebuild below.
            if (m_Features.Count > 2)
            {
                //Too many features, no construction
                m_cmdMsg = GlobalResource.StringRes.MSG_OVER_FEATURE_COUNT;
                return constructSuccess;
            }
            else if (m_Features.Count < 2)
            {
                //No results yet
                m_cmdMsg = GlobalResource.StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return constructSuccess;
            }

            Command cmd1 = m_Features[0];
            Command cmd2 = m_Features[1];
            if (cmd1 == null || cmd2 == null)
            {
                //bad command, can't construct
                m_cmdMsg = GlobalResource.StringRes.MSG_BAD_COMMAND;
                return constructSuccess;
            }

            // If either feature cannot supply a direction for an angle, constructSuccess stays
            // false and control reaches the failure branch below.
            if (cmd1.IsSupportConstructAngle() && cmd2.IsSupportConstructAngle())
            {
                m_NominalangleBetween = NCMath.AngleBetween3D(cmd1.NominalDirection, cmd2.NominalDirection);

                if (m_Supplement)
                {
                    m_NominalangleBetween = 180.0 - m_NominalangleBetween;
                }

                // The insert point is taken from the first feature only, even when the actual
                // angle cannot yet be computed.
                cmd1.NominalMeasurePoint.CopyTo(m_insertPoint, 0);

                constructSuccess = true;
                m_isCreationCompleted = true;

                // Until both features have executed, only the nominal is set and the status is
                // left as it was.
                if (cmd1.IsExecuted && cmd2.IsExecuted )
                {
                    m_ActualangleBetween = NCMath.AngleBetween3D(cmd1.ActualDirection, cmd2.ActualDirection);

                    if (m_Supplement)
                    {
                        m_ActualangleBetween = 180.0 - m_ActualangleBetween;
                    }

                    m_status = CommandStatus.COMPLETED;
                }

            }

            // Reached only when a feature does not support angle construction; the early returns
            // above bypass it.
            if (!constructSuccess)
            {
                m_cmdMsg = GlobalResource.StringRes.MSG_CONSTRUCTION_FAILED;
                TriggerUI();
            }

            // The report is rebuilt on both success and this failure path.
            base.BuildReportParameters();

            return constructSuccess;
        }
        /// <summary>
        /// Aborts any on going construction and or execution
        /// </summary>
        public override void Abort()
        {
            // Clears the features as well as both angles, so the features must be selected again
            // before Construct can succeed.
            m_NominalangleBetween = 0.0;
            m_ActualangleBetween = 0.0;
            m_Features.Clear();
            m_status = CommandStatus.UNCERTAIN;
            m_isCreationCompleted = false;
        }
        /// <summary>
        /// Executes a command
        /// </summary>
        /// <returns>True: execution successfully started/completed, False: otherwise</returns>
        public override bool Execute(bool suspendAfter)
        {
            // The wrong number of features or a null feature marks the command CUTOFF and returns
            // false.
            if (m_Features.Count != 2)
            {
                m_status = CommandStatus.CUTOFF;
                return false;
            }

            Command cmd1 = m_Features[0];
            Command cmd2 = m_Features[1];
            if (cmd1 == null || cmd2 == null)
            {
                m_status = CommandStatus.CUTOFF;
                return false;
            }
            
            // Either feature not COMPLETED marks this command FAILED, but the method still returns
            // true.
            if (cmd1.Status == CommandStatus.COMPLETED && cmd2.Status == CommandStatus.COMPLETED)
            {
                // With both features completed but an unsupported feature, the status is left
                // unchanged.
                if (cmd1.IsSupportConstructAngle() && cmd2.IsSupportConstructAngle())
                {
                    m_ActualangleBetween =  NCMath.AngleBetween3D(cmd1.ActualDirection, cmd2.ActualDirection);
                    if (m_Supplement)
                    {
                        m_ActualangleBetween = 180.0 - m_ActualangleBetween;
                    }

                    m_status = CommandStatus.COMPLETED;
                }
            }
            else
                m_status = CommandStatus.FAILED;

            return true;
        }

        public override string ReportCommandName
        {
            get
            {
                // The format combines this command's display name with the names of both features.
                return String.Format(GlobalResource.StringRes.PCD_REPORT_NAME_FORMAT,
                    DisplayName, FirstCommand.DisplayName, SecondCommand.DisplayName);
            }
        }

        /// <summary>
        /// Builds the report template for the construction
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            EvaluationStruct r = m_report.getAngle();
            // Evaluates the nominal against the actual angle into the report's angle entry.
            EvaluateParameter(ref r, m_NominalangleBetween, m_ActualangleBetween, true);
            
        }

        #region Read and Write routines

        /// <summary>
        /// Saves the content of the command to XML file
        /// </summary>
        /// <param name="xmlDoc">xml document containing all the template commands</param>
        /// <param name="xmlParent">the command to be save</param>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlChild = null;

            // Common command fields are written first, then one child element each for the first
            // feature, second feature, option and angle, in that order.
            SaveCommons(xmlDoc, xmlParent);

            // save features
            xmlChild = xmlDoc.CreateElement("FirstFeature");
            xmlParent.AppendChild(xmlChild);
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Name", FirstCommand.DisplayName, true);

            xmlChild = xmlDoc.CreateElement("SecondFeature");
            xmlParent.AppendChild(xmlChild);
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Name", SecondCommand.DisplayName, true);

            xmlChild = xmlDoc.CreateElement("Option");
            xmlParent.AppendChild(xmlChild);
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Supplement", m_Supplement, true);
            
            xmlChild = xmlDoc.CreateElement("AngleBetween");
            xmlParent.AppendChild(xmlChild);
            // Only the nominal angle is persisted; the actual angle comes from Construct or
            // Execute after loading.
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Angle", m_NominalangleBetween, true);

            // Report parameters are written only when the file version is above zero.
            if(ProgramsManager.FileVersion > 0)
            {
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }
        }

        /// <summary>
        /// Loads the content of the command from the XML File
        /// </summary>
        /// <param name="xmlDoc">xml document containing all the commands</param>
        /// <param name="xmlParent">the command to be loaded</param>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

            string name = "";
            // A missing feature element is skipped, so a loaded command can hold fewer than two
            // features; Construct and Execute then reject it.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstFeature", "Name", out name))
                AddFeature(name);

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondFeature", "Name", out name))
                AddFeature(name);


            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Option", "Supplement", out m_Supplement);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "AngleBetween", "Angle", out m_NominalangleBetween);
            
            LoadReportParameters(xmlDoc, xmlParent);
        }

        #endregion
    }
}
