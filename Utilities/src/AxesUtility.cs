/*
 * Maps a measurement face to three axis indices. X faces give major 1, Y faces give major 2, and
 * any other face gives 0.
 */
using Garrolor.Software.NCGage.HelperLib;
namespace Utilities
{
    public static class AxesUtility
    {
        public static void DetermineAxes(MeasurementFace face, out int major, out int minor, out int third)
        {
            if ( face == MeasurementFace.XPlus ||  face == MeasurementFace.XMinus)
            {
                major = 1;
            }
            else if(face == MeasurementFace.YPlus || face == MeasurementFace.YMinus)
            {
                major = 2;
            }
            else
            {
                major = 0;
            }
            // By the definition...
            minor = (major + 1) % 3;
            third = (major + 2) % 3;
        }
    }
}
