using NCLiteCore.Schema;
using Utilities;
using Xunit;

namespace Tests
{
    // A tip's calibration type as the probe file keeps it (TipParameters.ProbeCalType goes through
    // DataParseUtil both ways): each calibration marks its tip under its own spelling, and the
    // same type must come back, or Select probe and the calibration screens find no calibrated tip.
    public class ProbeCalTypeTests
    {
        [Fact]
        public void CalibratedTipTypesSurviveTheProbeFile()
        {
            // Ring (CommandRingCalibration), sphere (CommandSphereCalibration), wrist head.
            foreach (CalType set in new[] { CalType.ToroidalTipCalType, CalType.Sphere, CalType.WristHead })
                Assert.Equal(set, DataParseUtil.ToPCDType(DataParseUtil.ToXSDType(set)));
        }
    }
}
