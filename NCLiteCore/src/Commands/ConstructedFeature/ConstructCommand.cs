using Utilities;
using NCLiteCore.MathRoutines;
using System;
using System.Collections.Generic;
using System.Xml;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// Base for commands whose result is built from other commands. The commands it depends on are
    /// held in m_Features, in the order they were added.
    /// </summary>
    public abstract class ConstructCommand : Command
    {
        #region fields

        protected List<Command> m_Features = new List<Command>();

        // progress has started and finished on the dialog
        protected bool m_isCreationCompleted = false;

        // command message text from description of command
        protected string m_cmdMsg = GlobalResource.StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandID"></param>
        public ConstructCommand(int commandID, TipObject tip)
            : base(commandID, tip)
        {
            // Marks the command as constructed rather than measured; derived classes set
            // m_commandType themselves.
            m_createdType = Utility.NC.Metrology.CommandType.Constructed;
            m_Features.Clear();
        }
        #endregion Constructor

        #region properties

        /// <summary>
        /// List of dependent feature references for this constructed command
        /// </summary>
        public List<Command> Features
        {
            get { return m_Features; }
        }
        #endregion properties


        #region Private or Internal functions

        /// <summary>
        /// Maps a point or direction from part to machine coordinates. It returns true only when a
        /// rotary-axes command applies to targetCmd. In that case the rotary part transform is set
        /// before PartToMachine, so the mapping uses the current axis positions.
        /// </summary>
        protected bool Transform2Machine(ref Command targetCmd, bool isPoint, double[] inPoint, ref double[] outPoint)
        {
            bool bMoved = false;
            CommandMoveRotaryAxes rotaryCmd = null;
            ProgramsManager pm = Core.ProgramsManager;
            pm.GetMoveRotaryAxesCommand(targetCmd, out rotaryCmd);
            if (rotaryCmd != null)
            {
                rotaryCmd.SetPartTransform();
                rotaryCmd.PartToMachine(isPoint, inPoint, ref outPoint);
                bMoved = true;
            }
            else
            {
                // not relative to rotary table commands so the work offsets are adjusted
                Program program = ProgramsManager.GetCurrentProgram();
                WorkOffsets workoffsets = program.ProgramWorkOffset;

                // Without a rotary command, only the XYZ work offset is added, and only to a point:
                // a direction passes unchanged. For example, an offset of (10, 0, 5) moves the point
                // (1, 2, 3) to (11, 2, 8). Only the first three entries of outPoint are written.
                for (int inc = 0; inc < 3; inc++)
                {
                    outPoint[inc] = inPoint[inc] + (isPoint ? workoffsets.gAxes.XYZ[inc] : 0.0);
                }
            }

            return bMoved;
        }
        #endregion

        #region Command Interface

        /// <summary>
        /// Has a dependent command?
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public override bool HasDependent(Command target)
        {
            // Searches depth first. A target matches if it is one of the features itself or a
            // dependency of any feature, so chains of constructed commands are followed. Null
            // entries are skipped.
            bool bResult = false;
            if (m_Features.Count > 0)
            {
                foreach (Command command in m_Features)
                {
                    if (command != null && target.Equals(command))
                    {
                        bResult = true;
                        break;
                    }
                    else if (command != null)
                    {
                        bResult = command.HasDependent(target);
                    }

                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }
        public override bool IsExecuted
        {
            get
            {
                if (m_status == CommandStatus.Success) return true;
                return false;
            }
        }
        /// <summary>
        /// This command is feature or not
        /// </summary>
        /// <returns></returns>
        public override bool IsFeature()
        {
            return true;
        }

        /// <summary>
        /// Is the report ok?
        /// </summary>
        /// <returns></returns>
        public override bool IsReportOK()
        {
            bool result = true;
            // With no features, this sets the command's own Status to Undefined as a side effect,
            // so an empty construction never reports as OK.
            if (m_Features != null && m_Features.Count > 0)
            {
                foreach (Command cmd in m_Features)
                {
                    if (cmd.Status != CommandStatus.Success)
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                Status = CommandStatus.Undefined;
            }

            // Every feature must have succeeded and this command must have succeeded as well.
            if (Status != CommandStatus.Success) result = false;

            return result;
        }
        protected override bool ReportDefaultAxisAvailable(MachineAxesEnum axis)
        {
            return true;
        }
        /// <summary>
        /// Load the command from the file
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected override void LoadCommons(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // Starts from fresh report parameters. Only the display name, feature index, nominal
            // normal and comment are read here. The nominal normal is kept unchanged when no
            // Normal element is present.
            m_report = new ReportParameters();
            XmlElement xeCommentParent = null;

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);

            double[] normal = new double[3];

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Normal", "Nominal", ref normal))
                m_nominal.Normal = normal;

            xeCommentParent = XMLUtilities.GetElement(xmlDoc, xmlParent, "Comment");
            XMLUtilities.GetAttribute(xmlDoc, xeCommentParent, "Context", ref m_strComment);
        }

        /// <summary>
        /// Save the command to the file
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected override void SaveCommons(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Report parameters are rebuilt before saving, so the saved report matches the current
            // state.
            base.BuildReportParameters();
            base.SaveCommons(xmlDoc, xmlParent);
        }

        /// <summary>
        /// Copy the data to definition command
        /// </summary>
        /// <param name="featCmd"></param>
        public virtual void CopyTo(ref Command featCmd)
        {
            featCmd.DisplayName = this.DisplayName;
            featCmd.Comment = this.Comment;
            featCmd.Face = this.Face;
        }


        /// <summary>
        /// Add the target command for the constructed features
        /// </summary>
        /// <param name="dispName"></param>
        public virtual void AddFeature(string dispName)
        {
            Program currProgram = ProgramsManager.GetCurrentProgram();
            Command cmd = currProgram.GetCommand(dispName);
            if (cmd != null)
            {
                m_Features.Add(cmd);
            }
        }

        /// <summary>
        /// Clear the list of features involved in this command
        /// </summary>
        public virtual void ClearFeatures()
        {
            m_Features.Clear();
        }

        /// <summary>
        /// Clear up the results of construction
        /// </summary>
        public virtual void ClearConstructionResults()
        {
        }

        /// <summary>
        /// Returns the first or only command or null if there
        /// is not one.
        /// </summary>
        public virtual Command FirstCommand
        {
            get
            {
                Command com = null;
                if (m_Features.Count > 0)
                {
                    com = m_Features[0];
                }

                return com;
            }
        }

        /// <summary>
        /// command list in the feature command
        /// </summary>
        public List<Command> CommandList
        {
            get { return m_Features; }
        }

        /// <summary>
        /// Returns the second command or null if there is not one.
        /// </summary>
        public virtual Command SecondCommand
        {
            get
            {
                Command com = null;
                if (m_Features.Count > 1)
                {
                    com = m_Features[1];
                }

                return com;
            }
        }

        /// <summary>
        /// If true the progress has started and has completed a cycle.
        /// </summary>
        public bool IsCreationCompleted
        {
            get { return m_isCreationCompleted; }
        }

        /// <summary>
        /// Command message text
        /// </summary>
        public string CommandMessage
        {
            get { return m_cmdMsg; }
            set { m_cmdMsg = value; }
        }

        /// <summary>
        /// Returns the actual vector's angle, unwrapped to within 180 degrees of the nominal angle.
        /// For example, a nominal of 170 and an actual of -175 gives 185, a difference of 15 rather
        /// than -345.
        /// </summary>
        protected void ConvertVectorsToAngle(MeasurementFace face, double[] nomAxis, double[] actualAxis, out double angle)
        {
            DetermineAxes(face);

            double nominalAngle = Convert2DVectorToAngle(nomAxis);
            angle = Convert2DVectorToAngle(actualAxis);

            // DetermineAxes must run before the angle conversions because it selects the plane for
            // the face.
            if ((angle - nominalAngle) > 180.0)
                angle = angle - 360.0;
            else if ((angle - nominalAngle) < -180.0)
                angle = angle + 360.0;
        }

        protected double Convert2DVectorToAngle(MeasurementFace face, double[] vector)
        {
            DetermineAxes(face);
            NCMath.normalize(3, ref vector);
            return Convert2DVectorToAngle(vector);
        }

        /// <summary>
        /// True when the command's nominal normal, mapped to machine coordinates, is parallel or
        /// antiparallel to the face's third axis within 0.001 degrees. A null command gives false.
        /// </summary>
        public bool isFeatureNormalParallelToMachineAxis(Command cmd, MeasurementFace face)
        {
            if (cmd != null)
            {
                int axis1;
                int axis2;
                int axis3;
                AxesUtility.DetermineAxes(face, out axis1, out axis2, out axis3);
                double[] faceNormal = new double[3];
                faceNormal[axis3] = 1;
                double[] normal = cmd.Nominal2DVector;

                // The normal array is passed as both input and output, so the transform overwrites
                // it in place.
                Transform2Machine(ref cmd, false, normal, ref normal);

                double tmpAngle = NCLiteCore.MathRoutines.NCMath.AngleBetween3D(faceNormal, normal);
                tmpAngle = System.Math.Abs(tmpAngle);
                // Folds angles above 90 degrees back toward 0, so 180 counts as parallel: (180 -
                // 180) % 180 = 0.
                double bTmpAngle = System.Math.Abs(System.Math.Abs(tmpAngle) > 90 ? (tmpAngle - 180) % 180 : tmpAngle);

                if (bTmpAngle < 0.001)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        public abstract CommandTestFailure TestParameters(CommandTestStage stage);
        public abstract bool Construct(bool overrideNominal);
        public abstract string ReportCommandName { get; }

        public abstract void Abort();


    }
}
