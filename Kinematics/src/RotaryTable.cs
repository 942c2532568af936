using System;
using MathRoutines;

namespace Kinematics
{
    /// <summary>
    /// A rotary table: rotation by the table angle about its axis vector through its pivot.
    /// aaforw takes a machine position at the current angle to the table's zero position;
    /// aaback takes it back. A positive angle turns right-handed about the axis vector, the
    /// other way when ClockWise is set. Angles are in degrees.
    /// </summary>
    public class RotaryTable : Transform
    {
        private double[] m_pivot = new double[3];
        private double[] m_vector = new double[] { 0, 0, 1 };
        private double[] m_relative = new double[3];
        private double m_angle;

        public bool ClockWise { get; set; }

        public RotaryTable(double[] pivot, double[] vector)
        {
            DefineTable(pivot, vector);
        }

        public void DefineTable(double[] pivot, double[] vector)
        {
            pivot.CopyTo(m_pivot, 0);
            vector.CopyTo(m_vector, 0);
            NCMath.normalize(3, ref m_vector);
            SetAngle(m_angle);
        }

        /// <summary>
        /// Moves the pivot by height along axis third (0 X, 1 Y, 2 Z) from its defined place;
        /// a later call replaces the earlier height.
        /// </summary>
        public void UpdateTableRelative(int third, double height)
        {
            m_relative = new double[3];
            if (third >= 0 && third < 3)
            {
                m_relative[third] = height;
            }
            SetAngle(m_angle);
        }

        public void SetAngle(double angle)
        {
            m_angle = angle;
            double[] pivot = new double[3];
            for (int i = 0; i < 3; i++)
            {
                pivot[i] = m_pivot[i] + m_relative[i];
            }
            SetRotation(this, m_vector, ClockWise ? -angle : angle, pivot);
        }

        /// <summary>
        /// Rows 1-3 are the columns of the rotation R, and the origin is pivot - R * pivot, so
        /// aaback(p) = R (p - pivot) + pivot and aaforw undoes it.
        /// </summary>
        internal static void SetRotation(Transform tr, double[] axis, double angle, double[] pivot)
        {
            double c = NCMath.DCos(angle);
            double s = NCMath.DSin(angle);
            double t = 1 - c;
            double x = axis[0], y = axis[1], z = axis[2];
            double[,] r = new double[,]
            {
                { t * x * x + c,     t * x * y - s * z, t * x * z + s * y },
                { t * x * y + s * z, t * y * y + c,     t * y * z - s * x },
                { t * x * z - s * y, t * y * z + s * x, t * z * z + c }
            };
            double[] origin = new double[3];
            double[][] cols = new double[3][];
            for (int i = 0; i < 3; i++)
            {
                cols[i] = new double[] { r[0, i], r[1, i], r[2, i] };
                origin[i] = pivot[i] - (r[i, 0] * pivot[0] + r[i, 1] * pivot[1] + r[i, 2] * pivot[2]);
            }
            tr.Set(origin, cols[0], cols[1], cols[2]);
        }
    }

    /// <summary>
    /// A wrist (rotary head) turning about its axis vector through the machine origin by the
    /// wrist angle; aaforw takes a machine vector at the current angle to the wrist's zero
    /// position, aaback takes it back. The rotation needs only the axis vector; the tool
    /// direction at angle 0 (zeroVector) and the axis index (0 A, 1 B, 2 C) are not used by it.
    /// </summary>
    public class Wrist : Transform
    {
        private double[] m_vector = new double[3];

        public bool ClockWise { get; set; }

        public Wrist(double[] vector, double[] zeroVector, int axisIndex)
        {
            vector.CopyTo(m_vector, 0);
            NCMath.normalize(3, ref m_vector);
            SetAngle(0);
        }

        public void SetAngle(double angle)
        {
            RotaryTable.SetRotation(this, m_vector, ClockWise ? -angle : angle, new double[3]);
        }

        public void aaforw(double[] inVal, ref double[] outVal)
        {
            aaforw(false, inVal, ref outVal);
        }

        public void aaback(double[] inVal, ref double[] outVal)
        {
            aaback(false, inVal, ref outVal);
        }
    }
}
