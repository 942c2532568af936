using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [XmlType(AnonymousType = true)]
  [Serializable]
  [DesignerCategory("code")]
  [DebuggerStepThrough]
  public class MeasurementDefinitionComponentFeature
  {
    private MeasurementDefinitionComponentFeaturePath pathField;
    private MeasurementDefinitionComponentFeatureMeasuredResults measuredResultsField;
    private string nameField;
    private string typeField;
    private string commentField;

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public MeasurementDefinitionComponentFeaturePath Path
    {
      get
      {
        return this.pathField;
      }
      set
      {
        this.pathField = value;
      }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public MeasurementDefinitionComponentFeatureMeasuredResults MeasuredResults
    {
      get
      {
        return this.measuredResultsField;
      }
      set
      {
        this.measuredResultsField = value;
      }
    }

    [XmlAttribute]
    public string Name
    {
      get
      {
        return this.nameField;
      }
      set
      {
        this.nameField = value;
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

    [XmlAttribute]
    public string Comment
    {
      get
      {
        return this.commentField;
      }
      set
      {
        this.commentField = value;
      }
    }
  }
}
