using System;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Errors;
using Utilities;
using GlobalResource;
using LicenseModelLib;
using Utility.NC.Metrology;
using Kinematics;

namespace NCLiteCore.Commands
{
	/// <summary>
	/// The CommandSelectSpindle is not a traditional command.  It doesn't
	/// involve any machine motion.  Its purpose is to notify the monitor
	/// of what speindle ought to be displayed next step.
	/// </summary>
	public class CommandSelectSpindle : CommandFeature
	{
        /// <summary>
		/// Command Constructor
		/// </summary>
		/// <param name="executeManager">Reference to execute Manager</param>
		/// <param name="commandID">The unique ID of the command</param>
        public CommandSelectSpindle(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID,
						  CommandType ctype,
						   TipObject tip)
							:base(ref executeManager, commandID, tip)
		{
            m_commandType = ctype;
		}

        /// <summary>
        /// Returning false means learning never starts for this command, since there is no position
        /// to teach.
        /// </summary>
        public override bool StartLearn()
        {
            return false;
        }
		/// <summary>
		/// Since there is nothing to learn here, this routine
		/// simply sets the status of the command to Learned.
		/// </summary>
		/// <returns>The returned boolean indicates whether we are done learning...if true, 
		/// we have entered all of the necessary information.</returns>
		public override bool LearnMeasure()
		{
			return true;
		}


        /// <summary>
        /// Test the command's learned parameters
        /// </summary>
        /// <returns>The test failure</returns>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            MachineManager machManager = NCLiteCore.Core.MachineManager;
            // Only the wrist calibration of the chosen spindle is checked here; an uncalibrated
            // wrist fails the test even in offline mode, unlike BuildExecutionQueue.
            if (machManager.IsWristCalibrated(m_SpindleType)== false)
            {
                return CommandTestFailure.NOT_CALIBRATED;
            }
            return CommandTestFailure.OK;
        }
        public override void SetLearnClearancePlane()
        {
            //There is no clearance plane for a select spindle command.
            m_useClearancePlane = false;
        }
        public override void SetPartTransform()
        {
            //There is no part reference for a select spindle command.
        }

        public override void SetProbeTipInWristAngle()
        {
            //There is no tip reference for a select spindle command.
        }

        /// <summary>
        /// There is nothing to learn, so this function just returns.
        /// </summary>
        /// <param name="step">step - unused</param>
        /// <returns>Returns true so the command gets executed.</returns>
		public override bool Learn(int step)
		{
			return true;
		}

        /// <summary>
        /// This function just returns true - work offsets don't apply
        /// with the select spindle command.
        /// </summary>
        /// <param name="learning">If true, this command is part of
        /// (and is not the final) of a learn sequence.  If false,
        /// we are actually executing the command or we are learning
        /// the last command in a learn sequence.</param>
        /// <returns>Always true.</returns>
        public override bool ComputeGeometry(bool learning)
        {
            return true;
        }

        /// <summary>
		/// Since there is nothing to learn or execute, this routine
		/// simply sets the status of the command to learned.
		/// </summary>
        ///<param name="learning">If true, this command is part of
        /// (and is not the final) of a learn sequence.  If false,
        /// we are actually executing the command or we are learning
        /// the last command in a learn sequence.</param>
		/// <returns>Always true.</returns>
		public override bool Compute(bool learning)
		{
			m_status = CommandStatus.LEARNED;
			return true;
		}
        /// <summary>
        /// There is nothing to learn or execute, so this routine
        /// just returns.  There is no nominal to swap with actual.
        /// </summary>
        public override void CopyLearnedToNominal()
        {
        }

        /// <summary>
        /// Build the motion queue for execution of the command.
        /// All this routine does is let the monitor know that the 
        /// command has been executed.
        /// </summary>
        /// <param name="suspendAfter">If true, executing motion will
        /// suspend or stop after execution.  If false, the motion will
        /// proceed to the next motion command.</param>
        /// <param name="finding">Not used.</param>
        /// <returns>False if there was a problem.</returns>
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            MachineManager machManager = NCLiteCore.Core.MachineManager;
            // In offline mode the calibration check is skipped so a program can still run without
            // a calibrated wrist; online, an uncalibrated wrist records an error and marks the
            // command failed.
            if (!machManager.IsWristCalibrated(m_SpindleType) && !Core.GlobalManager.OfflineMode)
            {
                ErrorManager errorManager = NCLiteCore.Core.ErrorManager;
                errorManager.AddError(ErrorLevel.FAILURE, FailureReason.UNCOMPENSATED_SPINDLE, StringRes.PCD_MSG_WRIST_OF_SELECTED_SPINDLE_NOT_CALIBRATED);
                m_status = CommandStatus.FAILED;
                
                return false;
            }
            // The monitor is told of the new spindle only after the calibration check passes, so a
            // failed command never switches the displayed spindle.
            machManager.WriteActiveSpindleToMonitor(m_SpindleType);
            m_status = CommandStatus.LEARNED;

            return true;
        }

        /// <summary>
        /// Execute the command by going through the learned motions
        /// </summary>
        /// <returns>False if the motion is impossible</returns>
        public override bool Execute(bool suspend)
        {
            // Execution is the same as building the queue; the finding flag is always false
            // because there is no motion to search.
            return BuildExecutionQueue(suspend, false);
        }

        /// <summary>
        /// Create a duplicate of this command
        /// </summary>
        /// <returns></returns>
        public override Command Clone()
        {
            ProgramsManager programsManager = NCLiteCore.Core.ProgramsManager;
            // The clone is created fresh through the programs manager, so only the spindle
            // selection carries over; display name and feature index are not copied.
            CommandFeature newCommand = 
                programsManager.CreateCommand(Type, false, false,m_tip) as CommandFeature;

            newCommand.SelectedSpindle = m_SpindleType;
            return newCommand;
        }	

        /// <summary>
        /// Save the command to an XML document
        /// </summary>
        /// <param name="xmlDoc">XML document used to create new elements</param>
        /// <param name="xmlParent">XML parent node associated with this command</param>
        public override void Save(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            XMLUtilities.AddAttribute(xmlDoc, (System.Xml.XmlElement)xmlParent, "DisplayName", DisplayName);
            XMLUtilities.AddAttribute(xmlDoc, (System.Xml.XmlElement)xmlParent, "UsedFeatureIndex", m_FeatureIndex);

            // The spindle is written as the integer value of the enum in a child element, and Load
            // casts it back the same way, so reordering the enum changes saved programs.
            System.Xml.XmlElement spindleElement = null;
            spindleElement = xmlDoc.CreateElement("SelectedSpindle");
            xmlParent.AppendChild(spindleElement);
            XMLUtilities.AddAttribute(xmlDoc, spindleElement, "name", (int)m_SpindleType);

        }
        /// <summary>
        /// Load the command from an XML document
        /// </summary>
        /// <param name="xmlDoc">XML document containing data</param>
        /// <param name="xmlParent">XML parent node associated with this command</param>
        public override void Load(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlParent)
        {
            // If the attribute is missing, m_SpindleType keeps its current value rather than
            // taking -1.
            int iSpindle = -1;
            System.Xml.XmlElement spindleElement = null;

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);
            spindleElement = XMLUtilities.GetElement(xmlDoc, xmlParent, "SelectedSpindle");
            if (XMLUtilities.GetAttribute(xmlDoc, spindleElement, "name", out iSpindle))
                m_SpindleType = (eSpindleType)iSpindle;
        }
        /// <summary>
        /// Gets the final guide message when the command stops
        /// </summary>
        public override string FinalGuideMessage
        {
            get
            {
                return StringRes.PCD_MSG_LEARNING;
            }
        }

     }//End of Class
}//End of Namespace
