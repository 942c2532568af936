/*
 * Variant of the rotary-table command that keeps the base command's flow but sends each axis
 * rotation to the wrist instead. It has its own learn prompt, a single Measure learn point and
 * monitoring enabled.
 */
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.Commands.Move;
using NCLiteCore.ExecuteManager;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
namespace NCLiteCore.Commands
{
    public class CommandRotateHead : CommandMoveRotaryTable
    {

        public CommandRotateHead(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            m_learningMessages = new string[2];
            m_learningMessages[0] = StringRes.MSG_ROTATE_HEAD_LEARN;
            m_learningMessages[1] = StringRes.PCD_ADD_COMMAND;

            m_learnPointType = new LearnPointType[1];
            m_learnPointType[0] = LearnPointType.Measure;

            m_needMonitorRunning = true;


        }


        /// <summary>
        /// Queues a wrist move to the target angle with no paired axis (undefine, 0.0) and returns
        /// the request ID for the base command to chain.
        /// </summary>
        protected override int CreateRotateAxisRequest(MachineAxesEnum axis, double target)
        {
            return CreateMoveWristRequest(axis, target, MachineAxesEnum.undefine, 0.0);

        }
        
    }

}
