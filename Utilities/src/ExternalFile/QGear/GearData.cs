using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Utilities.ExternalFile.QGear
{
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [Serializable]
  [DebuggerStepThrough]
  [XmlRoot(Namespace = "", IsNullable = false)]
  [GeneratedCode("xsd", "4.0.30319.17929")]
  public class GearData
  {
    private object[] itemsField;

    [XmlElement("Rotary", typeof (Rotary))]
    [XmlElement("MeasurementDefinition", typeof (MeasurementDefinition))]
    [XmlElement("Vector", typeof (Vector))]
    [XmlElement("Point", typeof (Point))]
    public object[] Items
    {
      get
      {
        return this.itemsField;
      }
      set
      {
        this.itemsField = value;
      }
    }
  }
}
