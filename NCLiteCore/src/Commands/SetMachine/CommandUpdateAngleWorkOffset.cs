/*
 * Builds a work-offset update from up to three measured features. Each assigned feature gives its
 * measured coordinate on one axis: index 0 is X, 1 is Y and 2 is Z. From that coordinate the code
 * subtracts an optional per-axis offset and adds the matching axis of m_workOffset, then writes
 * the result to the named work offset on the machine controller. Construct first reads the
 * controller's current values for that offset into a recovery copy, so Abort can write them back
 * after a successful run. UpdateWorkOffset performs the controller write. Only when the write
 * succeeds does it mirror the values into the current program and, if that name is the active
 * offset, into the global manager. Save files hold features by display name, and AddTargetFeatures
 * resolves those names against the current program, so the features must already exist there when
 * Load or CopyTo runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows;

using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utility.NC.Metrology;
using Kinematics;

namespace NCLiteCore.Commands.SetMachine
{
    public class CommandUpdateAngleWorkOffset : ConstructedFeature.ConstructCommand
    {
        private List<Command> m_cmds         = new List<Command> (3);
        /// <summary>
        /// Per-axis offsets subtracted from the measured coordinates in Construct. An entry takes
        /// part only when its Used flag is set.
        /// </summary>
        private defdouble[]   m_offsetValue  = new defdouble[3];
        /// <summary>
        /// Per-axis results of the last Construct. It is null before Construct and after Abort
        /// undoes a successful run, and Location returns null in that state.
        /// </summary>
        private defdouble[]   m_values       = null;
        private WorkOffsets _updatedWko      = new WorkOffsets();
        /// <summary>
        /// Controller values of the target offset, read at the start of Construct before the new
        /// values are written. Abort writes them back and then clears this field.
        /// </summary>
        private WorkOffsets _recoveryWko     = null;

        # region Property
        public string UpdatedWkoName         { set { _updatedWko.gName = value; } get { return _updatedWko.gName; } }
        /// <summary>
        /// The getter returns a new three-slot array, so callers cannot replace slots of the
        /// internal one. The setter copies into the existing three slots: a longer array throws,
        /// and a shorter one leaves the trailing slots unchanged.
        /// </summary>
        public defdouble[] Offset            { get { var offset = new defdouble[3]; m_offsetValue.CopyTo(offset, 0); return offset; } set { value.CopyTo(m_offsetValue, 0); } }
        public defdouble[] Location
        {
            get
            {
                if (null == m_values)
                    return m_values;

                var location = new defdouble[3];
                m_values.CopyTo(location, 0);
                return location;
            }
            set { value.CopyTo(m_values, 0); }
        }

        public double LocationX
        {
            // Uses the feature's actual measured point once it has executed, otherwise its nominal
            // point. Index 0 picks the X coordinate, as Y and Z below pick indices 1 and 2.
            get {  return XCommand.IsExecuted ? XCommand.ActualMeasurePoint[0] : XCommand.NominalMeasurePoint[0];}
        }

        public double LocationY
        {
            get { return YCommand.IsExecuted ? YCommand.ActualMeasurePoint[1] : YCommand.NominalMeasurePoint[1]; }
        }

        public double LocationZ
        {
            get { return ZCommand.IsExecuted ? ZCommand.ActualMeasurePoint[2] : ZCommand.NominalMeasurePoint[2]; }
        }

        #endregion

        # region Function_Feature
        /// <summary>
        /// Feature slots have fixed positions: 0 for X, 1 for Y, 2 for Z. The constructor fills all
        /// three with null so these indexers are valid before any feature is assigned.
        /// </summary>
        public Command XCommand { get { return m_Features[0]; } }

        public Command YCommand { get { return m_Features[1]; } }

        public Command ZCommand { get { return m_Features[2]; } }

        /// <summary>
        /// Replaces all three slots in X, Y, Z order, looking each display name up in the current
        /// program. The result of each lookup is stored as returned, including for the empty names
        /// CopyTo passes for unassigned slots, so slot positions stay aligned with their axes.
        /// </summary>
        public void AddTargetFeatures(string xCommand, string yCommand, string zCommand)
        {
            m_Features.Clear();
            Program program = ProgramsManager.GetCurrentProgram();
            Command command= program.GetCommand(xCommand);
            m_Features.Add(command);
            command = program.GetCommand(yCommand);
            m_Features.Add(command);
            command = program.GetCommand(zCommand);
            m_Features.Add(command);
        }

        /// <summary>
        /// Starts from a nine-axis MachineAxes with -1e20 in every axis. Only the Used entries of
        /// wof are copied into X, Y and Z, and the result is written to the controller under gName.
        /// wof must hold three entries.
        /// </summary>
        public bool UpdateWorkOffset(string gName, defdouble[] wof)
        {
            double[] m_wof = new double[3] { -1e20, -1e20, -1e20 };
            if (wof[m_major].Used) m_wof[m_major] = wof[m_major].Val;
            if (wof[m_minor].Used) m_wof[m_minor] = wof[m_minor].Val;
            if (wof[m_third].Used) m_wof[m_third] = wof[m_third].Val;

            MachineAxes axes = new MachineAxes(-1e20, -1e20, -1e20, -1e20, -1e20, -1e20, -1e20, -1e20, -1e20);
	        axes.X = m_wof[0];
	        axes.Y = m_wof[1];
	        axes.Z = m_wof[2];

            MachineManager machineMgr = Core.MachineManager;
	        // Local state changes only when the controller accepts the write. On any error code
	        // the method returns false and leaves the program and the active offset untouched.
	        if( ErrorCode.CTRL_NO_ERROR == machineMgr.SetMachineWorkOffset(gName, axes) )
	        {
		        WorkOffsets wko = new WorkOffsets();
		        wko.gName = gName;
		        wko.gAxes = axes;
                Program program = ProgramsManager.GetCurrentProgram();
                program.UpdateWorkOffset(wko);

                GlobalManager global = Core.GlobalManager;
                // The global active offset is replaced only when it exists and has the same name
                // as the offset just written.
                if (null != global.ActiveWorkOffset && gName == global.ActiveWorkOffset.gName)
                {
                    global.ChangeActiveWorkOffset(wko);
                }
		        return true;
	        }
        	
	        return false;
        }

        /// <summary>
        /// Returns true when at least one of the three slots holds a feature, and false when all
        /// are null.
        /// </summary>
        public bool FeatureOK()
        {
            bool bOK = false;
            foreach(Command cmd in m_Features)
            {
                if(cmd != null)
                {
                    bOK = true;
                    break;
                }
            }
            return bOK;
        }

        /// <summary>
        /// Null slots are skipped, so this returns true when no feature is assigned at all.
        /// </summary>
        public bool FeaturesMeasured()
        {
            bool bMeasured = true;
            foreach (Command cmd in m_Features)
            {
                if (cmd != null && !cmd.IsExecuted)
                {
                    bMeasured = false;
                    break;
                }
            }
            return bMeasured;
        }

        #endregion

        public CommandUpdateAngleWorkOffset(int commandID, TipObject tip)
            : base(commandID, tip)
        {
            //Assign the specific value for calling in other manager function
            m_commandType = CommandType.SET_A_WORKOFFSET;

            //Extra initialization stuffs for this commandID class
            //Feature
            m_Features = new List<Command>(3);
            // Three null placeholders keep XCommand, YCommand and ZCommand indexable from the
            // start.
            m_Features.Add(null);
            m_Features.Add(null);
            m_Features.Add(null);
            //double value
            m_offsetValue[0] = new defdouble();
            m_offsetValue[1] = new defdouble();
            m_offsetValue[2] = new defdouble();
        }

        /// <summary>
        /// Copies only into another instance of this class. Features are re-resolved by display
        /// name in the current program rather than sharing the references, and an unassigned slot
        /// passes an empty name.
        /// </summary>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd == null) return;
            if (!(featCmd is CommandUpdateAngleWorkOffset)) return;

            CommandUpdateAngleWorkOffset cmd_update = (featCmd as CommandUpdateAngleWorkOffset);
            cmd_update.ClearFeatures();

            cmd_update.UpdatedWkoName = _updatedWko.gName;

            string xFeature = XCommand != null ? XCommand.DisplayName : string.Empty;
            string yFeature = YCommand != null ? YCommand.DisplayName : string.Empty;
            string zFeature = ZCommand != null ? ZCommand.DisplayName : string.Empty;
            cmd_update.AddTargetFeatures(xFeature, yFeature, zFeature);
            cmd_update.Offset = m_offsetValue;

            // The base copy runs after this class's own fields are set.
            base.CopyTo(ref featCmd);
        }

        /// <summary>
        /// The programs manager creates a fresh command with a newly assigned ID and no dialog. The
        /// comment and CopyTo then carry this command's settings over.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;

            CommandUpdateAngleWorkOffset cmdCloned =
                pm.CreateCommand(
                this.Type,
                false, //Do not keep current CommandsID so that Programs Mgr will assign one.
                false,  //All Clone commandID does NOT show Dlg
                this.m_tip)
                as CommandUpdateAngleWorkOffset;

            // Copy the comment onto the clone.
            cmdCloned.Comment = this.Comment;

            Command featCmd = cmdCloned as Command;
            this.CopyTo(ref featCmd);

            return cmdCloned;
        }

        /// <summary>
        /// True only when every assigned feature has executed and this command's own status is
        /// SUCCESSFUL. With no features assigned, the status alone decides.
        /// </summary>
        public override bool IsExecuted
        {
            get
            {
                bool bOK = true;
                foreach (Command cmd in m_Features)
                {
                    if (cmd != null && !cmd.IsExecuted)
                    {
                        bOK = false;
                        break;
                    }
                }

                if (bOK && m_status != CommandStatus.SUCCESSFUL)
                    bOK = false;

                return bOK;
            }
        }

        /// <summary>
        /// Example: an X feature measures 10.0, its offset 0.5 is Used, and m_workOffset X is
        /// 100.0, so 10.0 - 0.5 + 100.0 = 109.5 is written to X. A null slot keeps its default
        /// defdouble, and UpdateWorkOffset writes that axis only if it is Used.
        /// </summary>
        public override bool Construct(bool overrideNominal)
        {
            bool bOK = false;

            foreach (Command cmd in m_Features)
            {
                // Fails with a fatal error, before anything is read from or written to the
                // controller, if any assigned feature has not executed.
                if (cmd != null && !cmd.IsExecuted)
                {
                    m_status = CommandStatus.FAILED;
                    AddError(ErrorLevel.FATAL, FailureReason.CMD_NOT_CONSTRUCTED);
                    return bOK;
                }
            }

            // The recovery copy is read before the write, so Abort restores the values from before
            // this run.
            _recoveryWko = new WorkOffsets();
            _recoveryWko.gName = _updatedWko.gName;
            MachineManager machineMgr = Core.MachineManager;
            MachineAxes axes = new MachineAxes();
            machineMgr.GetMachineWorkOffset(_updatedWko.gName, ref _recoveryWko.gAxes);

            m_values = new defdouble[3] { new defdouble(), new defdouble(), new defdouble() };
            if (XCommand != null)
            {
                m_values[0] = new defdouble(XCommand.ActualMeasurePoint[0]);
                if (m_offsetValue[0].Used)
                    m_values[0].Val -= m_offsetValue[0].Val;
                m_values[0].Val += m_workOffset.gAxes.X;
            }
            if (YCommand != null)
            {
                m_values[1] = new defdouble(YCommand.ActualMeasurePoint[1]);
                if (m_offsetValue[1].Used)
                    m_values[1].Val -= m_offsetValue[1].Val;
                m_values[1].Val += m_workOffset.gAxes.Y;
            }
            if (ZCommand != null)
            {
                m_values[2] = new defdouble(ZCommand.ActualMeasurePoint[2]);
                if (m_offsetValue[2].Used)
                    m_values[2].Val -= m_offsetValue[2].Val;
                m_values[2].Val += m_workOffset.gAxes.Z;
            }
            bOK = UpdateWorkOffset(_updatedWko.gName, m_values);
            // Status follows the controller write, so a rejected write leaves the command FAILED.
            m_status = bOK ? CommandStatus.SUCCESSFUL : CommandStatus.FAILED;
            return bOK;
        }

        /// <summary>
        /// Acts only after a successful Construct. It sets the status to UNKNOWN and writes the
        /// recovery values back through UpdateWorkOffset, which also refreshes the program and
        /// active offset, whatever that write returns. The creation flag is cleared in every case.
        /// </summary>
        public override void Abort()
        {
            if (m_status == CommandStatus.SUCCESSFUL)
            {
                m_status = CommandStatus.UNKNOWN;

                if (null != _recoveryWko)
                {
                    defdouble[] values = new defdouble[3] { new defdouble(_recoveryWko.gAxes.X), new defdouble(_recoveryWko.gAxes.Y), new defdouble(_recoveryWko.gAxes.Z) };
                    bool isSuccess = UpdateWorkOffset(_recoveryWko.gName, values);

                    _recoveryWko = null; //once operation is done, clear it up
                }

                m_values = null;
            }
            m_isCreationCompleted = false;
        }

        /// <summary>
        /// Execution is exactly the Construct path, so the controller write happens here.
        /// </summary>
        public override bool Execute(bool suspendAfter)
        {
            bool bOK = false;
            bOK = Construct(false);
            return bOK;
        }

        //This is a virtual function from TestController collection
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            CommandTestFailure failure = CommandTestFailure.PASSED;

            return failure;
        }

        public override string ReportCommandName { get { return DisplayName; } }

        protected override void BuildReportParameters()
        {
        }
        //Load and Save the class into XML files.
        public override void Save(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            // Writes the WorkOffset name element and the X, Y and Z elements as siblings under
            // xmlParent. An offset that is not Used is saved as 0.0.
            XmlElement elem = null;
            SaveCommons(xmlDoc, xmlParent);

            elem = xmlDoc.CreateElement("WorkOffset");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Name", _updatedWko.gName, true);

            elem = xmlDoc.CreateElement("X");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Feature", XCommand == null? "" : XCommand.DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Offset", (null != m_offsetValue[0] && m_offsetValue[0].Used) ? m_offsetValue[0].Val : 0.0, true);

            elem = xmlDoc.CreateElement("Y");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Feature", YCommand == null ? "" : YCommand.DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Offset", (null != m_offsetValue[1] && m_offsetValue[1].Used) ? m_offsetValue[1].Val : 0.0, true);

            elem = xmlDoc.CreateElement("Z");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Feature", ZCommand == null ? "" : ZCommand.DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Offset", (null != m_offsetValue[2] && m_offsetValue[2].Used) ? m_offsetValue[2].Val : 0.0, true);
        }

        /// <summary>
        /// Offsets are reset to fresh defdouble values before reading. An axis's offset is read
        /// only when that axis has a feature name, and features are resolved last, so the program
        /// must already contain them.
        /// </summary>
        public override void Load(System.Xml.XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double dValue = 0.0;
            m_offsetValue = new defdouble[3];
            m_offsetValue[0] = new defdouble();
            m_offsetValue[1] = new defdouble();
            m_offsetValue[2] = new defdouble();
            LoadCommons(xmlDoc, xmlParent);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "WorkOffset", 
                "Name", out _updatedWko.gName);

            string xFeature = string.Empty;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "X", "Feature", out xFeature);
            if (!string.IsNullOrEmpty(xFeature))
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "X", "Offset", out dValue))
                    m_offsetValue[0].Val = dValue;
            }

            string yFeature = string.Empty;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Y", "Feature", out yFeature);
            if (!string.IsNullOrEmpty(yFeature))
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Y", "Offset", out dValue))
                    m_offsetValue[1].Val = dValue;
            }

            string zFeature = string.Empty;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Z", "Feature", out zFeature);
            if (!string.IsNullOrEmpty(zFeature))
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Z", "Offset", out dValue))
                    m_offsetValue[2].Val = dValue;
            }

            AddTargetFeatures(xFeature, yFeature, zFeature);
        }

        //WARNING:	-------------------------------------------------
        //This is what it used to check if this command would be
        //added into the report list or not.
        public override bool IsReportOK()
        {
            // Because this returns false, the command is never added to reports.
            return false;
        }
    }
}
