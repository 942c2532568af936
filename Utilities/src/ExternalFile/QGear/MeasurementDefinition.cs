using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [XmlType(AnonymousType = true)]
  [Serializable]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [DebuggerStepThrough]
  [XmlRoot(Namespace = "", IsNullable = false)]
  [DesignerCategory("code")]
  public class MeasurementDefinition
  {
    private MeasurementDefinitionComponent[] componentField;
    private string creatorField;
    private string sourceField;
    private string commentField;
    private string versionField;
    private string qdsNameField;

    [XmlElement("component", Form = XmlSchemaForm.Unqualified)]
    public MeasurementDefinitionComponent[] component
    {
      get
      {
        return this.componentField;
      }
      set
      {
        this.componentField = value;
      }
    }

    [XmlAttribute]
    public string Creator
    {
      get
      {
        return this.creatorField;
      }
      set
      {
        this.creatorField = value;
      }
    }

    [XmlAttribute]
    public string Source
    {
      get
      {
        return this.sourceField;
      }
      set
      {
        this.sourceField = value;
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

    [XmlAttribute]
    public string Version
    {
      get
      {
        return this.versionField;
      }
      set
      {
        this.versionField = value;
      }
    }

    [XmlAttribute]
    public string QdsName
    {
      get
      {
        return this.qdsNameField;
      }
      set
      {
        this.qdsNameField = value;
      }
    }
  }
}
