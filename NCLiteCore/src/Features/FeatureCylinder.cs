using Utilities;



namespace NCLiteCore.Features
{
  /// <summary>Cylinder feature.</summary>
  public class FeatureCylinder : FeatureBase
	{
	  /// <summary>
	  /// Radius is the only stored size; Diameter is derived from it.
	  /// </summary>
	  private	double		m_Radius = 0;

    /// <summary>Initializes a new instance of the <see cref="FeatureCylinder"/> class.</summary>
    /// <param name="pos">The POS.</param>
    /// <param name="vec">The vec.</param>
    /// <param name="radius">The radius.</param>
    public FeatureCylinder(double[] pos, double[] vec, double radius) : base(pos, vec)
    {
		m_Radius = radius;
	}

    /// <summary>Initializes a new instance of the <see cref="FeatureCylinder"/> class.</summary>
    public FeatureCylinder()
    {
      m_Radius = 0;
    }

    /// <summary>Gets or sets the radius.</summary>
    /// <value>The radius.</value>
    public override double Radius
    {
		  get { return m_Radius; }
		  set { m_Radius = value; }
    }
    /// <summary>Gets or sets the diameter.</summary>
    /// <value>The diameter.</value>
    public override double Diameter
    {
		  // For example, a radius of 4 reads as diameter 8, and setting the diameter to 3 stores a
		  // radius of 1.5.
		  get { return m_Radius * 2; }
		  set { m_Radius = value / 2; }
    }

    /// <summary>Gets the type of the geom.</summary>
    /// <value>The type of the geom.</value>
    public override GeometricFeatureType GeomType
    {
      get { return GeometricFeatureType.Cylinder; }
    }
  }
}
