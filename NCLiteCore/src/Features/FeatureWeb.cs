namespace NCLiteCore.Features
{
    /// <summary>
    /// Web feature with a width and an angle; it reports itself as a pocket geometry type, the
    /// same two-sided shape seen from outside, so code switching on GeomType handles it as one.
    /// </summary>
    public class FeatureWeb : FeatureBase
    {
        private double m_Width = 0;
        private double m_Angle = 0;

        public FeatureWeb(double[] Position) :
             base(Position)
        {

        }

        public FeatureWeb()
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
