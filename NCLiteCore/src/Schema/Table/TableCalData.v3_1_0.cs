using System;

using System.Xml.Serialization;



namespace NCLiteCore.Schema.Table
{
    using SysDiagnosticDebugger = System.Diagnostics.DebuggerStepThroughAttribute;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class AxisInfo
    {

        private string rotateCenterField;

        private string rotateVectorField;

        private double rotateRadiusField;

        private string circleCenterField;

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CircleCenter
        {
            get
            {
                return this.circleCenterField;
            }
            set
            {
                this.circleCenterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Sphere
    {

        private double angleField;

        private string centerField;

        private double radiusField;

        private double formErrorField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Angle
        {
            get
            {
                return this.angleField;
            }
            set
            {
                this.angleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Radius
        {
            get
            {
                return this.radiusField;
            }
            set
            {
                this.radiusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double FormError
        {
            get
            {
                return this.formErrorField;
            }
            set
            {
                this.formErrorField = value;
            }
        }
    }



    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Settings
    {

        private SettingsArtifactTool artifactToolField;

        private double feedRateField;

        private double prehitField;

        private double safeHeightField;

        private string usedWorkOffsetField;

        private string positionsField;

        private int pointsPerSphereField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsArtifactTool ArtifactTool
        {
            get
            {
                return this.artifactToolField;
            }
            set
            {
                this.artifactToolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double FeedRate
        {
            get
            {
                return this.feedRateField;
            }
            set
            {
                this.feedRateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Prehit
        {
            get
            {
                return this.prehitField;
            }
            set
            {
                this.prehitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double SafeHeight
        {
            get
            {
                return this.safeHeightField;
            }
            set
            {
                this.safeHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsedWorkOffset
        {
            get
            {
                return this.usedWorkOffsetField;
            }
            set
            {
                this.usedWorkOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Positions
        {
            get
            {
                return this.positionsField;
            }
            set
            {
                this.positionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PointsPerSphere
        {
            get
            {
                return this.pointsPerSphereField;
            }
            set
            {
                this.pointsPerSphereField = value;
            }
        }
    }



    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SettingsArtifactTool
    {

        private string centerField;

        private string stemVectorField;

        private double radiusField;

        private string rotaryABCField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StemVector
        {
            get
            {
                return this.stemVectorField;
            }
            set
            {
                this.stemVectorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Radius
        {
            get
            {
                return this.radiusField;
            }
            set
            {
                this.radiusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RotaryABC
        {
            get
            {
                return this.rotaryABCField;
            }
            set
            {
                this.rotaryABCField = value;
            }
        }
    }




    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RotaryTables
    {

        private RotaryTablesRotaryTable[] rotaryTableField;

        [System.Xml.Serialization.XmlElementAttribute("RotaryTable", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RotaryTablesRotaryTable[] RotaryTable
        {
            get
            {
                return this.rotaryTableField;
            }
            set
            {
                this.rotaryTableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RotaryTablesRotaryTable
    {

        private MachineSpindleType spindleTypeField;

        private bool spindleTypeFieldSpecified;

        private MachineAxesType axisIDField;

        private System.DateTime calibrationTimeField;

        private Settings settingsField;

        private RotaryTablesRotaryTableReporting reportingField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MachineSpindleType SpindleType
        {
            get
            {
                return this.spindleTypeField;
            }
            set
            {
                this.spindleTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpindleTypeSpecified
        {
            get
            {
                return this.spindleTypeFieldSpecified;
            }
            set
            {
                this.spindleTypeFieldSpecified = value;
            }
        }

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
        public RotaryTablesRotaryTableReporting Reporting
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




    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RotaryTablesRotaryTableReporting
    {

        private AxisInfo axisInfoField;

        private Sphere[] spheresField;

        public AxisInfo AxisInfo
        {
            get
            {
                return this.axisInfoField;
            }
            set
            {
                this.axisInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Sphere", IsNullable = false)]
        public Sphere[] Spheres
        {
            get
            {
                return this.spheresField;
            }
            set
            {
                this.spheresField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [SysDiagnosticDebugger()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class TableXSDFormat
    {

        private RotaryTables itemField;

        [System.Xml.Serialization.XmlElementAttribute("RotaryTables")]
        public RotaryTables Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
