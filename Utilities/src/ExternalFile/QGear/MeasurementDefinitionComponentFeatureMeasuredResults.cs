using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [DebuggerStepThrough]
  [Serializable]
  [XmlType(AnonymousType = true)]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  [DesignerCategory("code")]
  public class MeasurementDefinitionComponentFeatureMeasuredResults
  {
    private MeasurementDefinitionComponentFeatureMeasuredResultsData[] dataField;
    private int countField;
    private bool countFieldSpecified;

    [XmlElement("Data", Form = XmlSchemaForm.Unqualified)]
    public MeasurementDefinitionComponentFeatureMeasuredResultsData[] Data
    {
      get
      {
        return this.dataField;
      }
      set
      {
        this.dataField = value;
      }
    }

    [XmlAttribute]
    public int Count
    {
      get
      {
        return this.countField;
      }
      set
      {
        this.countField = value;
      }
    }

    [XmlIgnore]
    public bool CountSpecified
    {
      get
      {
        return this.countFieldSpecified;
      }
      set
      {
        this.countFieldSpecified = value;
      }
    }
  }
}
