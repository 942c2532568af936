namespace NCLiteCore.Schema.Probe
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of a probe file (PROBE\*.CAL): the probe definition and one entry per calibrated tip,
    /// as the ProbeData schema lays them out.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProbeData
    {
        private ProbeDataDefinition definitionField;

        private ProbeDataTip[] tipsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProbeDataDefinition Definition
        {
            get { return this.definitionField; }
            set { this.definitionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Tip", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProbeDataTip[] Tips
        {
            get { return this.tipsField; }
            set { this.tipsField = value; }
        }
    }

    /// <summary>
    /// A tip's vector compensation: the frame the errors are measured in and, for each probing
    /// direction, "i j k error" as one string.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProbeDataTipVectorCompensation
    {
        private ProbeDataTipVectorCompensationTransform transformField;

        private string[] vectorErrorsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProbeDataTipVectorCompensationTransform Transform
        {
            get { return this.transformField; }
            set { this.transformField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("VectorError", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] VectorErrors
        {
            get { return this.vectorErrorsField; }
            set { this.vectorErrorsField = value; }
        }
    }
}
