using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [XmlType(AnonymousType = true)]
  [XmlRoot(Namespace = "", IsNullable = false)]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [Serializable]
  public class Vector
  {
    private double iField;
    private bool iFieldSpecified;
    private double jField;
    private bool jFieldSpecified;
    private double kField;
    private bool kFieldSpecified;

    [XmlAttribute]
    public double I
    {
      get
      {
        return this.iField;
      }
      set
      {
        this.iField = value;
      }
    }

    [XmlIgnore]
    public bool ISpecified
    {
      get
      {
        return this.iFieldSpecified;
      }
      set
      {
        this.iFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double J
    {
      get
      {
        return this.jField;
      }
      set
      {
        this.jField = value;
      }
    }

    [XmlIgnore]
    public bool JSpecified
    {
      get
      {
        return this.jFieldSpecified;
      }
      set
      {
        this.jFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double K
    {
      get
      {
        return this.kField;
      }
      set
      {
        this.kField = value;
      }
    }

    [XmlIgnore]
    public bool KSpecified
    {
      get
      {
        return this.kFieldSpecified;
      }
      set
      {
        this.kFieldSpecified = value;
      }
    }
  }
}
