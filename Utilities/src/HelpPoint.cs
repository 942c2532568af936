/*
 * Holds a 3D point (x, y, z) together with a direction vector (i, j, k). Each is kept in its own
 * three-element array, which the read-only properties expose.
 */
namespace Utilities
{
    public class HelpPoint
    {
        /// <summary>
        /// Both arrays are created with three elements. Index 0, 1 and 2 mean x, y and z for the
        /// point, and i, j and k for the vector.
        /// </summary>
        public double[] m_point = new double[3];
        public double[] m_vector = new double[3];

        /// <summary>
        /// Constructor
        /// </summary>
        public HelpPoint()
        {
            m_point[0] = 0.0;
            m_point[1] = 0.0;
            m_point[2] = 0.0;

            m_vector[0] = 0.0;
            m_vector[1] = 0.0;
            m_vector[2] = 0.0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HelpPoint(double x, double y, double z, double i, double j, double k)
        {
            m_point[0] = x;
            m_point[1] = y;
            m_point[2] = z;

            m_vector[0] = i;
            m_vector[1] = j;
            m_vector[2] = k;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HelpPoint(double[] point, double[] vector)
        {
            // Copies only the first three values of each array, so the new instance does not share
            // the caller's arrays. Either array shorter than three throws
            // IndexOutOfRangeException, and extra elements are ignored.
            this.m_point[0] = point[0];
            this.m_point[1] = point[1];
            this.m_point[2] = point[2];

            this.m_vector[0] = vector[0];
            this.m_vector[1] = vector[1];
            this.m_vector[2] = vector[2];
        }

        /// <summary>
        /// Returns the stored array itself, so writing through it, e.g. Point[0] = 5, moves this
        /// point even though the property has no setter.
        /// </summary>
        public double[] Point
        {
            get { return m_point; }
        }

        public double[] Vector
        {
            get { return m_vector; }
        }

        public double X
        {
            get { return m_point[0]; }
        }

        public double Y
        {
            get { return m_point[1]; }
        }

        public double Z
        {
            get { return m_point[2]; }
        }

        public double I
        {
            get { return m_vector[0]; }
        }

        public double J
        {
            get { return m_vector[1]; }
        }

        public double K
        {
            get { return m_vector[2]; }
        }
    }
}
