namespace NCLiteCore.Schema.Wrist.Legacy30
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class AxisInfo
    {

        private string rotateCenterField;

        private string rotateVectorField;

        private double rotateRadiusField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RotateCenter
        {
            get
            {
                return this.rotateCenterField;
            }
            set
            {
                this.rotateCenterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RotateVector
        {
            get
            {
                return this.rotateVectorField;
            }
            set
            {
                this.rotateVectorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double RotateRadius
        {
            get
            {
                return this.rotateRadiusField;
            }
            set
            {
                this.rotateRadiusField = value;
            }
        }
    }
}
