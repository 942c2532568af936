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
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [DesignerCategory("code")]
  [Serializable]
  public class Rotary
  {
    private double aField;
    private bool aFieldSpecified;
    private double bField;
    private bool bFieldSpecified;
    private double cField;
    private bool cFieldSpecified;

    [XmlAttribute]
    public double A
    {
      get
      {
        return this.aField;
      }
      set
      {
        this.aField = value;
      }
    }

    [XmlIgnore]
    public bool ASpecified
    {
      get
      {
        return this.aFieldSpecified;
      }
      set
      {
        this.aFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double B
    {
      get
      {
        return this.bField;
      }
      set
      {
        this.bField = value;
      }
    }

    [XmlIgnore]
    public bool BSpecified
    {
      get
      {
        return this.bFieldSpecified;
      }
      set
      {
        this.bFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double C
    {
      get
      {
        return this.cField;
      }
      set
      {
        this.cField = value;
      }
    }

    [XmlIgnore]
    public bool CSpecified
    {
      get
      {
        return this.cFieldSpecified;
      }
      set
      {
        this.cFieldSpecified = value;
      }
    }
  }
}
