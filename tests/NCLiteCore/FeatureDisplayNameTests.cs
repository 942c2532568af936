using NCLiteCore;
using Utility.NC.Metrology;
using Xunit;

namespace Tests
{
    // The name a new command gets in the program (ProgramsManager.CreateCommand): features are found
    // by it (constructions, the program tree), so a measured sphere takes the numbered sphere name,
    // and only the sphere calibration takes the calibration title.
    public class FeatureDisplayNameTests
    {
        [Fact]
        public void MeasuredSphereIsNamedAsASphereNotAsTheCalibration()
        {
            int index;
            string sphere = new Program().getFeatureDisplayName(CommandType.CSphere, out index);
            Assert.Equal(GlobalResource.StringRes.MSG_SPHERE.ToUpper() + "1", sphere);
            Assert.Equal(GlobalResource.StringRes.PCD_TITLE_SPHERE_CALIBRATION,
                new Program().getFeatureDisplayName(CommandType.DSPHERE, out index));
        }
    }
}
