using System;
using System.Xml;
using System.Collections.Generic;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using Utilities;
using NCLiteCore.MathRoutines;
using NCLiteCore.ReportAxesManager;
using Utility.NC.Metrology;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// Measures concentricity as twice the offset of the second feature's actual point from the
    /// first feature's axis, for two features with parallel or antiparallel normals.
    /// </summary>
    public class CommandConcentricity : ConstructCommand
    {
        /// <summary>
        /// constuctor
        /// </summary>
        /// <param name="commandID"></param>
        /// <param name="tip"></param>
        public CommandConcentricity(int commandID, TipObject tip) : base(commandID, tip)
        {
            m_commandType = CommandType.CMD_CONCENTRICITY;
        }

        /// <summary>
        /// nominal Concentricity
        /// </summary>
        public double NominalConcentricity
        {
            get { return m_nomConcentricity; }
            set { m_nomConcentricity = value; }
        }
        private double m_nomConcentricity = 0.0;

        /// <summary>
        /// actual concentricity
        /// </summary>
        public double ActualConcentricity
        {
            get { return m_actConcentricity; }
            set { m_actConcentricity = value; }
        }
        /// <summary>
        /// No initializer; as a double field it starts at 0.0 like the nominal value.
        /// </summary>
        private double m_actConcentricity;

        /// <summary>
        /// Calculate distance from actual measure point of second feature to normal line of first measure point along normal direction.
        /// </summary>
        /// <param name="firstPnt"></param>
        /// <param name="secondPnt"></param>
        /// <param name="normal"></param>
        /// <returns></returns>
        private double CalcTwoPointsDistancePerpendicurNormal(double[] firstPnt, double[] secondPnt, double[] normal)
        {
            // Normalize the input normal vector
            NCMath.normalize(3, ref normal);

            // throw if the normal is a zero vector
            if (Math.Abs(normal[0]) < 0.0001 && Math.Abs(normal[1]) < 0.0001 && Math.Abs(normal[2]) < 0.0001)
            {
                // Thrown only after normalization, so a near-zero input that normalizes to unit
                // length passes this check.
                throw new ArgumentException("Input normal should not be zero normal.");
            }

            // Projection of the second point onto the plane through the first point
            double[] projectedSeconPntOnFirstLine = new double[3];
            NCMath.PointProjectPlane(firstPnt, normal, secondPnt, ref projectedSeconPntOnFirstLine);

            // distance between the two points
            return NCMath.PointPointDistance(firstPnt, projectedSeconPntOnFirstLine);
        }

        /// <summary>
        /// Treats the features as sharing a work plane when their nominal normals are parallel or
        /// opposite: the absolute dot product must lie within 0.01 of 1.
        /// </summary>
        private bool AreFeaturesInSameWorkPlane(Command cmd1, Command cmd2)
        {
            if(cmd1 == null || cmd2 == null)
            {
                return false;
            }

            // The absolute value accepts opposite normals, e.g. dot of -1 gives 1; this assumes
            // both nominal normals are unit length.
            double abs = Math.Abs(NCMath.dot(3, cmd1.NominalNormal, cmd2.NominalNormal));
            if (Math.Abs(abs - 1.0) < 0.01)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears all the resulting nominal and actual constructed values
        /// </summary>
        public override void ClearConstructionResults()
        {
            // Only the actual value is cleared; the nominal concentricity comes from the report or
            // the loaded file.
            m_actConcentricity = 0.0;      
        }

        public override bool Construct(bool overrideNominal)
        {
            bool constructSuccess = false;
            ClearConstructionResults();
            m_isCreationCompleted = false;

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

            // A null feature also fails this check, so it is reported as a work-plane mismatch
            // rather than a bad command.
            if (!AreFeaturesInSameWorkPlane(cmd1, cmd2))
            {
                // The features can not be from different physical work planes
                m_cmdMsg = GlobalResource.StringRes.MSG_NOT_SAME_WORK_PLANE;
                return constructSuccess;
            }

            constructSuccess = true;
            m_isCreationCompleted = true;

            if (cmd1.IsExecuted && cmd2.IsExecuted)
            {
                // Twice the radial offset, e.g. an offset of 0.02 gives a concentricity of 0.04;
                // the offset is measured perpendicular to the first feature's actual normal.
                m_actConcentricity = CalcTwoPointsDistancePerpendicurNormal(cmd1.ActualMeasurePoint, cmd2.ActualMeasurePoint, cmd1.ActualNormal) * 2.0;
                m_status = CommandStatus.COMPLETED;
            }

            // Never true here, since every failure path above returns before reaching this point.
            if (!constructSuccess)
            {
                m_cmdMsg = GlobalResource.StringRes.MSG_CONSTRUCTION_FAILED;
                TriggerUI();
            }

            // Calls the base report build explicitly, so the concentricity evaluation in this
            // class's BuildReportParameters override is not run here.
            base.BuildReportParameters();

            return constructSuccess;
        }

        public override void Abort()
        {
            m_nomConcentricity = 0.0;
            m_actConcentricity = 0.0;

            m_Features.Clear();
            m_status = CommandStatus.UNCERTAIN;
            m_isCreationCompleted = false;
        }

        public override bool Execute(bool suspendAfter)
        {
            bool executed = false;

            // Any feature count other than two cuts the command off instead of failing it.
            if (m_Features.Count != 2)
            {
                m_status = CommandStatus.CUTOFF;
                return executed;
            }

            Command cmd1 = m_Features[0];
            Command cmd2 = m_Features[1];
            if (cmd1 == null || cmd2 == null)
            {
                m_status = CommandStatus.CUTOFF;
                return executed;
            }

            // The concentricity needs both features completed;
            // CalcTwoPointsDistancePerpendicurNormal throws if the first feature's actual normal
            // is near zero.
            if (cmd1.Status == CommandStatus.COMPLETED && cmd2.Status == CommandStatus.COMPLETED)
            {
                m_actConcentricity = CalcTwoPointsDistancePerpendicurNormal(cmd1.ActualMeasurePoint, cmd2.ActualMeasurePoint, cmd1.ActualNormal) * 2.0;
                m_status = CommandStatus.COMPLETED;
            }
            else
                m_status = CommandStatus.FAILED;

            // True only means execution was attempted; the status carries the outcome.
            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure test = CommandTestFailure.TEST_OK;

            return test;
        }

        #region cloning, copy, reporting

        /// <summary>
        /// overrides copying procedure: copies contents to a target command
        /// </summary>
        /// <param name="featCmd">target command</param>
        public override void CopyTo(ref Command featCmd)
        {
            // Only a target of the same type is filled; any other target is left untouched and the
            // base copy is skipped.
            if ((featCmd != null) && (featCmd is CommandConcentricity))
            {
                //Copy the additional/special properties for the Concentricity command.
                CommandConcentricity clckmd = featCmd as CommandConcentricity;
                clckmd.ClearFeatures();

                clckmd.AddFeature(FirstCommand.DisplayName);
                clckmd.AddFeature(SecondCommand.DisplayName);

                clckmd.NominalConcentricity = m_nomConcentricity;
                clckmd.ActualConcentricity = m_actConcentricity;

                clckmd.CloneReport(m_report);

                //now lets copy the properties for the base class - Command
                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// clones the command aqnd its contents
        /// </summary>
        /// <returns></returns>
        public override Command Clone()
        {
            ProgramsManager progManager = Core.ProgramsManager;
            // The cast yields null if the created command is not a concentricity command.
            CommandConcentricity copy = progManager.CreateCommand(this.Type, false, false, m_tip) as CommandConcentricity;
            copy.Comment = this.Comment;

            Command cmd = copy as Command;
            CopyTo(ref cmd);

            return copy;
        }
        /// <summary>
        /// update nominals of construction
        /// </summary>
        /// <param name="report"></param>
        public override void UpdateNominals(ReportParameters report)
        {
            if (report != null)
            {
                // The nominal concentricity is taken from the supplied report's concentricity
                // evaluation.
                m_report.Clone(report);
                EvaluationStruct evalConcentricity = report.getConcentricity();
                m_nomConcentricity = evalConcentricity.m_nominal;
                ReportAxesManager.ReportAxesManager reportAxesManager = Core.ReportAxesManager;
                ReportAxisObject REPORTAXIS_SLOT;
                reportAxesManager.getAxisObjectByType(m_commandType, out REPORTAXIS_SLOT);
                ReportAxisListClass temp = report.ReportAxis;
                REPORTAXIS_SLOT.UpdateAxesDefault(ref temp);
            }
        }

        /// <summary>
        /// gets the initial report name (before the construaction is done)
        /// </summary>
        public override string ReportCommandName
        {
            get
            {
                return String.Format(GlobalResource.StringRes.PCD_REPORT_NAME_FORMAT,
                    DisplayName, FirstCommand.DisplayName, SecondCommand.DisplayName);
            }
        }

        /// <summary>
        /// Test if the axis is used in this command
        /// </summary>
        /// <param name="axis">Machine Axes Enumerations</param>
        /// <returns>false as Concentricity does not have any axes components</returns>
        protected override bool ReportDefaultAxisAvailable(MachineAxesEnum axis)
        {
            bool axisAvailable = false;

            return axisAvailable;
        }

        /// <summary>
        ///  Builds the report template for the construction
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            EvaluationStruct r = m_report.getConcentricity();
            EvaluateParameter(ref r, m_nomConcentricity, m_actConcentricity, true);
        }

        #endregion

        #region Read and Write routines

        /// <summary>
        /// Saves the content of the command to XML file
        /// </summary>
        /// <param name="xmlDoc">xml document containing all the template commands</param>
        /// <param name="xmlParent">the command to be save</param>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlChild = null;

            SaveCommons(xmlDoc, xmlParent);

            // save features
            xmlChild = xmlDoc.CreateElement("FirstFeature");
            xmlParent.AppendChild(xmlChild);
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Name", FirstCommand.DisplayName, true);

            xmlChild = xmlDoc.CreateElement("SecondFeature");
            xmlParent.AppendChild(xmlChild);
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Name", SecondCommand.DisplayName, true);

            xmlChild = xmlDoc.CreateElement("Concentricity");
            xmlParent.AppendChild(xmlChild);
            // Only the nominal value is stored; the actual value is recomputed from the features
            // after loading.
            XMLUtilities.AddAttribute(xmlDoc, xmlChild, "Value", m_nomConcentricity, true);

            if (ProgramsManager.FileVersion > 0)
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
            // The nominal value is read from the Concentricity element.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstFeature", "Name", out name))
                AddFeature(name);

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondFeature", "Name", out name))
                AddFeature(name);

            double nom;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Concentricity", "Value", out nom))
                m_nomConcentricity = nom;

            LoadReportParameters(xmlDoc, xmlParent);
        }

        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {          
            EvaluationStruct r = m_report.getConcentricity();
            // The nominal, the actual and the tolerances from the concentricity evaluation go out
            // together with the names of both features.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_Concentricity, "Concentricity", DisplayName, m_nomConcentricity, m_actConcentricity, r.m_plusTol, r.m_minusTol, DisplayName, FirstCommand.DisplayName, SecondCommand.DisplayName);
        }

        public override bool NeedReported()
        {
            return true;
        }

        #endregion
    }
}
