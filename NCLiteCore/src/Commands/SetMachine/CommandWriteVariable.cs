/*
 * Writes one value to a machine macro variable. With exactly one non-null feature bound, the value
 * is that feature's measured result whose type equals DiemensionType. Otherwise it is a
 * program-wide count chosen by SelectedText: commands checked or commands out of tolerance.
 * Execute refuses to write when the bound feature has not run, and GetOutputValue converts
 * length-type results by the length-unit setting before the MachineManager writes to
 * MacroVariableAddress. The value fetched is cached in m_macVariableValue, which
 * BuildReportParameters shows in ReportName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Kinematics;
using System.Xml;
using NCLiteCore.Commands.ConstructedFeature;

namespace NCLiteCore.Commands.SetMachine
{
    /// <summary>
    /// Construct succeeds only with exactly one feature; IsFeature and IsReportOK both return
    /// false.
    /// </summary>
    public class CommandWriteVariable : ConstructCommand
    {
        
        #region fields
        /// <summary>
        /// Target address, -1 until it is set or loaded.
        /// </summary>
        private short m_macVariableAddress = -1;
        /// <summary>
        /// Last value computed by GetMaroVariableValue; 0.0 before that.
        /// </summary>
        private double m_macVariableValue = 0.0;
        /// <summary>
        /// Which measured result of the feature is written; starts as DistanceBetween2Points.
        /// </summary>
        private ExpressionType m_dimensionType = ExpressionType.DistanceBetween2Points;
        /// <summary>
        /// Name of a feature command or of a statistic label; the SelectedText setter also rebinds
        /// m_Features from it.
        /// </summary>
        private string m_selectedText = "";
        #endregion

        public double MacroVariableValue
        {
            get { return m_macVariableValue; }
        }
        public short MacroVariableAddress
        {
            set { m_macVariableAddress = value; }
            get
            {
                return m_macVariableAddress;
            }
        }

        public string SelectedText
        {
            set
            {
                m_selectedText = value;
                // Clears m_Features and adds the command with this name if the current program has
                // one; if no command has that name, the list stays empty and GetMaroVariableValue
                // takes the statistic path.
                AddTargetFeatures(m_selectedText);
            }
            get
            {
                return m_selectedText;
            }
        }

        public ExpressionType DiemensionType
        {

            set
            {
                m_dimensionType = value;
            }

            get
            {
                return m_dimensionType;
            }

        }

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandID"></param>
        public CommandWriteVariable(int commandID, TipObject tip)
            : base(commandID, tip)
        {
            m_commandType = Utility.NC.Metrology.CommandType.WriteMacroVariable;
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
            // Exactly one feature is required; an empty list returns false here even though
            // GetMaroVariableValue can still produce a statistic value for it.
            if (m_Features.Count != 1) return false;
            return true;
        }

        private StatisticVariableType GetStatisticVariableType(string typeString)
        {
            StatisticVariableType tmpType = StatisticVariableType.UnDefined;
            // Matches by exact string equality against the two resource labels; any other text
            // gives UnDefined.
            if (typeString == GlobalResource.StringRes.PCD_WV_ITEM_NUMBER_CHECKED)
            {
                tmpType = StatisticVariableType.Check;
            }
            else if (typeString == GlobalResource.StringRes.PCD_WV_ITEM_NUMBER_OUTOFSPEC)
            {
                tmpType = StatisticVariableType.OutOfSpec;
            }
            return tmpType;
        }

        private int GetStatisticVariableValue(string typeString)
        {
            int tmpValue = 0;
            ProgramsManager pm = Core.ProgramsManager;
            // Evaluation is run on the ProgramsManager before either count is read.
            pm.DoEvaluationWork(this);
            switch (GetStatisticVariableType(typeString))
            {
                // UnDefined leaves the value at 0.
                case StatisticVariableType.UnDefined:
                    break;
                case StatisticVariableType.Check:
                    tmpValue = pm.CheckToleranceCommandNumber;
                    break;
                case StatisticVariableType.OutOfSpec:
                    tmpValue = pm.OutOfToleranceCommandNumber;
                    break;
                default:
                    break;
            }
            return tmpValue;
        }

        public double GetMaroVariableValue()
        {
            double tmpValue = 0.0;
            // Feature path: needs exactly one non-null feature; in every other case the statistic
            // path below uses SelectedText.
            if (m_Features.Count == 1 && m_Features[0] != null)
            {
                List<EvaluationStruct> reportResults = m_Features[0].GetReportParametersList();
                ExpressionType tmpType = DiemensionType;
                m_dimensionType = tmpType;
                // The first result whose type matches wins, and with no match the value stays 0.0;
                // for DiemensionType DiameterIn3DPlane and results [Coordinates, DiameterIn3DPlane
                // 12.0], 12.0 is returned.
                foreach (EvaluationStruct tmp in reportResults)
                {
                    if (tmp.m_type == tmpType)
                    {
                        tmpValue = tmp.m_measured;
                        break;
                    }
                }
            }
            else
            {
                tmpValue = GetStatisticVariableValue(SelectedText);
            }
            // Cached so that BuildReportParameters can show the value last computed.
            m_macVariableValue = tmpValue;
            return tmpValue;
        }
       
        /// <summary>
        /// Abort
        /// </summary>
        public override void Abort()
        {
            m_status = CommandStatus.Undefined;
        }
        /// <summary>
        /// Report Axes overrder
        /// </summary>
        /// <param name="report"></param>
        /// <param name="s"></param>
        /// <param name="titleList"></param>
        public override bool ReportAxes(ReportParameters report, ref List<Utilities.ReportLine> s, Utilities.ReportTitle[] titleList)
        {
            try
            {
                // For each report type an axis is added, followed by a divider line with
                // ReportName; errors are logged and true is still returned.
                ExpressionType[] reportTypes = report.ReportAxis.getAllReportType().ToArray();
                for (int i = 0; i < reportTypes.Length; i++)
                {
                    // Add the results next
                    GlobalUtility.CreateAxis(s, reportTypes[i], titleList, report);

                    // Now add a report line at the end
                    GlobalUtility.CreateLine(s, Utilities.FeatureReportLineType.AXIS_DIVIDER_LINE,new string[]{this.ReportName });
                }
            }
            catch (Exception locEx)
            {
                Bugout.WriteException(locEx);
            }

            return true;
        }
        /// <summary>
        /// Generator Report lines
        /// </summary>
        /// <param name="s"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public override bool GenerateReportLines(out LineInfo[] s, int width)
        {
            bool bNotOk = false;
            // IsReportOK is overridden to return false, so the else branch runs: s gets a single
            // slot and the method returns true.
            if (IsReportOK())
            {
                BuildReportParameters();
                // Copy the class variable to a local variable
                ReportParameters localReport = new ReportParameters();
                localReport.Clone(m_report);
                // create a list to store all of the lines to build
                List<LineInfo> list = new List<LineInfo>();

                // Add feature name line
                String name = DisplayName;
                list.Add(GlobalUtility.Add_FeatureInfo(name));

                // Add the comment if one exists for the feature
                if (!string.IsNullOrEmpty(Comment))
                    list.Add(GlobalUtility.Add_FeatureComment(Comment));

                // ReportName holds the selected text, dimension label, value and address built by
                // BuildReportParameters.
                list.Add(GlobalUtility.Add_FeatureComment(ReportName));

                // port the array of line information to the output parameter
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
        public override bool IsGeneralHeader()
        {
            return false;
        }

        public bool CheckTheVariableAddressCanbeUsed()
        {
            bool bCorrect = true;
            MachineManager mgr = Core.MachineManager;
            // Asks the MachineManager whether the current address may be used; Execute does not
            // call this check.
            bCorrect = mgr.CheckTheVariableAddressCanbeUsed(m_macVariableAddress);
            return bCorrect;
        }

        /// <summary>
        /// Execute the command
        /// </summary>
        /// <param name="suspend"></param>
        /// <returns></returns>
        public override bool Execute(bool suspend)
        {
            bool bRes = false;

            // The executed check applies only with exactly one feature; otherwise the statistic
            // path runs without it.
            if (m_Features.Count == 1)
            {
                Command targetCmd = m_Features[0];
                if (targetCmd != null && !targetCmd.IsExecuted)
                {
                    // A bound feature that has not run fails the command with FlightPlanIncorrect,
                    // and nothing is written.
                    m_status = CommandStatus.Failed;
                    AddError(ErrorLevel.Failed, FailureReason.FlightPlanIncorrect);
                    return bRes;
                }
            }

            MachineManager mgr = Core.MachineManager;
            // GetOutputValue also refreshes m_macVariableValue through GetMaroVariableValue.
            double outValue = GetOutputValue();
            // The return value is whether the machine reported the write as successful.
            bRes = mgr.WriteMacroVariable(m_macVariableAddress, outValue).IsSuccess;
            
            m_status = CommandStatus.Success;
            return bRes;
        }

        public string DiemensionTypeToString()
        {
            // Coordinates uses the first Coordinates result of the first feature that has a
            // FormTitle, falling back to the table label.
            if (DiemensionType == ExpressionType.Coordinates)
            {
                if (FirstCommand != null)
                {
                    List<EvaluationStruct> reportResults = FirstCommand.GetReportParametersList();
                    foreach (EvaluationStruct tmp in reportResults)
                    {
                        if (tmp.m_type == ExpressionType.Coordinates && tmp.FormTitle != null)
                        {
                            return tmp.FormTitle;
                        }
                    }
                }
                return GlobalEnumToString.ExpressionTypeToString[ExpressionType.Coordinates];
            }
            else
            {
                // Other types use the table label when there is one, else the enum member name.
                if (GlobalEnumToString.ExpressionTypeToString.ContainsKey(DiemensionType))
                {
                    return GlobalEnumToString.ExpressionTypeToString[DiemensionType];
                }
                else
                {
                    return DiemensionType.ToString();
                }
            }
        }

        /// <summary>
        /// For the diemision type in enumerate ExpressionType, 
        /// the output values has length unit. 
        /// and there is setting options in Nc Prefer Setting, write variable out numbers in millimeter or inch 
        /// </summary>
        /// <returns></returns>
        private double GetOutputValue()
        {
            // Length-type dimensions are converted by the length-unit setting before output;
            // angle types and all other types are written as measured.
            double outValue = GetMaroVariableValue();
            // Coordinates is not listed, so it reaches default and is written without conversion.
            switch (m_dimensionType)
            {
                case ExpressionType.YAngleTo2DLine:
                case ExpressionType.ZAngleTo2DLine:
                case ExpressionType.XAngleTo2DLine:
                    break;
                case ExpressionType.DistanceBetween2Points:
                case ExpressionType.DiameterIn3DPlane:
                case ExpressionType.XDistanceBetween2Points:
                case ExpressionType.YDistanceBetween2Points:
                case ExpressionType.ZDistanceBetween2Points:
                case ExpressionType.SignedXDistanceBetween2Points:
                case ExpressionType.SignedYDistanceBetween2Points:
                    outValue = Core.GlobalManager.AdjustOutValue(outValue, ConvertType.LengthUnit);
                    break;
                default:
                    break;
            }
            return outValue;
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
            CommandWriteVariable cl = pm.CreateCommand(this.Type, false, false, m_tip) as CommandWriteVariable;
            CloneCommand(cl);
            // The address is copied directly, while the feature is looked up again by display name
            // in the current program, so the clone refers to whatever command that name finds now.
            cl.MacroVariableAddress = MacroVariableAddress;
            if (m_Features.Count > 0)
            {
                cl.AddFeature(m_Features[0].DisplayName);
                // DiemensionType is copied only when there is a feature; otherwise the clone keeps
                // its default.
                cl.DiemensionType = this.DiemensionType;
            }
            // Assigned to the field, not the property, so the setter does not clear and rebind the
            // clone's feature list.
            cl.m_selectedText = this.m_selectedText;
            return cl;
        }

        public override void CopyTo(ref Command featCmd)
        {
            // Only a CommandWriteVariable target is filled; any other target is left untouched,
            // including its display name and comment.
            if (featCmd != null && featCmd as CommandWriteVariable != null)
            {
                CommandWriteVariable cmd = featCmd as CommandWriteVariable;
                cmd.MacroVariableAddress = this.MacroVariableAddress;
                // The target gets the same Command references, not copies of them.
                cmd.Features.Clear();
                foreach (Command c in m_Features)
                {
                    cmd.Features.Add(c);
                }
                cmd.DiemensionType = this.DiemensionType;
                // Field assignment bypasses the SelectedText setter, which would rebuild Features
                // from the name.
                cmd.m_selectedText = this.m_selectedText;
                base.CopyTo(ref featCmd);
            }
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
        /// Report the paramters
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
            m_report.ReportAxis.ReportWriteVariable = true;
            // Shows SelectedText, the dimension label, MacroVariableValue formatted as a length,
            // and the address; the value is the one cached by the last GetMaroVariableValue call.
            ReportName = string.Format("{0}              {1}:{2}        {3}:{4}      {5}:{6}", SelectedText,
                GlobalResource.StringRes.PCD_DIMENSION_TYPE, DiemensionTypeToString(),
                GlobalResource.StringRes.PCD_VALUE,Core.GlobalManager.FormatValue(MacroVariableValue,true, ConvertType.LengthUnit),
                GlobalResource.StringRes.PCD_MACROV_NUMBER, MacroVariableAddress.ToString()
                );
        }
        /// <summary>
        /// Save the variable command
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement elem = null;
            SaveCommons(xmlDoc, xmlParent);

            // Item stores the selected name and the dimension type as an int, and MacroVariable
            // stores the address; the value itself is not saved.
            elem = xmlDoc.CreateElement("Item");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Name", SelectedText, true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "DimensionType", (int)DiemensionType, true);

            elem = xmlDoc.CreateElement("MacroVariable");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Address", (int)MacroVariableAddress, true);
        }
        /// <summary>
        /// Load the variable command
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);
            
            string tmpName = "";
            int tmpDimensionType = -1;
            // A name found here is looked up in the current program through AddFeature, and the
            // field is set directly so the SelectedText setter is not triggered.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Item", "Name", out tmpName))
                AddFeature(tmpName);
            m_selectedText = tmpName;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Item", "DimensionType", out tmpDimensionType))
                m_dimensionType = (ExpressionType)tmpDimensionType;

            tmpDimensionType = -1;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "MacroVariable", "Address", out tmpDimensionType);
            // Narrowed to short for the address.
            m_macVariableAddress = (short)tmpDimensionType;
        }

        #endregion Command Interface

        private void AddTargetFeatures(string command)
        {
            // Clearing first means this path binds at most one feature.
            this.m_Features.Clear();
            Program currProgram = ProgramsManager.GetCurrentProgram();
            Command cmd = currProgram.GetCommand(command);
            if (cmd != null)
            {
                m_Features.Add(cmd);
            }
        }

        /// <summary>
        /// Report situation is never ok
        /// </summary>
        /// <returns></returns>
        public override bool IsReportOK()
        {
            // Always false, so GenerateReportLines never builds the full line list for this
            // command.
            return false;
        }
    }
}
