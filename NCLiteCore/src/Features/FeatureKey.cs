using Utilities;

namespace NCLiteCore.Features
{/// <summary>Key feature.</summary>
  public class FeatureKey : FeatureBase
  {
    /// <summary>
    /// The angle can only be set through the property; position and directions stay at the base
    /// defaults.
    /// </summary>
    private double m_Angle = 0;
    /// <summary>Initializes a new instance of the <see cref="FeatureKey"/> class.</summary>
    public FeatureKey()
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
      // This reports GeometricFeatureType.Flat, so code switching on GeomType handles a key the
      // same way as a flat.
      get { return GeometricFeatureType.Flat; }
    }
  }


}
