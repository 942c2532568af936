/*
 * Wraps three doubles as an I, J, K vector with scaling and addition. Both operators build a new
 * vector and leave their operands unchanged.
 */
using System;

namespace Utilities.MachineDefinition
{
    public class MachineVector
    {
        double[] vector = new double[3];

        public MachineVector()
        {
            for (int i = 0; i < 3; i++)
                vector[i] = 0.0;
        }

        public MachineVector(double i, double j, double k)
        {
            vector[0] = i;
            vector[1] = j;
            vector[2] = k;
        }

        /// <summary>
        /// Overwrites the target's component array in place, so the target must already exist. ref
        /// is not needed for that, since only the contents change.
        /// </summary>
        public void CopyTo(ref MachineVector ma)
        {
            vector.CopyTo(ma.vector, 0);
        }

        /// <summary>
        /// Each component is followed by a space and formatted with the current culture, so (1,
        /// 2.5, 3) becomes "1 2.5 3 " with a trailing space.
        /// </summary>
        public string VectorString
        {
            get
            {
                string ret = "";

                for (int i = 0; i < 3; i++)
                    ret = ret + vector[i] + " ";

                return (ret);
            }
        }

        public double I
        {
            get { return vector[0]; }
            set { vector[0] = value; }
        }

        public double J
        {
            get { return vector[1]; }
            set { vector[1] = value; }
        }

        public double K
        {
            get { return vector[2]; }
            set { vector[2] = value; }
        }

        public static MachineVector operator *(double scalar, MachineVector v)
        {
            MachineVector temp = new MachineVector();

            temp.I = v.I * scalar;
            temp.J = v.J * scalar;
            temp.K = v.K * scalar;

            return temp;
        }

        public static MachineVector operator +(MachineVector v1, MachineVector v2)
        {
            MachineVector temp = new MachineVector();

            temp.I = v1.I + v2.I;
            temp.J = v1.J + v2.J;
            temp.K = v1.K + v2.K;

            return temp;
        }
    }
}
