using System;
using System.Collections.Generic;
using Utilities;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace NCLiteCore.Features
{
  /// <summary>Base class for Features! </summary>
  public abstract class FeatureBase
  {
    /// <summary>Gets the geometric feature type.</summary>
    /// <value>The geometric feature type.</value>
    abstract public GeometricFeatureType GeomType { get; }
    /// <summary>The m_ position</summary>
    protected double[] m_Position = new double[3];
    /// <summary>The m_ normal</summary>
    protected double[] m_Normal = new double[3];
    /// <summary>The m_ axis</summary>
    protected double[] m_Axis = new double[3];
    /// <summary>The m_feature defined</summary>
    protected bool m_featureDefined = false;
    /// <summary>Initializes a new instance of the <see cref="FeatureBase"/> class.</summary>
    /// <param name="pos">The POS.</param>
    /// <param name="nrm">The NRM.</param>
    /// <param name="axs">The AXS.</param>
    public FeatureBase(double[] pos, double[] nrm, double[] axs)
    {
      // Input arrays are copied, not kept, so later changes to the caller's arrays do not reach
      // the feature. Each array may hold at most three elements or CopyTo throws; a shorter one
      // leaves the remaining components at zero.
      pos.CopyTo(m_Position, 0);
      nrm.CopyTo(m_Normal, 0);
      axs.CopyTo(m_Axis, 0);

      // Only the normal and axis go through normalize; the position keeps its raw coordinates.
      NCLiteCore.MathRoutines.NCMath.normalize(3, ref m_Normal);
      NCLiteCore.MathRoutines.NCMath.normalize(3, ref m_Axis);
    }

    /// <summary>Initializes a new instance of the <see cref="FeatureBase"/> class.</summary>
    /// <param name="pos">The POS.</param>
    /// <param name="nrm">The NRM.</param>
    public FeatureBase(double[] pos, double[] nrm)
    {
      pos.CopyTo(m_Position, 0);
      nrm.CopyTo(m_Normal, 0);

      NCLiteCore.MathRoutines.NCMath.normalize(3, ref m_Normal);
    }

    /// <summary>Initializes a new instance of the <see cref="FeatureBase"/> class.</summary>
    /// <param name="pos">The POS.</param>
    public FeatureBase(double[] pos)
    {
      // With no directions given, normal and axis both default to +Z (0, 0, 1).
      pos.CopyTo(m_Position, 0);
      m_Normal[0] = 0;
      m_Normal[1] = 0;
      m_Normal[2] = 1;
      m_Axis[0] = 0;
      m_Axis[1] = 0;
      m_Axis[2] = 1;
    }

    /// <summary>Initializes a new instance of the <see cref="FeatureBase"/> class.</summary>
    public FeatureBase()
    {
      // The parameterless form places the feature at the origin with normal and axis along +Z.
      m_Position[0] = 0;
      m_Position[1] = 0;
      m_Position[2] = 0;
      m_Normal[0] = 0;
      m_Normal[1] = 0;
      m_Normal[2] = 1;
      m_Axis[0] = 0;
      m_Axis[1] = 0;
      m_Axis[2] = 1;
    }


    /// <summary>Gets or sets the position.</summary>
    /// <value>The position.</value>
    public virtual double[] Position
    {
      get
      {
        // Each get returns a fresh copy, so a caller cannot change the stored vector through the
        // returned array.
        double[] ret = new double[3];
        m_Position.CopyTo(ret, 0);
        return ret;
      }
      set
      {
        // The value is copied into the existing three-element storage, so more than three elements
        // throws. Unlike the constructors, the setters do not normalize.
        value.CopyTo(m_Position, 0);
      }
    }

    /// <summary>Gets or sets the normal.</summary>
    /// <value>The normal.</value>
    public virtual double[] Normal
    {
      get
      {
        double[] ret = new double[3];
        m_Normal.CopyTo(ret, 0);
        return ret;
      }
      set
      {
        value.CopyTo(m_Normal, 0);
      }
    }

    /// <summary>Gets or sets the axis.</summary>
    /// <value>The axis.</value>
    public virtual double[] Axis
    {
      get
      {
        double[] ret = new double[3];
        m_Axis.CopyTo(ret, 0);
        return ret;
      }
      set
      {
        value.CopyTo(m_Axis, 0);
      }
    }

    /// <summary>Gets or sets a value indicating whether [feature defined].</summary>
    /// <value><c>true</c> if [feature defined]; otherwise, <c>false</c>.</value>
    public bool FeatureDefined
    {
      get { return m_featureDefined; }
      set { m_featureDefined = value; }
    }

    /// <summary>Gets or sets the radius.</summary>
    /// <value>The radius.</value>
    public virtual double Radius
    {
      // The base returns 0 and ignores writes; subclasses override only the dimensions that apply
      // to their shape.
      get { return 0; }
      set { }
    }

    /// <summary>Gets or sets the diameter.</summary>
    /// <value>The diameter.</value>
    public virtual double Diameter
    {
      get { return 0; }
      set { }
    }

    /// <summary>Gets or sets the width.</summary>
    /// <value>The width.</value>
    public virtual double Width
    {
      get { return 0; }
      set { }
    }
    /// <summary>Gets or sets the angle.</summary>
    /// <value>The angle.</value>
    public virtual double Angle
    {
      get { return 0; }
      set { }
    }
    /// <summary>Gets or sets the height.</summary>
    /// <value>The height.</value>
    public virtual double Height
    {
      get { return 0; }
      set { }
    }
  }
}
