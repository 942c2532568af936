using System;

namespace NCLiteCore.Schema.Probe.Legacy30 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProbeDataTip {
        private System.DateTime calibrationTimeField;

        private double primaryAngleField;

        private double secondaryAngleField;

        private bool secondaryAngleFieldSpecified;

        private CalibrationType calTypeField;

        private Settings settingsField;

        private bool useVectorCompField;

        private double formErrorField;

        private double axialErrorField;

        private double radialErrorField;

        private double tangentialErrorField;

        private int numberOfMeasuredPointsField;

        private double measuredRadiusField;

        private double measuredLengthField;

        private string offsetField;

        private ProbeDataTipVectorCompensation vectorCompensationField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime CalibrationTime {
            get {
                return this.calibrationTimeField;
            }
            set {
                this.calibrationTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double PrimaryAngle {
            get {
                return this.primaryAngleField;
            }
            set {
                this.primaryAngleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double SecondaryAngle {
            get {
                return this.secondaryAngleField;
            }
            set {
                this.secondaryAngleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondaryAngleSpecified {
            get {
                return this.secondaryAngleFieldSpecified;
            }
            set {
                this.secondaryAngleFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CalibrationType CalType {
            get {
                return this.calTypeField;
            }
            set {
                this.calTypeField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UseVectorComp {
            get {
                return this.useVectorCompField;
            }
            set {
                this.useVectorCompField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double FormError {
            get {
                return this.formErrorField;
            }
            set {
                this.formErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double AxialError {
            get {
                return this.axialErrorField;
            }
            set {
                this.axialErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double RadialError {
            get {
                return this.radialErrorField;
            }
            set {
                this.radialErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double TangentialError {
            get {
                return this.tangentialErrorField;
            }
            set {
                this.tangentialErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumberOfMeasuredPoints {
            get {
                return this.numberOfMeasuredPointsField;
            }
            set {
                this.numberOfMeasuredPointsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double MeasuredRadius {
            get {
                return this.measuredRadiusField;
            }
            set {
                this.measuredRadiusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double MeasuredLength {
            get {
                return this.measuredLengthField;
            }
            set {
                this.measuredLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProbeDataTipVectorCompensation VectorCompensation {
            get {
                return this.vectorCompensationField;
            }
            set {
                this.vectorCompensationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProbeDataTipVectorCompensationTransform {
        private string originField;

        private string xVectorField;

        private string yVectorField;

        private string zVectorField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XVector {
            get {
                return this.xVectorField;
            }
            set {
                this.xVectorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YVector {
            get {
                return this.yVectorField;
            }
            set {
                this.yVectorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZVector {
            get {
                return this.zVectorField;
            }
            set {
                this.zVectorField = value;
            }
        }
    }

    class ProbeDataUtils {
        public static NCLiteCore.Schema.Probe.ProbeData Migrate(String updatedSchema, ProbeData legacy) {
            // Latest new schema 
            NCLiteCore.Schema.Probe.ProbeData schemaUpdated = new NCLiteCore.Schema.Probe.ProbeData();

            // Migrate definition
            schemaUpdated.Definition = new NCLiteCore.Schema.Probe.ProbeDataDefinition();
            schemaUpdated.Definition.Type = (NCLiteCore.Schema.Probe.ProbeType)legacy.Definition.Type;
            schemaUpdated.Definition.Pocket = legacy.Definition.Pocket;
            schemaUpdated.Definition.Instruction = legacy.Definition.Instruction;
            schemaUpdated.Definition.NominalRadius = legacy.Definition.NominalRadius;
            schemaUpdated.Definition.NominalLength = legacy.Definition.NominalLength;

            // migrate tips
            int tipLength = legacy.Tips.Length;
            schemaUpdated.Tips = new NCLiteCore.Schema.Probe.ProbeDataTip[tipLength];
            for (int i = 0; i < legacy.Tips.Length; ++i) {
                schemaUpdated.Tips[i] = new NCLiteCore.Schema.Probe.ProbeDataTip();
                // default spindle type for the once create probe data is main spindle.
                schemaUpdated.Tips[i].SpindleType = MachineSpindleType.Main;
                schemaUpdated.Tips[i].CalibrationTime = legacy.Tips[i].CalibrationTime;
                schemaUpdated.Tips[i].PrimaryAngle = legacy.Tips[i].PrimaryAngle;
                schemaUpdated.Tips[i].SecondaryAngle = legacy.Tips[i].SecondaryAngle;
                schemaUpdated.Tips[i].SecondaryAngleSpecified = legacy.Tips[i].SecondaryAngleSpecified;
                
                schemaUpdated.Tips[i].CalType = (NCLiteCore.Schema.Probe.CalibrationType)legacy.Tips[i].CalType;
                schemaUpdated.Tips[i].Settings = MigrateSettings(legacy.Tips[i].Settings);
                schemaUpdated.Tips[i].UseVectorComp = legacy.Tips[i].UseVectorComp;
                schemaUpdated.Tips[i].FormError = legacy.Tips[i].FormError;
                schemaUpdated.Tips[i].AxialError = legacy.Tips[i].AxialError;
                schemaUpdated.Tips[i].RadialError = legacy.Tips[i].RadialError;
                schemaUpdated.Tips[i].TangentialError = legacy.Tips[i].TangentialError;
                schemaUpdated.Tips[i].NumberOfMeasuredPoints = legacy.Tips[i].NumberOfMeasuredPoints;
                schemaUpdated.Tips[i].MeasuredRadius = legacy.Tips[i].MeasuredRadius;
                schemaUpdated.Tips[i].MeasuredLength = legacy.Tips[i].MeasuredLength;
                schemaUpdated.Tips[i].Offset = legacy.Tips[i].Offset;
                schemaUpdated.Tips[i].VectorCompensation = MigrateVectorCompensation(legacy.Tips[i].VectorCompensation);
            }

            return schemaUpdated;
        }

        private static NCLiteCore.Schema.Probe.ProbeDataTipVectorCompensation MigrateVectorCompensation(ProbeDataTipVectorCompensation legacyVectorCompensation) {
            NCLiteCore.Schema.Probe.ProbeDataTipVectorCompensation vectorCompensation = new NCLiteCore.Schema.Probe.ProbeDataTipVectorCompensation();
            vectorCompensation.Transform = new NCLiteCore.Schema.Probe.ProbeDataTipVectorCompensationTransform();
            vectorCompensation.Transform.Origin = legacyVectorCompensation.Transform.Origin;
            vectorCompensation.Transform.XVector = legacyVectorCompensation.Transform.XVector;
            vectorCompensation.Transform.YVector = legacyVectorCompensation.Transform.YVector;
            vectorCompensation.Transform.ZVector = legacyVectorCompensation.Transform.ZVector;

            vectorCompensation.VectorErrors = legacyVectorCompensation.VectorErrors;
            return vectorCompensation;
        }

        private static NCLiteCore.Schema.Probe.Settings MigrateSettings(Settings legacySettings) {
            NCLiteCore.Schema.Probe.Settings settings = new NCLiteCore.Schema.Probe.Settings();
            settings.ArtifactTool = new NCLiteCore.Schema.Probe.SettingsArtifactTool();
            settings.ArtifactTool.Center = legacySettings.ArtifactTool.Center;
            settings.ArtifactTool.Radius = legacySettings.ArtifactTool.Radius;
            settings.ArtifactTool.StemVector = legacySettings.ArtifactTool.StemVector;
            settings.ArtifactTool.RotaryABC = legacySettings.ArtifactTool.RotaryABC;
            settings.UsedWorkOffset = legacySettings.UsedWorkOffset;
            settings.FeedRate = legacySettings.FeedRate;
            settings.PreHit = legacySettings.PreHit;
            settings.NumberOfPointsOnEquator = 24;
            return settings;
        }
    }
}
