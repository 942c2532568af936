namespace NCLiteCore.Schema.Wrist.Legacy30
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Settings {

        private SettingsArtifactTool artifactToolField;

        private double feedRateField;

        private double prehitField;

        private double safeHeightField;

        private string usedWorkOffsetField;

        private string positionsField;

        private int pointsPerSphereField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SettingsArtifactTool ArtifactTool {
            get {
                return this.artifactToolField;
            }
            set {
                this.artifactToolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double FeedRate {
            get {
                return this.feedRateField;
            }
            set {
                this.feedRateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Prehit {
            get {
                return this.prehitField;
            }
            set {
                this.prehitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double SafeHeight {
            get {
                return this.safeHeightField;
            }
            set {
                this.safeHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsedWorkOffset {
            get {
                return this.usedWorkOffsetField;
            }
            set {
                this.usedWorkOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Positions {
            get {
                return this.positionsField;
            }
            set {
                this.positionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PointsPerSphere {
            get {
                return this.pointsPerSphereField;
            }
            set {
                this.pointsPerSphereField = value;
            }
        }
    }
}
