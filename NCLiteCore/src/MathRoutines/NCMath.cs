/*
 * Static geometry helpers: trigonometry in degrees, vector algebra on small double arrays,
 * distances, projections, intersections and rotations of points, lines and planes, angle
 * normalization, and thin wrappers over a native GeomFit library that fits spheres, circles,
 * lines, cones, cylinders and planes. The fit wrappers depend on state kept inside the native
 * library: the caller sizes its buffer with SetPointBufferSize, loads points with AddPointToMath,
 * and then calls a Fit routine, which may first send starting estimates; a return of NCMathOk
 * means the fit succeeded. Most vector routines write into arrays the caller has already allocated
 * instead of returning new ones, and several of them assume direction vectors are unit length.
 * Public angles are in degrees. Routines that take a "third" index drop that coordinate and use
 * the other two in cyclic order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Utilities;
using GlobalResource;

namespace NCLiteCore.MathRoutines
{
    /// <summary>
    /// Every member is static and the class keeps no managed state of its own, so calls here depend
    /// on each other only through their arguments and through the native fit library. NCMathOk is
    /// the status the fit wrappers return on success.
    /// </summary>
    public class NCMath
    {
        /// <summary> Length of a 3-D vector (xyz or ijk). </summary>
        public const int VectorLength = 3;

        /// <summary> Return value of the fit routines when the fit succeeded. </summary>
        public const int NCMathOk = 0;

        #region DLLs
        //----------------------------------------------------------------------
        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllSetPointBufferSize",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern void dllSetPointBufferSize(int np, int nd);

        /// <summary>
        /// The fit entry points take no point data. They work on the points that earlier
        /// dllAddPointToMath calls handed to the library, each under a slot index, after
        /// dllSetPointBufferSize has been called.
        /// </summary>
        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllAddPointToMath",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern void dllAddPointToMath(int slot, double x, double y, double z);

        /// <summary>
        /// Each fit entry point returns an int status and delivers its geometry and a form value
        /// through out parameters. The wrappers pass these values straight through.
        /// </summary>
        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitSphere",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitSphere(out double x,
            out double y, out double z, out double radius, out double form);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitCircle",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitCircle(out double x, out double y,
            out double radius, out double form);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitLine",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitLine(out double x, out double y,
            out double i, out double j, out double form);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitCone",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitCone(out double x, out double y,
            out double z, out double i, out double j, out double k,
            out double angle, out double form);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitCylinder",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitCylinder(out double x, out double y,
            out double z, out double i, out double j, out double k,
            out double radius, out double form);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitPlane",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitPlane(out double x, out double y,
            out double z, out double i, out double j, out double k, out double form);

        /// <summary>
        /// The estimate entry points return nothing. They only hand starting values to the library,
        /// and the wrappers call them immediately before the matching fit call.
        /// </summary>
        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllEstimateXYZIJK",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern void dllEstimateXYZIJK(double x, double y, double z,
            double i, double j, double k);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllEstimateAngle",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern void dllEstimateAngle(double angle);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllEstimateDiameter",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern void dllEstimateDiameter(double diameter);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitCircle3D",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitCircle3D(out double x, out double y, out double z,
            out double i, out double j, out double k,
            out double radius, out double form);

        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllFitLine3D",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int dllFitLine3D(out double x, out double y, out double z,
            out double i, out double j, out double k, out double form);

        /// <summary>
        /// Passes the debug flag to the native library unchanged.
        /// </summary>
        [DllImportAttribute("GeomFit.dll", EntryPoint = "dllSetDebug",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern void dllSetDebug(bool debug);

        #endregion

        #region Degree Routines

        /// <summary>
        /// The degrees are converted with angle·π/180 before Math.Cos, so DCos(60) gives 0.5 up to
        /// rounding.
        /// </summary>
        public static double DCos(double angle)
        {
            return Math.Cos(angle * Math.PI / 180.0);
        }

        /// <summary>
        /// Degree form of Math.Sin, so DSin(30) gives 0.5 up to rounding.
        /// </summary>
        public static double DSin(double angle)
        {
            return Math.Sin(angle * Math.PI / 180.0);
        }

        /// <summary>
        /// π/2 has no exact double, so DTan(90) returns a very large finite number instead of
        /// infinity.
        /// </summary>
        public static double DTan(double angle)
        {
            return Math.Tan(angle * Math.PI / 180.0);
        }

        /// <summary>
        /// Inputs at or beyond ±1 are clamped to 0 or 180 degrees. A cosine that rounding pushes
        /// slightly past 1, such as 1.0000000001, therefore gives 0 instead of the NaN Math.Acos
        /// would return.
        /// </summary>
        public static double DAcos(double value)
        {
            if (value >= 1.0)
                return 0.0;
            else if (value <= -1.0)
                return 180.0;
            return (180.0 / Math.PI) * Math.Acos(value);
        }

        /// <summary>
        /// Inputs are clamped like DAcos: anything at or past 1 gives 90 and anything at or past -1
        /// gives -90, which avoids NaN when rounding pushes the value out of range.
        /// </summary>
        public static double DAsin(double value)
        {
            if (value >= 1.0)
                return 90.0;
            else if (value <= -1.0)
                return -90.0;
            return (180.0 / Math.PI) * Math.Asin(value);
        }

        /// <summary>
        /// The result lies strictly between -90 and 90 degrees, so the quadrant is lost; use DAtan2
        /// when the signs of both components matter.
        /// </summary>
        public static double DAtan(double value)
        {
            return (180.0 / Math.PI) * Math.Atan(value);
        }

        /// <summary>
        /// Gives the full-circle direction of (x, y) in [0, 360). For example, DAtan2(-1, 0) gives
        /// Math.Atan2 = -90, which becomes 270, and DAtan2(0, -1) gives 180.
        /// </summary>
        public static double DAtan2(double y, double x)
        {
            double a = (180.0 / Math.PI) * Math.Atan2(y, x);
            // Math.Atan2 returns (-180, 180] in degrees, so negative results are moved up by one
            // turn.
            if (a < 0.0) a += 360.0;
            // A tiny negative angle such as -1e-14 rounds to exactly 360.0 when 360 is added, so
            // it is folded back to 0 to keep the range half-open.
            if (a == 360.0) a = 0.0;
            return a;
        }
        #endregion

        #region Common Routines

        //----------------------------------------------------------------------
        // Routine: CreateSpiralSpherePoints
        //----------------------------------------------------------------------
        public static int CreateSpiralSpherePoints(int numPoints, int sign, out double[,] points)
        {
            // Builds roughly even directions over one hemisphere by stepping along a spiral. Each
            // row of points holds [elevation, azimuth] in degrees, the same order PhiTheta2IJK
            // takes. Elevation is multiplied by sign, so -1 gives the lower hemisphere. One pole
            // point is always appended and the count returned is ncount + 1, so numPoints of 2 or
            // less gives only the pole. For numPoints = 5, j = 1..3 gives cs = -0.5, 0, 0.5. The
            // first is dropped, and the others give (0°, about 198.8°) and (30°, about 305.3°).
            // The pole (90°, 0°) follows, and the return value is 3.
            double phi = 0.0;
            double[] restheta = new double[numPoints];
            double[] resphi = new double[numPoints];

            int j, ncount;

            ncount = 0;
            // The first and last spiral indices are skipped because there cs is ±1, which would
            // make 1 - cs² zero in the step term.
            for (j = 1; j < numPoints - 1; j++)
            {
                // cs is the cosine of the polar angle. It rises evenly from -1 toward 1 as j
                // grows, which spreads the points evenly in height.
                double cs = -1.0 + (2.0 * j) / (double)(numPoints - 1);
                double theta = Math.Acos(cs);
                // The azimuth step is 3.6/√(n·(1−cs²)), which grows near the poles, where the
                // circles of latitude are small. phi is carried from one point to the next,
                // including points later dropped, so the spiral stays continuous.
                double term = 3.6 / Math.Sqrt(numPoints * (1.0 - cs * cs));
                double psi = phi + term;
                // Math.IEEERemainder can return a negative value (for 3.469 it gives about
                // -2.814), hence the 2π added on the next line to land in [0, 2π).
                psi = Math.IEEERemainder(psi, 2.0 * Math.PI);
                if (psi < 0.0) psi += 2.0 * Math.PI;
                phi = psi;
                // Polar angles above 1.658 rad are discarded. Those between π/2 and 1.658 are
                // clamped to π/2 and so lie on the equator, at elevation 0.
                if (theta > 1.658) continue;
                if (theta > Math.PI / 2.0) theta = Math.PI / 2.0;
                // Converts the polar angle measured from +Z into elevation above the XY plane,
                // which is what the output stores.
                restheta[ncount] = (Math.PI / 2.0) - theta;
                resphi[ncount] = psi;
                ncount++;
            }

            // Gets one extra row for the pole point written after the loop.
            points = new double[ncount + 1, 2];
            j = 0;
            while (j < ncount)
            {
                points[j, 0] = sign * restheta[j] * 180.0 / Math.PI;
                points[j, 1] = resphi[j] * 180.0 / Math.PI;
                j++;
            }
            // The pole always has azimuth 0, because any azimuth describes the same direction
            // there.
            points[ncount, 0] = sign * 90.0;
            points[ncount, 1] = 0.0;

            return ncount + 1;
        }

        //----------------------------------------------------------------------
        // GetPerpendicularVectors
        //----------------------------------------------------------------------
        public static void GetPerpendicularVectors(double[] normal, ref double[] lengthVector,
            ref double[] widthVector)
        {
            // Check if the normal is invalid
            if (Math.Abs(normal[0]) < 1.0e-6 && Math.Abs(normal[1]) < 1.0e-6 && Math.Abs(normal[2]) < 1.0e-6)
            {
                // A normal with all three components below 1e-6 in magnitude is rejected, because
                // no cross product with it can yield a direction.
                throw new ArgumentException(StringRes.MSG_PARAM_BAD_LEARNED_VECTOR);
            }

            // Set x as the arbitrary direction vector
            double[] x = new double[] { 1.0, 0.0, 0.0 };
            // if the angle between normal and x is less than about 30 degrees, then use y instead of x
            double cosTheta = dot(3, normal, x);
            // The X axis is crossed with the normal unless they lie within about 30 degrees of
            // each other, in which case Y is used. This keeps the cross product far from zero
            // length. For normal (0,0,1), lengthVector becomes (0,1,0) and widthVector becomes
            // (-1,0,0). Both output arrays must already hold three elements.
            if (Math.Abs(cosTheta) < 0.866) cross(normal, x, ref lengthVector);
            else cross(normal, new double[] { 0.0, 1.0, 0.0 }, ref lengthVector);

            normalize(3, ref lengthVector);
            // widthVector is normal × lengthVector. It is perpendicular to both, so for a unit
            // normal, lengthVector × widthVector equals the normal and (length, width, normal)
            // forms a right-handed set. It is normalized again because a normal that is not unit
            // length scales this product.
            cross(normal, lengthVector, ref widthVector);
            normalize(3, ref widthVector);
        }

        //----------------------------------------------------------------------
        // IsParallel
        //----------------------------------------------------------------------
        public static bool IsParallel(int n, double[] x, double[] y)
        {
            // Only the first three components enter the cross product. For unit inputs its length
            // is the sine of the angle between them, so 0.01 accepts about 0.57 degrees. Opposite
            // directions also count as parallel, and a zero-length input gives length 0 and so
            // returns true. For inputs that are not unit length, the threshold scales with the
            // product of their lengths.
            double[] crossVec = new double[n];
            cross(x, y, ref crossVec);
            double d = normalize(n, ref crossVec);
            if (d < 0.01)
            {   // parallel
                return true;
            }
            else return false;  //Not parallel
        }
        public static void SetMathDebug (bool debug )
        {
            // Forwards the flag to the native library.
            dllSetDebug(debug);
        }

        //----------------------------------------------------------------------
        // Routine: SetPointBufferSize
        //----------------------------------------------------------------------
        public static void SetPointBufferSize(int np, int nd)
        {
            // np and nd are passed to the native library unchanged. The library's point buffer has
            // to be sized before AddPointToMath fills it.
            dllSetPointBufferSize(np, nd);
        }

        public static void AddPointToMath(int slot, double x, double y, double z)
        {
            // Stores one point in the native library under the given slot. Later Fit calls use the
            // stored points and take none of their own.
            dllAddPointToMath(slot, x, y, z);
        }

        //----------------------------------------------------------------------
        // Routine: FitSphere
        //----------------------------------------------------------------------
        public static int FitSphere(ref double[] xyz, out double radius, out double form)
        {
            // xyz must have at least three elements. The native call writes the fitted center
            // directly into xyz[0..2], and any values already there are not sent as an estimate.
            return dllFitSphere(out xyz[0], out xyz[1], out xyz[2], out radius, out form);
        }

        //----------------------------------------------------------------------
        // Routine: FitCircle
        //----------------------------------------------------------------------
        public static int FitCircle(out double x, out double y, out double radius, out double form)
        {
            // Always sends a diameter estimate of 0.0 before fitting, whereas FitCircleR sends
            // twice the caller's radius.
            dllEstimateDiameter(0.0);
            return dllFitCircle(out x, out y, out radius, out form);
        }

        public static int FitCircleR(out double x, out double y,
            ref double radius, out double form)
        {
            // radius is both input and output: its incoming value is doubled and sent as a
            // diameter estimate, then replaced by the fitted radius. For example, radius 5 sends
            // an estimate of 10.
            dllEstimateDiameter(2.0 * radius);
            return dllFitCircle(out x, out y, out radius, out form);
        }

        public static int FitCircle3D(ref double[] xyz, ref double[] ijk,
            ref double radius, out double form)
        {
            // No estimates are sent here. The incoming contents of xyz, ijk and radius are ignored
            // and overwritten with the fitted center, axis and radius; both arrays need at least
            // three elements.
            return dllFitCircle3D(out xyz[0], out xyz[1], out xyz[2],
                out ijk[0], out ijk[1], out ijk[2], out radius, out form);
        }

        //----------------------------------------------------------------------
        // Routine: FitLine
        //----------------------------------------------------------------------
        public static int FitLine(out double x, out double y, out double i, out double j,
            out double form)
        {
            // Returns the fitted 2-D line as a point (x, y) and a direction (i, j), together with
            // the form value.
            return dllFitLine(out x, out y, out i, out j, out form);
        }

        //----------------------------------------------------------------------
        // Routine: FitLine3D
        //----------------------------------------------------------------------
        public static int FitLine3D(ref double[] xyz, ref double[] ijk,
            out double form)
        {
            // Both arrays need at least three elements. The fitted point and direction are written
            // into them, and their incoming values are not used as estimates.
            return dllFitLine3D(out xyz[0], out xyz[1], out xyz[2],
                out ijk[0], out ijk[1], out ijk[2], out form);
        }

        //----------------------------------------------------------------------
        // Routine: FitCone
        //----------------------------------------------------------------------
        public static int FitCone(ref double[] xyz, ref double[] ijk, ref double angle,
            out double form)
        {
            // Unlike the plane and line fits, the cone fit reads xyz, ijk and angle as starting
            // estimates before the fit overwrites them. Callers must therefore fill these arrays
            // with a sensible starting guess, not leave them with leftover data.
            dllEstimateXYZIJK(xyz[0], xyz[1], xyz[2], ijk[0], ijk[1], ijk[2]);
            dllEstimateAngle(angle);
            return dllFitCone(out xyz[0], out xyz[1], out xyz[2],
                out ijk[0], out ijk[1], out ijk[2], out angle, out form);
        }

        //----------------------------------------------------------------------
        // Routine: FitCylinder
        //----------------------------------------------------------------------
        public static int FitCylinder(ref double[] xyz, ref double[] ijk,
            ref double radius, out double form)
        {
            // The incoming point, axis and radius are sent as estimates, with the radius doubled
            // to a diameter, and are then replaced by the fitted values.
            dllEstimateXYZIJK(xyz[0], xyz[1], xyz[2], ijk[0], ijk[1], ijk[2]);
            dllEstimateDiameter(2.0 * radius);
            return dllFitCylinder(out xyz[0], out xyz[1], out xyz[2],
                out ijk[0], out ijk[1], out ijk[2], out radius, out form);
        }

        //--------------------------------------------------------------------------
        // Routine: FitPlane
        //--------------------------------------------------------------------------
        public static int FitPlane(ref double[] xyz, ref double[] ijk, out double form)
        {
            // Writes the fitted plane point and normal into xyz and ijk. Their incoming contents
            // are ignored.
            return dllFitPlane(out xyz[0], out xyz[1], out xyz[2],
                out ijk[0], out ijk[1], out ijk[2], out form);
        }
        #endregion

        #region GeomFit
        //----------------------------------------------------------------------
        // Function: zeroMatrix
        //----------------------------------------------------------------------
        public static void zeroMatrix(ref double[,] M)
        {
            // Clears every element of M using both of its dimensions, so no size argument is
            // needed.
            int m = M.GetLength(0);
            int n = M.GetLength(1);
            for (int i = 0; i < m; i++)
                for (int j = 0; j < n; j++) M[i, j] = 0.0;
        }

        //----------------------------------------------------------------------
        // Function: zeroVector
        //----------------------------------------------------------------------
        public static void zeroVector(int n, ref double[] V)
        {
            // Clears only the first n elements; later ones keep their values.
            for (int i = 0; i < n; i++) V[i] = 0.0;
        }

        //----------------------------------------------------------------------
        // Function: GetVector
        //----------------------------------------------------------------------
        public static void GetVector(MeasurementFace face, ref double[] vector)
        {
            // Turns a measurement face into an axis-aligned unit vector. A face not listed below
            // leaves the vector at (0,0,0). vector must already hold three elements.
            vector[0] = vector[1] = vector[2] = 0.0;
            switch (face)
            {
                case MeasurementFace.From_XPos: vector[0] = 1.0; break;
                case MeasurementFace.From_YPos: vector[1] = 1.0; break;
                case MeasurementFace.From_ZPos: vector[2] = 1.0; break;
                case MeasurementFace.From_XNeg: vector[0] = -1.0; break;
                case MeasurementFace.From_YNeg: vector[1] = -1.0; break;
                case MeasurementFace.From_ZNeg: vector[2] = -1.0; break;
            }
        }

        //----------------------------------------------------------------------
        // Function: Round
        //----------------------------------------------------------------------
        public static double Round(double in_val, int in_num_decimals)
        {
            double val1;
            // Rounds half away from zero. For example, Round(-2.345, 2) gives -234.5 - 0.5 = -235,
            // then -2.35. Math.Truncate cuts toward zero, also for values scaled past int range.
            if (in_val < 0.0)
                val1 = in_val * Math.Pow(10, in_num_decimals) - 0.5;
            else
                val1 = in_val * Math.Pow(10, in_num_decimals) + 0.5;
            val1 = Math.Truncate(val1);
            // Dividing by the same power of ten restores the scale. For example, Round(2.345, 2)
            // gives Truncate(235.0) = 235, which becomes 2.35 up to binary representation.
            val1 /= Math.Pow(10, in_num_decimals);
            return val1;
        }

        public static double[] RoundVector(double[] value, int digit)
        {
            double[] tmp = new double[3];
            // Math.Round defaults to rounding half to even, so results can differ from Round above
            // at exact midpoints: Math.Round(2.5, 0) is 2 while Round(2.5, 0) is 3. The result is
            // a new three-element array, and the input is left unchanged.
            tmp[0] = Math.Round(value[0], digit);
            tmp[1] = Math.Round(value[1], digit);
            tmp[2] = Math.Round(value[2], digit);

            return tmp;
        }
        //----------------------------------------------------------------------
        // Distance
        //----------------------------------------------------------------------
        public static double Distance(double[] p1, double[] p2)
        {
            // Plain 3-D Euclidean distance; PointPointDistance computes the same value through
            // Length.
            return Math.Sqrt((p1[0] - p2[0]) * (p1[0] - p2[0]) +
                             (p1[1] - p2[1]) * (p1[1] - p2[1]) +
                             (p1[2] - p2[2]) * (p1[2] - p2[2]));
        }

        //----------------------------------------------------------------------
        // Function: dot
        //----------------------------------------------------------------------
        public static double dot(int n, double[] x, double[] y)
        {
            int i;
            double sum = 0.00;

            // A count below 1 returns 0. Otherwise only the first n elements of each array take
            // part, so longer arrays are allowed.
            if (n < 1) return 0.00;

            for (i = 0; i < n; i++)
            {
                sum += x[i] * y[i];
            }

            return sum;
        }

        //----------------------------------------------------------------------
        // Function: cross
        //----------------------------------------------------------------------
        public static void cross(double[] U, double[] V, ref double[] N)
        {
            // Computes the 3-D cross product U × V into N. N must be a separate array from U and
            // V: N[0] and N[1] are written before N[2] reads U[1] and V[1], so sharing an array
            // would mix old and new values.
            N[0] = U[1] * V[2] - V[1] * U[2];
            N[1] = -U[0] * V[2] + V[0] * U[2];
            N[2] = U[0] * V[1] - V[0] * U[1];
        }

        //----------------------------------------------------------------------
        // Function: normalize
        //----------------------------------------------------------------------
        public static double normalize(int n, ref double[] x)
        {
            // Returns the length the vector had before scaling. Callers use this both as a
            // magnitude and as a test for a nonzero vector.
            double nx = norm(n, x);
            // Below 1e-12 the vector is left as it is and 0 is returned, which avoids dividing by
            // zero. Callers that need a unit result must check for 0.
            if (nx < 1e-12) return 0.0;
            else
            {
                for (int i = 0; i < n; i++) x[i] /= nx;
                return nx;
            }
        }

        //----------------------------------------------------------------------
        // PureVector()
        //----------------------------------------------------------------------
        public static void PureVector(ref double[] x)
        {
            // Snaps the vector to the nearest signed axis. For example, (0.3, -0.9, 0.3) becomes
            // (0, -1, 0). The strict comparisons let the lower index win a tie, so (1, 1, 0)
            // becomes (1, 0, 0), and a zero vector also becomes (1, 0, 0).
            int iMax = 0;
            double max = Math.Abs(x[0]);
            double a = Math.Abs(x[1]);
            if (a > max)
            {
                max = a;
                iMax = 1;
            }
            a = Math.Abs(x[2]);
            if (a > max)
            {
                max = a;
                iMax = 2;
            }
            double value = 1.0;
            if (x[iMax] < 0.0) value = -1.0;

            x[0] = x[1] = x[2] = 0.0;
            x[iMax] = value;
        }

        //----------------------------------------------------------------------
        // Function: Length
        //----------------------------------------------------------------------
        public static double Length(int n, double[] x)
        {
            // Same computation as norm.
            return Math.Sqrt(dot(n, x, x));
        }

        //----------------------------------------------------------------------
        // Function: dscale
        //----------------------------------------------------------------------
        public static void dscale(int n, double a, ref double[] x)
        {
            // A factor of exactly zero leaves x unchanged rather than zeroing it.
            if (a != 0.0)
            {
                for (int i = 0; i < n; i++)
                {
                    x[i] *= a;
                }
            }
        }

        //----------------------------------------------------------------------
        // Function: norm
        //----------------------------------------------------------------------
        public static double norm(int n, double[] dx)
        {
            // Euclidean length of the first n elements, computed as the square root of dot(x, x).
            return Math.Sqrt(dot(n, dx, dx));
        }

        //----------------------------------------------------------------------
        // Function: mcopy
        // Purpose:
        // 	 Copy a matrix with nr rows and nc columns in array x to array y.
        //----------------------------------------------------------------------
        public static void mcopy(int nr, int nc, double[,] x, ref double[,] y)
        {
            int i, j;

            for (i = 0; i < nr; i++)
            {
                // y must already have at least nr rows and nc columns. Cells outside that block
                // keep their values.
                for (j = 0; j < nc; j++) y[i, j] = x[i, j];
            }
        }

        //----------------------------------------------------------------------
        // Function: vcopy
        //----------------------------------------------------------------------
        public static void vcopy(int n, double[] x, ref double[] y)
        {
            // Copies only the first n elements into a y the caller has already allocated.
            for (int i = 0; i < n; i++) y[i] = x[i];
        }

        //----------------------------------------------------------------------
        // Function: hypot
        //----------------------------------------------------------------------
        public static double hypot(double x, double y)
        {
            // 2-D Euclidean length of (x, y).
            return Math.Sqrt(x * x + y * y);
        }

        //----------------------------------------------------------------------
        // Function: delta
        //----------------------------------------------------------------------
        public static void delta(double[] oldpt, double r, double[] ijk, ref double[] newpt)
        {
            // Moves oldpt by r along ijk. Each component reads only its own index before writing
            // it, so newpt may be the same array as oldpt; RotateVector3D relies on this.
            newpt[0] = oldpt[0] + r * ijk[0];
            newpt[1] = oldpt[1] + r * ijk[1];
            newpt[2] = oldpt[2] + r * ijk[2];
        }

        //----------------------------------------------------------------------
        // Function: centroid
        // Purpose:
        // 	Given an input array X of n points in ndim space compute and
        // 	return the centroid.
        // 	Algorithm to compute the mean is taken from Chan and Lewis:
        //		TR No. STAN-CS-79-773, p.9.
        //----------------------------------------------------------------------
        public static void centroid(int n, int ndim, double[,] X, ref double[] center)
        {
            int i, j;
            for (j = 0; j < ndim; j++)
            {
                double yj, ej;
                // n must be at least 1, because the running total starts from row 0. The sum uses
                // compensated addition so that long lists of large, nearly equal coordinates lose
                // less precision.
                double tj = X[0, j];
                ej = 0.0;
                for (i = 1; i < n; i++)
                {
                    // ej holds the next value plus the low-order part lost in earlier additions.
                    // The line after it removes what actually reached the running total. For
                    // values 1, 2, 3 no rounding occurs, ej returns to 0 each time, and the center
                    // is 6/3 = 2.
                    ej += X[i, j];
                    yj = tj + ej;
                    ej -= yj - tj;
                    tj = yj;
                }
                // Dividing the compensated total by n gives the mean of each dimension in turn.
                center[j] = tj / (double)(n);
            }
        }

        //----------------------------------------------------------------------
        // Function: sum
        //----------------------------------------------------------------------
        public static double sum(int n, double[] x)
        {
            int i;
            double sum = 0.00;

            // A count below 1 gives 0. Otherwise the first n elements are added left to right
            // without compensation.
            if (n < 1) return 0.00;

            for (i = 0; i < n; i++)
            {
                sum += x[i];
            }

            return sum;
        }

        //----------------------------------------------------------------------
        // Function: arrayEquals
        //----------------------------------------------------------------------
        public static bool arrayEquals(double[] a1, double[] a2)
        {
            bool ret = true;
            int l1 = a1.Length;
            // Arrays of different lengths are unequal. Elements are compared exactly, so a
            // difference of 1e-15 counts as unequal and NaN never matches. Two empty arrays count
            // as equal.
            if (l1 != a2.Length) return false;
            for (int i = 0; i < l1; i++)
                if (a1[i] != a2[i]) return false;
            return ret;
        }
        //----------------------------------------------------------------------
        // Function: squareArray
        //----------------------------------------------------------------------
        public static double[] squareArray(int n, double[] x)
        {
            int i;

            // Returns a new array of length n; x is not changed.
            double[] y = new double[n];
            for (i = 0; i < n; i++)
                y[i] = x[i] * x[i];

            return y;
        }

        //----------------------------------------------------------------------
        // Function: vminus - vector operations
        //----------------------------------------------------------------------
        public static void vminus(int n, double[] x, double[] y, ref double[] z)
        {
            // The result is y minus x, the reverse of the argument order. For example, vminus(3,
            // center, p, ref d) gives d = p − center.
            for (int i = 0; i < n; i++) z[i] = y[i] - x[i];
        }
        #endregion

        #region Math Routines

        //----------------------------------------------------------------------
        // PointPointDistance()	
        //----------------------------------------------------------------------
        public static double PointPointDistance(double[] point1, double[] point2)
        {
            // Length of point2 − point1 over the first three coordinates.
            double[] diff = new double[3];

            diff[0] = point2[0] - point1[0];
            diff[1] = point2[1] - point1[1];
            diff[2] = point2[2] - point1[2];

            return (Length(3, diff));
        }

        //----------------------------------------------------------------------
        // PointPointDistance2D
        //----------------------------------------------------------------------
        public static double PointPointDistance2D(int third, double[] point1, double[] point2)
        {
            // A third outside 0..2 falls back to 2, so the Z coordinate is dropped.
            if (third < 0 || third > 2) third = 2;

            // The remaining axes keep cyclic order: third 2 gives (0,1), third 0 gives (1,2), and
            // third 1 gives (2,0).
            int first = (third + 1) % 3;
            int second = (third + 2) % 3;

            double[] diff = new double[2];

            diff[0] = point2[first] - point1[first];
            diff[1] = point2[second] - point1[second];

            return (Length(2, diff));
        }

        //----------------------------------------------------------------------
        // Function: PointLineDistance
        // Purpose:
        // This routine returns the distance from a three-dimensional point to
        // a three-dimensional line. The line is specified by a 3-dimensional
        // point and a three-dimensional direction vector.
        //----------------------------------------------------------------------
        public static double PointLineDistance(double[] linePoint, double[] lineVector,
                                               double[] point, ref double[] projection)
        {
            // lineVector must be unit length, because temp is used as the distance along the line.
            // projection receives the foot of the perpendicular.
            double ppDist = PointPointDistance(linePoint, point);
            double[] displacement = new double[3];

            displacement[0] = point[0] - linePoint[0];
            displacement[1] = point[1] - linePoint[1];
            displacement[2] = point[2] - linePoint[2];

            double temp = dot(3, lineVector, displacement);

            // Pythagoras: squared distance to the line equals squared distance to linePoint minus
            // squared distance along the line. For linePoint at the origin, direction (1,0,0) and
            // point (3,4,0): 25 − 9 = 16, so the distance is 4 and projection is (3,0,0).
            double temp1 = ppDist * ppDist - temp * temp;

            projection[0] = linePoint[0] + temp * lineVector[0];
            projection[1] = linePoint[1] + temp * lineVector[1];
            projection[2] = linePoint[2] + temp * lineVector[2];

            // Rounding can make temp1 slightly negative when the point lies on the line, so the
            // result is clamped to 0 before the square root.
            if (temp1 <= 0.0) return (0.0);
            else return (Math.Sqrt(temp1));
        }

        //----------------------------------------------------------------------
        // Function: PointLineDistance2D
        // Purs: This routine returns the distance from a point to a line,
        //       both projected into the plane normal to the third axis.
        //----------------------------------------------------------------------
        public static double PointLineDistance2D(int third, double[] linePoint,
                                                 double[] lineVector,
                                                 double[] point, ref double[] projection)
        {
            if (third < 0 || third > 2) third = 2;

            int first = (third + 1) % 3;
            int second = (third + 2) % 3;

            double ppDist = PointPointDistance2D(third, linePoint, point);
            double[] displacement = new double[3];

            displacement[first] = point[first] - linePoint[first];
            displacement[second] = point[second] - linePoint[second];
            displacement[third] = 0.0;

            double[] planeVec = new double[3];
            planeVec[third] = 1.0;

            // The caller's lineVector array is normalized and then changed below: either zeroed or
            // flattened into the plane. The caller sees these changes after the call.
            normalize(3, ref lineVector);

            // A line within about 0.8 degrees of the dropped axis appears as a single point in the
            // plane. Zeroing the vector makes temp 0, so the distance becomes the in-plane
            // distance to linePoint and projection lands on linePoint.
            if (Math.Abs(Math.Abs(dot(3, planeVec, lineVector)) - 1.0) < 0.0001) //parallel
            {
                lineVector[0] = lineVector[1] = lineVector[2] = 0.0;
            }
            else
            {
                lineVector[third] = 0.0;
                normalize(3, ref lineVector);
            }

            double temp = dot(3, lineVector, displacement);

            // The same Pythagoras step as in PointLineDistance, but on the two remaining
            // coordinates. ppDist already leaves out the third coordinate, and the flattened
            // vector was normalized again.
            double temp1 = ppDist * ppDist - temp * temp;

            projection[first] = linePoint[first] + temp * lineVector[first];
            projection[second] = linePoint[second] + temp * lineVector[second];
            projection[third] = linePoint[third];

            if (temp1 <= 0.0) return (0.0);
            else return (Math.Sqrt(temp1));
        }

        //----------------------------------------------------------------------
        // Function: PointPlaneDistance
        // Purpose:
        //    This routine computes the distance from a 3-dimensional point to a
        //    	3-dimensional plane. The plane is specified by a 3-dimensional point
        //	lying in the plane 	and a 3-dimensional normal vector.
        //----------------------------------------------------------------------
        public static double PointPlaneDistance(double[] planePoint,
                                                double[] planeVector, double[] point)
        {
            // Signed distance: positive on the side the normal points to. It equals the true
            // distance only when planeVector is unit length. For plane point (0,0,2), normal
            // (0,0,1) and point (1,1,5), the result is 5 − 2 = 3.
            return ((dot(3, point, planeVector)) - (dot(3, planePoint, planeVector)));
        }

        //----------------------------------------------------------------------
        // Function: ProjectedDistance
        // Purs:
        //   This routine computes a more appropriate distance function in the 
        //   event that the correct projection is not used during projection. 
        //   The given distance multiplied by the unit projection vector should 
        //   return to the starting point.
        //
        // Args:
        //   linePoint - the point in space noted as the projection point.
        //   lineVector - the normal direction of the projection point.  
        //   point - any point in space.
        //   projection - the return value is the projected point.
        //----------------------------------------------------------------------
        public static double ProjectedDistance(double[] linePoint,
                                               double[] lineVector,
                                               double[] point, ref double[] projection)
        {
            double[] displacement = new double[3];

            displacement[0] = point[0] - linePoint[0];
            displacement[1] = point[1] - linePoint[1];
            displacement[2] = point[2] - linePoint[2];

            // temp is the signed distance along lineVector, assumed unit length. For linePoint at
            // the origin, vector (0,0,1) and point (2,3,-4), it returns -4 and projection is
            // (0,0,-4).
            double temp = dot(3, lineVector, displacement);
            projection[0] = linePoint[0] + temp * lineVector[0];
            projection[1] = linePoint[1] + temp * lineVector[1];
            projection[2] = linePoint[2] + temp * lineVector[2];

            return (temp);
        }

        //----------------------------------------------------------------------
        // ProjectedDistance2D()
        //----------------------------------------------------------------------
        public static double ProjectedDistance2D(int third, double[] linePoint,
                           double[] lineVector, double[] point, ref double[] projection)
        {
            // Check input data and sanity.
            if (third < 0 || third > 2)
                third = 2;

            // Get first and second dimensions
            int first = (third + 1) % 3;
            int second = (third + 2) % 3;

            // Displacement vector of source to projection in 2D plane.
            double[] displacement = new double[3];
            displacement[first] = point[first] - linePoint[first];
            displacement[second] = point[second] - linePoint[second];
            displacement[third] = 0.0;

            // Project into plane
            lineVector[third] = 0.0;
            // The caller's lineVector loses its third component and is normalized in place. If the
            // vector lay along the dropped axis it stays zero, temp is 0, and projection equals
            // linePoint in the plane.
            normalize(3, ref lineVector);
            double temp = dot(3, lineVector, displacement);
            projection[first] = linePoint[first] + temp * lineVector[first];
            projection[second] = linePoint[second] + temp * lineVector[second];
            projection[third] = linePoint[third];

            return temp;
        }

        //----------------------------------------------------------------------
        // LineLineIntersect2D()
        //----------------------------------------------------------------------
        public static bool LineLineIntersect2D(int third, double[] pnt1, double[] vec1,
            double[] pnt2, double[] vec2, ref double[] inter)
        {
            if (third < 0 || third > 2)
                third = 2;
            int first = (third + 1) % 3;
            int second = (third + 2) % 3;

            // Calculate vectors into 2D
            double[] lineVector1 = new double[2];
            double[] lineVector2 = new double[2];
            lineVector1[0] = vec1[first];
            lineVector1[1] = vec1[second];
            normalize(2, ref lineVector1);
            lineVector2[0] = vec2[first];
            lineVector2[1] = vec2[second];
            normalize(2, ref lineVector2);
            bool retVal = true;
            // The 1-degree test only sets the return flag. If the denominator below is not tiny,
            // inter is still written for nearly parallel lines, so callers must check the returned
            // value.
            if (Math.Abs(dot(2, lineVector1, lineVector2)) > 0.9998477)  //1 deg
                retVal = false;

            // Solves pnt1 + t·vec1 = pnt2 + s·vec2 in the plane with 2-D cross products, using the
            // raw vectors. For third 2, pnt1 (0,0), vec1 (1,0), pnt2 (2,-1), vec2 (0,1): the
            // denominator is -1, the numerator is -2, t = 2, and inter = (2,0).
            double denominator = vec2[first] * vec1[second] - vec1[first] * vec2[second];
            if (Math.Abs(denominator) < 1.0E-12) return (false);

            double numerator = vec2[first] * (pnt2[second] - pnt1[second]);
            numerator -= vec2[second] * (pnt2[first] - pnt1[first]);

            // Only the two in-plane coordinates of inter are written; its third element keeps
            // whatever the caller left there.
            double temp = numerator / denominator;
            inter[first] = pnt1[first] + temp * vec1[first];
            inter[second] = pnt1[second] + temp * vec1[second];

            return retVal;
        }
        //----------------------------------------------------------------------
        // Function: LineLineIntersect3D
        // Purpose:
        //	Compute the intersection (or the closest approach) between two
        //	non-parallel lines in three dimensions. The input is two points on
        //	the lines and the direction vectors. Note that the lines may not
        //	be co-planar. Thus, it is possible to have two intersection points
        //	for each line, corresponding to the points of closest approach.
        //----------------------------------------------------------------------
        public static bool LineLineIntersect3D(double[] pnt1, double[] vec1,
           double[] pnt2, double[] vec2, ref double[] inter1, ref double[] inter2)
        {
            // These are the normal equations for the closest points, with both direction vectors
            // taken as unit length: λ1 − c·λ2 = (p2 − p1)·v1 and λ2 − c·λ1 = (p1 − p2)·v2, where c
            // = v1·v2.
            double a11 = -dot(3, vec1, vec2);
            double b1 = dot(3, pnt2, vec1) - dot(3, pnt1, vec1);

            double a21 = a11;
            double b2 = dot(3, pnt1, vec2) - dot(3, pnt2, vec2);

            // For unit vectors the determinant 1 − c² is the squared sine of the angle between the
            // lines.
            double dtr = 1.0 - a11 * a21;

            // A determinant below 1e-8 means the sine is under 1e-4, so the lines count as
            // parallel. The method returns false and leaves inter1 and inter2 untouched.
            if (Math.Abs(dtr) < 1.0e-8) return (false);
            double lambda1 = (b1 - a11 * b2) / dtr;
            double lambda2 = (b2 - a21 * b1) / dtr;

            delta(pnt1, lambda1, vec1, ref inter1);
            delta(pnt2, lambda2, vec2, ref inter2);

            return (true);
        }

        //----------------------------------------------------------------------
        // LineLineDistance
        //----------------------------------------------------------------------
        public static double LineLineDistance(double[] pnt1, double[] vec1, double[] pnt2, double[] vec2)
        {
            double[] planeVector = new double[3];
            cross(vec1, vec2, ref planeVector);
            // The normalized cross product is the unit common normal. Its pre-normalization
            // length, below 1e-6, marks the lines as parallel.
            double d = normalize(3, ref planeVector);
            if (d < 1.0e-6)
            {
                return PointLineDistance(pnt1, vec1, pnt2, ref planeVector);
            }
            // For skew lines the gap is the difference of both points along the unit common
            // normal. For a line along X through the origin and a line along Y through (0,0,5),
            // the normal is Z and the distance is 5.
            return Math.Abs(dot(3, pnt1, planeVector) - dot(3, pnt2, planeVector));
        }

        //----------------------------------------------------------------------
        // PlaneLineIntersection
        //----------------------------------------------------------------------
        public static bool PlaneLineIntersection(double[] lineVec, double[] linePt,
                                             double[] planeVec, double planeDist,
                                             ref double[] solution)
        {
            // The plane is n·x = planeDist, and neither vector needs to be unit length. A line
            // nearly parallel to the plane (|n·v| below 1e-8) returns false and leaves solution
            // untouched.
            double denominator = dot(3, lineVec, planeVec);

            if (Math.Abs(denominator) < 1.0e-8) return (false);

            // λ = (d − n·p)/(n·v). For line point (1,2,0), direction (0,0,1), normal (0,0,1) and d
            // = 3, this gives λ = 3 and solution (1,2,3).
            double numerator = planeDist - dot(3, planeVec, linePt);
            double lambda = numerator / denominator;

            delta(linePt, lambda, lineVec, ref solution);

            return (true);
        }

        //----------------------------------------------------------------------
        // PlaneLineIntersection
        //----------------------------------------------------------------------
        public static bool PlaneLineIntersection(double[] lineVec, double[] linePt,
                double[] planeVec, double[] planePt, ref double[] solution)
        {
            // Converts a point on the plane into the plane offset n·p, then uses the offset form
            // above.
            double planeDist = dot(3, planeVec, planePt);
            return PlaneLineIntersection(lineVec, linePt, planeVec, planeDist, ref solution);
        }

        //----------------------------------------------------------------------
        // PointProjectLine3D()
        //----------------------------------------------------------------------
        public static void PointProjectLine3D(double[] linePoint, double[] lineVector,
                                              double[] point, ref double[] projection)
        {
            // The signed distance ProjectedDistance returns is discarded; only the foot of the
            // perpendicular is kept. lineVector must be unit length.
            ProjectedDistance(linePoint, lineVector, point, ref projection);
        }

        //----------------------------------------------------------------------
        // PointProjectPlane()
        //----------------------------------------------------------------------
        public static void PointProjectPlane(double[] planePoint, double[] planeVector,
                                        double[] point, ref double[] projection)
        {
            // Moves the point along the normal by the gap between the two offsets. The normal must
            // be unit length. For plane point (0,0,2), normal (0,0,1) and point (1,1,5), the step
            // is -3 and the result is (1,1,2).
            double dPlane = dot(3, planePoint, planeVector);
            double dPoint = dot(3, point, planeVector);
            delta(point, dPlane - dPoint, planeVector, ref projection);
        }

        //----------------------------------------------------------------------
        // PointProjectPlane()
        //----------------------------------------------------------------------
        public static void PointProjectPlane(double dPlane, double[] planeVector,
                                              double[] point, ref double[] projection)
        {
            // Same as the overload above, but the plane offset n·planePoint is supplied already
            // computed.
            double dPoint = dot(3, point, planeVector);
            delta(point, dPlane - dPoint, planeVector, ref projection);
        }

        //----------------------------------------------------------------------
        // VectorProjectPlane()
        //----------------------------------------------------------------------
        public static void VectorProjectPlane(double[] planeVector, double[] lineVector,
                                              ref double[] projVector)
        {
            double[] planePoint = new double[3];

            // Treats the vector as a point and projects it onto a plane through the origin, which
            // removes its component along the unit normal. If the vector lies along the normal,
            // the remainder is near zero; below 1e-12 it is returned without normalization.
            PointProjectPlane(planePoint, planeVector, lineVector, ref projVector);
            normalize(3, ref projVector);
        }

        //----------------------------------------------------------------------
        // AngleBetween2D
        //----------------------------------------------------------------------
        public static double AngleBetween2D(int third, double[] vec1, double[] vec2)
        {
            // Unlike the other 2-D routines, an out-of-range third returns 0 here instead of
            // falling back to 2.
            if (third < 0 || third > 2) return 0.0;

            double[] v1 = new double[3];
            double[] v2 = new double[3];
            // The inputs are copied, so the caller's vectors keep their third component. The
            // vectors are expected to have three elements: CopyTo into the three-element buffers
            // throws for longer ones.
            vec1.CopyTo(v1, 0);
            vec2.CopyTo(v2, 0);
            v1[third] = v2[third] = 0.0;

            double v1norm = norm(3, v1);
            double v2norm = norm(3, v2);
            if (v1norm < 0.00001 || v2norm < 0.00001) return 0;
            // The result is unsigned, from 0 to 180. For third 2, (1,0,7) and (0,1,-3) give 90
            // degrees. A vector shorter than 1e-5 after flattening returns 0.
            return (DAcos(dot(3, v1, v2) / v1norm / v2norm));
        }

        //----------------------------------------------------------------------
        // Function: AngleBetween3D
        // Purpose:
        //   Compute the angle between two vectors.
        //----------------------------------------------------------------------
        public static double AngleBetween3D(double[] vec1, double[] vec2)
        {
            double v1norm = norm(3, vec1);
            double v2norm = norm(3, vec2);
            // A near-zero vector gives 0 instead of dividing by zero. Otherwise the result is the
            // unsigned angle from 0 to 180, and DAcos clamps a cosine that rounding pushes past
            // ±1.
            if (v1norm < 0.00001 || v2norm < 0.00001) return 0;
            return (DAcos(dot(3, vec1, vec2) / v1norm / v2norm));
        }
        //----------------------------------------------------------------------
        // PhiTheta2IJK
        //----------------------------------------------------------------------
        public static void PhiTheta2IJK(double Phi, double Theta, ref double[] ijk)
        {
            // Phi is elevation above the XY plane and Theta is azimuth from +X, both in degrees,
            // and the result is a unit vector. Phi 0 with Theta 90 gives (0,1,0), and Phi 90 gives
            // (0,0,1) for any Theta.
            ijk[0] = DCos(Theta) * DCos(Phi);
            ijk[1] = DSin(Theta) * DCos(Phi);
            ijk[2] = DSin(Phi);
        }

        //--------------------------------------------------------------------------
        // Routine: DebugPoint
        //--------------------------------------------------------------------------
        public static void DebugPoint(string label, double[] xyz)
        {
            // Writes the label and the point as formatted by the global manager with linear
            // conversion.
            Console.WriteLine(label + " " + Core.GlobalManager.XYZToString(xyz, true,
                ConvertType.LINEAR_CONV));
        }

        //--------------------------------------------------------------------------
        // Routine: DebugTransform
        //--------------------------------------------------------------------------
        public static void DebugTransform(string label, Transform xform)
        {
            // BuildDebugStrings is called before the four row fields are printed, one per line
            // under the label.
            xform.BuildDebugStrings();
            Console.WriteLine(label);
            Console.WriteLine(xform.m_row0);
            Console.WriteLine(xform.m_row1);
            Console.WriteLine(xform.m_row2);
            Console.WriteLine(xform.m_row3);
        }

        //----------------------------------------------------------------------------
        // Function - RotatePoint2D
        //----------------------------------------------------------------------------
        public static void RotatePoint2D(int third, double[] center, double[] inPoint,
                                         double angle, ref double[] outPoint)
        {
            // displacement is computed before any output is written. outPoint can therefore be the
            // same array as inPoint, as in RotatePoint3D.
            double[] displacement = new double[3];
            vminus(3, center, inPoint, ref displacement);
            double cosine = DCos(angle);
            double sine = DSin(angle);

            // C# % keeps the sign of the dividend, so 3..5 wrap to 0..2 but a negative third stays
            // negative.
            third = third % 3;
            int first = (third + 1) % 3;
            int second = (third + 2) % 3;
            // Rotates counterclockwise about the third axis through center, taking the remaining
            // axes in cyclic order. For third 2, center at the origin, point (1,0,5) and angle 90,
            // the result is (0,1,5) up to rounding, with the third coordinate kept.
            outPoint[first] = center[first] + displacement[first] * cosine -
                              displacement[second] * sine;
            outPoint[second] = center[second] + displacement[first] * sine +
                               displacement[second] * cosine;
            outPoint[third] = inPoint[third];
        }

        //----------------------------------------------------------------------------
        // Function - RotateVector2D
        //----------------------------------------------------------------------------
        public static void RotateVector2D(int third, double[] inPoint,
            double angle, ref double[] outPoint)
        {
            double[] holder = new double[3];

            // The copy lets outPoint be the same array as inPoint, because the formulas below read
            // only holder. The rotation is about the origin, with the same axis order as
            // RotatePoint2D.
            inPoint.CopyTo(holder, 0);
            double cosine = DCos(angle);
            double sine = DSin(angle);

            third = third % 3;
            int first = (third + 1) % 3;
            int second = (third + 2) % 3;
            outPoint[first] = holder[first] * cosine - holder[second] * sine;
            outPoint[second] = holder[first] * sine + holder[second] * cosine;
            outPoint[third] = inPoint[third];
        }

        //----------------------------------------------------------------------------
        // Function - RotateVector3D
        //----------------------------------------------------------------------------
        public static void RotateVector3D(double[] inVector, double[] inAxis,
            double angle, ref double[] outVector)
        {
            double[] axisPoint = new double[3];
            double[] tmpPoint = new double[3];
            double[] plane = new double[3];

            // inAxis is treated as unit length. Only the axial distance is kept from this call,
            // because the next call overwrites tmpPoint with the in-plane part of the vector.
            double dist = ProjectedDistance(axisPoint, inAxis, inVector, ref tmpPoint);
            PointProjectPlane(axisPoint, inAxis, inVector, ref tmpPoint);

            // The angle is measured in the frame set up by these two Transform calls. The third
            // component of vect stays 0, so the rebuilt vector lies in that frame's plane.
            Transform aaPlane = new Transform(inAxis, axisPoint, 2);
            aaPlane.BuildMat(tmpPoint, 2);
            double radius = Length(3, tmpPoint);
            double[] vect = new double[3];

            // The in-plane part keeps its length, radius, and is set at the requested angle.
            vect[0] = radius * DCos(angle);
            vect[1] = radius * DSin(angle);
            aaPlane.aaback(false, vect, ref outVector);
            // Adds the axial part back onto the result in place, which delta allows.
            delta(outVector, dist, inAxis, ref outVector);
        }
        //----------------------------------------------------------------------------
        // Function - RotatePoint3D
        //----------------------------------------------------------------------------
        public static void RotatePoint3D(double[] originPoint, double[] inAxis,
                 double[] inPoint, double angle, ref double[] outPoint)
        {
            double[] tmpPoint = new double[3];
            double[] tPoint = new double[3];

            // The caller's inAxis array is normalized in place.
            normalize(3, ref inAxis);

            double dist = ProjectedDistance(originPoint, inAxis, inPoint, ref tmpPoint);
            // The point's foot on the plane through originPoint normal to the axis defines the
            // local X direction. If inPoint lies on the axis, xAxis has zero length and stays
            // zero, and yAxis is zero as well.
            PointProjectPlane(originPoint, inAxis, inPoint, ref tmpPoint);
            double[] xAxis = new double[] { tmpPoint[0] - originPoint[0],
                                            tmpPoint[1] - originPoint[1],
                                            tmpPoint[2] - originPoint[2] };

            normalize(3, ref xAxis);

            double[] yAxis = new double[3];
            // yAxis = axis × xAxis completes a right-handed frame with the axis as its third
            // direction.
            cross(inAxis, xAxis, ref yAxis);

            double[] planePoint = new double[3];
            double[] rotAxis = new double[3];
            Transform aaPlane = new Transform();
            aaPlane.Set(originPoint, xAxis, yAxis, inAxis);
            aaPlane.aaforw(true, inPoint, ref planePoint);

            // The point is rotated in the local frame about that frame's third axis through the
            // zero point, rotAxis. planePoint is passed as both input and output, which
            // RotatePoint2D allows.
            RotatePoint2D(2, rotAxis, planePoint, angle, ref planePoint);

            // The rotated local point is mapped back to the original coordinates.
            aaPlane.aaback(true, planePoint, ref outPoint);
        }

        //----------------------------------------------------------------------
        // CheckRotAnglesArraySame()
        //----------------------------------------------------------------------
        public static bool CheckRotAnglesArraySame(double[] angles1, double[] angles2)
        {
            bool ret = true;
            // Compares only the first three entries, so both arrays need at least three, and stops
            // at the first pair that differs.
            for (int i = 0; i < 3; i++)
            {
                ret = CheckRotAnglesSame(angles1[i], angles2[i]);
                if (!ret)
                {
                    break;
                }
             }
            return ret;
        }
        //----------------------------------------------------------------------
        // CheckRotAnglesSame()
        //----------------------------------------------------------------------
        public static bool CheckRotAnglesSame(double angle1, double angle2)
        {
            bool ret = true;
            double lValue1 = 0.0;
            double lValue2 = 0.0;
            double tol = 0.001;

            // now 720.0 should equal 0
            lValue1 = angle1 - angle2;
            // C# % keeps the dividend's sign, hence Math.Abs. For example, 10 against 370 gives
            // -360 % 360 = 0, and 720 against 0 gives 0.
            lValue2 = Math.Abs(lValue1 % 360.0);

            // Remainders within 0.001 of either 0 or 360 count as the same angle. So 359.9995
            // against 0 matches, while 1 against 0 does not.
            if ((lValue2 > tol) && (lValue2 < 360.0 - tol))
            {
                ret = false;
            }

            return ret;
        }
        //----------------------------------------------------------------------
        // CheckDoubleClosetoSame()
        //----------------------------------------------------------------------
        public static bool CheckDoubleClosetoSame(double v1, double v2)
        {
            bool ret = true;
            double lValue1 = 0.0;
            double tol = 0.001;

            // Uses a fixed absolute tolerance of 0.001, so values exactly 0.001 apart still count
            // as equal, whatever their size.
            lValue1 = Math.Abs(v1 - v2);

            if (lValue1 > tol)
            {
                ret = false;
            }

            return ret;
        }

        //----------------------------------------------------------------------
        // Function MapAngleToInterval
        //----------------------------------------------------------------------
        public static double MapAngleToInterval(double angle, double startAngle,
                                                double endAngle, bool startIsOpen)
        {
            // A range of zero or less is rejected. Angles more than ten ranges outside the
            // interval also throw, which limits the loops below to a small number of steps. For
            // 0..360 the accepted input lies in [-3600, 3960].
            double range = endAngle - startAngle;
            if (range <= 0) throw new Exception("Programming Error!!!");
            if (angle < startAngle - 10.0 * range)
                throw new Exception(StringRes.MSG_MATHERROR);
            if (angle > endAngle + range * 10.0)
                throw new Exception(StringRes.MSG_MATHERROR);

            // startIsOpen selects (start, end]; otherwise the interval is [start, end). Because
            // the step equals the interval width, the result is the input modulo the width, not a
            // reflection.
            if (startIsOpen)
            {
                while (angle <= startAngle) angle += range;
                while (angle > endAngle) angle -= range;
            }
            else
            {
                while (angle < startAngle) angle += range;
                while (angle >= endAngle) angle -= range;
            }
            return angle;
        }

        public static double MapAngle0To360(double angle)
        {
            // The interval is [0, 360): 360 maps to 0 and -30 maps to 330.
            return NCMath.MapAngleToInterval(angle, 0, 360.0, false);
        }

        public static double MapAngleMinus180To180(double angle)
        {
            // The interval is (-180, 180]: -180 maps to 180 and 190 maps to -170.
            return NCMath.MapAngleToInterval(angle, -180.0, 180.0, true);
        }

        public static double MapAngle0To180(double angle)
        {
            // The period is 180 here, so 270 maps to 90 and 180 maps to 0, which folds opposite
            // directions together.
            return NCMath.MapAngleToInterval(angle, 0, 180, false);
        }

        public static double MapAngleMinus90To90(double angle)
        {
            // The interval is (-90, 90] with period 180: 120 maps to -60 and -90 maps to 90.
            return NCMath.MapAngleToInterval(angle, -90, 90, true);
        }
        
        // LinearInerpolate() - interpolate the point
        public static double LinearInerpolate(double f, double f1, double f2,
                                           double v1, double v2)
        {
            // Equal f1 and f2 give 0 instead of dividing by zero. Values of f outside [f1, f2]
            // extrapolate. For example, f = 5 between f1 = 0 (v1 = 100) and f2 = 10 (v2 = 200)
            // gives 150.
            if (f2 == f1) return 0.0;
            else return v1 + (v2 - v1) * (f - f1) / (f2 - f1);
        }

        // include angle should not be more than 180 degree
        public static void CaculateTheIncludeAndMidAngles(double startAngle, double endAngle, out double includeAngle, out double midAngle)
        {
            // Both angles are expected to lie within one turn, such as 0..360, so that their
            // difference is at most 360. Below 180 the plain difference and the average are
            // returned, and the average is not remapped.
            includeAngle = Math.Abs(startAngle - endAngle);
            midAngle = (startAngle + endAngle) / 2;
            
            // reverse to mimic CCW, want it to CW
            if (includeAngle >= 180)
            {
                // An include angle of 180 or more is replaced by the shorter way around. For start
                // 350 and end 10, 340 becomes 20.
                includeAngle = 360 - includeAngle;
                // The midpoint steps half the shorter arc away from the start, upward when start
                // is larger than end. For 350→10 this gives 360, which maps to 0. For 10→350 it
                // gives 10 − 10 = 0.
                int sign = (((startAngle - endAngle) > 0) ? 1 : -1);
                midAngle = startAngle + sign * includeAngle / 2;
                // Exactly 180 also takes this path: start 0 and end 180 give 0 − 90 = -90, which
                // maps to 270 instead of the plain average 90.
                midAngle = NCMath.MapAngle0To360(midAngle);
            }
        }
        #endregion
    }
}
