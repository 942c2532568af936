using NCLiteCore.MathRoutines;
using Xunit;

namespace Tests
{
    // The frames that the engine builds and chains (NCLiteCore.MathRoutines.Transform): the frame
    // built on a normal, as NCMath.RotateVector3D uses it when virtual tips are turned about the
    // wrist axis, and the product of two frames.
    public class TransformTests
    {
        [Fact]
        public void RotatingAboutZTurnsXIntoY()
        {
            double[] result = new double[3];
            NCMath.RotateVector3D(new double[] { 1, 0, 0 }, new double[] { 0, 0, 1 }, 90, ref result);
            Assert.Equal(0.0, result[0], 9);
            Assert.Equal(1.0, result[1], 9);
            Assert.Equal(0.0, result[2], 9);
        }

        [Fact]
        public void ProductPlacesTheRightFramesOriginThroughTheLeft()
        {
            Transform lhs = new Transform();
            lhs.Origin = new double[] { 1, 0, 0 };
            Transform rhs = new Transform();
            rhs.Origin = new double[] { 0, 2, 0 };
            double[] origin = (lhs * rhs).Origin;
            Assert.Equal(new double[] { 1, 2, 0 }, origin);
        }
    }
}
