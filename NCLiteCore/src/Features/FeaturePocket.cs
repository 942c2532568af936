/*
 * Pocket feature that holds a width and an angle, both zero until set, and reports the pocket
 * geometry type.
 */
namespace NCLiteCore.Features
{
    public class FeaturePocket : FeatureBase
    {
        private double m_Width = 0;
        private double m_Angle = 0;

        /// <summary>
        /// Takes only a position, so width and angle keep their zero field initial values until
        /// their setters are called.
        /// </summary>
        public FeaturePocket(double[] Position) :
             base(Position)
        {
        }

        public FeaturePocket()
        {
            m_Width = 0;
            m_Angle = 0;
        }

        #region FeatureBase Members
        public override double Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }

        public override double Angle
        {
            get
            {
                return m_Angle;
            }
            set
            {
                m_Angle = value;
            }
        }

        public override Utilities.GeometricFeatureType GeomType
        {
            get
            {
                return Utilities.GeometricFeatureType.GEOM_POCKET;
            }
        }

        #endregion
    }
}
