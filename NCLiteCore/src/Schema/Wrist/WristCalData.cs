using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

using Utility.NC.Metrology;
using GlobalResource;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Schema.Wrist
{
    public class WristCalData
    {
        //Create a default wrist data object.
        //pathToXsd is the full path to the file
        public static WristHeadWrist Create(string pathToXsd)
        {
            WristHead head = LoadDefault(pathToXsd);
            return head.Wrist[0];
        }

        //Create a "raw" default structure.
        public static WristHead LoadDefault(string pathToXsd)
        {
            MemoryStream wristDataStream = new MemoryStream(StringRes.DEFAULT_MACHINE_WRIST_CAL_DATA);

            XMLUtilities.Validate(wristDataStream, pathToXsd);

            XmlSerializer wristSerializer = new XmlSerializer(typeof(WristHead));
            WristHead w = (WristHead)wristSerializer.Deserialize(wristDataStream);
            wristDataStream.Close();
            return w;
        }

        public static MachineAxesEnum Convert( Schema.Wrist.MachineAxesType type )
        {
            return (MachineAxesEnum) System.Enum.Parse(typeof(MachineAxesEnum), type.ToString());
        }

        public static Schema.Wrist.MachineAxesType Convert( MachineAxesEnum type )
        {
            return (Schema.Wrist.MachineAxesType)System.Enum.Parse(typeof(Schema.Wrist.MachineAxesType), type.ToString());
        }
    }

    public class CalibrationSettings
	{
        private WristHeadWrist m_wristData = null;

        public CalibrationSettings() { }
        public CalibrationSettings(WristHeadWrist wrist)
        {
            m_wristData = wrist;
        }

        public Double[] ArtifactCenter
        {
            get { return DataParseUtil.ToPCDPoint(m_wristData.Settings.ArtifactTool.Center); }
            set { m_wristData.Settings.ArtifactTool.Center = DataParseUtil.ToXSDPoint(value); }
        }

        public Double[] StemVector
        {
            get { return DataParseUtil.ToPCDPoint(m_wristData.Settings.ArtifactTool.StemVector); }
            set { m_wristData.Settings.ArtifactTool.StemVector = DataParseUtil.ToXSDPoint(value); }
        }

        public Double ArtifactRadius
        {
            get { return m_wristData.Settings.ArtifactTool.Radius; }
            set { m_wristData.Settings.ArtifactTool.Radius = value; }
        }

        public Double[] RotaryABC
        {
            get { return DataParseUtil.ToPCDPoint(m_wristData.Settings.ArtifactTool.RotaryABC); }
            set { m_wristData.Settings.ArtifactTool.RotaryABC = DataParseUtil.ToXSDPoint(value); }
        }


        public Double FeedRate
        {
            get { return m_wristData.Settings.FeedRate; }
            set { m_wristData.Settings.FeedRate = value; }
        }

        public Double Prehit
        {
            get { return m_wristData.Settings.Prehit; }
            set { m_wristData.Settings.Prehit = value; }
        }

        public Double SafeHeight
        {
            get { return m_wristData.Settings.SafeHeight; }
            set { m_wristData.Settings.SafeHeight = value; }
        }

        public string UsedWorkOffset
        {
            get { return m_wristData.Settings.UsedWorkOffset; }
            set { m_wristData.Settings.UsedWorkOffset = value; }
        }

        public Double[] Positions
        {
            get 
            {
                return DataParseUtil.ToPCDArray(m_wristData.Settings.Positions);
            }
            set
            {
                m_wristData.Settings.Positions = DataParseUtil.ToXSDArray(value);
            }
        }

        public int PointsPerSphere
        {
            get { return m_wristData.Settings.PointsPerSphere; }
            set { m_wristData.Settings.PointsPerSphere = value; }
        }
    }
 
    //---------------------------------------------------
    // CALIBRATION RESULTS SUMMARY
    public class CalibrationResults
    {
        private WristHeadWrist m_wristData = null;

        public CalibrationResults() { }
        public CalibrationResults(WristHeadWrist wrist)
        {
            m_wristData = wrist;
        }

        public Double[] RotateCenter
        {
            get { return DataParseUtil.ToPCDPoint(m_wristData.Reporting.AxisInfo.RotateCenter); }
            set { m_wristData.Reporting.AxisInfo.RotateCenter = DataParseUtil.ToXSDPoint(value); }
        }

        public Double[] RotateVector
        {
            get { return DataParseUtil.ToPCDPoint(m_wristData.Reporting.AxisInfo.RotateVector); }
            set { m_wristData.Reporting.AxisInfo.RotateVector = DataParseUtil.ToXSDPoint(value); }
        }

        public Double RotateRadius
        {
            get { return m_wristData.Reporting.AxisInfo.RotateRadius; }
            set { m_wristData.Reporting.AxisInfo.RotateRadius = value; }
        }
    }

	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class AxisInfo
	{
    // string!
		private string rotateCenterField;
    // string!
    private string rotateVectorField;
		private double rotateRadiusField;


		/// <remarks/>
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

		/// <remarks/>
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


    /// <remarks/>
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

	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Settings
	{
		private SettingsArtifactTool artifactToolField;
		private double feedRateField;
		private double prehitField;
		private double safeHeightField;
		private string usedWorkOffsetField;
    private string positionsField;

    private int pointsPerSphereField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public SettingsArtifactTool ArtifactTool {
			get {
				return this.artifactToolField;
			}
			set {
				this.artifactToolField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double FeedRate {
			get {
				return this.feedRateField;
			}
			set {
				this.feedRateField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double Prehit {
			get {
				return this.prehitField;
			}
			set {
				this.prehitField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double SafeHeight {
			get {
				return this.safeHeightField;
			}
			set {
				this.safeHeightField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string UsedWorkOffset {
			get {
				return this.usedWorkOffsetField;
			}
			set {
				this.usedWorkOffsetField = value;
			}
		}

    /// <remarks/>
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

    /// <remarks/>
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

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class SettingsArtifactTool {
		
		private string centerField;
    private string stemVectorField;
		private double radiusField;
    private string rotaryABCField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Center {
			get {
				return this.centerField;
			}
			set {
				this.centerField = value;
			}
		}

    /// <remarks/>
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

    /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double Radius {
			get {
				return this.radiusField;
			}
			set {
				this.radiusField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RotaryABC {
			get {
				return this.rotaryABCField;
			}
			set {
				this.rotaryABCField = value;
			}
		}
	}

	/// <remarks/>
  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  public class WristHead
  {
    private WristHeadWrist[] wristField = null;

		/// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Wrist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public WristHeadWrist[] Wrist
    {
      get
      {
        return this.wristField;
      }
      set
      {
        this.wristField = value;
      }
    }
  }
}
