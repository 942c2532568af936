/*
 * Ring feature built from a position, an axis vector and a radius; only the radius is stored, and
 * the ring reports the ring geometry type.
 */
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Features
{
    public class FeatureRing : FeatureBase
    {
        private double m_Radius = 0;

        public FeatureRing(double[] pos, double[] vec, double radius) : 
             base(pos, vec)
        {
            m_Radius = radius;
        }

        public FeatureRing()
        {
            m_Radius = 0;
        }

        #region FeatureBase Members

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
        /// Diameter is derived from the one radius field: reading gives twice the radius, and
        /// setting 25 stores a radius of 12.5.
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

        public override Utilities.GeometricFeatureType GeomType
        {
            get
            {
                return Utilities.GeometricFeatureType.GEOM_RING;
            }
        }
        #endregion
    }
}
