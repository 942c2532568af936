/*
 * Represents a coordinate frame as a 4×3 array: row 0 holds the origin, and rows 1 to 3 hold the
 * X, Y and Z axis vectors in the parent frame. Constructors, NewMat, Set and BuildMat fill or
 * rotate these rows. aaforw maps parent coordinates into the frame and aaback maps them back.
 * Inverse, * and / combine frames through these mappings and return new instances, while the other
 * mutators write m_data in place. GetRollPitchYaw and GetEulerXZX read angles out in degrees.
 */
using Garrolor.Software.NCGage.HelperLib;
using System;

namespace NCLiteCore.MathRoutines
{
    public class Transform
    {
        /// <summary>
        /// Column index is the x, y or z component; Data hands out this same array, so writes
        /// through it change the transform.
        /// </summary>
        double[,] m_data;
        /// <summary>
        /// Filled only by BuildDebugStrings, so they go stale after any later change.
        /// </summary>
        public string m_row0;
        public string m_row1;
        public string m_row2;
        public string m_row3;

        public Transform()
        {
            m_data = new double[4, 3];
            Reset();
        }
        public Transform(double[] normal, double[] point, int third)
        {
            m_data = new double[4, 3];
            NewMat(normal, point, third);
        }
        /// <summary>
        /// Builds a frame at the world origin whose Z axis is zAxis, completing X and Y with cross
        /// products. For zAxis (0,0,1) both dot products are 0, so the else branch seeds with the Y
        /// axis.
        /// </summary>
        public Transform(double[] zAxis)
        {
            m_data = new double[4, 3];
            Reset();
            double[] origin = new double[3];
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            xAxis[0] = 1.0;
            yAxis[1] = 1.0;

            double xza = Math.Abs(NCMath.dot(3, xAxis, zAxis));
            double yza = Math.Abs(NCMath.dot(3, yAxis, zAxis));
            // Seeds the first cross product with the world axis whose dot product with zAxis is
            // smaller in magnitude, so the seed is the one further from parallel.
            if (yza > xza)
            {
                NCMath.cross(zAxis, xAxis, ref yAxis);
                NCMath.cross(yAxis, zAxis, ref xAxis);
            }
            else
            {
                NCMath.cross(yAxis, zAxis, ref xAxis);
                NCMath.cross(zAxis, xAxis, ref yAxis);
            }
            NCMath.normalize(3, ref xAxis);
            NCMath.normalize(3, ref yAxis);
            NCMath.normalize(3, ref zAxis);
            Set(origin, xAxis, yAxis, zAxis);

        }

        /// <summary>
        /// The getter returns a new array, so editing it does not move the frame.
        /// </summary>
        public double[] Origin
        {
            get
            {
                double[] origin = new double[3];
                origin[0] = m_data[0, 0];
                origin[1] = m_data[0, 1];
                origin[2] = m_data[0, 2];
                return origin;
            }
            set
            {
                m_data[0, 0] = value[0];
                m_data[0, 1] = value[1];
                m_data[0, 2] = value[2];
            }
        }
        public double[] XVector
        {
            get
            {
                double[] retVal = new double[3];
                retVal[0] = m_data[1, 0];
                retVal[1] = m_data[1, 1];
                retVal[2] = m_data[1, 2];
                return retVal;
            }
        }
        public double[] YVector
        {
            get
            {
                double[] retVal = new double[3];
                retVal[0] = m_data[2, 0];
                retVal[1] = m_data[2, 1];
                retVal[2] = m_data[2, 2];
                return retVal;
            }
        }
        public double[] ZVector
        {
            get
            {
                double[] retVal = new double[3];
                retVal[0] = m_data[3, 0];
                retVal[1] = m_data[3, 1];
                retVal[2] = m_data[3, 2];
                return retVal;
            }
        }


        /// <summary>
        /// Index 0 is the origin and 1 to 3 are the axes; an out-of-range index returns false and
        /// leaves xyz untouched. xyz must already hold three elements.
        /// </summary>
        public bool GetRow(int i, ref double[] xyz)
        {
            if (i < 0 || i > 3)
                return false;

            xyz[0] = m_data[i, 0];
            xyz[1] = m_data[i, 1];
            xyz[2] = m_data[i, 2];
            return true;
        }
        public bool SetRow(int i, double[] xyz)
        {
            if (i < 0 || i > 3)
                return false;

            m_data[i, 0] = xyz[0];
            m_data[i, 1] = xyz[1];
            m_data[i, 2] = xyz[2];
            return true;
        }

        /// <summary>
        /// Collects component i from rows 0, 1 and 2.
        /// </summary>
        public bool GetColumn(int i, ref double[] xyz)
        {
            if (i < 0 || i > 2)
                return false;

            xyz[0] = m_data[0, i];
            xyz[1] = m_data[1, i];
            xyz[2] = m_data[2, i];
            return true;
        }
        public bool SetColumn(int i, double[] xyz)
        {
            if (i < 0 || i > 2)
                return false;

            m_data[0, i] = xyz[0];
            m_data[1, i] = xyz[1];
            m_data[2, i] = xyz[2];
            return true;
        }
        public void Reset()
        {
            m_data[0, 0] = 0.0;
            m_data[0, 1] = 0.0;
            m_data[0, 2] = 0.0;

            m_data[1, 0] = 1.0;
            m_data[1, 1] = 0.0;
            m_data[1, 2] = 0.0;

            m_data[2, 0] = 0.0;
            m_data[2, 1] = 1.0;
            m_data[2, 2] = 0.0;

            m_data[3, 0] = 0.0;
            m_data[3, 1] = 0.0;
            m_data[3, 2] = 1.0;
        }
        public double[,] Data
        {
            get { return m_data; }
        }
        public void SetOrigin(double[] origin)
        {
            m_data[0, 0] = origin[0];
            m_data[0, 1] = origin[1];
            m_data[0, 2] = origin[2];
        }
        /// <summary>
        /// Copies values as given, without normalizing; Inverse gives a true inverse only when the
        /// axes are orthonormal.
        /// </summary>
        public void Set(double[] origin, double[] xAxis, double[] yAxis, double[] zAxis)
        {
            m_data[0, 0] = origin[0];
            m_data[0, 1] = origin[1];
            m_data[0, 2] = origin[2];

            m_data[1, 0] = xAxis[0];
            m_data[1, 1] = xAxis[1];
            m_data[1, 2] = xAxis[2];

            m_data[2, 0] = yAxis[0];
            m_data[2, 1] = yAxis[1];
            m_data[2, 2] = yAxis[2];

            m_data[3, 0] = zAxis[0];
            m_data[3, 1] = zAxis[1];
            m_data[3, 2] = zAxis[2];

        }

        /// <summary>
        /// Builds a right-handed frame whose axis third points along ijk; 0 to 2 select X, Y or Z,
        /// and 3 to 5 select the same axes with ijk negated. The other two axes come from cross
        /// products in the cyclic order ii, j, k. Each row is then scaled to unit length. xyz
        /// becomes the origin when it is non-null; otherwise the old origin stays.
        /// </summary>
        public void NewMat(double[] ijk, double[] xyz, int third)
        {
            NCMath.normalize(3, ref ijk);

            double mag;
            double[,] A = new double[4, 3];
            double AI, AJ, AK;
            short reg, ii;
            int j, k, i, col;

            AI = ijk[0];
            AJ = ijk[1];
            AK = ijk[2];

            // For example, third 5 gives reg 2: ii=2 (Z), j=0 (X), k=1 (Y); the sign flip comes
            // later from third itself.
            reg = (short)third;
            if (reg > 2) reg -= 3;

            ii = reg;
            j = (reg + 1) % 3;
            k = (reg + 2) % 3;

            for (col = 0; col < 3; col++)
            {
                for (i = 0; i < 4; i++)
                {
                    A[i, col] = 0.0;
                }
            }
            A[j + 1, j] = 1.0;
            A[k + 1, k] = 1.0;
            A[ii + 1, ii] = 1.0;
            mag = Math.Sqrt(AI * AI + AJ * AJ + AK * AK);
            // temp equals |ijk[k]|. If ijk lies within 0.01 of axis k, seeding with that axis
            // would give a near-zero cross product, so axis ii is copied in as the seed instead.
            // For example, with third 2 and ijk (0,1,0), temp is 1, which equals mag, so the seed
            // becomes (0,0,1).
            double temp = Math.Abs(A[k + 1, 0] * AI + A[k + 1, 1] * AJ + A[k + 1, 2] * AK);
            if (Math.Abs(temp - mag) <= 0.01)
            {
                A[k + 1, 0] = A[ii + 1, 0];
                A[k + 1, 1] = A[ii + 1, 1];
                A[k + 1, 2] = A[ii + 1, 2];
            }

            if (third > 2)
            {
                A[ii + 1, 0] = -AI;
                A[ii + 1, 1] = -AJ;
                A[ii + 1, 2] = -AK;
            }
            else
            {
                A[ii + 1, 0] = AI;
                A[ii + 1, 1] = AJ;
                A[ii + 1, 2] = AK;
            }
            // Row j = seed row k × row ii, written in (ii, j, k) component order; the next three
            // lines give row k = row ii × row j. With third 2 and ijk (0,0,1), this yields X
            // (1,0,0) and Y (0,1,0).
            A[j + 1, j] = (A[k + 1, k] * A[ii + 1, ii]) - (A[k + 1, ii]) * (A[ii + 1, k]);
            A[j + 1, k] = (A[k + 1, ii]) * (A[ii + 1, j]) - (A[k + 1, j]) * (A[ii + 1, ii]);
            A[j + 1, ii] = (A[k + 1, j]) * (A[ii + 1, k]) - (A[k + 1, k]) * (A[ii + 1, j]);
            A[k + 1, j] = (A[j + 1, ii]) * (A[ii + 1, k]) - (A[j + 1, k]) * (A[ii + 1, ii]);
            A[k + 1, k] = (A[j + 1, j]) * (A[ii + 1, ii]) - (A[j + 1, ii]) * (A[ii + 1, j]);
            A[k + 1, ii] = (A[j + 1, k]) * (A[ii + 1, j]) - (A[j + 1, j]) * (A[ii + 1, k]);
            // A zero-length row is skipped and keeps its previous m_data values.
            for (i = 1; i < 4; i++)
            {
                mag = Math.Sqrt(A[i, j] * A[i, j] + A[i, k] * A[i, k] + A[i, ii] * A[i, ii]);
                for (col = 0; col < 3; col++)
                {
                    if (mag > 0.0)
                        m_data[i, col] = A[i, col] / mag;
                }
            }
            if (xyz != null)
            {
                m_data[0, 0] = xyz[0];
                m_data[0, 1] = xyz[1];
                m_data[0, 2] = xyz[2];
            }
        }
        /// <summary>
        /// Gives c = a/r and s = b/r with r = sqrt(a²+b²). Dividing by |a|+|b| before squaring
        /// keeps the squares from overflowing or underflowing. For a=3, b=4: h=7, then h becomes 5,
        /// so c=0.6 and s=0.8. For a=b=0 the result is c=1, s=0.
        /// </summary>
        public void GivRot(double a, double b, out double c, out double s)
        {
            double h;
            double x;
            double y;

            h = Math.Abs(a) + Math.Abs(b);
            if (h == 0.0)
            {
                c = 1.0;
                s = 0.0;
            }
            else
            {
                x = a / h;
                y = b / h;
                h = h * Math.Sqrt(x * x + y * y);
                c = a / h;
                s = b / h;
            }
        }
        /// <summary>
        /// Rotates the axes about their own axis third (taken modulo 3, with no sign flip) by the
        /// angle of (xi1, xj1). Each row of tm is first rewritten in parent coordinates through the
        /// current axes. Only after all three rows are done are they copied into m_data, because
        /// every row must be built from the old axes. The origin is unchanged.
        /// </summary>
        void MakeMat(double xi1, double xj1, int third)
        {

            int i, j, ii, jj, kk;
            double a, b;
            double[] tg = new double[3];
            double[,] tm = new double[3, 3];

            GivRot(xi1, xj1, out a, out b);

            kk = third;
            if (kk > 2) kk -= 3;

            ii = kk;
            jj = (kk + 1) % 3;
            kk = (kk + 2) % 3;

            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    tm[j, i] = 0.0;
                }
            }
            // For example, with third 2 and c=0, s=1, local X turns into Y and Y turns into −X.
            tm[jj, jj] = a; tm[jj, kk] = b;
            tm[kk, jj] = -b; tm[kk, kk] = a;
            tm[ii, ii] = 1.0;
            for (j = 0; j < 3; j++)
            {
                for (i = 0; i < 3; i++)
                {
                    tg[i] = m_data[1, i] * tm[j, 0] +
                            m_data[2, i] * tm[j, 1] +
                            m_data[3, i] * tm[j, 2];
                }
                // Overwriting row j is fine because tg has already read all of it.
                tm[j, 0] = tg[0];
                tm[j, 1] = tg[1];
                tm[j, 2] = tg[2];
            }
            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    m_data[i + 1, j] = tm[i, j];
                }
            }

        }
        public void BuildMat(double angle, int third)
        {
            MakeMat(NCMath.DCos(angle),
                    NCMath.DSin(angle),
                    third);
        }
        /// <summary>
        /// x and y need not be unit length, since GivRot normalizes them: (2,2) and (1,1) rotate by
        /// the same angle.
        /// </summary>
        public void BuildMat(double x, double y, int third)
        {
            MakeMat(x, y, third);
        }
        /// <summary>
        /// Expresses Vector along the current axes, as a direction with the origin ignored, then
        /// rotates by the angle of its first two local components.
        /// </summary>
        public void BuildMat(double[] Vector, int third)
        {
            int ii;
            double[] vecIn = new double[3];
            double[] vecOut = new double[3];
            for (ii = 0; ii < 3; ii++)
            {
                vecIn[ii] = Vector[ii];
            }
            aaforw(false, vecIn, ref vecOut);
            MakeMat(vecOut[0], vecOut[1], third);
        }
        /// <summary>
        /// Transposes the axes and sets the new origin to −(old axes · old origin). This inverts
        /// the frame when rows 1 to 3 are orthonormal. For example, identity axes with origin
        /// (1,2,3) give origin (−1,−2,−3).
        /// </summary>
        public Transform Inverse()
        {
            Transform result = new Transform();
            result.m_data[1, 0] = m_data[1, 0];
            result.m_data[1, 1] = m_data[2, 0];
            result.m_data[1, 2] = m_data[3, 0];
            result.m_data[2, 0] = m_data[1, 1];
            result.m_data[2, 1] = m_data[2, 1];
            result.m_data[2, 2] = m_data[3, 1];
            result.m_data[3, 0] = m_data[1, 2];
            result.m_data[3, 1] = m_data[2, 2];
            result.m_data[3, 2] = m_data[3, 2];
            double[] tempOriginArr = new double[3];
            tempOriginArr[0] = m_data[0, 0];
            tempOriginArr[1] = m_data[0, 1];
            tempOriginArr[2] = m_data[0, 2];
            // Input and output can share an array because aaforw copies the input into b first.
            aaforw(false, tempOriginArr, ref tempOriginArr);
            result.m_data[0, 0] = -tempOriginArr[0];
            result.m_data[0, 1] = -tempOriginArr[1];
            result.m_data[0, 2] = -tempOriginArr[2];
            return result;
        }
        /// <summary>
        /// Each output component is the dot product of one axis row with the input, after the
        /// origin is subtracted when isPoint is true. For example, with origin (1,0,0) and identity
        /// axes, (3,0,0) maps to (2,0,0) as a point and to (3,0,0) as a direction.
        /// </summary>
        public void aaforw(bool isPoint, double[] inVal, ref double[] outVal)
        {
            double[] b = new double[3];
            for (int i = 0; i < 3; i++)
            {
                if (isPoint)
                    b[i] = inVal[i] - m_data[0, i];
                else
                    b[i] = inVal[i];
            }
            for (int j = 0; j < 3; j++)
            {
                outVal[j] = 0.0;
                for (int k = 0; k < 3; k++)
                    outVal[j] += m_data[j + 1, k] * b[k];
            }
        }
        /// <summary>
        /// Sums the axis rows weighted by the input components, then adds the origin for points.
        /// This undoes aaforw when the axes are orthonormal.
        /// </summary>
        public void aaback(bool isPoint, double[] inVal, ref double[] outVal)
        {
            double[] b = new double[3];
            for (int i = 0; i < 3; i++)
                b[i] = inVal[i];
            for (int j = 0; j < 3; j++)
            {
                outVal[j] = 0.0;
                for (int k = 1; k < 4; k++)
                    outVal[j] += m_data[k, j] * b[k - 1];
            }
            if (isPoint)
            {
                for (int k = 0; k < 3; k++)
                    outVal[k] += m_data[0, k];
            }
        }
        // *
        public static Transform operator*(Transform lhs, Transform rhs)
        {
          // The result satisfies result.aaback(p) = lhs.aaback(rhs.aaback(p)): rhs's origin is
          // mapped through lhs as a point, and its axes as directions.
          double[] xyz = new double[3];
          double[] outVal = new double[3];
          Transform result = new Transform();
          xyz = rhs.Origin;
          lhs.aaback(true, xyz, ref outVal);
          result.Origin = outVal;

          for(int i = 1; i < 4; i++)
          {
            // The loop starts at row 1, since rhs's origin is handled above.
            rhs.GetRow(i, ref xyz);
            lhs.aaback (false, xyz, ref outVal);
            result.SetRow(i, outVal);
          }
            return result;
        }
        // /
        public static Transform operator/(Transform lhs, Transform rhs)
        {
          // When rhs is orthonormal, result.aaback(p) equals lhs.aaback(rhs.aaforw(p)).
          return lhs*rhs.Inverse();
        }

        /// <summary>
        /// Copies values into tr's own array rather than sharing m_data, so later changes to either
        /// stay separate.
        /// </summary>
        public void CopyTo(ref Transform tr)
        {
            tr.m_data[0,0] = m_data[0,0];
            tr.m_data[0,1] = m_data[0,1];
            tr.m_data[0,2] = m_data[0,2];
            tr.m_data[1,0] = m_data[1,0];
            tr.m_data[1,1] = m_data[1,1];
            tr.m_data[1,2] = m_data[1,2];
            tr.m_data[2,0] = m_data[2,0];
            tr.m_data[2,1] = m_data[2,1];
            tr.m_data[2,2] = m_data[2,2];
            tr.m_data[3,0] = m_data[3,0];
            tr.m_data[3,1] = m_data[3,1];
            tr.m_data[3,2] = m_data[3,2];
        }

        /// <summary>
        /// Writes roll, pitch and yaw in degrees to rpy[0..2]. Yaw comes from the x components of X
        /// and Y. When both are below 1e-10, pitch is fixed at 90° and yaw at 0, and roll is read
        /// from the Y axis. Identity axes give (0,0,0).
        /// </summary>
        public void GetRollPitchYaw(ref double[] rpy)
        {
            double roll, pitch, yaw, xx, yy;
            yy = m_data[2, 0];
            xx = m_data[1, 0];
            if (Math.Abs(xx) < 1.0e-10 && Math.Abs(yy) < 1.0e-10)
            {
                // i is in z direction
                pitch = Math.PI / 2.0;
                yaw = 0.0;
                xx = m_data[2, 1];
                yy = -m_data[2, 2];
                roll = Math.Atan2(yy, xx);
            }
            else
            {
                yaw = Math.Atan2(yy, xx);
                xx = m_data[2, 1] * Math.Cos(yaw) - m_data[1, 1] * Math.Sin(yaw);
                yy = m_data[1, 2] * Math.Sin(yaw) - m_data[2, 2] * Math.Cos(yaw);
                roll = Math.Atan2(yy, xx);
                xx = m_data[3, 1] * Math.Sin(roll) + m_data[3, 2] * Math.Cos(roll);
                yy = -m_data[3, 0];
                pitch = Math.Atan2(yy, xx);
            }
            rpy[0] = 180.0 * roll / Math.PI;
            rpy[1] = 180.0 * pitch / Math.PI;
            rpy[2] = 180.0 * yaw / Math.PI;
        }

        /// <summary>
        /// Writes X-Z-X Euler angles A, B and C in degrees to xzx[0..2], with B = acos of the X
        /// axis's x component. Within 1e-10 of ±1, A and C cannot be separated, so C is set to 0, B
        /// to 0 or 180°, and A is read from the Z axis.
        /// </summary>
        public void GetEulerXZX(ref double[] xzx)
        {
            double A, B, C;

            if (1.0 - Math.Abs(m_data[1, 0]) > 1.0e-10)
            {
                B = Math.Acos(m_data[1, 0]);
                A = Math.Atan2(m_data[3, 0], m_data[2, 0]);
                C = Math.Atan2(m_data[1, 2], -m_data[1, 1]);
            }
            else
            {
                if (m_data[1, 0] < 0.0)
                {
                    B = Math.PI;
                    A = -(Math.Atan2(m_data[3, 1], m_data[3, 2]));
                    C = 0.0;
                }
                else
                {
                    B = 0.0;
                    A = Math.Atan2(m_data[3, 1], m_data[3, 2]);
                    C = 0.0;
                }
            }
            // A, B, and C are now in radians
            xzx[0] = 180.0 * A / Math.PI;
            xzx[1] = 180.0 * B / Math.PI;
            xzx[2] = 180.0 * C / Math.PI;
        }

        /// <summary>
        /// Call after changes to refresh m_row0 to m_row3.
        /// </summary>
        public void BuildDebugStrings()
        {
            m_row0 = "(" + m_data[0, 0] + ", " + m_data[0, 1] + ", " + m_data[0, 2] + ")";
            m_row1 = "(" + m_data[1, 0] + ", " + m_data[1, 1] + ", " + m_data[1, 2] + ")";
            m_row2 = "(" + m_data[2, 0] + ", " + m_data[2, 1] + ", " + m_data[2, 2] + ")";
            m_row3 = "(" + m_data[3, 0] + ", " + m_data[3, 1] + ", " + m_data[3, 2] + ")";
        }

        /// <summary>
        /// Uses exact == on every double, so values that differ only by rounding compare unequal.
        /// </summary>
        public bool EqualTo(Object obj)
        {
            Transform tr = (Transform)obj;
            if (tr != null)
            {
                for (int row = 0; row < 4; row++)
                {
                    double[] vec1 = new double[3];
                    double[] vec2 = new double[3];
                    GetRow(row, ref vec1);
                    tr.GetRow(row, ref vec2);
                    if (vec1[0] != vec2[0] || vec1[1] != vec2[1] || vec1[2] != vec2[2])
                        return false;
                }
            }
            return true;
        }
    }
}
