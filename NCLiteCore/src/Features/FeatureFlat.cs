using Utilities;

namespace NCLiteCore.Features
{
  /// <summary>Flat feature.</summary>
  public class FeatureFlat : FeatureBase
  {
    /// <summary>
    /// There is no constructor taking the angle; it can only be set through the property, and
    /// position and directions stay at the base defaults.
    /// </summary>
    private double m_Angle = 0;
    /// <summary>Initializes a new instance of the <see cref="FeatureFlat"/> class.</summary>
    public FeatureFlat()
    {

    }

    /// <summary>Gets or sets the angle.</summary>
    /// <value>The angle.</value>
    public override double Angle
    {
      get { return m_Angle; }
      set { m_Angle = value; }
    }

    /// <summary>Gets the type of the geom.</summary>
    /// <value>The type of the geom.</value>
    public override GeometricFeatureType GeomType
    {
      get { return GeometricFeatureType.Flat; }
    }

  }
}
