/*
 * Sphere feature defined by a position and a radius, with no direction vector, reporting the
 * sphere geometry type.
 */
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Features
{
    public class FeatureSphere : FeatureBase
    {
        private double m_Radius = 0;

        public FeatureSphere(double[] pos, double radius) :
             base(pos)
        {
            m_Radius = radius;
        }

        public FeatureSphere()
        {
            m_Radius = 0;
        }

        public override double Radius
        {
            get
            {
                return m_Radius;
            }

            set
            {
                m_Radius = value;
            }
        }

        /// <summary>
        /// Diameter reads and writes the same radius field, so setting 8 makes Radius 4.
        /// </summary>
        public override double Diameter
        {
            get
            {
                return m_Radius * 2;
            }

            set
            {
                m_Radius = value / 2;
            }
        }

        #region FeatureBase Members
        public override Utilities.GeometricFeatureType GeomType
        {
            get
            {
                return Utilities.GeometricFeatureType.GEOM_SPHERE;
            }
        }
        #endregion
    }
}
