using Kinematics;

namespace Utilities
{
    /// <summary>
    /// One machine reading: axis positions plus the probe seated state.
    /// </summary>
    public class DroNProbe
    {
        /// <summary>
        /// Positions are in the native unit of the calibration, not the display unit.
        /// </summary>
        public MachineAxes axes;         //present reading position in Native Unit Value of Calibration
        public bool bProbeSeated;        //probe seated or not

        public DroNProbe()
        {
            axes = new MachineAxes();   //machine axes position and slots
            // A new reading assumes the probe is seated until told otherwise.
            bProbeSeated = true;        //probe seated
        }
    }
}
