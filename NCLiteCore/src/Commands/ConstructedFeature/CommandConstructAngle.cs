/*
 * Abstract base for constructed angle dimensions. It holds a nominal and an actual angle, which
 * subclasses compute and which are exposed as read/write properties. It supplies shared behavior:
 * Abort resets both angles and the feature list, parameter testing always passes, and no machine
 * axis is reported as available. The XML output writes the angle pair together with the report's
 * angle tolerances and the two feature names.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;

using Kinematics;

using Utilities;

using NCLiteCore.MathRoutines;

using Utility.NC.Metrology;

using System.Xml;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// base class for all constructed angles
    /// </summary>
    public abstract class CommandConstructAngle : ConstructCommand
    {
        /// <summary>
        /// nominal acute angle between the two planes
        /// </summary>
        public double NominalAngleBetween
        {
            get
            {
                return m_NominalangleBetween;
            }

            set
            {
                m_NominalangleBetween = value;
            }
        }

        /// <summary>
        /// actual acute angle between the two planes
        /// </summary>
        public double ActualAngleBetween
        {
            get
            {
                return m_ActualangleBetween;
            }

            set
            {
                m_ActualangleBetween = value;
            }
        }

        /// <summary>
        /// Protected so that derived constructions can assign the results directly in Construct and
        /// Execute.
        /// </summary>
        protected double m_NominalangleBetween = 0.0;
        protected double m_ActualangleBetween = 0.0;


        /// <summary>
        /// CommandConstructAngle Constructor
        /// </summary>
        /// <param name="commandID"></param>
        public CommandConstructAngle(int commandID, TipObject tip) : base(commandID, tip)
		{
            m_commandType = CommandType.CMD_ANGLE;
		}
        /// <summary>
        /// for base type is verify which must be true
        /// </summary>
        /// <returns></returns>
        public override bool IsDiemension()
        {
            return true;
        }

        public override void Abort()
        {
            m_NominalangleBetween = 0.0;
            m_ActualangleBetween = 0.0;
            m_Features.Clear();
            m_status = CommandStatus.UNCERTAIN;
            // Marks creation incomplete, so the command must be constructed again after an abort.
            m_isCreationCompleted = false;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Always returns TEST_OK for every stage.
            CommandTestFailure test = CommandTestFailure.TEST_OK;

            return test;
        }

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
        /// <returns></returns>
        protected override bool ReportDefaultAxisAvailable(MachineAxesEnum axis)
        {
            // Always returns false for every axis.
            bool axisAvailable = false;

            return axisAvailable;
        }

        #region Read and Write routines

        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            // Both tolerances are read from the report's angle evaluation at the moment of output.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_Angle, "Angle", DisplayName, m_NominalangleBetween, m_ActualangleBetween, m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, DisplayName, FirstCommand.DisplayName, SecondCommand.DisplayName);
        }

        public override bool NeedReported()
        {
            return true;
        }

        #endregion
    }
}
