using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [Serializable]
  public class MeasurementDefinitionComponentFeaturePath
  {
    private MeasurementDefinitionComponentFeaturePathPathObject[] pathObjectField;
    private int numberOfObjectsField;
    private bool numberOfObjectsFieldSpecified;
    private double prehitField;
    private bool prehitFieldSpecified;
    private double searchField;
    private bool searchFieldSpecified;
    private double retractField;
    private bool retractFieldSpecified;

    [XmlElement("PathObject", Form = XmlSchemaForm.Unqualified)]
    public MeasurementDefinitionComponentFeaturePathPathObject[] PathObject
    {
      get
      {
        return this.pathObjectField;
      }
      set
      {
        this.pathObjectField = value;
      }
    }

    [XmlAttribute]
    public int NumberOfObjects
    {
      get
      {
        return this.numberOfObjectsField;
      }
      set
      {
        this.numberOfObjectsField = value;
      }
    }

    [XmlIgnore]
    public bool NumberOfObjectsSpecified
    {
      get
      {
        return this.numberOfObjectsFieldSpecified;
      }
      set
      {
        this.numberOfObjectsFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double Prehit
    {
      get
      {
        return this.prehitField;
      }
      set
      {
        this.prehitField = value;
      }
    }

    [XmlIgnore]
    public bool PrehitSpecified
    {
      get
      {
        return this.prehitFieldSpecified;
      }
      set
      {
        this.prehitFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double Search
    {
      get
      {
        return this.searchField;
      }
      set
      {
        this.searchField = value;
      }
    }

    [XmlIgnore]
    public bool SearchSpecified
    {
      get
      {
        return this.searchFieldSpecified;
      }
      set
      {
        this.searchFieldSpecified = value;
      }
    }

    [XmlAttribute]
    public double Retract
    {
      get
      {
        return this.retractField;
      }
      set
      {
        this.retractField = value;
      }
    }

    [XmlIgnore]
    public bool RetractSpecified
    {
      get
      {
        return this.retractFieldSpecified;
      }
      set
      {
        this.retractFieldSpecified = value;
      }
    }
  }
}
