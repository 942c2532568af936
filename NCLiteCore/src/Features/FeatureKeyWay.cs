/*
 * Key-way feature that stores only an angle and reports the pocket geometry type, so code that
 * switches on GeomType treats it exactly like a pocket.
 */
namespace NCLiteCore.Features
{
    public class FeatureKeyWay : FeatureBase
    {
        private double m_Angle = 0;

        public FeatureKeyWay()
            : base()
        {
        }

        #region FeatureBase Members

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
