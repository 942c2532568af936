/*
 * Adjusts one tool-offset entry on the controller by the deviation of one measured feature.
 * Construct only checks that exactly one feature is assigned. Execute reads the current offset
 * value through a ToolManager, adds a signed deviation from GetMeasureDev and writes the sum back.
 * Two independent checks choose the write path: one on the configured OEM and one on the
 * controller manufacturer. Each path picks its own tool-data classes by memory type and handles
 * rounding in its own way. On the OEM path, the tool number can come from a macro variable read at
 * execute time. All settings travel through CopyTo, Clone and the XML Save/Load pair, and the
 * command is never added to reports.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows;

using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utilities.SupportInterface;
using Utility.NC.Metrology;
using CtrlrInterface;
using NCLiteCore.Machine.ToolOffset;

namespace NCLiteCore.Commands.SetMachine
{
    /// <summary>
    /// Command that adjusts one tool-offset entry by the deviation of a single measured feature,
    /// writing to either a Pelvavel or a FANUC controller.
    /// </summary>
    public class CommandUpdateToolLength : ConstructedFeature.ConstructCommand
    {
        #region Property
        /// <summary>
        /// When true, GetMeasureDev flips the sign of the deviation after all other scaling.
        /// </summary>
        public bool IsPlusDif
        {
            get { return m_isPlusDiff; }
            set { m_isPlusDiff = value; }
        }

        /// <summary>
        /// On the OEM path, if this is set and VariableValue parses as an integer, Execute reads
        /// that macro variable and overwrites ToolNumber with its value, truncated to an int.
        /// </summary>
        public bool IsUseVariable { get; set; }
        public string VariableValue { get; set; }
        /// <summary>
        /// Only saved, loaded and copied in this class.
        /// </summary>
        public int GroupNumber { get; set; }
        /// <summary>
        /// Set on the tool data before the read on the OEM path.
        /// </summary>
        public int TurretIndex { get; set; }
        public int ToolNumber { get; set; }
        public eToolTableType ToolTableType { get; set; }
        public ToolOffsetType OffsetType { get; set; }
        /// <summary>
        /// Selects the active entry when the table type is not BASIC_TOOL.
        /// </summary>
        public int ToolEntryIndex { get; set; }
        /// <summary>
        /// Chooses between diameter and radius scaling of the deviation.
        /// </summary>
        public bool IsDiameterOn { get; set; }
        /// <summary>
        /// Null when no feature is assigned; Save dereferences it without a check.
        /// </summary>
        public Command SelectedCommand { get { return m_Features.Count > 0 ? m_Features[0] : null; } } 
        #endregion

        #region ToolManager
        /// <summary>
        /// Stored by SetToolManager, but both update methods create their own ToolManager on each
        /// call.
        /// </summary>
        ToolManager _toolmgr = null;

        public void SetToolManager(ref ToolManager tmgr)
        {
            _toolmgr = tmgr;
        }

        public ToolManager GetToolManager()
        {
            return _toolmgr;
        }
        #endregion

        private bool m_isPlusDiff = false;
        public CommandUpdateToolLength(int commandID, TipObject tip)
            : base(commandID, tip)
        {
            //Assign the specific value for calling in other manager function
            m_commandType = Utility.NC.Metrology.CommandType.TOOL_UPDATE;

            //Extra initialization stuffs for this commandID class
            ToolEntryIndex = 0;
            IsDiameterOn = false;
        }

        /// <summary>
        /// Clears first, so at most one feature is held. A name the program does not resolve leaves
        /// the list empty.
        /// </summary>
        public override void AddFeature(string dispName)
        {
            Program program = ProgramsManager.GetCurrentProgram();
            Command cmd = program.GetCommand(dispName);

            m_Features.Clear();
            if (null != cmd && cmd != null)
            {
                m_Features.Add(cmd);
            }
        }

        /// <summary>
        /// Returns 0.0 when targetCmd is null. Distance dimensions and circle-difference measures
        /// are halved when radius is wanted, and other features are doubled when diameter is
        /// wanted. For example, a distance deviation of 0.04 with IsDiameterOn false gives 0.02,
        /// while a non-distance deviation of 0.04 with diameter on gives 0.08.
        /// </summary>
        public double GetMeasureDev(Command targetCmd, eToolTableType tableType, ToolOffsetType toolOffsetType, bool isDiameterOn, bool isReversed)
        {
            double measuredDev = 0.0;
            if (null != targetCmd)
            {
                measuredDev = targetCmd.GetDeviationInNormalForUpdateTool(); //unit in mm
                if (targetCmd.CategoryType == CommandType.DIMENSION_DISTANCE
                    || targetCmd.Type == CommandType.CIRCLE_DIFFERENCE_RIGHT_MEASURE
                    || targetCmd.Type == CommandType.CIRCLE_DIFFERENCE_LEFT_MEASURE   )
                {
                    measuredDev = isDiameterOn ? measuredDev : (measuredDev / 2.0); //if radius needs, use'dev/2', otherwise, use'dev'
                }
                else
                {
                    measuredDev = isDiameterOn ? (measuredDev * 2.0) : measuredDev; //if diameter needs, use'dev*2', otherwise, use'dev'
                }
            }

            // Radius, corner-radius and wear-radius offsets in the non-basic table type take the
            // negated deviation. If isReversed is also set, the two negations cancel, so 0.02
            // stays 0.02.
            bool isR = ((ToolOffsetType.RADIUS == toolOffsetType
                        || ToolOffsetType.CORNER_R == toolOffsetType
                        || ToolOffsetType.WEAR_RADIUS == toolOffsetType)
                        && tableType == eToolTableType.MAZATROL_TOOL);
            if (isR)
            {
                measuredDev *= -1.0;
            }

            if (isReversed) measuredDev *= -1.0;
            return measuredDev;
        }

        /// <summary>
        /// Uses the same scaling but has no table-type sign rule. The value is rounded through
        /// FormatValue and parsed back before the reversal, which matches the rounding of the read
        /// value on the manufacturer path.
        /// </summary>
        public double GetMeasureDev(Command targetCmd, bool isDiameterOn, bool isReversed)
        {
            double measuredDev = 0.0;
            if (null != targetCmd)
            {
                measuredDev = targetCmd.GetDeviationInNormalForUpdateTool(); //unit in mm
                if (targetCmd.CategoryType == CommandType.DIMENSION_DISTANCE
                    || targetCmd.Type == CommandType.CIRCLE_DIFFERENCE_RIGHT_MEASURE
                    || targetCmd.Type == CommandType.CIRCLE_DIFFERENCE_LEFT_MEASURE)
                {
                    measuredDev = isDiameterOn ? measuredDev : (measuredDev / 2.0); //if radius needs, use'dev/2', otherwise, use'dev'
                }
                else
                {
                    measuredDev = isDiameterOn ? (measuredDev * 2.0) : measuredDev; //if diameter needs, use'dev*2', otherwise, use'dev'
                }
            }
            measuredDev = System.Double.Parse(Core.GlobalManager.FormatValue(measuredDev,true, ConvertType.Value));
            if (isReversed) measuredDev *= -1.0;
            return measuredDev;
        }

        /// <summary>
        /// Returns false only when the feature count is not one. Creation is marked complete only
        /// when that single feature is non-null.
        /// </summary>
        public override bool Construct(bool overrideNominal)
        {
            if (m_Features.Count == 1)
            {
                if (null != SelectedCommand)
                {
                    m_isCreationCompleted = true;
                    return true;
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Only resets the status: no tool-offset value is restored.
        /// </summary>
        public override void Abort()
        {
            m_status = CommandStatus.UNKNOWN;
        }

        /// <summary>
        /// A feature that has not executed yet makes Execute mark NOT_EXECUTED and return true
        /// without touching the controller. Otherwise the OEM and manufacturer checks are
        /// independent, so a setup matching both runs both updates, and the status becomes
        /// SUCCESSFUL either way.
        /// </summary>
        public override bool Execute(Boolean suspend)
        {
            if (m_Features.Count == 1)
            {
                if (null != SelectedCommand && !SelectedCommand.IsExecuted)
                {
                    m_status = CommandStatus.NOT_EXECUTED;

                    return true;
                }
            }

            MachineManager machineMgr = Core.MachineManager;
            if (eOEMType.PELVAVEL == NCGUtility.OEM)
            {
                int varNo = 0;
                if (IsUseVariable && Int32.TryParse(VariableValue, out varNo))
                {
                    // The variable number is cast to short and the returned value truncated to an
                    // int before it replaces ToolNumber.
                    R<double> readMacroValue = machineMgr.ReadMacroVariable((short)varNo);
                    if (readMacroValue.IsSuccess)
                    {
                        ToolNumber = (int)readMacroValue.Content;
                    }
                }

                UpdatePelvavelToolByDifference();
            }

            if (eControlModel.FANUC == machineMgr.CtrlManufacturer)
            {
                UpdateFanucToolByDifference();
            }

            m_status = CommandStatus.SUCCESSFUL;

            return true;
        }

        /// <summary>
        /// Read-modify-write: read the current value for OffsetType, add the deviation, write it
        /// back. For example, a read value of 120.000 and a deviation of -0.015 give 119.985. The
        /// BASIC_TOOL table picks a data class by memory type, with types C and D sharing one
        /// class.
        /// </summary>
        private void UpdatePelvavelToolByDifference()
        {
            ToolManager toolMgr = new ToolManager(ToolNumber);
            ToolOffsetData toolOffsetData = null;
            if (eToolTableType.BASIC_TOOL == ToolTableType)
            {
                switch (toolMgr.OffsetMemoryType)
                {
                    case MemoryType.TYPE_A:
                        toolOffsetData = new ToolOffsetTypeA(ToolNumber);
                        break;
                    case MemoryType.TYPE_B:
                        toolOffsetData = new ToolOffsetTypeB(ToolNumber);
                        break;
                    case MemoryType.TYPE_C:
                    case MemoryType.TYPE_D:
                        toolOffsetData = new ToolOffsetTypeCD(ToolNumber);
                        break;
                }
            }
            else if (eToolTableType.MAZATROL_TOOL == ToolTableType)
            {
                toolOffsetData = new MazatrolToolData(ToolNumber);
                (toolOffsetData as MazatrolToolData).ActiveIndex = ToolEntryIndex;
            }

            // The turret is set before GetToolOffset so that the read targets that turret.
            toolOffsetData.PelvavelTurretIndex = TurretIndex;
            toolMgr.GetToolOffset(ToolTableType, ref toolOffsetData);

            Bugout.WriteFile(	DebugLevels.INFOR,
							"CommandUpdateToolLength GetToolOffset Tool table type is {0}, Toolnumber is {1}, Memorytype: {2},TurretIndex :{3}",
							ToolTableType.ToString(),
							ToolNumber.ToString(),
							toolMgr.OffsetMemoryType,
                            TurretIndex);
            object readOffsetValue = null;
            toolOffsetData.GetValueByType(OffsetType, out readOffsetValue);
            double readOffsetIn = 0.0;
            // When no value is read, the base is 0.0 and the written value equals the deviation.
            if (null != readOffsetValue)
                readOffsetIn = Double.Parse(readOffsetValue.ToString());

            double measuredDev = GetMeasureDev(SelectedCommand, ToolTableType, OffsetType, IsDiameterOn, IsPlusDif);
            toolOffsetData.Value = readOffsetIn + measuredDev;
            toolMgr.SetToolOffset(ToolTableType, OffsetType, toolOffsetData);
        }

        /// <summary>
        /// Supports memory types A, B and C. The read value is rounded through FormatValue before
        /// the deviation, itself rounded in the three-argument overload, is added.
        /// </summary>
        private void UpdateFanucToolByDifference()
        {
            ToolManager toolMgr = new ToolManager(ToolNumber);
            ToolOffsetData toolOffsetData = null;
            switch (toolMgr.OffsetMemoryType)
            {
                case MemoryType.TYPE_A:
                    toolOffsetData = new FanucToolOffsetTypeA(ToolNumber);
                    break;
                case MemoryType.TYPE_B:
                    toolOffsetData = new FanucToolOffsetTypeB(ToolNumber);
                    break;
                case MemoryType.TYPE_C:
                    toolOffsetData = new FanucToolOffsetTypeC(ToolNumber);
                    break;
            }
           
            toolMgr.GetToolOffset(ToolTableType, ref toolOffsetData);

            object readOffsetValue = null;
            toolOffsetData.GetValueByType(OffsetType, out readOffsetValue);
            double readOffsetIn = 0.0;
            if (null != readOffsetValue)
                readOffsetIn = Double.Parse(Core.GlobalManager.FormatValue(Double.Parse(readOffsetValue.ToString()), true, ConvertType.Value));
            double measuredDev = GetMeasureDev(SelectedCommand, IsDiameterOn, IsPlusDif);
            toolOffsetData.Value = readOffsetIn + measuredDev;
            toolMgr.SetToolOffset(ToolTableType, OffsetType, toolOffsetData);
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure failure = CommandTestFailure.PASSED;

            return failure;
        }

        /// <summary>
        /// Runs the base copy first. The feature is then re-resolved by display name in the current
        /// program, the report is cloned and every setting is copied; _toolmgr is not copied.
        /// </summary>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd == null) return;
            if (!(featCmd is CommandUpdateToolLength)) return;

            CommandUpdateToolLength tgtCmd = (featCmd as CommandUpdateToolLength);
            base.CopyTo(ref featCmd);

            tgtCmd.ClearFeatures();
            if (null != this.SelectedCommand)
                tgtCmd.AddFeature(this.SelectedCommand.DisplayName);

            tgtCmd.CloneReport(this.m_report);

            tgtCmd.ToolNumber = this.ToolNumber;
            tgtCmd.ToolTableType = this.ToolTableType;
            tgtCmd.OffsetType = this.OffsetType;
            tgtCmd.ToolEntryIndex = this.ToolEntryIndex;
            tgtCmd.IsDiameterOn = this.IsDiameterOn;
            tgtCmd.TurretIndex = this.TurretIndex;
            tgtCmd.IsPlusDif = this.IsPlusDif;
            tgtCmd.IsUseVariable = this.IsUseVariable;
            tgtCmd.VariableValue = this.VariableValue;
            tgtCmd.GroupNumber = this.GroupNumber;
        }

        /// <summary>
        /// The clone receives a newly assigned ID, then CloneCommand and CopyTo carry over the
        /// common and class-specific state.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;
            CommandUpdateToolLength cmdCloned = pm.CreateCommand(
                    this.Type,
                    false,     //Do not keep current CommandsID so that Programs Mgr will assign one.
                    false,     //All Clone commandID does NOT show Dlg
                    this.m_tip) as CommandUpdateToolLength;

            this.CloneCommand(cmdCloned);

            Command featCmd = cmdCloned as Command;
            this.CopyTo(ref featCmd);

            return cmdCloned;
        }

		public override bool IsFeature()
		{
			return false;
		}

        #region report
        public override string ReportCommandName { get { return DisplayName; } }

        /// <summary>
        /// For each report axis type, adds an axis block followed by a LENGTH line holding
        /// ReportName. Exceptions are logged and the method still returns true.
        /// </summary>
        public override bool ReportAxes(ReportParameters report, ref List<ReportLine> s, ReportTitle[] titleList)
        {
            try
            {
                ExpressionType[] expType = report.ReportAxis.getAllReportType().ToArray();
                for (int axType = 0; axType < expType.Length; axType++)
                {
                    GlobalUtility.CreateAxis(s, expType[axType], titleList, report);
                    GlobalUtility.CreateLine(s, FeatureReportLineType.LENGTH, new string[] { ReportName });
                }

            }
            catch (Exception exp)
            {
                Bugout.WriteException(exp);
            }
            return true;

        }

        /// <summary>
        /// Since IsReportOK returns false, this takes the else branch: it returns a one-slot array
        /// that is not initialized, with true.
        /// </summary>
        public override bool GenerateReportLines(out LineInfo[] s, int width)
        {
            bool flagIsMeasured = false;

            if (IsReportOK())
            {
                BuildReportParameters();

                ReportParameters param = new ReportParameters();
                param.Clone(m_report);

                List<LineInfo> temp = new List<LineInfo>();
                String name = DisplayName;
                LineInfo basicInfo = GlobalUtility.Add_FeatureInfo(name);
                temp.Add(basicInfo);

                if (!string.IsNullOrEmpty(this.Comment)) temp.Add(GlobalUtility.Add_FeatureComment(Comment));

                LineInfo lineReport = GlobalUtility.Add_FeatureComment(ReportName);
                temp.Add(lineReport);

                // One slot more than the built lines; InitializeArray fills every slot before the
                // lines are copied in.
                s = new LineInfo[temp.Count + 1];
                InitializeArray(ref s);
                temp.ToArray().CopyTo(s, 0);
            }
            else
            {
                s = new LineInfo[1];
                flagIsMeasured = true;
            }

            return flagIsMeasured;
        }

        public override bool IsGeneralHeader()
        {
            return false;
        }

        protected override void BuildReportParameters()
        {
        } 
        #endregion


        //Load and Save the class into XML files.
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Writes TargetCommand, then a ToolInfo element with one child per setting. Enums are
            // saved by name so Load can parse them back.
            SaveCommons(xmlDoc, xmlParent);
            XMLUtilities.CreateElement(xmlDoc, xmlParent, "TargetCommand", "Value", SelectedCommand.DisplayName);

            XmlElement toolInfo = XMLUtilities.CreateElement(xmlDoc, xmlParent, "ToolInfo");
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "ToolNumber", "Value", ToolNumber);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "GroupNumber", "Value", GroupNumber);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "IsUseVariable", "Value", IsUseVariable);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "VariableValue", "Value", VariableValue);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "TableType", "Value", ToolTableType.ToString());
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "ToolEntryForMazatrol", "Value", ToolEntryIndex);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "OffsetType", "Value", OffsetType.ToString());
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "DiameterMode", "Value", IsDiameterOn);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "Turret", "Value", TurretIndex);
            XMLUtilities.CreateElement(xmlDoc, toolInfo, "PlusDiff", "Value", m_isPlusDiff);
        }

        /// <summary>
        /// The feature is resolved by name first, so the program must already contain it.
        /// ToolNumber is cast through ushort, so a negative read wraps, for example -1 becomes
        /// 65535. Enum.Parse throws on a missing or unknown name.
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            //*** Begin to get data from xml ***        
            LoadCommons(xmlDoc, xmlParent);

            string featCMD = string.Empty;
            if( XMLUtilities.GetElementValue(xmlDoc, xmlParent, "TargetCommand", "Value", out featCMD))
                AddFeature(featCMD);
            
            String strValue = String.Empty;
            int value = -1;
            XmlElement toolInfo = XMLUtilities.GetElement(xmlDoc, xmlParent, "ToolInfo");
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "ToolNumber", "Value", out value);
            ToolNumber = (ushort)value;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "TableType", "Value", out strValue);
            ToolTableType = (eToolTableType)Enum.Parse(typeof(eToolTableType), strValue);
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "ToolEntryForMazatrol", "Value", out value);
            ToolEntryIndex = value;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "OffsetType", "Value", out strValue);
            OffsetType = (ToolOffsetType)Enum.Parse(typeof(ToolOffsetType), strValue);
            bool isDiaMode;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "DiameterMode", "Value", out isDiaMode);
            IsDiameterOn = isDiaMode;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "Turret", "Value", out value);
            TurretIndex = value;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "PlusDiff", "Value", out m_isPlusDiff);
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "GroupNumber", "Value", out value);
            GroupNumber = value;

            bool isVar = false;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "IsUseVariable", "Value", out isVar);
            IsUseVariable = isVar;
            XMLUtilities.GetElementValue(xmlDoc, toolInfo, "VariableValue", "Value", out strValue);
            VariableValue = strValue;
        }


        //WARNING:	-------------------------------------------------
        //This is what it used to check if this command would be
        //added into the report list or not.
        public override bool IsReportOK()
        {
            // With false here, GenerateReportLines never builds report lines for this command.
            return false;
        }
    }
}
