/*
 * Gives the ring find-center command its own final guide message; everything else comes from
 * CommandRingCalibration, and the constructor only passes its arguments to the base.
 */
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using GlobalResource ;
using NCLiteCore.Features;
using Kinematics;
using Utility.NC.Metrology;
using NCLiteCore.ExecuteManager;

namespace NCLiteCore.Commands.CalibrationCommand
{
    public class CommandRingFindCenter : CommandRingCalibration
    {
        public CommandRingFindCenter(ref ExecuteManagerClass executeManager,
                            int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
        }
        /// <summary>
        /// This override is the only difference from the base ring calibration, so the command
        /// follows the same steps but shows the find-center message at the end.
        /// </summary>
        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_RING_CAL_FIND_CENTER;
            }
        }
 
    }
}
