namespace NCLiteCore.Schema.Probe
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProbeDataTip
    {

        private MachineSpindleType spindleTypeField;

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

        private double calibratedLengthField;

        private string offsetField;

        private string offsetNominalField;

        private ProbeDataTipVectorCompensation vectorCompensationField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double PrimaryAngle
        {
            get
            {
                return this.primaryAngleField;
            }
            set
            {
                this.primaryAngleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double SecondaryAngle
        {
            get
            {
                return this.secondaryAngleField;
            }
            set
            {
                this.secondaryAngleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondaryAngleSpecified
        {
            get
            {
                return this.secondaryAngleFieldSpecified;
            }
            set
            {
                this.secondaryAngleFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CalibrationType CalType
        {
            get
            {
                return this.calTypeField;
            }
            set
            {
                this.calTypeField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UseVectorComp
        {
            get
            {
                return this.useVectorCompField;
            }
            set
            {
                this.useVectorCompField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double AxialError
        {
            get
            {
                return this.axialErrorField;
            }
            set
            {
                this.axialErrorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double RadialError
        {
            get
            {
                return this.radialErrorField;
            }
            set
            {
                this.radialErrorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double TangentialError
        {
            get
            {
                return this.tangentialErrorField;
            }
            set
            {
                this.tangentialErrorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumberOfMeasuredPoints
        {
            get
            {
                return this.numberOfMeasuredPointsField;
            }
            set
            {
                this.numberOfMeasuredPointsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double MeasuredRadius
        {
            get
            {
                return this.measuredRadiusField;
            }
            set
            {
                this.measuredRadiusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double MeasuredLength
        {
            get
            {
                return this.measuredLengthField;
            }
            set
            {
                this.measuredLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double CalibratedLength
        {
            get
            {
                return this.calibratedLengthField;
            }
            set
            {
                this.calibratedLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Offset
        {
            get
            {
                return this.offsetField;
            }
            set
            {
                this.offsetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OffsetNominal
        {
            get
            {
                return this.offsetNominalField;
            }
            set
            {
                this.offsetNominalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProbeDataTipVectorCompensation VectorCompensation
        {
            get
            {
                return this.vectorCompensationField;
            }
            set
            {
                this.vectorCompensationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProbeDataTipVectorCompensationTransform
    {

        private string originField;

        private string xVectorField;

        private string yVectorField;

        private string zVectorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Origin
        {
            get
            {
                return this.originField;
            }
            set
            {
                this.originField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XVector
        {
            get
            {
                return this.xVectorField;
            }
            set
            {
                this.xVectorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YVector
        {
            get
            {
                return this.yVectorField;
            }
            set
            {
                this.yVectorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZVector
        {
            get
            {
                return this.zVectorField;
            }
            set
            {
                this.zVectorField = value;
            }
        }
    }
}
