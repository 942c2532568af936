/*
 * Defines a command that records a part-to-machine frame from one learned approach point, together
 * with the machine's rotary table and wrist axes. The constructor scans the enabled machine axes
 * and keeps at most two table and two wrist axis IDs. StartLearn readies a single approach point.
 * During learning, Compute(true) takes the first buffered point and its ABC angles as the nominal
 * and tells the UI to set the machine record. Outside learning, Compute(false) waits for the
 * rotary table step, then advances the learn index and moves the status from Moving to Learn3.
 * Save and Load persist the nominal position, translate point and origin type, and the table and
 * wrist angles.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using Utility.NC.Metrology;
using Utilities.EventArgs;
using Utilities;

namespace NCLiteCore.Commands
{
    //
    // Summary:
    //     Defines a part to machine coordinate transformation.
    public class CommandFeatureFrame : CommandFeature
    {
        /// <summary>
        /// Number of enabled table axes stored in m_tableAxes by the constructor, from 0 to 2.
        /// </summary>
        private int m_numTables = 0;
        /// <summary>
        /// Number of enabled wrist axes stored in m_wristAxes, from 0 to 2; it is only ever raised
        /// in the constructor.
        /// </summary>
        private int m_numWrists = 0;
        /// <summary>
        /// Two slots, filled in the order enabled table axes appear in the machine's axis list;
        /// slots left unfilled keep the enum's zero value.
        /// </summary>
        private MachineAxesEnum[] m_tableAxes = new MachineAxesEnum[2];
        private MachineAxesEnum[] m_wristAxes = new MachineAxesEnum[2];
        // Summary:
        //     Whether each of the three axes has been learned.
        protected bool[] m_isLearned = new bool[3];
        //
        // Summary:
        //     Learned point in Rwo coordinate.
        private double[] m_learnedPointRWO = new double[3];
        //
        // Summary:
        //     Learned point in Part coordinate.
        private double[] m_learnedPointPart = new double[3];

        //
        // Summary:
        //     Initializes a new instance of the CommandFeatureFrame class.
        public CommandFeatureFrame(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_commandType = ctype;
            m_nominal = new FeaturePlane();
            // Start with no axis learned, so HasLearnedZero is false and NumberAxesLearned is 0.
            m_isLearned[2] = m_isLearned[1] = m_isLearned[0] = false;
            m_currentLearnPoint = 0;
            // Only one learn point is used, and it is an approach point with its own guide
            // message.
            m_totalLearnPoints = 1;
            m_learningMessages = new string[1] { StringRes.MSG_FEATURE_FRAME_LEARN1 };
            m_learnPointType = new LearnPointType[1] { LearnPointType.Approach };
            m_needMonitorRunning = true;
            MachineManager machineManager = Core.MachineManager;
            AxisDef[] allAxes = machineManager.Axes;
            m_numTables = 0;
            // Disabled axes are skipped. An axis is counted as a table or a wrist by its
            // kinematics type.
            foreach (AxisDef axis in allAxes)
            {
                if (!axis.AxisEnabled)
                {
                    continue;
                }
                if (axis.KinematicsType == AxisType.Table)
                {
                    m_tableAxes[m_numTables] = axis.MaptoNCGAxisID;
                    m_numTables++;
                    // After a second table axis is stored, the whole scan stops. This keeps the
                    // two-slot array from overflowing, but any axes later in the list, wrists
                    // included, are never examined.
                    if (m_numTables > 1)
                        return;
                }
                if (axis.KinematicsType == AxisType.Wrist)
                {
                    m_wristAxes[m_numWrists] = axis.MaptoNCGAxisID;
                    m_numWrists++;
                    // The same early stop applies after a second wrist axis is stored.
                    if (m_numWrists > 1)
                        return;
                }
            }
        }

        //
        // Summary:
        //     Resets the command.
        public void Reset()
        {
            // Restores the same learning state the constructor sets. The stored table and wrist
            // axes are left as they are.
            m_isLearned[2] = m_isLearned[1] = m_isLearned[0] = false;
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 1;
            m_learningMessages = new string[1] { StringRes.MSG_FEATURE_FRAME_LEARN1 };
            m_learnPointType = new LearnPointType[1] { LearnPointType.Approach };
        }

        public void SetAxisLearned(int axis, double val)
        {
        }

        //
        // Summary:
        //     Determines whether user have learned the all three axes.
        //
        // Returns:
        //     True if user learned the three axes, else false.
        public bool HasLearnedZero()
        {
            // True only when all three flags are set; any single false flag gives false.
            if (m_isLearned[0] && m_isLearned[1] && m_isLearned[2])
                return true;
            else
                return false;
        }

        public bool ConvertLearned()
        {
            return false;
        }
        //
        // Summary:
        //     Copies the part zero xyz vector to a new vector.
        //
        // Parameters:
        //   xyz:
        //     The part zero vector.
        //
        //   transformedxyz:
        //     The copied vector.
        public void TransformZero(double[] xyz, out double[] transformedxyz)
        {
            // The output is always a new three-element array, so changes to it never touch xyz.
            // CopyTo throws if xyz has more than three elements.
            transformedxyz = new double[3];
            xyz.CopyTo(transformedxyz, 0);
        }
        //
        // Summary:
        //     Gets the rotary table axes.
        public MachineAxesEnum[] RotateAxes
        {
            // Returns the internal array itself, not a copy, so a caller that writes to it changes
            // this command's table axes.
            get { return m_tableAxes; }
        }

        public MachineAxesEnum[] WristAxes
        {
            get { return m_wristAxes; }
        }

        //
        // Summary:
        //     Prepare learning parameters.
        //
        // Returns:
        //     True.
        public override bool StartLearn()
        {
            // Resets the learn index so the single approach point is the next one to learn.
            CommonStartLearn();
            GetLearnOffset();
            m_currentLearnPoint = 0;
            return true;
        }

        public override bool LearnMeasure()
        {
            return false;
        }
        //
        // Summary:
        //     Tests whether the measured or learned features fits the requirements.
        //
        // Parameters:
        //   stage:
        //     The stage of the measurement. Can be sample assumed values: BeforeLearnMove, AfterLearnMove, BeforeFeatureMove, AfterFeatureMove.
        //
        // Returns:
        //     A value in TestParameterFailure.
        public override Utilities.CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            return Utilities.CommandTestFailure.None;
        }
        //
        // Summary:
        //     set the clearance plane with machine coordinates.
        public override void SetLearnClearancePlane()
        {
            m_useClearancePlane = false;
        }

        public override bool Learn(int step)
        {
            return false;
        }

        public override bool ComputeGeometry(bool learning)
        {
            return true;
        }
        //
        // Summary:
        //     Copies the learned value to nominal and updates the RTF and trigger ui.
        //
        // Returns:
        //     True if method success, false otherwise.
        public override bool Compute(bool learning)
        {

            // In learning mode the first buffered point becomes the nominal. If the buffer is
            // empty, the method returns false and nothing changes.
            if (learning)
            {
                if (m_numPointsInBuffer < 1)
                    return false;

                double[] pointLearned = new double[3];
                double[] abcLearned = new double[3];
                // Takes the uncompensated position and its ABC angles from buffer slot 0; any
                // further buffered points are ignored.
                m_pointBuffer.GetUncompedPoint(0, ref pointLearned);
                m_pointBuffer.GetABC(0, ref abcLearned);
                NominalMeasurePoint = pointLearned;
                NominalABC = abcLearned;
                // Tells the UI to set the machine record from the new nominal.
                CommandArgs args = new CommandArgs(CommandArgsType.SetMachineRec);
                this.TriggerUIWithArgs(args);
                // Clears the buffer so the next probe starts from slot 0.
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();
            }
            else
            {
                // Outside learning, nothing proceeds until the rotary table step has completed;
                // the buffer is left untouched in that case.
                if (!m_RotTableCompleted)
                    return false;

                // The index is capped at the total, so with one learn point it moves from 0 to 1
                // once and then stays there.
                if (m_currentLearnPoint < m_totalLearnPoints)
                    m_currentLearnPoint++;

                // Only a Moving status is changed to Learn3; any other status is kept.
                if (m_status == CommandStatus.Moving)
                {
                    m_status = CommandStatus.Learn3;
                }
                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();
            }
            return true;
        }

        public override void CopyLearnedToNominal()
        {
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            return true;
        }

        public void CreateTipObjectBasedWristAngle()
        {
            MachineManager machineManager = Core.MachineManager;
            // Only mill-turn machines get a tip matched to the stored wrist angle.
            if (machineManager.isMillTurn())
            {
                TipManager tipManager = Core.TipManager;
                MachineAxesEnum wristAxis = (MachineAxesEnum)(-1);
                double wristAngle = 0.0;
                machineManager.GetWristAxis(ref wristAxis);
                // The wrist angle index is the axis enum value minus 6. For example, an axis value
                // of 7 reads m_wristAngles[1]. The method therefore needs GetWristAxis to return a
                // value of at least 6.
                int wristIndex = (int)wristAxis - 6;
                wristAngle = m_wristAngles[wristIndex];
                // A new tip is fetched only when the current tip's angle location differs from the
                // stored wrist angle, and it replaces m_tip.
                if (m_tip.AngleLocation != wristAngle)
                {
                    m_tip = tipManager.GetTip(wristAngle, true);
                }
            }
        }

        public void BuildPart2FeatureFrameTransform()
        {
            MachineManager machineManager = Core.MachineManager;
            KinematicsModel model = machineManager.GetActiveModel();
            // Two machine positions that differ only in their first three values, both using the
            // stored table angles and zero for the last three values, are converted to zero
            // coordinates with the learned work offset's axes.
            MachineAxes axesZERO = new MachineAxes(0, 0, 1, m_rotAngles[0], m_rotAngles[1], m_rotAngles[2],
                            0.0, 0.0, 0.0);
            MachineAxes axesZPlus1 = new MachineAxes(1, 0, 0, m_rotAngles[0], m_rotAngles[1], m_rotAngles[2],
                            0.0, 0.0, 0.0);

            MachineAxes axesRWOZ0 = new MachineAxes();
            MachineAxes axesRWOZPlus1 = new MachineAxes();
            model.ConvertCNCToZero(axesZERO, m_workOffset.gAxes, false, ref axesRWOZ0);
            model.ConvertCNCToZero(axesZPlus1, m_workOffset.gAxes, false, ref axesRWOZPlus1);
            double[] RWOZ0 = new double[9];
            double[] RWOZPlus1 = new double[9];
            axesRWOZ0.GetAxes(ref RWOZ0);
            axesRWOZPlus1.GetAxes(ref RWOZPlus1);
        }

        public override bool IsFeatureFrame()
        {
            return true;
        }

        public override bool IsDefineRotaryAxes()
        {
            return true;
        }

        //
        // Summary:
        //     Executes the current command.
        //
        // Returns:
        //     The result of building the execution queue.
        public override bool Execute(bool suspend)
        {
            // On a suspended run the learn offset is refreshed before the queue is built.
            if (suspend)
                GetLearnOffset();

            return BuildExecutionQueue(suspend, false);
        }
        //
        // Summary:
        //     Clones current feature frame.
        //
        // Returns:
        //     A cloned feature frame command.
        public override Command Clone()
        {
            ProgramsManager pm = Core.ProgramsManager;

            // The clone is created by the programs manager with this command's type and tip, then
            // gets the comment, translate point, nominal position, ABC angles and table angles.
            CommandFeatureFrame ret = pm.CreateCommand(Type, false, false, m_tip) as CommandFeatureFrame;
            ret.Comment = Comment;
            ret.TranslatePoint = m_translatePoint;
            ret.NominalMeasurePoint = m_nominal.Position;
            ret.NominalABC = m_nominalABC;
            ret.RotAngles = m_rotAngles;
            return ret;
        }

        //
        // Summary:
        //     Saves the data in this command to xml file.
        //
        // Parameters:
        //   xmlDoc:
        //     The xml document you want this command saves.
        //
        //   xmlParent:
        //     The xml parent you want this command saves.
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Common command data is written first, then four child elements of xmlParent, each
            // holding the values in a "value" attribute.
            SaveCommons(xmlDoc, xmlParent);
            XmlElement xmlSafePoint = null;
            xmlSafePoint = xmlDoc.CreateElement("SafePoint");
            xmlParent.AppendChild(xmlSafePoint);
            // The nominal position is stored under the element name "SafePoint"; Load reads it
            // back from the same name.
            XMLUtilities.AddAttribute(xmlDoc, xmlSafePoint, "value", m_nominal.Position, true, 3);

            xmlSafePoint = xmlDoc.CreateElement("TransPoint");
            xmlParent.AppendChild(xmlSafePoint);
            XMLUtilities.AddAttribute(xmlDoc, xmlSafePoint, "value", m_translatePoint, true, 3);
            // The origin type is saved as its integer value on the TransPoint element.
            XMLUtilities.AddAttribute(xmlDoc, xmlSafePoint, "OriginType", (int)m_featureFrameOrigin, true);

            xmlSafePoint = xmlDoc.CreateElement("TableAngles");
            xmlParent.AppendChild(xmlSafePoint);
            XMLUtilities.AddAttribute(xmlDoc, xmlSafePoint, "value", m_rotAngles, true, 3);

            //Wrist angles
            xmlSafePoint = xmlDoc.CreateElement("WristAngles");
            xmlParent.AppendChild(xmlSafePoint);
            XMLUtilities.AddAttribute(xmlDoc, xmlSafePoint, "value", m_wristAngles, true, 3);
        }

        //
        // Summary:
        //     Loads the content of current command from xml file.
        //
        // Parameters:
        //   xmlDoc:
        //     The xml document which contains the command.
        //
        //   xmlParent:
        //     The xml parent which contains the command's data.
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // Reads the common data first, then reads the elements in the same order and under the
            // same names that Save writes them.
            LoadCommons(xmlDoc, xmlParent);

            double[] refPoint = new double[3];

            //Nominal Point
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SafePoint", "value", ref refPoint);
            m_nominal.Position = refPoint;

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "TransPoint", "value", ref refPoint);
            TranslatePoint = refPoint;
            try
            {
                int originType;
                // If there is no OriginType attribute, the origin defaults to RWO.
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "TransPoint", "OriginType", out originType))
                    m_featureFrameOrigin = (FeatureFrameOriginType)originType;
                else //Default to backward compatibility
                    m_featureFrameOrigin = FeatureFrameOriginType.RWO;
            }
            catch (Exception ex)
            {
                // A failed read also falls back to RWO; the exception is logged and not rethrown.
                m_featureFrameOrigin = FeatureFrameOriginType.RWO;
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }

            // Angles are assigned only when their element is found, so otherwise the current table
            // and wrist angles remain.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "TableAngles", "value", ref refPoint))
                RotAngles = refPoint;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "WristAngles", "value", ref refPoint))
                WristAngles = refPoint;

        }
        public override string FinalGuideMessage
        {
            get
            {
                return StringRes.MSG_FEATURE_FRAME_LEARN2;
            }
        }

        public int NumberAxesLearned
        {
            get
            {
                int i;
                int nlearned = 0;
                // Counts the set learned flags, giving a value from 0 to 3.
                for (i = 0; i < 3; i++)
                    if (m_isLearned[i])
                        nlearned++;
                return nlearned;
            }
        }

        public void UpdateTranslatePoint()
        {
            // A Part origin copies the learned point in part coordinates; any other origin copies
            // the learned point in RWO coordinates.
            if (m_featureFrameOrigin == FeatureFrameOriginType.Part)
            {
                // CopyTo writes into the existing translate-point array, so anything that holds a
                // reference to it sees the new values.
                m_learnedPointPart.CopyTo(this.m_translatePoint, 0);
            }
            else
            {
                m_learnedPointRWO.CopyTo(this.m_translatePoint, 0);
            }
        }
    }
}
