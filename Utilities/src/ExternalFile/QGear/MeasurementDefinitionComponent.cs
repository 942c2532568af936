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
  public class MeasurementDefinitionComponent
  {
    private MeasurementDefinitionComponentFeature[] featuresField;
    private string nameField;
    private GearType typeField;
    private bool typeFieldSpecified;

    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("Feature", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
    public MeasurementDefinitionComponentFeature[] Features
    {
      get
      {
        return this.featuresField;
      }
      set
      {
        this.featuresField = value;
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
    public GearType Type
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

    [XmlIgnore]
    public bool TypeSpecified
    {
      get
      {
        return this.typeFieldSpecified;
      }
      set
      {
        this.typeFieldSpecified = value;
      }
    }
  }
}
