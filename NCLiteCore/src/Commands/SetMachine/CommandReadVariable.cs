/*
 * Reads a list of machine macro variables and reports them. Each MacroVariable pairs a short
 * address with a value and a comment. Execute asks the MachineManager for each address in list
 * order and stores each value returned in its entry. BuildReportParameters joins the list into one
 * ReportName string, which GenerateReportLines and ReportAxes put in the report. Save and Load
 * keep only addresses and comments, so values exist only after Execute has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;
using System.Xml;
using NCLiteCore.Commands.ConstructedFeature;

namespace NCLiteCore.Commands.SetMachine
{
    /// <summary>
    /// Command that fills MacroVariables from the machine; IsFeature and ReportDefaultAxisAvailable
    /// both return false, so it is not treated as a measured feature.
    /// </summary>
    public class CommandReadVariable : ConstructCommand
    {
        /// <summary>
        /// Setting replaces the whole list reference; Clone uses this to give the copy its own list
        /// of new entries.
        /// </summary>
        public List<MacroVariable> MacroVariables
        {
            set { _macroVariables = value; }
            get { return _macroVariables; }
        }
        private List<MacroVariable> _macroVariables = new List<MacroVariable>();
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandID"></param>
        public CommandReadVariable(int commandID, TipObject tip)
            : base(commandID, tip)
        {
            m_commandType = Utility.NC.Metrology.CommandType.ReadMacroVariable;
        }
        #endregion Constructor

        #region Command overrides

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="overrideNominal"></param>
        /// <returns></returns>
        public override bool Construct(bool overrideNominal)
        {
            // True only when at least one variable is configured; an empty list gives false.
            return _macroVariables.Count > 0;
        }
        /// <summary>
        /// Abort
        /// </summary>
        public override void Abort()
        {
            // Only the status is reset; values already read stay in the entries.
            m_status = CommandStatus.Undefined;
        }
        /// <summary>
        /// Is Generale Header
        /// </summary>
        /// <returns></returns>
        public override bool IsGeneralHeader()
        {
            return false;
        }
        /// <summary>
        /// Generate report lines overied
        /// </summary>
        /// <param name="s"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public override bool GenerateReportLines(out LineInfo[] s, int width)
        {
            bool bNotOk = false;
            // IsReportOK is overridden below to return true, so this branch always runs and the
            // method returns false.
            if (IsReportOK())
            {
                BuildReportParameters();
                ReportParameters localReport = new ReportParameters();
                localReport.Clone(m_report);

                List<LineInfo> list = new List<LineInfo>();

                // Add feature name line
                String name = DisplayName;
                list.Add(GlobalUtility.Add_FeatureInfo(name));

                // Add the comment if one exists for the feature
                if (!string.IsNullOrEmpty(Comment))
                    list.Add(GlobalUtility.Add_FeatureComment(Comment));
                // The last line carries ReportName, which BuildReportParameters has just rebuilt
                // from the current values.
                list.Add(GlobalUtility.Add_FeatureComment(ReportName));
              
                // One slot more than the lines collected; InitializeArray runs on the whole array
                // before the list is copied over its first slots, so the final slot keeps what
                // InitializeArray put there.
                s = new Utilities.LineInfo[list.Count + 1];

                InitializeArray(ref s);
                list.ToArray().CopyTo(s, 0);
            }
            else
            {
                s = new Utilities.LineInfo[1];
                bNotOk = true;
            }
            return bNotOk;
        }
        /// <summary>
        /// Report Axes overrider
        /// </summary>
        /// <param name="report"></param>
        /// <param name="s"></param>
        /// <param name="titleList"></param>
        public override bool ReportAxes(ReportParameters report, ref List<Utilities.ReportLine> s, Utilities.ReportTitle[] titleList)
        {
            try
            {
                // For each report type an axis is added, followed by a divider line carrying
                // ReportName; exceptions are logged and true is still returned.
                ExpressionType[] reportTypes = report.ReportAxis.getAllReportType().ToArray();
                for (int i = 0; i < reportTypes.Length; i++)
                {
                    GlobalUtility.CreateAxis(s, reportTypes[i], titleList, report);

                    GlobalUtility.CreateLine(s, FeatureReportLineType.AXIS_DIVIDER_LINE, new string[] { ReportName });
                }
            }
            catch (Exception locEx)
            {
                Bugout.WriteException(locEx);
            }

            return true;
        }
        /// <summary>
        /// Execute the command
        /// </summary>
        /// <param name="suspend"></param>
        /// <returns></returns>
        public override bool Execute(bool suspend)
        {
            bool bRes = false;
            MachineManager mgr = Core.MachineManager;
            // Addresses are read in list order and the loop stops at the first failed read, so
            // later entries keep their earlier values. With an empty list bRes stays false, and
            // otherwise it holds the result of the last read attempted.
            foreach (MacroVariable macVar in MacroVariables)
            {
                double val = 0.0;
                bRes = mgr.ReadMacroVariable(macVar.MacroVariableAddress, ref val);
                if (!bRes)
                {
                    break;
                }
                // The value is stored only after a successful read.
                macVar.MacroVariableValue = val;
            }

            m_status = CommandStatus.Success;
            return bRes;
        }
        /// <summary>
        /// Test paramters overrider 
        /// </summary>
        /// <param name="stage"></param>
        /// <returns></returns>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            return CommandTestFailure.Ok;
        }
        /// <summary>
        /// Read variable clone function
        /// </summary>
        /// <returns></returns>
        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            CommandReadVariable cl = pm.CreateCommand(this.Type, false, false, m_tip) as CommandReadVariable;
            CloneCommand(cl);
            // Each entry is copied into a new MacroVariable, so changing the clone's addresses,
            // values or comments leaves this command's entries as they were.
            cl.MacroVariables = _macroVariables.Select(c => new MacroVariable()
            {
                MacroVariableAddress = c.MacroVariableAddress,
                MacroVariableValue = c.MacroVariableValue,
                Comment = c.Comment
            }).ToList<MacroVariable>();
           
            return cl;
        }
        /// <summary>
        /// It is not a feature command 
        /// </summary>
        /// <returns></returns>
        public override bool IsFeature()
        {
            return false;
        }
        /// <summary>
        /// Variable command name
        /// </summary>
        public override string ReportCommandName
        {
            get
            {
                return DisplayName;
            }
        }
        /// <summary>
        /// This axis cannot be used. 
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        protected override bool ReportDefaultAxisAvailable(MachineAxesEnum axis)
        {
            return false;
        }
        /// <summary>
        /// Report the paramters
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
            m_report.ReportAxis.ReportReadVariable = true; 
            // Each variable becomes "#address : value", the comment label and ":comment", padded
            // with spaces, and the pieces are joined with a space; for address 500 holding 1.5 the
            // piece starts "#500 : 1.5".
            List<string> variablesString = _macroVariables.Select(c => string.Format("#{0} : {1}  {2} :{3}   ", 
                c.MacroVariableAddress, c.MacroVariableValue, GlobalResource.StringRes.PCD_COMMENT, c.Comment)).ToList<string>();
            this.ReportName = string.Join(" ", variablesString);
        }
        /// <summary>
        /// Save the variable command
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            SaveCommons(xmlDoc, xmlParent);
            // Only address and comment are written for each variable; the value read from the
            // machine is not saved.
            XmlElement elemRoot = xmlDoc.CreateElement("MacroVariables");
            _macroVariables.ForEach(
                c => {
                    XmlElement elem = xmlDoc.CreateElement("MacroVariable");
                    XMLUtilities.AddAttribute(xmlDoc, elem, "Address", (int)c.MacroVariableAddress, true);
                    XMLUtilities.AddAttribute(xmlDoc, elem, "Comment", c.Comment, true); ;
                    elemRoot.AppendChild(elem);
                }
                );
            xmlParent.AppendChild(elemRoot);
        }
        /// <summary>
        /// Load the variable command
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);
            _macroVariables.Clear();
            // A MacroVariables child element is required here, and each of its children must be an
            // element because of the cast below.
            XmlNodeList nodes =  xmlParent.SelectSingleNode("MacroVariables").ChildNodes;
            for (int i = 0; i < nodes.Count; i++)
            {
                int tmpAdress = -1;
                XMLUtilities.GetAttribute(xmlDoc, (XmlElement)nodes[i], "Address", out tmpAdress);
                string tmpComment = string.Empty;
                XMLUtilities.GetAttribute(xmlDoc, (XmlElement)nodes[i], "Comment", ref tmpComment);
                // The address is narrowed to short; the value keeps its default of 0.0 until
                // Execute reads it.
                this._macroVariables.Add(new MacroVariable() { MacroVariableAddress = (short)tmpAdress , Comment = tmpComment });
            }
        }
        /// <summary>
        /// Report situation is always ok
        /// </summary>
        /// <returns></returns>
        public override bool IsReportOK()
        {
            // Always true, so GenerateReportLines always builds the full line list.
            return true;
        }
        #endregion Command Interface
    }

    /// <summary>
    /// Holder for one macro variable: address -1, value 0.0 and an empty comment until they are
    /// set.
    /// </summary>
    public class MacroVariable
    {
        public double MacroVariableValue
        {
            set { _macVariableValue = value; }
            get { return _macVariableValue; }
        }
        public short MacroVariableAddress
        {
            set { _macVariableAddress = value; }
            get { return _macVariableAddress; }
        }

        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }

        private double _macVariableValue = 0.0;
        private short _macVariableAddress = -1;
        private string _comment = string.Empty;
    }
}
