/*
 * Sets up a G68 coordinate rotation on the machine from three selected features: two give linear
 * positions along the work plane's major and minor axes, and the third gives a rotation angle. The
 * features sit in fixed slots of m_Features (index 0 major, 1 minor, 2 rotation). The constructor,
 * AddTargetFeatures, Load and the copy routines all keep three entries there, using null for an
 * empty slot. Construct turns the slots into machine-coordinate values in m_values, taking actual
 * data when a feature is executed and nominal data otherwise. Execute calls Construct, subtracts
 * the stored offsets and passes the results to the machine manager. Save and Load keep only the
 * work plane, feature names and offsets, so the values are rebuilt on each Construct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.ExecuteManager;
using Utilities;
using GlobalResource;


namespace NCLiteCore.Commands.ConstructedFeature
{
    [Serializable]
    public class CommandG68:ConstructCommandFeature
    {
        private List<Command> m_cmds;
        /// <summary>
        /// Per-slot offsets (major, minor, rotation) that Execute subtracts from m_values before
        /// calling SetG68; Save and Load persist them.
        /// </summary>
        private defdouble[] m_offsetValue;
        /// <summary>
        /// Per-slot results filled by Construct: machine positions for slots 0 and 1, and an angle
        /// for slot 2.
        /// </summary>
        private defdouble[] m_values;
        /// <summary>
        /// Work plane that Construct passes to AxesUtility.DetermineAxes to get the m_major,
        /// m_minor and m_third axis indices; a new command starts at XY.
        /// </summary>
        private MeasurementFace m_workPlane = MeasurementFace.XY;
        public defdouble[] OffsetValues
        {
            get
            {

                // Returns a fresh three-element array, so replacing an element of the result
                // leaves this command's array unchanged; the defdouble elements are the same
                // objects.
                defdouble []pdef= new defdouble[3];
                m_offsetValue.CopyTo(pdef, 0);
                return pdef;
            }
            set
            {
                // Copies into the existing three-element array, so a value longer than three
                // elements makes CopyTo throw.
                value.CopyTo(m_offsetValue,0);
            }
        }
        public defdouble[] MMRValues
        {
            get
            {
                // A null array is passed through instead of being copied.
                if (m_values == null) return m_values;
                defdouble[] pdef = new defdouble[3];
                m_values.CopyTo(pdef, 0);
                return pdef;
            }
            set
            {
                value.CopyTo(m_values, 0);
            }
        }
        public Command MajorCommand
        {
            get 
            {
                Command command = null;
                // The count guards keep these getters from throwing after Abort empties the list;
                // they return null for a missing or empty slot.
                if (m_Features.Count > 0)
                {
                    command = m_Features[0];
                }
                return command;
            }
        }
        public Command MinorCommand
        {
            get
            {
                Command command = null;
                if (m_Features.Count > 1)
                {
                    command = m_Features[1];
                }
                return command;
            }
        }

        public Command RotateCommand
        {
            get
            {
                Command command = null;
                if (m_Features.Count > 2)
                {
                    command = m_Features[2];
                }
                return command;
            }
        }
        public MeasurementFace G68WorkPlane
        {
            get 
            { 
                return m_workPlane; 
            }
            set 
            { 
                m_workPlane = value; 
            }
        }
        public CommandG68(ref ExecuteManagerClass executeManager, int commandID, TipObject tip) : base(ref executeManager, commandID, tip)
        {
            m_cmds = new List<Command>(3);
            this.m_commandType = (Utility.NC.Metrology.CommandType.CMD_TYPE_GCODE_G68);
            this.m_Features = new List<Command>(3);
            // Three null placeholders give m_Features its three-slot layout from the start, so the
            // Count checks in Construct and Execute pass and the null checks decide instead.
            this.m_Features.Add(null);
            this.m_Features.Add(null);
            this.m_Features.Add(null);
            this.m_offsetValue = new defdouble[3];
            this.m_offsetValue[0] = new defdouble();
            this.m_offsetValue[1] = new defdouble();
            this.m_offsetValue[2] = new defdouble();
            this.m_values = new defdouble[3];
            this.m_values[0] = new defdouble();
            this.m_values[1] = new defdouble();
            this.m_values[2] = new defdouble();
            this.m_cmdMsg = StringRes.PCD_SEL_FEATURES_DEFINE_G68;
        }
        /// <summary>
        /// Constructs
        /// </summary>
        /// <param name="overrideNominal"></param>
        /// <returns></returns>
        public override bool Construct(bool overrideNominal)
        {
            
            // Count alone is not enough here because the constructor pre-fills three nulls; the
            // null test below catches slots that were never selected.
            if (m_Features.Count < 3)
            {
                m_cmdMsg = StringRes.PCD_SEL_FEATURES_DEFINE_G68;
                return false;
            }

            Command majorCmd = m_Features[0];
            double val;
            Command minorCmd = m_Features[1];
            Command rotateCmd = m_Features[2];
            if (majorCmd == null || minorCmd == null || rotateCmd == null)
                return false;
            // Must run before parsing, because the linear reads index machine points with m_major
            // and m_minor, and Execute later sends m_third.
            AxesUtility.DetermineAxes(m_workPlane, out m_major, out m_minor, out m_third);
            //Get the values
            bool bAct = ParseCommandforLinearAxis(majorCmd, m_major, out val);
            m_values[0].Val = val;
            bAct = ParseCommandforLinearAxis(minorCmd, m_minor, out val);
            m_values[1].Val = val;
            bAct = ParseCommandforRotaryAxis(rotateCmd, m_workPlane, out val);
            m_values[2].Val = val;
            return true;
        }
        /// <param name="cmd"></param>
        /// <param name="axisIndex"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool ParseCommandforLinearAxis(Command cmd, int axisIndex, out double val)
        {
            double[] nominalValues = new double[3];
            // An executed feature gives its actual measured point; otherwise the nominal point is
            // used and false reports that. Either point goes through Transform2Machine, and the
            // coordinate at axisIndex is kept, e.g. axisIndex 1 keeps element 1 of the machine
            // point.
            if (cmd.IsExecuted)
            {
                bool bRet = Transform2Machine(ref cmd, true, cmd.ActualMeasurePoint, ref nominalValues);
                val = nominalValues[axisIndex];
                return true;
            }

            bool bres = Transform2Machine(ref cmd, true, cmd.NominalMeasurePoint, ref nominalValues);
            val = nominalValues[axisIndex];
            return false;
        }



        /// <summary>
        /// This function compute according to vector
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="face"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool ParseCommandforRotaryAxis(Command cmd, MeasurementFace face, out double val)
        {
            val = 0.0;
            double[] actualV = new double[3], nominalV = new double[3];
            // For an executed feature the angle comes from both the nominal and actual 2D vectors,
            // each first moved into machine coordinates. Otherwise only the nominal vector gives
            // the angle, and false reports that.
            if (cmd.IsExecuted)
            {
                Transform2Machine(ref cmd, false, cmd.Actual2DVector, ref actualV);
                Transform2Machine(ref cmd, false, cmd.Nominal2DVector, ref nominalV);
                ConvertVectorsToAngle(face, nominalV, actualV, out val);
                return true;
            }

            Transform2Machine(ref cmd, false, cmd.Nominal2DVector, ref nominalV);
            val = Convert2DVectorToAngle(face, nominalV);
            return false;

        }
        /// <summary>
        /// Get CommandValue
        /// </summary>
        /// <param name="face"></param>
        /// <param name="index"></param>
        /// <param name="cmd"></param>
        /// <param name="axisPartValue"></param>
        /// <param name="axisMachValue"></param>
        /// <returns></returns>
        public bool GetCommandValue(MeasurementFace face, int index, Command cmd, out double axisPartValue, out double axisMachValue)
        {
            bool bRet = false;
            // A non-negative index selects a linear axis; any negative index selects the rotary
            // path.
            if (index >= 0)//is Linear axis
            {
                double[] values = cmd.IsExecuted ? cmd.ActualMeasurePoint : cmd.NominalMeasurePoint; 
                // The part value must be read before Transform2Machine, because values is passed
                // as both source and destination and gets machine coordinates written into it.
                axisPartValue = values[index];
                Transform2Machine(ref cmd, true, values, ref values);
                axisMachValue = values[index];
                bRet = true;
            }
            else
            {
                double[] machineNominalVec = new double[3];
                double[] machineActVec = new double[3];
                if (cmd.IsExecuted)
                {
                    // The part angle comes from the untransformed vectors and the machine angle
                    // from the same vectors after Transform2Machine, so callers get both views of
                    // one feature.
                    ConvertVectorsToAngle(face, cmd.Nominal2DVector, cmd.Actual2DVector, out axisPartValue);
                    Transform2Machine(ref cmd, false, cmd.Nominal2DVector, ref machineNominalVec);
                    Transform2Machine(ref cmd, false, cmd.Actual2DVector, ref machineActVec);
                    ConvertVectorsToAngle(face, machineNominalVec, machineActVec, out axisMachValue);
                }
                else
                {
                    axisPartValue = Convert2DVectorToAngle(face, cmd.Nominal2DVector);
                    Transform2Machine(ref cmd, false, cmd.Nominal2DVector, ref machineNominalVec);
                    axisMachValue = Convert2DVectorToAngle(face, machineNominalVec);
                }
                bRet = true;
            }
            return bRet;
        }
        public void AddTargetFeatures(string majorCommand, string minorCommand, string rCommand)
        {
            // Rebuilds exactly three slots in major, minor, rotation order; an empty or null name
            // still adds a null entry, so slot positions never shift.
            m_Features.Clear();
            Command cmd = null;
            Program pgm = ProgramsManager.GetCurrentProgram();
            if (!string.IsNullOrEmpty(majorCommand))
            {
                // Names are resolved against the current program, so the referenced commands must
                // already be in it.
                cmd= pgm.GetCommand(majorCommand);
                m_Features.Add(cmd);
            }
            else
                m_Features.Add(null);
            if (!string.IsNullOrEmpty(minorCommand))
            {
                cmd = pgm.GetCommand(minorCommand);
                m_Features.Add(cmd);
            }
            else
                m_Features.Add(null);
            if (!string.IsNullOrEmpty(rCommand))
            {
                cmd = pgm.GetCommand(rCommand);
                m_Features.Add(cmd);
            }
            else
                m_Features.Add(null);
        }

        /// <summary>
        /// FeatureOK only checks that every slot is filled; FeaturesMeasured also requires each
        /// feature to be executed.
        /// </summary>
        public bool FeatureOK()
        {
            if ((this.MajorCommand == null) || (this.MinorCommand == null) || (this.RotateCommand == null))
                return false;
            return true;
        }
        public bool FeaturesMeasured()
        {
            if (FeatureOK() == false)
                return false;
            if ((this.MajorCommand.IsExecuted == false) || (this.MinorCommand.IsExecuted == false) || (this.RotateCommand.IsExecuted == false))
                return false;
            return true;
        }


        public override void Abort()
        {
            m_Features.Clear();
            m_status = CommandStatus.CMD_EMPTY;
            m_isCreationCompleted = false;
        }
        public override bool Execute(bool suspendAfter)
        {
            // Abort empties the list, so this check turns a cleared command into an error rather
            // than an index failure in Construct.
            if (m_Features.Count != 3)
            {
                m_status = CommandStatus.CMD_ERROR;
                return false;
            }
            // Refreshes m_values from current feature data; its result is not checked here because
            // FeaturesMeasured below repeats the null tests.
            Construct(false);
            if (FeaturesMeasured() == true)
            {
                double a, b, c;
                // Each offset shifts its value, e.g. a machine major position of 105.2 with an
                // offset of 100.0 sends 5.2.
                a = m_values[0].Val - m_offsetValue[0].Val;
                b = m_values[1].Val - m_offsetValue[1].Val;
                c = m_values[2].Val - m_offsetValue[2].Val;
                MachineManager machMgr = Core.MachineManager;
                // m_third is the third axis index that Construct chose from the work plane.
                ErrorCode error = machMgr.SetG68(this.m_third, a, b, c);
                if (error == ErrorCode.SUCCESS)
                {
                    m_status = CommandStatus.CMD_COMPLETE;
                }
                else
                {
                    // A machine failure marks the command as errored, but Execute still returns
                    // true; only the unmeasured case returns false.
                    m_status = CommandStatus.CMD_ERROR;
                }
            }
            else
            {
                // A slot that is empty or not yet executed suspends the command instead of failing
                // it.
                m_status = CommandStatus.CMD_SUSPENDED;
                return false;
            }
            return true;

        }
        public override bool IsExecuted
        {
            get 
            {
                bool bRet = true;
                // Null slots are skipped, so an unfilled slot does not make this false by itself;
                // the status check below still requires a completed Execute.
                foreach (Command c1 in m_Features)
                {
                    if (c1 != null)
                    {
                        if (c1.IsExecuted == false)
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
                if (m_status != CommandStatus.CMD_COMPLETE)
                    bRet = false;
                return bRet;
            }
        }

        /// <summary>
        /// Test the Command Parameters
        /// </summary>
        /// <param name="eStage"></param>
        /// <returns></returns>
        public override CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            return Utilities.CommandTestFailure.TEST_NO_FAILURE;
        }


        /// <summary>
        /// copies this command data into the passed in pFeat command.
        /// </summary>
        /// <param name="featCmd">Command pointer to command that has been created and 
        /// need to copy this command into.
        /// The command has already been created.</param>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd != null && featCmd is CommandG68)
            {
                CommandG68 cmdG68 = featCmd as CommandG68;
                // Features are copied by display name and re-resolved, and empty strings keep null
                // slots in their positions.
                cmdG68.ClearFeatures();
                cmdG68.AddTargetFeatures(MajorCommand != null ? MajorCommand.DisplayName : string.Empty, MinorCommand != null ? MinorCommand.DisplayName : string.Empty, RotateCommand != null ? RotateCommand.DisplayName : string.Empty);
                cmdG68.CloneReport(m_report);
                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// Clones (or copies) the current command so that another command 
        /// with the same parameters.
        /// </summary>
        /// <returns>The new command object cloned</returns>
        public override Command Clone()
        {
            ProgramsManager progMgr = Core.ProgramsManager;
            CommandG68 cmdG68 = progMgr.CreateCommand(this.Type, false, false, m_tip) as CommandG68;
            string major = this.MajorCommand != null ? this.MajorCommand.DisplayName : string.Empty;
            string minor = this.MinorCommand != null ? this.MinorCommand.DisplayName : string.Empty;
            string rotate = this.RotateCommand != null ? this.RotateCommand.DisplayName : string.Empty;
            cmdG68.AddTargetFeatures(major, minor, rotate);
            // Offsets and work plane are set here because this class's CopyTo sets neither.
            cmdG68.OffsetValues = this.m_offsetValue;
            cmdG68.G68WorkPlane= this.m_workPlane;
            cmdG68.Comment = Comment;
            Command cmdToBeCopy = (Command)cmdG68;
            this.CopyTo(ref cmdToBeCopy);
            return cmdG68;
        }

        public override string ReportCommandName
        {
            get
            {
                return DisplayName;
            }
        }


        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
        }

        /// <summary>
        /// Saves the Command to the Xml
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="node"></param>
        public override void Save(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            System.Xml.XmlElement elem = null;
            SaveCommons(xmlDoc, xmlParent);
            
            elem = xmlDoc.CreateElement("WorkPlane");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Value", m_workPlane.ToString(), true);

            elem = xmlDoc.CreateElement("Major");
            xmlParent.AppendChild(elem);
            // Empty names stand for null slots; Load relies on this and reads an offset only when
            // the matching name is non-empty.
            XMLUtilities.AddAttribute(xmlDoc, elem, "Feature", this.MajorCommand==null? "": this.MajorCommand.DisplayName, true);
            // An offset is written as 0.0 when its element is null or not marked Used.
            XMLUtilities.AddAttribute(xmlDoc, elem, "Offset", m_offsetValue[0] != null && m_offsetValue[0].Used ? m_offsetValue[0].Val : 0.0, true);

            elem = xmlDoc.CreateElement("Minor");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Feature", this.MinorCommand == null ? "" : this.MinorCommand.DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Offset", m_offsetValue[1] != null && m_offsetValue[1].Used ? m_offsetValue[1].Val : 0.0, true);

            elem = xmlDoc.CreateElement("Rotation");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Feature", this.RotateCommand == null ? "" : this.RotateCommand.DisplayName, true);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Offset", m_offsetValue[2] != null && m_offsetValue[2].Used ? m_offsetValue[2].Val : 0.0, true);
        }


        /// <summary>
        /// Loads the Command from the Xml
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="element"></param>
        public override void Load(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlParent)
        {
            double val = 0.0;
            // Fresh offset objects mean that an absent offset element loads as a new default
            // instead of keeping an earlier value.
            m_offsetValue = new defdouble[3];
            m_offsetValue[0] = new defdouble();
            m_offsetValue[1] = new defdouble();
            m_offsetValue[2] = new defdouble();
            LoadCommons(xmlDoc, xmlParent);
            string major, minor, rotate,workPlaneStr;

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "WorkPlane", "Value", out workPlaneStr);
            // A missing or empty WorkPlane keeps the current plane, which is XY for a new command.
            if (!string.IsNullOrEmpty(workPlaneStr))
            {
                m_workPlane = (MeasurementFace)Enum.Parse(typeof(MeasurementFace), workPlaneStr);
            }
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Major", "Feature", out major);
            if (!string.IsNullOrEmpty(major))
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Major", "Offset", out val))                
                    m_offsetValue[0].Val = val;
            }
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Minor", "Feature", out minor);
            if (!string.IsNullOrEmpty(minor))
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Minor", "Offset", out val))                
                    m_offsetValue[1].Val = val;
            }
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Rotation", "Feature", out rotate);
            if (!string.IsNullOrEmpty(rotate))
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Rotation", "Offset", out val))                
                    m_offsetValue[2].Val = val;
            }
            // Names are resolved last, and all three slots are filled; m_values is not stored and
            // is recomputed by the next Construct.
            this.AddTargetFeatures(major, minor, rotate);
        }

        public override bool IsReportOK()
        {
            return false;
        }
    }


}
