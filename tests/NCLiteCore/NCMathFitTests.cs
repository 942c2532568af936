using System;
using NCLiteCore.MathRoutines;
using Xunit;

namespace Tests
{
    // The feature fits as the commands call them: points loaded into the fit buffer through
    // NCMath.SetPointBufferSize/AddPointToMath, then NCMath's Fit* (GeomFit underneath). Each shape
    // is known, so the fit must give it back with no form error.
    public class NCMathFitTests
    {
        private const int Digits = 6;

        private static void Load(double[][] points)
        {
            NCMath.SetPointBufferSize(points.Length, 3);
            for (int i = 0; i < points.Length; i++)
                NCMath.AddPointToMath(i, points[i][0], points[i][1], points[i][2]);
        }

        private static double[] P(double x, double y, double z)
        {
            return new double[] { x, y, z };
        }

        // A point at angle a (degrees) and radius r in the plane through c spanned by u and v.
        private static double[] OnCircle(double[] c, double[] u, double[] v, double r, double a)
        {
            double ca = NCMath.DCos(a), sa = NCMath.DSin(a);
            return P(c[0] + r * (ca * u[0] + sa * v[0]), c[1] + r * (ca * u[1] + sa * v[1]), c[2] + r * (ca * u[2] + sa * v[2]));
        }

        // The axis found is the true one: parallel to it, either way round.
        private static void AssertParallel(double[] expected, double[] actual)
        {
            double[] e = (double[])expected.Clone(), a = (double[])actual.Clone();
            NCMath.normalize(3, ref e);
            NCMath.normalize(3, ref a);
            Assert.Equal(1.0, Math.Abs(NCMath.dot(3, e, a)), Digits);
        }

        private static void AssertOnLine(double[] linePoint, double[] lineVector, double[] point)
        {
            double[] foot = new double[3];
            Assert.Equal(0.0, NCMath.PointLineDistance(linePoint, lineVector, point, ref foot), Digits);
        }

        [Fact]
        public void SphereGivesCentreAndRadius()
        {
            double[] centre = P(10, -5, 3);
            double[][] points = new double[12][];
            for (int i = 0; i < points.Length; i++)
            {
                double lat = -60 + 30 * (i % 5), lon = 47 * i;
                points[i] = P(centre[0] + 12.5 * NCMath.DCos(lat) * NCMath.DCos(lon),
                              centre[1] + 12.5 * NCMath.DCos(lat) * NCMath.DSin(lon),
                              centre[2] + 12.5 * NCMath.DSin(lat));
            }
            Load(points);

            double[] xyz = new double[3];
            double radius, form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitSphere(ref xyz, out radius, out form));
            Assert.Equal(0.0, NCMath.Distance(centre, xyz), Digits);
            Assert.Equal(12.5, radius, Digits);
            Assert.Equal(0.0, form, Digits);
        }

        [Fact]
        public void CircleGivesCentreAndRadiusInXY()
        {
            double[][] points = new double[8][];
            for (int i = 0; i < points.Length; i++)
                points[i] = OnCircle(P(4, 7, 0), P(1, 0, 0), P(0, 1, 0), 20, 45 * i);
            Load(points);

            double x, y, radius, form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitCircle(out x, out y, out radius, out form));
            Assert.Equal(4.0, x, Digits);
            Assert.Equal(7.0, y, Digits);
            Assert.Equal(20.0, radius, Digits);
            Assert.Equal(0.0, form, Digits);
        }

        [Fact]
        public void CircleFromShortArcWithRadiusSeed()
        {
            // Five points over 40 degrees, as the rotary-table calibration sees a small sweep.
            double[][] points = new double[5][];
            for (int i = 0; i < points.Length; i++)
                points[i] = OnCircle(P(-30, 12, 0), P(1, 0, 0), P(0, 1, 0), 150, 100 + 10 * i);
            Load(points);

            double x, y, form;
            double radius = 140;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitCircleR(out x, out y, ref radius, out form));
            Assert.Equal(-30.0, x, 4);
            Assert.Equal(12.0, y, 4);
            Assert.Equal(150.0, radius, 4);
        }

        [Fact]
        public void CircleIn3DGivesCentreNormalAndRadius()
        {
            double[] centre = P(1, 2, 3), normal = P(0, 0.6, 0.8);
            double[] u = P(1, 0, 0), v = new double[3];
            NCMath.cross(normal, u, ref v);
            double[][] points = new double[6][];
            for (int i = 0; i < points.Length; i++)
                points[i] = OnCircle(centre, u, v, 8, 60 * i + 5);
            Load(points);

            double[] xyz = new double[3], ijk = new double[3];
            double radius = 0, form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitCircle3D(ref xyz, ref ijk, ref radius, out form));
            Assert.Equal(0.0, NCMath.Distance(centre, xyz), Digits);
            AssertParallel(normal, ijk);
            Assert.Equal(8.0, radius, Digits);
            Assert.Equal(0.0, form, Digits);
        }

        [Fact]
        public void LineIn2DAndIn3D()
        {
            // y = 0.5 x + 2 in XY.
            double[][] points = new double[5][];
            for (int i = 0; i < points.Length; i++)
                points[i] = P(3 * i, 1.5 * i + 2, 0);
            Load(points);

            double x, y, i2, j2, form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitLine(out x, out y, out i2, out j2, out form));
            AssertParallel(P(1, 0.5, 0), P(i2, j2, 0));
            AssertOnLine(P(0, 2, 0), P(1, 0.5, 0), P(x, y, 0));
            Assert.Equal(0.0, form, Digits);

            // Through (1, -2, 4) along (2, 1, -2).
            for (int i = 0; i < points.Length; i++)
                points[i] = P(1 + 2 * i, -2 + i, 4 - 2 * i);
            Load(points);

            double[] xyz = new double[3], ijk = new double[3];
            Assert.Equal(NCMath.NCMathOk, NCMath.FitLine3D(ref xyz, ref ijk, out form));
            AssertParallel(P(2, 1, -2), ijk);
            AssertOnLine(P(1, -2, 4), P(2, 1, -2), xyz);
            Assert.Equal(0.0, form, Digits);
        }

        [Fact]
        public void PlaneGivesPointAndNormal()
        {
            // x + 2y + 2z = 9.
            double[][] points = { P(9, 0, 0), P(1, 4, 0), P(1, 0, 4), P(3, 1, 2), P(-1, 3, 2), P(5, -1, 3) };
            Load(points);

            double[] xyz = new double[3], ijk = new double[3];
            double form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitPlane(ref xyz, ref ijk, out form));
            AssertParallel(P(1, 2, 2), ijk);
            Assert.Equal(9.0, xyz[0] + 2 * xyz[1] + 2 * xyz[2], Digits);
            Assert.Equal(0.0, form, Digits);
        }

        [Fact]
        public void CylinderFromSeededAxis()
        {
            // Radius 5 about the axis through (1, 2, 0) along Z, on three levels.
            double[][] points = new double[12][];
            for (int i = 0; i < points.Length; i++)
                points[i] = OnCircle(P(1, 2, 2 + 4 * (i / 4)), P(1, 0, 0), P(0, 1, 0), 5, 90 * i + 20 * (i / 4));
            Load(points);

            double[] xyz = P(1.3, 1.8, 0), ijk = P(0.05, 0, 1);
            double radius = 4.5, form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitCylinder(ref xyz, ref ijk, ref radius, out form));
            AssertParallel(P(0, 0, 1), ijk);
            AssertOnLine(P(1, 2, 0), P(0, 0, 1), xyz);
            Assert.Equal(5.0, radius, Digits);
            Assert.Equal(0.0, form, Digits);
        }

        [Fact]
        public void ConeFromSeededAxisGivesApexAndHalfAngle()
        {
            // Apex at (0, 0, -10), axis along +Z, half angle 30 degrees.
            double[][] points = new double[12][];
            for (int i = 0; i < points.Length; i++)
            {
                double h = 5 + 5 * (i / 4);
                points[i] = OnCircle(P(0, 0, -10 + h), P(1, 0, 0), P(0, 1, 0), h * NCMath.DTan(30), 90 * i + 30 * (i / 4));
            }
            Load(points);

            double[] xyz = P(0.2, -0.1, -9), ijk = P(0, 0.05, 1);
            double angle = 25, form;
            Assert.Equal(NCMath.NCMathOk, NCMath.FitCone(ref xyz, ref ijk, ref angle, out form));
            AssertParallel(P(0, 0, 1), ijk);
            Assert.Equal(0.0, NCMath.Distance(P(0, 0, -10), xyz), 4);
            Assert.Equal(30.0, angle, 4);
            Assert.Equal(0.0, form, Digits);
        }
    }
}
