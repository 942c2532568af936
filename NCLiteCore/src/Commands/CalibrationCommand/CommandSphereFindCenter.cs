/*
 * Turns the sphere calibration into a find-center command by changing two things. It shows its own
 * final guide message, and it uses the plain search distance when estimating where probing will
 * touch the sphere.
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
    public class CommandSphereFindCenter : CommandSphereCalibration
    {
        public CommandSphereFindCenter(ref ExecuteManagerClass executeManager, 
                            int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
        }

        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_SPHERE_CAL_FIND_CENTER;
            }
        }

        /// <summary>
        /// Returns m_searchDistance unchanged. Any adjustment the base class makes to this value in
        /// its own version is therefore not applied here.
        /// </summary>
        protected override double  GetSearchDistanceForOnProbingEstimation()
        {
 	        return m_searchDistance ;
        }
    }
}
