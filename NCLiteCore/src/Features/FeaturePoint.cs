/*
 * Point feature that adds nothing to the base class except reporting the point geometry type; both
 * constructors go straight to the base.
 */
namespace NCLiteCore.Features
{
    public class FeaturePoint : FeatureBase
    {
        public FeaturePoint(double[] Position) :
             base(Position)
        {
        }

        public FeaturePoint()
            : base()
        {
        }

        #region FeatureBase Members
        public override Utilities.GeometricFeatureType GeomType
        {
            get
            {
                return Utilities.GeometricFeatureType.GEOM_POINT;
            }
        }

        #endregion
    }
}
