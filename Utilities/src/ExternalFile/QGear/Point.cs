using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [XmlType(AnonymousType = true)]
  [DesignerCategory("code")]
  [Serializable]
  [DebuggerStepThrough]
  [XmlRoot(Namespace = "", IsNullable = false)]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  public class Point
  {
    private double xField;
    private bool xFieldSpecified;
    private double yField;
    private bool yFieldSpecified;
    private double zField;
    private bool zFieldSpecified;

    [XmlAttribute]
    public double X
    {
      get
      {
        return this.xField;
      }
      set
      {
        this.xField = value;
      }
    }

    [XmlIgnore]
    public bool XSpecified
    {
      get
      {
        return this.xFieldSpecified;
      }
      set
      {
        this.xFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double Y
    {
      get
      {
        return this.yField;
      }
      set
      {
        this.yField = value;
      }
    }

    [XmlIgnore]
    public bool YSpecified
    {
      get
      {
        return this.yFieldSpecified;
      }
      set
      {
        this.yFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double Z
    {
      get
      {
        return this.zField;
      }
      set
      {
        this.zField = value;
      }
    }

    [XmlIgnore]
    public bool ZSpecified
    {
      get
      {
        return this.zFieldSpecified;
      }
      set
      {
        this.zFieldSpecified = value;
      }
    }
  }
}
