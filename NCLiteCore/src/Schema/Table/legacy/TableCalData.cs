namespace NCLiteCore.Schema.Table.legacy
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Spheres
    {

        private Sphere sphere_0Field;

        private Sphere sphere_1Field;

        private Sphere sphere_2Field;

        private Sphere sphere_3Field;

        private Sphere sphere_4Field;

        private Sphere sphere_5Field;

        private Sphere sphere_6Field;

        private Sphere sphere_7Field;

        private Sphere sphere_8Field;

        private Sphere sphere_9Field;

        private Sphere sphere_10Field;

        private Sphere sphere_11Field;

        private int numOfSpheresField;

        /// <remarks/>
        public Sphere Sphere_0
        {
            get
            {
                return this.sphere_0Field;
            }
            set
            {
                this.sphere_0Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_1
        {
            get
            {
                return this.sphere_1Field;
            }
            set
            {
                this.sphere_1Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_2
        {
            get
            {
                return this.sphere_2Field;
            }
            set
            {
                this.sphere_2Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_3
        {
            get
            {
                return this.sphere_3Field;
            }
            set
            {
                this.sphere_3Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_4
        {
            get
            {
                return this.sphere_4Field;
            }
            set
            {
                this.sphere_4Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_5
        {
            get
            {
                return this.sphere_5Field;
            }
            set
            {
                this.sphere_5Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_6
        {
            get
            {
                return this.sphere_6Field;
            }
            set
            {
                this.sphere_6Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_7
        {
            get
            {
                return this.sphere_7Field;
            }
            set
            {
                this.sphere_7Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_8
        {
            get
            {
                return this.sphere_8Field;
            }
            set
            {
                this.sphere_8Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_9
        {
            get
            {
                return this.sphere_9Field;
            }
            set
            {
                this.sphere_9Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_10
        {
            get
            {
                return this.sphere_10Field;
            }
            set
            {
                this.sphere_10Field = value;
            }
        }

        /// <remarks/>
        public Sphere Sphere_11
        {
            get
            {
                return this.sphere_11Field;
            }
            set
            {
                this.sphere_11Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumOfSpheres
        {
            get
            {
                return this.numOfSpheresField;
            }
            set
            {
                this.numOfSpheresField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("A", Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Axis
    {

        private Spheres sphereDataField;

        private AxisTable tableField;

        private string calibratedTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Spheres SphereData
        {
            get
            {
                return this.sphereDataField;
            }
            set
            {
                this.sphereDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AxisTable Table
        {
            get
            {
                return this.tableField;
            }
            set
            {
                this.tableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CalibratedTime
        {
            get
            {
                return this.calibratedTimeField;
            }
            set
            {
                this.calibratedTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AxisTable
    {

        private string centerField;

        private string normalField;

        private string isClockwiseField;

        private string actualRadiusField;

        private string nominalPointField;

        private string actualPointField;

        private string nominalNormalField;

        private string actualNormalField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Center
        {
            get
            {
                return this.centerField;
            }
            set
            {
                this.centerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Normal
        {
            get
            {
                return this.normalField;
            }
            set
            {
                this.normalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsClockwise
        {
            get
            {
                return this.isClockwiseField;
            }
            set
            {
                this.isClockwiseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualRadius
        {
            get
            {
                return this.actualRadiusField;
            }
            set
            {
                this.actualRadiusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NominalPoint
        {
            get
            {
                return this.nominalPointField;
            }
            set
            {
                this.nominalPointField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualPoint
        {
            get
            {
                return this.actualPointField;
            }
            set
            {
                this.actualPointField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NominalNormal
        {
            get
            {
                return this.nominalNormalField;
            }
            set
            {
                this.nominalNormalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualNormal
        {
            get
            {
                return this.actualNormalField;
            }
            set
            {
                this.actualNormalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RotaryTable
    {

        private Axis aField;

        private Axis bField;

        private Axis cField;

        private int fileVersionField;

        /// <remarks/>
        public Axis A
        {
            get
            {
                return this.aField;
            }
            set
            {
                this.aField = value;
            }
        }

        /// <remarks/>
        public Axis B
        {
            get
            {
                return this.bField;
            }
            set
            {
                this.bField = value;
            }
        }

        /// <remarks/>
        public Axis C
        {
            get
            {
                return this.cField;
            }
            set
            {
                this.cField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FileVersion
        {
            get
            {
                return this.fileVersionField;
            }
            set
            {
                this.fileVersionField = value;
            }
        }
    }
}
