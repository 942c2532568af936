using NCLiteCore.ISO_TOL;
using Xunit;

namespace Tests
{
    // ISO 286 limits as a diameter's report takes them when ISO fits are on
    // (ReportParameters.applyISOTolerance -> ISOTolerance.get_iso_tolerance_from_tables): upper and
    // lower deviation in mm, for a hole (true) or a shaft (false). Expected values from the ISO 286-2
    // tables.
    public class IsoToleranceTests
    {
        private static void AssertLimits(ISO_TOL_CLASS c, ISO_TOL_GRADE g, double diameter, bool hole, double es, double ei)
        {
            double upper, lower;
            ISOTolerance.get_iso_tolerance_from_tables(c, g, diameter, hole, out upper, out lower);
            Assert.Equal(es, upper, 4);
            Assert.Equal(ei, lower, 4);
        }

        [Fact]
        public void HoleAndShaftLimitsOfCommonFitsAt25mm()
        {
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_H, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 25, true, 0.021, 0);
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_G, ISO_TOL_GRADE.ISO_TOL_GRADE_IT6, 25, false, -0.007, -0.020);
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_H, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 25, false, 0, -0.021);
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_JS, ISO_TOL_GRADE.ISO_TOL_GRADE_IT6, 25, false, 0.0065, -0.0065);
        }

        [Fact]
        public void UpperDeviationHolesTakeTheDeltaUpToIT7()
        {
            // K7 and P7 at 25 mm: ES = fundamental deviation + delta (8 um for IT7 in 18..30).
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_K, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 25, true, 0.006, -0.015);
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_P, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 25, true, -0.014, -0.035);
            // P8 takes no delta: ES = -22 um.
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_P, ISO_TOL_GRADE.ISO_TOL_GRADE_IT8, 25, true, -0.022, -0.055);
        }

        [Fact]
        public void SizeStepFollowsTheDiameter()
        {
            // 10 mm lies in 6..10, 10.5 mm in 10..18; f7 differs between them.
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_F, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 10, false, -0.013, -0.028);
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_F, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 10.5, false, -0.016, -0.034);
        }

        [Fact]
        public void ShaftZcAt45mm()
        {
            // zc in 40..50: ei = +325 um, IT7 = 25 um.
            AssertLimits(ISO_TOL_CLASS.ISO_TOL_CLASS_ZC, ISO_TOL_GRADE.ISO_TOL_GRADE_IT7, 45, false, 0.350, 0.325);
        }

        [Fact]
        public void ToleranceScreenListsTheIsoNames()
        {
            // Form_Tolerance fills its class and grade combos from these texts and maps the pick back by them.
            Assert.Equal("H", ImageResource.IMGKeyResource.S_ES_H);
            Assert.Equal("JS", ImageResource.IMGKeyResource.S_ES_JS);
            Assert.Equal("IT7", string.Format(ImageResource.IMGKeyResource.S_ES_IT + "{0}", 7));
        }
    }
}
