using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [Serializable]
  [DebuggerStepThrough]
  public class MeasurementDefinitionComponentFeatureMeasuredResultsData
  {
    private Point pointField;
    private Vector vectorField;
    private string dataIDField;
    private double tipRadiusField;
    private bool tipRadiusFieldSpecified;

    public Point Point
    {
      get
      {
        return this.pointField;
      }
      set
      {
        this.pointField = value;
      }
    }

    public Vector Vector
    {
      get
      {
        return this.vectorField;
      }
      set
      {
        this.vectorField = value;
      }
    }

    [XmlAttribute]
    public string DataID
    {
      get
      {
        return this.dataIDField;
      }
      set
      {
        this.dataIDField = value;
      }
    }

    [XmlAttribute]
    public double TipRadius
    {
      get
      {
        return this.tipRadiusField;
      }
      set
      {
        this.tipRadiusField = value;
      }
    }

    [XmlIgnore]
    public bool TipRadiusSpecified
    {
      get
      {
        return this.tipRadiusFieldSpecified;
      }
      set
      {
        this.tipRadiusFieldSpecified = value;
      }
    }
  }
}
