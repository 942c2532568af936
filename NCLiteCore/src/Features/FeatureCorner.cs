using Utilities;

namespace NCLiteCore.Features
{
  /// <summary>Corner feature.</summary>
  public class FeatureCorner : FeatureBase
  {
    /// <summary>
    /// The angle is stored as given, with no unit conversion or range check.
    /// </summary>
    private double		m_Angle = 0;

    /// <summary>Initializes a new instance of the <see cref="FeatureCorner"/> class.</summary>
    /// <param name="pos">The POS.</param>
    /// <param name="vec">The vec.</param>
    /// <param name="angle">The angle.</param>
    public FeatureCorner(double[] pos, double[] vec, double angle) : base(pos, vec)
    {
      m_Angle = angle;
    }

    /// <summary>Initializes a new instance of the <see cref="FeatureCorner"/> class.</summary>
    public FeatureCorner()
    {
      // The parameterless form keeps the base defaults of origin and +Z.
      m_Angle = 0;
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
      get { return GeometricFeatureType.Corner; }
    }
  }
}
