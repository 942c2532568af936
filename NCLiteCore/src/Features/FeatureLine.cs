/*
 * Line feature built from a position and a direction vector, which are passed to the base class,
 * plus a stored angle; it reports the line geometry type.
 */
namespace NCLiteCore.Features
{
    public class FeatureLine : FeatureBase
    {
        /// <summary>
        /// Starts at 0 whichever constructor runs; only the Angle setter changes it.
        /// </summary>
        private double m_Angle = 0;

        public FeatureLine(double[] pos, double[] vec) :
             base(pos, vec)
        {
        }

        public FeatureLine()
            : base()
        {
        }

        #region FeatureBase Members

        public override Utilities.GeometricFeatureType GeomType
        {
            get
            {
                return Utilities.GeometricFeatureType.GEOM_LINE;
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
        #endregion
    }
}
