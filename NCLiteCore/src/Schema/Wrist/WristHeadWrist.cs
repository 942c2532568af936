namespace NCLiteCore.Schema.Wrist {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class WristHeadWrist {
        
        private MachineSpindleType spindleTypeField;
        private MachineAxesType axisIDField;
        private System.DateTime calibrationTimeField;
        private Settings settingsField;
        private WristHeadWristReporting reportingField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MachineSpindleType SpindleType {
            get {
                return this.spindleTypeField;
            }
            set {
                this.spindleTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MachineAxesType AxisID {
            get {
                return this.axisIDField;
            }
            set {
                this.axisIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime CalibrationTime {
            get {
                return this.calibrationTimeField;
            }
            set {
                this.calibrationTimeField = value;
            }
        }
        
        public Settings Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WristHeadWristReporting Reporting {
            get {
                return this.reportingField;
            }
            set {
                this.reportingField = value;
            }
        }
    }
}
