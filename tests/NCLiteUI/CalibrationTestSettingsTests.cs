using System.IO;
using NCLiteUI.Code.Calibration;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sphere and ring calibration screens take their pass/fail tolerances from the file that
    /// their Test settings screen writes (CalibrationTest.ApplyChange_Click → SaveFile, then
    /// CBaseCalibration.LoadCalibrationTestValues → LoadFile on the next visit).
    /// </summary>
    public class CalibrationTestSettingsTests
    {
        [Fact]
        public void TolerancesSavedByTestSettingsComeBackOnTheNextCalibration()
        {
            var saved = new CalibrationSetup();
            saved.TipOffsetNominalTest = new double[] { 0.1, -0.2, 35.5 };
            saved.TipOffsetTolerance = new double[] { 0.01, 0.02, 0.03 };
            saved.TipDiameterTolerance = 0.004;
            saved.FormErrorTolerance = 0.005;
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Assert.True(saved.SaveFile(file));

                var loaded = new CalibrationSetup();
                Assert.True(loaded.LoadFile(file));
                Assert.Equal(saved.TipOffsetNominalTest, loaded.TipOffsetNominalTest);
                Assert.Equal(saved.TipOffsetTolerance, loaded.TipOffsetTolerance);
                Assert.Equal(0.004, loaded.TipDiameterTolerance);
                Assert.Equal(0.005, loaded.FormErrorTolerance);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
