// support routines for math and geometric calculations
// with special emphasis on helping to solve inspection routines

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MathRoutines
{
    public class NCMath
    {
        #region declarations

        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern void dllSetPointBufferSize(int np, int nd);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern void dllAddPointToMath(int slot, double x, double y, double z);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitSphere(out double x, out double y, out double z, out double radius, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitCircle(out double x, out double y, out double radius, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitLine(out double x, out double y, out double i, out double j, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitCone(out double x, out double y, out double z, out double i, out double j, out double k, out double angle, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitCylinder(out double x, out double y, out double z, out double i, out double j, out double k, out double radius, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitPlane(out double x, out double y, out double z, out double i, out double j, out double k, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern void dllEstimateXYZIJK(double x, double y, double z, double i, double j, double k);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern void dllEstimateAngle(double angle);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern void dllEstimateDiameter(double diameter);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitCircle3D(out double x, out double y, out double z, out double i, out double j, out double k, out double radius, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern int dllFitLine3D(out double x, out double y, out double z, out double i, out double j, out double k, out double form);
        [DllImport("GeomFit.dll", CallingConvention = CallingConvention.Cdecl)]
        static private extern void dllSetDebug(bool debug);

        #endregion


        #region Local Functions

        public static void zeroMatrix(ref Double[,] M)
        {
            int r = M.GetLength(0);
            int c = M.GetLength(1);
            for (int i = 0; i < r; i++)
            {
                for (int j = 0; j < c; j++)
                {
                    M[i, j] = 0.0;
                }
            }
        }

        public static double DCos(double angle)
        {
            return Math.Cos(angle * Math.PI / 180.0);
        }
        public static double DSin(double angle)
        {
            return Math.Sin(angle * Math.PI / 180.0);
        }

        public static double DTan(double angle)
        {
            return Math.Tan(angle * Math.PI / 180);
        }

        public static double DAcos(double value)
        {
            if (value >= 1.0) return (0.0);
            if (value <= -1.0) return (180.0);
            return (57.29577951308232 * Math.Acos(value));
        }


        public static double DAsin(double value)
        {
            if (value >= 1.000) return 90.0;
            if (value <= -1.0) return -90.0;
            return (57.29577951308232 * Math.Asin(value));
        }

        public static double DAtan(double value)
        {
            return (57.29577951308232 * Math.Atan(value));
        }

        public static double DAtan2(double y, double x)
        {
            Double rslt;
            rslt = 57.29577951308232 * Math.Atan2(y, x);
            if (rslt < 0.0) rslt += 360.0;
            if (rslt == 360) rslt = 0;
            return rslt;
        }

        public static int CreateSpiralSpherePoints(int numPoints, out Double[,] points)
        {
            // based on http://lgdv.cs.fau.de/publications/publication/Pub.2004.tvcg.deform/

            Double prevTheta = 0, z, incl, azim;
            Double[] pts0 = new double[numPoints];
            Double[] pts1 = new double[numPoints];
            int ip, ipOut = 0;

            for (ip = 1; ip < numPoints - 1; ip++)
            {
                z = -1 + 2 * ip / (Double)(numPoints - 1);
                incl = Math.Acos(z);

                // calculate using prev value and current height
                azim = prevTheta + 3.6 / Math.Sqrt(numPoints * (1 - z * z));
                // wrap around angles between [0, 2*PI]
                azim = Math.IEEERemainder(azim, 2 * Math.PI);
                if (azim < 0) azim += 2 * Math.PI;

                // previous theta
                prevTheta = azim;

                // keep only top half of sphere
                if(incl <= 1.658)
                {
                    // clip to max
                    if(incl > 0.5*Math.PI) incl = 0.5 * Math.PI;
                    pts0[ipOut] = 0.5 * Math.PI - incl;
                    pts1[ipOut] = azim;
                    ipOut++;
                }
            }
            points = new Double[ipOut+1, 2];
            for(ip = 0; ip < ipOut; ip++)
            {
                points[ip, 0] = pts0[ip] * 180.0 / Math.PI;
                points[ip, 1] = pts1[ip] * 180.0 / Math.PI;
            }
            // add global z axis
            points[ipOut, 0] = 90.0;
            points[ipOut, 1] = 0.0;
            return ipOut + 1;
        }

        public static void GetPerpendicularVectors(Double[] normal, ref Double[] lengthVector, ref Double[] widthVector)
        {
            if(Math.Abs(normal[0]) < 0.000001 
                &&  Math.Abs(normal[1]) < 0.000001
                &&  Math.Abs(normal[2]) < 0.000001)
            { 
                throw new ArgumentException(GlobalResource.StringRes.MSG_PARAM_BAD_LEARNED_VECTOR);
            }
            Double[] temp = new Double[]{1,0,0};
            if((Math.Abs(dot(3, normal, temp))< 0.866))
            {
                cross(normal,temp, ref lengthVector);
            }
            else
            {
                Double[] temp1 = new Double[] {0,1,0};
                cross(normal,temp1, ref lengthVector);
            }
            normalize(3, ref lengthVector);
            cross(normal, lengthVector, ref widthVector);
            normalize(3, ref widthVector);
        }
    



        #endregion

        #region Public Math Functions

        public static void SetMathDebug(bool debug)
        {
            dllSetDebug(debug);
        }

        public static void SetPointBufferSize(int np, int nd)
        {
            dllSetPointBufferSize(np, nd);
        }

        public static void AddPointToMath(int slot, double x, double y, double z)
        {
            dllAddPointToMath(slot, x, y, z);
        }

        public static int FitSphere(ref double[] xyz, out double radius, out double form)
        {
            return dllFitSphere(out xyz[0], out xyz[1], out xyz[2], out radius, out form);
        }

        public static int FitCircle(out double x, out double y, out double radius, out double form)
        {
            dllEstimateDiameter(0.0);
            return dllFitCircle(out x, out y, out radius, out form);
        }

        public static int FitCircleR(out double x, out double y, ref double radius, out double form)
        {
            dllEstimateDiameter(2.0 * radius);
            return dllFitCircle(out x, out y, out radius, out form);
        }

        public static int FitCircle3D(ref double[] xyz, ref double[] ijk, ref double radius, out double form)
        {
            return dllFitCircle3D(out xyz[0], out xyz[1], out xyz[2], out ijk[0], out ijk[1], out ijk[2], out radius, out form);
        }

        public static int FitLine(out double x, out double y, out double i, out double j, out double form)
        {
            return dllFitLine(out x, out y, out i, out j, out form);
        }

        public static int FitLine3D(ref double[] xyz, ref double[] ijk, out double form)
        {
            return dllFitLine3D(out xyz[0], out xyz[1], out xyz[2], out ijk[0], out ijk[1], out ijk[2], out form);
        }

        public static int FitCone(ref double[] xyz, ref double[] ijk, ref double angle, out double form)
        {
            dllEstimateXYZIJK(xyz[0], xyz[1], xyz[2], ijk[0], ijk[1], ijk[2]);
            dllEstimateAngle(angle);
            return dllFitCone(out xyz[0], out xyz[1], out xyz[2], out ijk[0], out ijk[1], out ijk[2], out angle, out form);
        }

        public static int FitCylinder(ref double[] xyz, ref double[] ijk, ref double radius, out double form)
        {
            dllEstimateXYZIJK(xyz[0], xyz[1], xyz[2], ijk[0], ijk[1], ijk[2]);
            dllEstimateDiameter(2.0 * radius);
            return dllFitCylinder(out xyz[0], out xyz[1], out xyz[2], out ijk[0], out ijk[1], out ijk[2], out radius, out form);
        }

        public static int FitPlane(ref double[] xyz, ref double[] ijk, out double form)
        {
            return dllFitPlane(out xyz[0], out xyz[1], out xyz[2], out ijk[0], out ijk[1], out ijk[2], out form);
        }

        #endregion


        #region Matlab Routines

        public static double Round( double in_val, int in_num_decimals)
        {
            double rval;
            if( in_val < 0) rval = in_val * Math.Pow(10, in_num_decimals) - (0.5);
	        else rval = in_val * Math.Pow(10, in_num_decimals) + (0.5);
	        rval = Math.Truncate(rval);
            rval /= Math.Pow(10, in_num_decimals);
	        return rval;
        }

        public static double[] RoundVector(double[] value, int digit)
        {
            double[] result = new double[3];
            result[0] = Math.Round(value[0], digit);
            result[1] = Math.Round(value[1], digit);
            result[2] = Math.Round(value[2], digit);
            return result;
        }

        public static void zeroVector(int n, ref Double[] V)
        {
            int i;
            for (i = 0; i < n; i++) V[i] = 0.0;
        }

        public static Double Distance(Double[] p1, Double[] p2)
        {
            return Math.Sqrt((p1[0] - p2[0]) * (p1[0] - p2[0]) + (p1[1] - p2[1]) * (p1[1] - p2[1]) + (p1[2] - p2[2]) * (p1[2] - p2[2]));
        }

        public static double dot(int n, double[] x, double[] y)
        {
            int i;
            double result = 0.0;
            if (n < 1) return 0.0;
            for (i = 0; i < n; i++) result += x[i] * y[i];
            return result;
        }

        public static void cross(Double[] U, Double[] V, ref Double[] N)
        {
            N[0] = U[1] * V[2] - V[1] * U[2];
            N[1] = -U[0] * V[2] + V[0] * U[2];
            N[2] = U[0] * V[1] - V[0] * U[1];
        }

        public static double normalize(int n, ref double[] x)
        {
            double vlen;
            int i;
            vlen = norm(n, x);
            if (vlen < 1e-12) return (0.0);
            for (i = 0; i < n; i++) x[i] /= vlen;
            return (vlen);
        }

        public static void PureVector(ref Double[] x)
        {
            int ind = 0;
            Double tmax = Math.Abs(x[0]);
            Double tval = Math.Abs(x[1]); ;
            Double sign = 1;
            if (tval > tmax)
            {
                tmax = tval;
                ind = 1;
            }
            tval = Math.Abs(x[2]);
            if (tval > tmax)
            {
                tmax = tval;
                ind = 2;
            }
            if (x[ind] < 0.0) sign = -1.0;
            x[0] = x[1] = x[2] = 0.0;
            x[ind] = sign;
        }

        public static double Length(int n, double[] x)
        {
            return Math.Sqrt(dot(n, x, x));
        }

        public static void dscale(int n, double a, ref double[] x)
        {
            int i;
            if (a != 0)
                for (i = 0; i < n; i++) x[i] *= a;
        }

        public static double norm(int n, double[] dx)
        {
            return Math.Sqrt(dot(n, dx, dx));
        }

        public static void mcopy(int nr, int nc, double[,] x, ref double[,] y)
        {
            int i, j;
            for (i = 0; i < nr; i++)
            {
                for (j = 0; j < nc; j++)
                {
                    y[i, j] = x[i, j];
                }
            }
        }

        public static void vcopy(int n, double[] x, ref double[] y)
        {
            int i;
            for (i = 0; i < n; i++)
                y[i] = x[i];
        }

        public static double hypot(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }

        public static void delta(double[] oldpt, double r, double[] ijk, ref double[] newpt)
        {
            newpt[0] = oldpt[0] + r * ijk[0];
            newpt[1] = oldpt[1] + r * ijk[1];
            newpt[2] = oldpt[2] + r * ijk[2];
            return;
        }

        public static void centroid(int n, int ndim, double[,] X, ref double[] center)
        {

            int i, j;
            double a, e, s;
            for (j = 0; j < ndim; j++)
            {
                e = 0;
                a = X[0, j];
                for (i = 1; i < n; i++)
                {
                    e += X[i, j];
                    s = a + e;
                    e += a - s;
                    a = s;
                }
                center[j] = a / (double)n;
            }
        }

        public static double sum(int n, double[] x)
        {
            int i;
            double result = 0;
            if (n < 1) return 0;
            for (i = 0; i < n; i++) result += x[i];
            return result;
        }

        public static bool arrayEquals(double[] a1, double[] a2)
        {
            bool result = true;
            int n = a1.Length;
            if (n != a2.Length) return false;
            for (int i = 0; i < n; i++)
            {
                if (a1[i] != a2[i]) return false;
            }
            return result;
        }

        public static Double[] squareArray(int n, double[] x)
        {
            Double[] result = new double[n];
            int i;
            for (i = 0; i < n; i++)
            {
                result[i] = x[i] * x[i];
            }
            return result;
        }

        public static void vminus(int n, double[] x, double[] y, ref double[] z)
        {
            int i;
            for (i = 0; i < n; i++)
                z[i] = y[i] - x[i];
        }

        #endregion

        #region Geom

        public static double PointPointDistance(double[] point1, double[] point2)
        {
            double[] pv = new double[3];
            pv[0] = point2[0] - point1[0];
            pv[1] = point2[1] - point1[1];
            pv[2] = point2[2] - point1[2];
            return Length(3, pv);
        }

        public static double PointPointDistance2D(int third, double[] point1, double[] point2)
        {
            if (third < 0 || third > 2) third = 2;
            int a = (third + 1) % 3;
            int b = (third + 2) % 3;
            Double[] pv = new Double[2];
            pv[0] = point2[a] - point1[a];
            pv[1] = point2[b] - point1[b];
            return Length(2, pv);
        }

        public static double PointLineDistance(double[] linePoint, double[] lineVector, double[] point, ref double[] projection)
        {
            double tlen, prod;
            double[] pv = new double[3];
            double disx;
            tlen = PointPointDistance(linePoint, point);
            pv[0] = point[0] - linePoint[0];
            pv[1] = point[1] - linePoint[1];
            pv[2] = point[2] - linePoint[2];
            prod = dot(3, lineVector, pv);
            disx = tlen * tlen - prod * prod;
            projection[0] = linePoint[0] + prod * lineVector[0];
            projection[1] = linePoint[1] + prod * lineVector[1];
            projection[2] = linePoint[2] + prod * lineVector[2];
            if (disx <= 0.0) return 0.0;
            return Math.Sqrt(disx);
        }

        public static double PointLineDistance2D(int third, double[] linePoint, double[] lineVector, double[] point, ref double[] projection)
        {
            if (third < 0 || third > 2) third = 2;
            int a = (third + 1) % 3;
            int b = (third + 2) % 3;
            double tlen, prod;
            double[] pv = new double[3];
            double disx;
            tlen = PointPointDistance2D(third, linePoint, point);
            pv[a] = point[a] - linePoint[a];
            pv[b] = point[b] - linePoint[b];
            pv[third] = 0.0;
            lineVector[third] = 0.0;
            normalize(3, ref lineVector);
            prod = dot(3, lineVector, pv);
            disx = tlen * tlen - prod * prod;
            projection[a] = linePoint[a] + prod * lineVector[a];
            projection[b] = linePoint[b] + prod * lineVector[b];
            projection[third] = linePoint[third];
            if (disx <= 0.0) return 0.0;
            return Math.Sqrt(disx);
        }

        public static Double PointPlaneDistance(Double[] planePoint, Double[] planeVector, Double[] point)
        {
            return dot(3, point, planeVector) - dot(3, planePoint, planeVector);
        }


        public static double ProjectedDistance(double[] linePoint, double[] lineVector, double[] point, ref double[] projection)
        {
            double prod;
            double[] pv = new double[3];
            pv[0] = point[0] - linePoint[0];
            pv[1] = point[1] - linePoint[1];
            pv[2] = point[2] - linePoint[2];
            prod = dot(3, lineVector, pv);
            projection[0] = linePoint[0] + prod * lineVector[0];
            projection[1] = linePoint[1] + prod * lineVector[1];
            projection[2] = linePoint[2] + prod * lineVector[2];
            return prod;
        }

        public static double ProjectedDistance2D(int third, double[] linePoint, double[] lineVector, double[] point, ref double[] projection)
        {
            if (third < 0 || third > 2) third = 2;
            int a = (third + 1) % 3;
            int b = (third + 2) % 3;
            double prod;
            double[] pv = new double[3];
            pv[a] = point[a] - linePoint[a];
            pv[b] = point[b] - linePoint[b];
            pv[third] = 0.0;
            lineVector[third] = 0.0;
            normalize(3, ref lineVector);
            prod = dot(3, lineVector, pv);
            projection[a] = linePoint[a] + prod * lineVector[a];
            projection[b] = linePoint[b] + prod * lineVector[b];
            projection[third] = linePoint[third];
            return prod;
        }

        public static bool LineLineIntersect2D(int third, double[] pnt1, double[] vec1, double[] pnt2, double[] vec2, ref double[] inter)
        {
            if (third < 0 || third > 2) third = 2;
            int a = (third + 1) % 3;
            int b = (third + 2) % 3;
            double[] d1 = new Double[2];
            double[] d2 = new Double[2];
            d1[0] = vec1[a];
            d1[1] = vec1[b];
            normalize(2, ref d1);
            d2[0] = vec2[a];
            d2[1] = vec2[b];
            normalize(2, ref d2);
            bool parallel = true;
            if (Math.Abs(dot(2, d1, d2)) > 0.9998477) parallel = false;
            double det = vec2[a] * vec1[b] - vec1[a] * vec2[b];
            if (Math.Abs(det) < 1e-12) return false;
            double t = ((vec2[a] * (pnt2[b] - pnt1[b])) - vec2[b] * (pnt2[a] - pnt1[a])) / det;
            inter[a] = pnt1[a] + t * vec1[a];
            inter[b] = pnt1[b] + t * vec1[b];
            return parallel;
        }

        public static bool LineLineIntersect3D(double[] pnt1, double[] vec1, double[] pnt2, double[] vec2, ref double[] inter1, ref double[] inter2)
        {
            double a, b, c, d, e, det, t1, t2;
            a = -dot(3, vec1, vec2);
            b = dot(3, pnt2, vec1) - dot(3, pnt1, vec1);
            c = a;
            d = dot(3, pnt1, vec2) - dot(3, pnt2, vec2);
            e = 1.0 - a * c;
            if (Math.Abs(e) < 1e-8) return false;
            t1 = (b - a * d) / e;
            t2 = (d - c * b) / e;
            delta(pnt1, t1, vec1, ref inter1);
            delta(pnt2, t2, vec2, ref inter2);
            return true;
        }

        public static double LineLineDistance(double[] pnt1, double[] vec1, double[] pnt2, double[] vec2)
        {
            double[] vec3 = new double[3];
            double[] pint = new double[3];
            double dis;

            cross(vec1, vec2, ref vec3);
            if (normalize(3, ref vec3) < 1e-6) return PointLineDistance(pnt1, vec1, pnt2, ref pint);
            dis = Math.Abs(dot(3, pnt1, vec3) - dot(3, pnt2, vec3));
            return dis;
        }

        public static bool PlaneLineIntersection(double[] lineVec, double[] linePt, double[] planeVec, double planeDist, ref double[] solution)
        {
            double den = dot(3, lineVec, planeVec);
            if (Math.Abs(den) < 1e-08) return false;
            double t = (planeDist - dot(3, planeVec, linePt)) / den;
            delta(linePt, t, lineVec, ref solution);
            return true;
        }

        public static bool PlaneLineIntersection(double[] lineVec, double[] linePt, double[] planeVec, double[] planePt, ref double[] solution)
        {
            double planeDist = dot(3, planeVec, planePt);
            return PlaneLineIntersection(lineVec, linePt, planeVec, planeDist, ref solution);
        }

        public static void PointProjectLine3D(double[] linePoint, double[] lineVector, double[] point, ref double[] projection)
        {
            double tlen;
            tlen = ProjectedDistance(linePoint, lineVector, point, ref projection);
        }

        public static void PointProjectPlane(double[] planePoint, double[] planeVector, double[] point, ref double[] projection)
        {
            double disp, disx;
            disp = dot(3, planePoint, planeVector);
            disx = dot(3, point, planeVector);
            delta(point, disp - disx, planeVector, ref projection);
        }

        public static void PointProjectPlane(double dPlane, double[] planeVector, double[] point, ref double[] projection)
        {
            double disp, disx;
            disp = dPlane;
            disx = dot(3, point, planeVector);
            delta(point, disp - disx, planeVector, ref projection);
        }

        public static void VectorProjectPlane(double[] planeVector, double[] lineVector, ref double[] projVector)
        {
            double[] zeroPoint = new double[3];
            PointProjectPlane(zeroPoint, planeVector, lineVector, ref projVector);
            normalize(3, ref projVector);
        }

        public static Double AngleBetween2D(int third, double[] vec1, double[] vec2)
        {
            if (third < 0 || third > 2) return 0.0;
            double[] d1 = new double[3];
            double[] d2 = new double[3];
            vec1.CopyTo(d1, 0);
            vec2.CopyTo(d2, 0);
            d1[third] = d2[third] = 0;
            double len1 = norm(3, d1);
            double len2 = norm(3, d2);
            if (len1 < 1e-5 || len2 < 1e-5) return 0.0;
            return DAcos(dot(3, d1, d2) / len1 / len2);
        }

        public static Double AngleBetween3D(double[] vec1, double[] vec2)
        {
            double len1 = norm(3, vec1);
            double len2 = norm(3, vec2);
            if (len1 < 1e-5 || len2 < 1e-5) return 0.0;
            return DAcos(dot(3, vec1, vec2) / len1 / len2);
        }

        public static void PhiTheta2IJK(Double Phi, Double Theta, ref Double[] ijk)
        {
            ijk[0] = DCos(Theta) * DCos(Phi);
            ijk[1] = DSin(Theta) * DCos(Phi);
            ijk[2] = DSin(Phi);
        }

        public static void DebugPoint(string label, double[] xyz)
        {
#if debug
            System.Console.WriteLine(label+":"+xyz[0]+","+xyz[1]+","+xyz[2]);
#endif
        }

        public static void DebugTransform(string label, Transform xform)
        {
            xform.BuildDebugStrings();
            System.Console.WriteLine(label);
            System.Console.WriteLine(xform.m_row0);
            System.Console.WriteLine(xform.m_row1);
            System.Console.WriteLine(xform.m_row2);
            System.Console.WriteLine(xform.m_row3);
        }

        public static void RotatePoint2D(int third, double[] center, double[] inPoint, double angle, ref double[] outPoint)
        {
            double[] vec = new double[3];
            vminus(3, center, inPoint, ref vec);
            double co = DCos(angle);
            double si = DSin(angle);
            third = third % 3;
            int a = (third + 1) % 3;
            int b = (third + 2) % 3;
            outPoint[a] = center[a] + vec[a] * co - vec[b] * si;
            outPoint[b] = center[b] + vec[a] * si + vec[b] * co;
            outPoint[third] = inPoint[third];
        }

        public static void RotateVector2D(int third, double[] inPoint, double angle, ref double[] outPoint)
        {
            double[] vec = new double[3];
            inPoint.CopyTo(vec, 0);
            double co = DCos(angle);
            double si = DSin(angle);
            third = third % 3;
            int a = (third + 1) % 3;
            int b = (third + 2) % 3;
            outPoint[a] = vec[a] * co - vec[b] * si;
            outPoint[b] = vec[a] * si + vec[b] * co;
            outPoint[third] = inPoint[third];
        }

        public static void RotateVector3D(double[] inVector, double[] inAxis, double angle, ref double[] outVector)
        {
            double[] origin = new double[3];
            double[] proj = new double[3];
            double dist;
            dist = ProjectedDistance(origin, inAxis, inVector, ref proj);
            PointProjectPlane(origin, inAxis, inVector, ref proj);
            Transform xform = new Transform(inAxis, origin, 2);
            xform.BuildMat(proj, 2);
            double len = Length(3, proj);
            double[] pt = new double[3];
            pt[0] = len * DCos(angle);
            pt[1] = len * DSin(angle);
            xform.aaback(false, pt, ref outVector);
            delta(outVector, dist, inAxis, ref outVector);
        }

        public static bool CheckRotAnglesArraySame(double[] angles1, double[] angles2)
        {
            bool same = true;
            for (int i = 0; i < 3; i++)
            {
                same = CheckRotAnglesSame(angles1[i], angles2[i]);
                if (!same) break;
            }
            return same;
        }

        /*********************************************************************
              * compare two angles to see if they are the same given that, for example
              * 35 and 395 are the same, as are -90 and 270
              ************************************************************************/
        public static bool CheckRotAnglesSame(double angle1, double angle2)
        {
            bool same = true;
            double dif = 0.0;
            double eps = 0.001;
            dif = Math.Abs((angle1 - angle2) % 360.0);
            if (dif > eps && dif < (360.0 - eps))
                same = false;
            return same;
        }

        /*********************************************************************
              * Convert an angle to its equivalent angle within the (either open or closed) 
              * interval [startAngle, endAngle] by adding or subtracting multiples of 360
              ************************************************************************/
        public static double MapAngleToInterval(double angle, double startAngle, double endAngle, bool startIsOpen)
        {
            double interval = endAngle - startAngle;
            if (interval <= 0.0)
                throw (new Exception("Programming Error!!!"));
            if (angle < startAngle - 10 * interval)
                throw (new System.Exception(GlobalResource.StringRes.MSG_MATHERROR));
            if (angle > endAngle + 10 * interval)
                throw (new System.Exception(GlobalResource.StringRes.MSG_MATHERROR));
            if (startIsOpen)
            {
                while (angle <= startAngle) angle += interval;
                while (angle > endAngle) angle -= interval;
            }
            else
            {
                while (angle < startAngle) angle += interval;
                while (angle >= endAngle) angle -= interval;
            }
            return angle;
        }
        /*********************************************************************
              * Convert an angle to its equivalent angle within the interval 
              * [0.0, 360.0) by adding or subtracting 360 deg as needed
              ************************************************************************/
        public static double MapAngle0To360(double angle)
        {
            return MapAngleToInterval(angle, 0.0, 360.0, false);
        }

        /************************************************************************
             * Convert an angle to its equivalent angle within the interval
             * (-180.0, 180.0] by adding or subtracting 360 deg as needed
             ************************************************************************/
        public static double MapAngleMinus180To180(double angle)
        {
            return MapAngleToInterval(angle, -180.0, 180.0, true);
        }

        /*********************************************************************
              * Convert an angle to its equivalent angle within the interval 
              * [0.0, 180.0) by adding or subtracting 180 deg as needed
              ************************************************************************/
        public static double MapAngle0To180(double angle)
        {
            return MapAngleToInterval(angle, 0.0, 180.0, false);
        }

        /*********************************************************************
              * Convert an angle to its equivalent angle within the interval 
              * (-90.0, 90.0] by adding or subtracting 180 deg as needed
              ************************************************************************/
        public static double MapAngleMinus90To90(double angle)
        {
            return MapAngleToInterval(angle, -90.0, 90.0, true);
        }


        public static double LinearInerpolate(double f, double f1, double f2, double v1, double v2)
        {
            if (f2 == f1)
            {
                return 0.0;
            }
            return v1 + ((v2 - v1) * (f - f1) / (f2 - f1));
        }

        /************************************************************************
         * Check if a startAngle and endAngle constitute a reverse arc and,
         * if so, reset the midAngle to proceed from start to end in a clockwise
         * rather than counter-clockwise sense. Return appropriate values in 
         * includeAngle and midAngle variables.
         ************************************************************************/
        public static void CaculateTheIncludeAndMidAngles(double startAngle, double endAngle,
            out double includeAngle, out double midAngle)
        {
            int sign;
            includeAngle = Math.Abs(startAngle - endAngle); // positive value
            midAngle = (startAngle + endAngle) / 2.0;
            if (includeAngle >= 180.0)
            {
                includeAngle = 360.0 - includeAngle; // smaller angle magnitude
                sign = (startAngle - endAngle) > 0.0 ? 1 : -1;
                midAngle = startAngle + sign * includeAngle / 2.0;
                midAngle = MapAngle0To360(midAngle);
            }
        }

        #endregion
    }
}
