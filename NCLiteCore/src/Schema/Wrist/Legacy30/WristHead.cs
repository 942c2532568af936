namespace NCLiteCore.Schema.Wrist.Legacy30
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class WristHead
    {

        private MachineAxesType axisIDField;

        private System.DateTime calibrationTimeField;

        private Settings settingsField;

        private WristHeadReporting reportingField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MachineAxesType AxisID
        {
            get
            {
                return this.axisIDField;
            }
            set
            {
                this.axisIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime CalibrationTime
        {
            get
            {
                return this.calibrationTimeField;
            }
            set
            {
                this.calibrationTimeField = value;
            }
        }

        public Settings Settings
        {
            get
            {
                return this.settingsField;
            }
            set
            {
                this.settingsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WristHeadReporting Reporting
        {
            get
            {
                return this.reportingField;
            }
            set
            {
                this.reportingField = value;
            }
        }
    }
}
