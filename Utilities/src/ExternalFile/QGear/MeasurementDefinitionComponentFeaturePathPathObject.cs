using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [XmlType(AnonymousType = true)]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [DesignerCategory("code")]
  [Serializable]
  [DebuggerStepThrough]
  public class MeasurementDefinitionComponentFeaturePathPathObject
  {
    private Rotary rotaryField;
    private Point pointField;
    private Vector vectorField;
    private string idField;
    private eObjectType objectTypeField;
    private bool objectTypeFieldSpecified;
    private string typeField;

    public Rotary Rotary
    {
      get
      {
        return this.rotaryField;
      }
      set
      {
        this.rotaryField = value;
      }
    }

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
    public string Id
    {
      get
      {
        return this.idField;
      }
      set
      {
        this.idField = value;
      }
    }

    [XmlAttribute]
    public eObjectType ObjectType
    {
      get
      {
        return this.objectTypeField;
      }
      set
      {
        this.objectTypeField = value;
      }
    }

    [XmlIgnore]
    public bool ObjectTypeSpecified
    {
      get
      {
        return this.objectTypeFieldSpecified;
      }
      set
      {
        this.objectTypeFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public string Type
    {
      get
      {
        return this.typeField;
      }
      set
      {
        this.typeField = value;
      }
    }
  }
}
