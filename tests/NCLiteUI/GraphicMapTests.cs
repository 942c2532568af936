using System.Drawing;
using NCLiteUI.Forms.CustomControl.ReportControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calibration report draws its artifact, points and error vectors through GraphicMap,
    /// which fits the measured extent into the report's picture area.
    /// </summary>
    public class GraphicMapTests
    {
        [Fact]
        public void FitsTheExtentCentredWithOneScaleAndScreenYDown()
        {
            var map = new GraphicMap();
            // 400 x 200 pixels over a 100 x 100 extent: the smaller scale (2) serves both axes.
            Assert.True(map.SetScale(new Rectangle(0, 0, 400, 200), new double[] { -50, -50 }, new double[] { 50, 50 }));

            Point p = new Point();
            Assert.True(map.Convert(0, 0, ref p, false));
            Assert.Equal(new Point(200, 100), p);

            Assert.True(map.Convert(new double[] { 25, 25, 7 }, ref p, false));
            Assert.Equal(new Point(250, 50), p);

            Assert.True(map.Convert(-25, -25, ref p, false));
            Assert.Equal(new Point(150, 150), p);
        }

        [Fact]
        public void StrictBandKeepsInsideTheBodyRelaxedBandAllowsOneBodyMore()
        {
            var map = new GraphicMap();
            map.SetScale(new Rectangle(0, 0, 200, 200), new double[] { -100, -100 }, new double[] { 100, 100 });

            // The artifact's bounding corner lies on the body's edge: strict mode refuses it,
            // relaxed mode (the default the report's outline calls use) maps it.
            Point p = new Point(-7, -7);
            Assert.False(map.Convert(-100, 100, ref p, false));
            Assert.Equal(new Point(-7, -7), p);
            Assert.True(map.Convert(-100, 100, ref p));
            Assert.Equal(new Point(0, 0), p);

            // One body beyond the edge still maps in relaxed mode; further out nothing is drawn.
            Assert.True(map.Convert(300, 0, ref p, true));
            Assert.Equal(new Point(400, 100), p);
            Assert.False(map.Convert(301, 0, ref p, true));
            Assert.Equal(new Point(400, 100), p);
        }

        [Fact]
        public void RefusesToMapWithoutAValidScale()
        {
            var map = new GraphicMap();
            Point p = new Point(3, 4);
            Assert.False(map.Convert(0, 0, ref p, true));

            Assert.False(map.SetScale(new Rectangle(10, 10, 0, 50), new double[] { 0, 0 }, new double[] { 1, 1 }));
            Assert.False(map.SetScale(new Rectangle(0, 0, 100, 100), new double[] { 1, 0 }, new double[] { 0, 1 }));
            Assert.False(map.Convert(0, 0, ref p, true));
            Assert.Equal(new Point(3, 4), p);
        }

        [Fact]
        public void APointExtentAfterAValidScaleLeavesNothingToMap()
        {
            var map = new GraphicMap();
            Assert.True(map.SetScale(new Rectangle(0, 0, 200, 200), new double[] { -100, -100 }, new double[] { 100, 100 }));

            // A single measured point has no extent: the scale is refused and nothing is mapped,
            // neither at the old scale nor at an endless one.
            Assert.False(map.SetScale(new Rectangle(0, 0, 200, 200), new double[] { 5, 5 }, new double[] { 5, 5 }));
            Point p = new Point(3, 4);
            Assert.False(map.Convert(5, 5, ref p, true));
            Assert.Equal(new Point(3, 4), p);
        }
    }
}
