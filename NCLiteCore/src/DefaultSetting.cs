/*
 * Keeps per-user default hardware and calibration settings in a single XML file, and reads them
 * back. The file holds a DefaultSettings root with a Settings element (FileVersion,
 * ManualPointsMode, ActiveSpindle) and ProbeSetting elements, one per spindle type. Each
 * ProbeSetting holds a probe file name and a CalibrationSettings subtree whose child is named
 * after the calibration type. Every load or save first calls ReadDefaultRoot to parse the whole
 * file. Saves rebuild the root with CreateDefaultRoot when the file is missing or older than
 * m_fileVersion, then change the in-memory document and rewrite the whole file with
 * SaveXmlDocToFile. The spindle in use comes from GlobalManager.SaveSpindleType, and
 * ReadDefaultProbe picks its ProbeSetting element.
 */
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Kinematics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Utilities;
namespace NCLiteCore
{    
    /// <summary>
    /// This class was created to save and load default hardware setting in NC Gage.
    /// </summary>
    public class DefaultSetting
    {
        /// <summary>
        /// Built once when the instance is created from the local user path and the file name
        /// constant. Every read, write and delete in the class uses this path, except
        /// LoadDefaultSpindle, which builds the same path again.
        /// </summary>
        private string m_fileFullName = Utilities.NCGUtility.LocalUserPath + ConstantDef.PCD_DEFAULT_SETTING_FILE_NAME;
        /// <summary>
        /// Format version written into new files. Save paths rebuild any file whose FileVersion is
        /// below this, and loads use the stored version to skip elements older formats lack.
        /// </summary>
        private int m_fileVersion = 6;
        /// <summary>
        /// Last Manual Points Mode
        /// </summary>
        private bool m_ManualPointsMode = false;
        /// <summary>
        /// Last Used Probe File Name
        /// </summary>
        public string LastUsedProbeFileName
        {
            // Holds the value read by LoadProbeFileInfo and written by SaveDefaultProbe and
            // SaveDefaultSpindle.
            get { return m_lastProbefileName; }
            set { m_lastProbefileName = value; }
        }
        private string m_lastProbefileName = "";

        /// <summary>
        /// Last Manual Points Mode
        /// </summary>
        public bool LastManualPointsMode
        {
            get { return m_ManualPointsMode; }
            set { m_ManualPointsMode = value; }
        }
        /// <summary>
        /// Calibration centerLocation
        /// </summary>
        private double[] m_centerLocation = new double[3];
        /// <summary>
        /// Calibration prehit distance
        /// </summary>
        public double PrehitDistance
        {
            get { return m_prehitDistance; }
            set { m_prehitDistance = value; }
        }
        /// <summary>
        /// Calibration feed rate
        /// </summary>
        public double FeedRate
        {
            get { return m_feedRate; }
            set { m_feedRate = value; }
        }
        /// <summary>
        /// Calibration Ball Center. 
        /// </summary>
        public double[] ArtifactCenter
        {
            // Returns the live three-element array, so changing an element changes this object's
            // state. The setter copies into that array instead of replacing it: a null value
            // throws, a longer array throws, and a shorter one leaves the later elements as they
            // were.
            get { return m_centerLocation; }
            set { value.CopyTo(m_centerLocation, 0); }
        }
        /// <summary>
        /// Calibration abcAngles
        /// </summary>
        private double[] m_abcAngles = new double[3];

        /// <summary>
        /// Calibration abcAngles
        /// </summary>
        public double[] ABCAngles
        {
            // Same copy-in setter and live getter as ArtifactCenter, with room for three values.
            get { return m_abcAngles; }
            set { value.CopyTo(m_abcAngles, 0); }
        }
        /// <summary>
        /// Calibration ballDiameter
        /// </summary>
        private double m_diam = 0.0;
        /// <summary>
        /// Calibration ballDiameter
        /// </summary>
        public double ArtifactDiameter
        {
            get { return m_diam; }
            set { m_diam = value; }
        }
        /// <summary>
        /// Calibration work offset name
        /// </summary>
        private string m_wkoName = string.Empty;

        /// <summary>
        /// Calibration work offset name
        /// </summary>
        public string WorkOffsetName
        {
            get { return m_wkoName; }
            set { m_wkoName = value; }
        }
        #region B-Axis
        private double m_feedRate = 0.0;
        private double m_prehitDistance = 0.0;
        private MachineAxesEnum m_axId = MachineAxesEnum.MachineAxesEnum_Default;
        /// <summary>
        /// Calibration axId
        /// </summary>
        public MachineAxesEnum AxisID
        {
            get { return m_axId; }
            set { m_axId = value; }
        }
        /// <summary>
        /// Calibration m_artifactVector
        /// </summary>
        private double[] m_artifactVector = new double[3];

        /// <summary>
        /// Calibration m_artifactVector
        /// </summary>
        public double[] ArtifactVector
        {
            // Same copy-in setter and live getter as ArtifactCenter. In the file it is stored as
            // ArtifactVector for the Axis and Artifact calibration types.
            get { return m_artifactVector; }
            set { value.CopyTo(m_artifactVector, 0); }
        }
        /// <summary>
        /// Calibration tableAngle.
        /// </summary>
        private double m_tableAngle = 0.0;

        /// <summary>
        /// Calibration tableAngle.
        /// </summary>
        public double TableAngle
        {
            get { return m_tableAngle; }
            set { m_tableAngle = value; }
        }
        /// <summary>
        /// Calibration SafeHeight
        /// </summary>
        private double m_safeHeight = 0.0;

        /// <summary>
        /// Calibration SafeHeight
        /// </summary>
        public double SafeHeight
        {
            get { return m_safeHeight; }
            set { m_safeHeight = value; }
        }
        /// <summary>
        /// Calibration angleList
        /// </summary>
        private List<double> m_angleList = new List<double>();

        /// <summary>
        /// Calibration angleList
        /// </summary>
        public List<double> AngleList
        {
            get { return m_angleList; }
            set
            {
                // The setter keeps the same list instance and refills it with the items of value.
                // A null value throws on value.Count after the list has already been cleared.
                m_angleList.Clear();
                if (value.Count > 0)
                {
                    foreach (double d in value)
                        m_angleList.Add(d);
                }
            }
        }
        /// <summary>
        /// Calibration numPointsPerSphere
        /// </summary>
        private int m_numPointsPerSphere = 0;

        /// <summary>
        /// Calibration numPointsPerSphere
        /// </summary>
        public int NumberOfPointsPerSphere
        {
            get { return m_numPointsPerSphere; }
            set { m_numPointsPerSphere = value; }
        }
        #endregion

        #region C-Axis
        /// <summary>
        /// Calibration upperAngle
        /// </summary>
        private double m_upperAngle = 0.0;
        /// <summary>
        /// Calibration lowerAngle
        /// </summary>
        private double m_lowerAngle = 0.0;
        /// <summary>
        /// Calibration m_numberOfPositions
        /// </summary>
        private int m_numberOfPositions = 1;

        /// <summary>
        /// Calibration upperAngle
        /// </summary>
        public double UpperAngle
        {
            get { return m_upperAngle; }
            set { m_upperAngle = value; }
        }
        /// <summary>
        /// Calibration lowerAngle
        /// </summary>
        public double LowerAngle
        {
            get { return m_lowerAngle; }
            set { m_lowerAngle = value; }
        }
        /// <summary>
        /// Calibration numberOfPositions
        /// </summary>
        public int NumberOfPositions
        {
            get { return m_numberOfPositions; }
            set { m_numberOfPositions = value; }
        }
        /// <summary>
        /// Calibration m_startAngle
        /// </summary>
        private double m_startAngle = 0.0;
        /// <summary>
        /// Calibration m_endAngle
        /// </summary>
        private double m_endAngle = 0.0;
        /// <summary>
        /// Calibration calTableCenter
        /// </summary>
        private double[] m_calTableCenter = new double[3];

        /// <summary>
        /// Calibration m_startAngle
        /// </summary>
        public double StartAngle
        {
            get { return m_startAngle; }
            set { m_startAngle = value; }
        }
        /// <summary>
        /// Calibration m_endAngle
        /// </summary>
        public double EndAngle
        {
            get { return m_endAngle; }
            set { m_endAngle = value; }
        }
        /// <summary>
        /// Calibration calTableCenter
        /// </summary>
        public double[] CalTableCenter
        {
            // Copy-in setter like ArtifactCenter. Only the Axis calibration type saves and loads
            // it, as TableCenter.
            get { return m_calTableCenter; }
            set { value.CopyTo(m_calTableCenter, 0); }
        }
        /// <summary>
        /// Calibration calTableVector
        /// </summary>
        private double[] m_calTableVector = new double[3];

        /// <summary>
        /// Calibration calTableVector
        /// </summary>
        public double[] CalTableVector
        {
            // Copy-in setter like ArtifactCenter. Only the Axis calibration type saves and loads
            // it, as TableVector.
            get { return m_calTableVector; }
            set { value.CopyTo(m_calTableVector, 0); }
        }
        #endregion
        /// <summary>
        /// Calibration time
        /// </summary>
        private DateTime m_calTime = DefaultValues.DateTime_InitCalibration;

        /// <summary>
        /// Calibration time
        /// </summary>
        public DateTime CalibratedTime
        {
            // Starts at DefaultValues.DateTime_InitCalibration. Only the Axis calibration type
            // reads and writes it, as CalibratedTime.
            get { return m_calTime; }
            set { m_calTime = value; }
        }

        /// <summary>
        /// The default constructor
        /// </summary>
        public DefaultSetting()
        {
        }

        /// <summary>
        /// Writes the whole document to m_fileFullName. FileMode.Create truncates any existing
        /// file, so the document must already hold every section to be kept.
        /// </summary>
        private void SaveXmlDocToFile(XmlDocument xmlDoc)
        {
            // FileShare.ReadWrite lets other handles keep reading or writing the file while it is
            // rewritten.
            using (FileStream fileStream = new FileStream(m_fileFullName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                xmlDoc.Save(fileStream);
            }
        }

        /// <summary>
        /// Builds a fresh in-memory document holding only the declaration, a comment, the
        /// DefaultSettings root and a Settings child with the current FileVersion. Nothing is
        /// written to disk here, so callers must add their data and then call SaveXmlDocToFile. It
        /// always returns true. It has no ProbeSetting elements, so anything ReadDefaultProbe looks
        /// for in it will not be found.
        /// </summary>
        private bool CreateDefaultRoot(out XmlDocument xmlDoc, out XmlElement rootElem)
        {
            xmlDoc = new XmlDocument();
            // Whitespace nodes are kept, so a document that is loaded and saved again keeps its
            // layout.
            xmlDoc.PreserveWhitespace = true;
            XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
            xmlDoc.AppendChild(xmlDec);
            XmlComment xmlComment = xmlDoc.CreateComment("NC Gage Default Data.");
            xmlDoc.AppendChild(xmlComment);
            // The root records the full file path in a Name attribute. ReadDefaultRoot later looks
            // the root up by its element name only.
            rootElem = xmlDoc.CreateElement("DefaultSettings");
            XMLUtilities.AddAttribute(xmlDoc, rootElem, "Name", this.m_fileFullName, true);
            xmlDoc.AppendChild(rootElem);
            XmlElement settingElement = XMLUtilities.CreateElement(xmlDoc, rootElem, "Settings");
            // The version lives on Settings, not on the root, and ReadDefaultRoot reads it back
            // from there.
            XMLUtilities.AddAttribute(xmlDoc, settingElement, "FileVersion", this.m_fileVersion, true);
            return true;
        }

        /// <summary>
        /// Parses the whole file and returns its document, its DefaultSettings root and the
        /// FileVersion from Settings. It returns false, leaving the outputs null and 0, when the
        /// file does not exist.
        /// </summary>
        public bool ReadDefaultRoot(out XmlDocument xmlDoc, out XmlElement rootElem, out int verNumber)
        {
            xmlDoc = null;
            rootElem = null;
            verNumber = 0;

            try
            {
                // A missing file is the normal first-run case and is not logged.
                if (!File.Exists(this.m_fileFullName))
                {
                    return false;
                }

                using (FileStream fileStream = new FileStream(this.m_fileFullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    xmlDoc = new XmlDocument();
                    // A null resolver stops external DTDs or entities from being fetched while the
                    // file is parsed.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(fileStream);
                }
                rootElem = XMLUtilities.GetRootElement(xmlDoc, "DefaultSettings");
                XmlElement settingElement = XMLUtilities.GetElement(xmlDoc, rootElem, "Settings");
                XMLUtilities.GetAttribute(xmlDoc, settingElement, "FileVersion", out verNumber);
                // True only when the DefaultSettings root was found, so callers can use rootElem
                // without a null check.
                return rootElem != null;
            }
            catch (Exception e)
            {
                // Any parse or access failure is logged and the settings file is deleted. The next
                // save then starts from CreateDefaultRoot instead of failing again on the same
                // file.
                Bugout.CreateException(e);
                File.Delete(m_fileFullName);
                return false;
            }
        }
        #region Calibration.
        /// <summary>
        /// Load calibration value from XMLdoc file.
        /// </summary>
        public bool LoadCalDefault(CalType type)
        {
            // Fills this object's fields from the stored calibration of the given type for the
            // current spindle. It returns false if the file is missing, unreadable or older than
            // version 2, or if the type element or axis element is absent. CalType.None succeeds
            // after the root check and loads nothing. Fields are overwritten one at a time, so an
            // exception partway through is caught and returns false with some fields already
            // changed.
            try
            {
                bool isRead = false;
                // Load and save both run inside this scope, so values are read in the same culture
                // context they were written in.
                using (new InvariantCultureContext())
                {
                    XmlDocument xmlDoc = null;
                    XmlElement rootElem = null;
                    int version = 0;
                    isRead = ReadDefaultRoot(out xmlDoc, out rootElem, out version);
                    if (!isRead || version < 2) return false;
                    // The CalibrationSettings search below runs only for a real calibration type.
                    if (type != CalType.None)
                    {
                        XmlElement settingElement = null;
                        XmlElement spindleElement;
                        // Newer files keep calibration under the ProbeSetting for the current
                        // spindle, as written by SaveCalDefault.
                        if (ReadDefaultProbe(NCLiteCore.Core.GlobalManager.SaveSpindleType, xmlDoc, out spindleElement))
                        {
                            settingElement = XMLUtilities.GetElement(xmlDoc, spindleElement, "CalibrationSettings");
                        }
                        else
                        {
                            // Fallback to a CalibrationSettings element directly under the root.
                            // This is the older layout that SaveDefaultSpindle moves under a
                            // ProbeSetting when it upgrades a version-5 file.
                            settingElement = XMLUtilities.GetElement(xmlDoc, rootElem, "CalibrationSettings");
                        }
                        if (settingElement == null) return false;
                        // The child element is named by the enum text, for example a Ball element
                        // for CalType.Ball. The same naming is used when saving.
                        XmlElement typeElem = XMLUtilities.GetElement(xmlDoc, settingElement, type.ToString());
                        if (typeElem != null)
                        {
                            switch (type)
                            {
                                case CalType.Ring:
                                case CalType.Ball:
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Center", "Value", ref m_centerLocation);
                                    // ABC is read only from version 5 onward. Older files keep
                                    // whatever m_abcAngles held before the call.
                                    if (version > 4) XMLUtilities.GetElementValue(xmlDoc, typeElem, "ABC", "Value", ref m_abcAngles);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Diameter", "Value", out m_diam);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "WorkOffset", "Value", out m_wkoName);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "FeedRate", "Value", out m_feedRate);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Prehit", "Value", out m_prehitDistance);
                                    isRead = true;
                                    break;
                                case CalType.Axis:
                                    // When an axis is set, its data sits one level deeper, in an
                                    // element named after the axis. With the default axis, values
                                    // are read straight from the Axis element, whereas
                                    // SaveCalDefault writes nothing in that case.
                                    if (this.m_axId != MachineAxesEnum.MachineAxesEnum_Default)
                                    {
                                        typeElem = XMLUtilities.GetElement(xmlDoc, typeElem, this.m_axId.ToString());
                                        if (typeElem == null) return false;
                                    }
                                    // Element names here must match those in the Axis branch of
                                    // SaveCalDefault. The table angle is stored as RotaryAxisAngle
                                    // here but as RotaryTableAngle in the Artifact branch.
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "CalibratedTime", "Value", ref this.m_calTime);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Center", "Value", ref this.m_centerLocation);
                                    if (version > 4) XMLUtilities.GetElementValue(xmlDoc, typeElem, "WorkOffset", "Value", out this.m_wkoName);
                                    // Version gates: WorkOffset is read only from version 5 and
                                    // ABC only from version 3. Fields skipped this way keep their
                                    // previous values.
                                    if (version > 2) XMLUtilities.GetElementValue(xmlDoc, typeElem, "ABC", "Value", ref this.m_abcAngles);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Diameter", "Value", out this.m_diam);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "FeedRate", "Value", out this.m_feedRate);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Prehit", "Value", out this.m_prehitDistance);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "ArtifactVector", "Value", ref this.m_artifactVector);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "RotaryAxisAngle", "Value", out this.m_tableAngle);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "NumberOfPointsPerAngle", "Value", out this.m_numPointsPerSphere);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "UpperAngle", "Value", out this.m_upperAngle);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "LowerAngle", "Value", out this.m_lowerAngle);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "SafeHeight", "Value", out this.m_safeHeight);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "NumberOfPositions", "Value", out this.m_numberOfPositions);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "StartAngle", "Value", out this.m_startAngle);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "EndAngle", "Value", out this.m_endAngle);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "TableCenter", "Value", ref this.m_calTableCenter);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "TableVector", "Value", ref this.m_calTableVector);
                                    break;
                                case CalType.Artifact:
                                    string axis;
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "AxisID", "Value", out axis);
                                    // Enum.Parse throws when AxisID is missing or is not a
                                    // MachineAxesEnum name. The catch below then returns false
                                    // before any other Artifact field is read.
                                    m_axId = (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), axis);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Center", "Value", ref m_centerLocation);
                                    if (version > 4) XMLUtilities.GetElementValue(xmlDoc, typeElem, "WorkOffset", "Value", out m_wkoName);
                                    if (version > 2) XMLUtilities.GetElementValue(xmlDoc, typeElem, "ABC", "Value", ref m_abcAngles);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Diameter", "Value", out m_diam);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "FeedRate", "Value", out m_feedRate);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "Prehit", "Value", out m_prehitDistance);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "ArtifactVector", "Value", ref m_artifactVector);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "RotaryTableAngle", "Value", out m_tableAngle);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "SafeHeight", "Value", out m_safeHeight);
                                    // The count stored beside the list tells the list reader how
                                    // many values to take. SaveCalDefault writes it from
                                    // m_angleList.Count, as a double.
                                    int count = 0;
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "WristAngleCount", "Value", out count);
                                    // The list is passed by ref, so it may be filled in place. The
                                    // AngleList getter hands out this same list instance.
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "WristAngleList", "Value", ref m_angleList, count);
                                    XMLUtilities.GetElementValue(xmlDoc, typeElem, "NumberOfPointsPerAngle", "Value", out m_numPointsPerSphere);
                                    break;
                            }
                        }
                        else return false;
                    }
                }
                // Still holds the result of ReadDefaultRoot, so a successful read of any branch,
                // or CalType.None, returns true.
                return isRead;
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Execution, @"--DefaultSettings.cs >> LoadCalDefault() --", false);
                Bugout.WriteException(ex);
                // Errors are logged and turned into a false result. Callers never see the
                // exception.
                Bugout.CreateException(ex);
                return false;
            }
        }

        /// <summary>
        /// Save new calibration value to XMLdoc file.
        /// </summary>
        public void SaveCalDefault(CalType type)
        {
            // Writes this object's calibration fields for the given type under the current
            // spindle's ProbeSetting, then rewrites the file. Sections of other types and spindles
            // are kept only when the file is at the current version. Exceptions are logged and
            // swallowed, so a failed save looks the same to the caller as a successful one.
            try
            {
                using (new InvariantCultureContext())
                {
                    XmlDocument xmlDoc = null;
                    XmlElement rootElem = null;
                    int version = 0;
                    // A missing, unreadable or older file is replaced by an empty root, and
                    // everything it held is dropped once the document is saved.
                    if (!ReadDefaultRoot(out xmlDoc, out rootElem, out version) || version < this.m_fileVersion)
                    {
                        CreateDefaultRoot(out xmlDoc, out rootElem);
                    }

                    if (type != CalType.None)
                    {
                        XmlElement spindleElement;
                        // No ProbeSetting exists yet for this spindle, for example right after
                        // CreateDefaultRoot, so the method returns before SaveXmlDocToFile and the
                        // file is left as it was. SaveDefaultProbe or SaveDefaultSpindle must
                        // create that element first.
                        if (!ReadDefaultProbe(NCLiteCore.Core.GlobalManager.SaveSpindleType, xmlDoc, out spindleElement))
                        {
                            return;
                        }
                        // The true flag creates CalibrationSettings and the type element when they
                        // are absent, so a first save for a type builds its section.
                        XmlElement settingElement = XMLUtilities.GetElement(xmlDoc, spindleElement, "CalibrationSettings", true);
                        XmlElement typeElem = XMLUtilities.GetElement(xmlDoc, settingElement, type.ToString(), true);

                        switch (type)
                        {
                            case CalType.Ring:
                            case CalType.Ball:
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Center", "Value", this.m_centerLocation, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "ABC", "Value", this.m_abcAngles, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Diameter", "Value", this.m_diam);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "WorkOffset", "Value", this.m_wkoName);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "FeedRate", "Value", this.m_feedRate);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Prehit", "Value", this.m_prehitDistance);
                                break;
                            case CalType.Axis:
                                // With the default axis, no per-axis element can be named, so the
                                // switch exits and the document is saved without Axis values.
                                if (this.m_axId == MachineAxesEnum.MachineAxesEnum_Default)
                                {
                                    break;
                                }
                                // Each axis has its own child element, created on first save, so
                                // calibrating one axis leaves the others in the file untouched.
                                typeElem = XMLUtilities.GetElement(xmlDoc, typeElem, this.m_axId.ToString(), true);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "CalibratedTime", "Value", this.m_calTime);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Center", "Value", this.m_centerLocation, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "ABC", "Value", this.m_abcAngles, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Diameter", "Value", this.m_diam);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "WorkOffset", "Value", this.m_wkoName);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "FeedRate", "Value", this.m_feedRate);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Prehit", "Value", this.m_prehitDistance);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "ArtifactVector", "Value", this.m_artifactVector, 3);
                                // RotaryAxisAngle for Axis and RotaryTableAngle for Artifact both
                                // store m_tableAngle. Renaming either breaks the matching branch
                                // of LoadCalDefault.
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "RotaryAxisAngle", "Value", this.m_tableAngle);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "SafeHeight", "Value", this.m_safeHeight);
                                // Integer fields are written as doubles, and LoadCalDefault reads
                                // them back into ints.
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "NumberOfPointsPerAngle", "Value", (double)this.m_numPointsPerSphere);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "UpperAngle", "Value", this.m_upperAngle);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "LowerAngle", "Value", this.m_lowerAngle);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "NumberOfPositions", "Value", (double)this.m_numberOfPositions);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "StartAngle", "Value", this.m_startAngle);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "EndAngle", "Value", this.m_endAngle);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "TableCenter", "Value", this.m_calTableCenter, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "TableVector", "Value", this.m_calTableVector, 3);
                                break;
                            case CalType.Artifact:
                                // The axis is saved as its enum name, which LoadCalDefault turns
                                // back into a value with Enum.Parse.
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "AxisID", "Value", this.m_axId.ToString());
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Center", "Value", m_centerLocation, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "WorkOffset", "Value", m_wkoName);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "ABC", "Value", m_abcAngles, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Diameter", "Value", m_diam);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "FeedRate", "Value", m_feedRate);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "Prehit", "Value", m_prehitDistance);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "ArtifactVector", "Value", m_artifactVector, 3);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "RotaryTableAngle", "Value", m_tableAngle);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "SafeHeight", "Value", m_safeHeight);
                                // The count goes before the list because LoadCalDefault needs it
                                // to know how many list values to read.
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "WristAngleCount", "Value", (double)m_angleList.Count);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "WristAngleList", "Value", m_angleList);
                                XMLUtilities.ReplaceElementAttribute(xmlDoc, typeElem, "NumberOfPointsPerAngle", "Value", (double)this.m_numPointsPerSphere);
                                break;
                        }
                    }
                    // Reached for CalType.None as well, so that call still rewrites the file with
                    // whatever root was read or created.
                    SaveXmlDocToFile(xmlDoc);

                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Execution, @"--DefaultSettings.cs >> SaveCalDefault() --", false);
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }
        }
        #endregion
        #region Spindle
        /// <summary>
        /// Scans every ProbeSetting element in the document and returns the one whose Spindle
        /// attribute names spindleType, or false if none matches. Enum.Parse throws on a Spindle
        /// value that is not an eSpindleType name.
        /// </summary>
        private bool ReadDefaultProbe(eSpindleType spindleType, XmlDocument xmlDoc, out XmlElement spindleElement)
        {
            spindleElement = null;
            // GetElementsByTagName searches the whole document, not only the root's direct
            // children.
            XmlNodeList spindleElements = xmlDoc.GetElementsByTagName("ProbeSetting");
            String spindleString = null;
            foreach (XmlNode xtmp in spindleElements)
            {
                XmlElement element = (XmlElement)xtmp;
                if (element != null)
                {
                    XMLUtilities.GetAttribute(xmlDoc, element, "Spindle", ref spindleString);
                    eSpindleType type;
                    // The DownGrade OEM treats untagged elements differently from other OEMs.
                    if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.DownGrade)
                    {
                        // When several ProbeSetting elements exist, untagged ones are skipped,
                        // because only tagged ones can be told apart.
                        if (string.IsNullOrEmpty(spindleString) && spindleElements.Count > 1)
                        {
                            continue;
                        }
                        else if (string.IsNullOrEmpty(spindleString) && spindleElements.Count == 1)
                        {
                            // A single untagged element matches any requested spindle. For
                            // example, with one bare ProbeSetting, both HH130R and MAX_40 return
                            // it. SaveDefaultProbe then tags it with the spindle name.
                            spindleElement = element;
                            return true;
                        }
                        else
                            type = (eSpindleType)Enum.Parse(typeof(eSpindleType), spindleString);
                    }
                    else
                        type = string.IsNullOrEmpty(spindleString) ? eSpindleType.HH130R : (eSpindleType)Enum.Parse(typeof(eSpindleType), spindleString);
                    // For other OEMs, a missing Spindle attribute counts as HH130R. A request for
                    // HH130R therefore matches an untagged element, and other spindles do not.
                    if (type == spindleType)
                    {
                        spindleElement = element;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Records ManualPointsMode on Settings and the last probe file name on the ProbeSetting
        /// for GlobalManager.SaveSpindleType, adding that element if needed, then rewrites the
        /// file. Exceptions are logged and swallowed.
        /// </summary>
        public void SaveDefaultProbe()
        {
            try
            {
                using (new InvariantCultureContext())
                {
                    XmlDocument xmlDoc = null;
                    XmlElement rootElem = null;
                    int version = 0;
                    // An outdated or unreadable file is rebuilt from scratch, so any earlier
                    // calibration and probe data is dropped.
                    if (!ReadDefaultRoot(out xmlDoc, out rootElem, out version) || version < this.m_fileVersion)
                    {
                        CreateDefaultRoot(out xmlDoc, out rootElem);
                    }
                    XmlElement settingElement = XMLUtilities.GetElement(xmlDoc, rootElem, "Settings", true);
                    if (settingElement != null)
                    {
                        // This attribute is read back by LoadProbeFileInfo from files of version 1
                        // and up.
                        XMLUtilities.ReplaceAttribute(xmlDoc, settingElement, "ManualPointsMode", this.m_ManualPointsMode);
                    }
                    eSpindleType spindleType = NCLiteCore.Core.GlobalManager.SaveSpindleType;
                    XmlElement spindleElement;
                    if (ReadDefaultProbe(spindleType, xmlDoc, out spindleElement))
                    {
                        // Under DownGrade the matched element may be the lone untagged one, so it
                        // is given the spindle name. From then on it is found by name even after
                        // more elements are added.
                        if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.DownGrade)
                            XMLUtilities.ReplaceAttribute(xmlDoc, spindleElement, "Spindle", spindleType.ToString());
                        XMLUtilities.ReplaceAttribute(xmlDoc, spindleElement, "ProbeFileName", this.m_lastProbefileName);
                    }
                    else
                    {
                        // The new element goes directly under the root with no CalibrationSettings
                        // yet. A later SaveCalDefault for this spindle will find it and create
                        // that subtree.
                        XmlElement newElement = xmlDoc.CreateElement("ProbeSetting");
                        rootElem.AppendChild(newElement);
                        XMLUtilities.AddAttribute(xmlDoc, newElement, "Spindle", spindleType.ToString(), true);
                        XMLUtilities.AddAttribute(xmlDoc, newElement, "ProbeFileName", this.m_lastProbefileName, true);
                    }

                    SaveXmlDocToFile(xmlDoc);
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Execution, @"--DefaultSettings.cs >> SaveDefaultProbe() --", false);
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }
        }
        /// <summary>
        /// Stores activeSpindle as ActiveSpindle on Settings, makes sure a ProbeSetting exists, and
        /// upgrades version-5 files to the current layout first. Unlike the other save methods, it
        /// has no catch, so exceptions reach the caller.
        /// </summary>
        public void SaveDefaultSpindle(eSpindleType activeSpindle)
        {
            using (new InvariantCultureContext())
            {
                XmlDocument xmlDoc = null;
                XmlElement rootElem = null;
                int version = 0;
                bool isRead = ReadDefaultRoot(out xmlDoc, out rootElem, out version);
                // ProbeSetting lookups and creation here use the globally saved spindle type.
                // activeSpindle is used only for the non-DownGrade retag and for the ActiveSpindle
                // attribute.
                eSpindleType spindleType = NCLiteCore.Core.GlobalManager.SaveSpindleType;
                // The && binds before ||: the file is rebuilt when unreadable, or when it is older
                // than the current version and not version 5. For example, version 4 is rebuilt,
                // version 5 is migrated below, and version 6 is used as is.
                if (!isRead || version < this.m_fileVersion && version != 5)
                {
                    CreateDefaultRoot(out xmlDoc, out rootElem);
                }
                else if (isRead && version == 5 && version < this.m_fileVersion)
                {
                    Console.WriteLine(m_lastProbefileName);
                    // Version 5 kept ProbeFileName on Settings. It is removed there because the
                    // new layout keeps it on ProbeSetting.
                    XmlNodeList settingElements = xmlDoc.GetElementsByTagName("Settings");
                    foreach (XmlNode xtmp in settingElements)
                    {
                        xtmp.Attributes.RemoveNamedItem("ProbeFileName");
                    }

                    XmlElement settingElement = XMLUtilities.GetElement(xmlDoc, rootElem, "Settings", true);
                    if (settingElement != null)
                    {
                        // The file is marked as the current version so later loads take the
                        // version > 5 paths.
                        XMLUtilities.ReplaceAttribute(xmlDoc, settingElement, "FileVersion", this.m_fileVersion);
                    }
                    // The new ProbeSetting is placed right after Settings and takes the in-memory
                    // last probe file name, not the value that was just removed from the file.
                    var nodeCal = xmlDoc.SelectSingleNode("DefaultSettings/Settings");
                    XmlElement spindleElement = xmlDoc.CreateElement("ProbeSetting");
                    xmlDoc.DocumentElement.InsertAfter(spindleElement, nodeCal);
                    XMLUtilities.AddAttribute(xmlDoc, spindleElement, "Spindle", spindleType.ToString(), true);
                    XMLUtilities.AddAttribute(xmlDoc, spindleElement, "ProbeFileName", m_lastProbefileName, true);
                    // A root-level CalibrationSettings is copied into the new ProbeSetting and the
                    // original is removed. LoadCalDefault and SaveCalDefault then find it under
                    // the spindle.
                    XmlNode nodeCalSettings = xmlDoc.SelectSingleNode("DefaultSettings/CalibrationSettings");
                    if (nodeCalSettings != null)
                    {
                        var nodeImport = xmlDoc.ImportNode(nodeCalSettings, true);
                        spindleElement.AppendChild(nodeImport);
                        xmlDoc.DocumentElement.RemoveChild(nodeCalSettings);
                    }
                }

                // Gets the first ProbeSetting under the root, creating an empty one if none
                // exists, so the branch below always has an element.
                XmlElement spindleElem = XMLUtilities.GetElement(xmlDoc, rootElem, "ProbeSetting", true);
                if (spindleElem != null)
                {
                    if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.DownGrade)
                    {
                        XmlElement spindleTypeElements;
                        // Under DownGrade each spindle keeps its own element. The current
                        // spindle's element is tagged and updated, or a new one is appended with
                        // an empty probe file name.
                        if (ReadDefaultProbe(spindleType, xmlDoc, out spindleTypeElements))
                        {
                            XMLUtilities.ReplaceAttribute(xmlDoc, spindleTypeElements, "Spindle", spindleType.ToString());
                            XMLUtilities.ReplaceAttribute(xmlDoc, spindleTypeElements, "ProbeFileName", this.m_lastProbefileName);
                        }
                        else
                        {
                            XmlElement newElement = xmlDoc.CreateElement("ProbeSetting");
                            rootElem.AppendChild(newElement);
                            XMLUtilities.AddAttribute(xmlDoc, newElement, "Spindle", spindleType.ToString(), true);
                            XMLUtilities.AddAttribute(xmlDoc, newElement, "ProbeFileName", string.Empty, true);
                        }
                    }
                    else
                        XMLUtilities.ReplaceAttribute(xmlDoc, spindleElem, "Spindle", activeSpindle.ToString());
                }
                // ActiveSpindle is what LoadDefaultSpindle reads back at startup.
                spindleElem = XMLUtilities.GetElement(xmlDoc, rootElem, "Settings", true);
                if (spindleElem != null)
                {
                    XMLUtilities.ReplaceAttribute(xmlDoc, spindleElem, "ActiveSpindle", activeSpindle.ToString());
                }
                // The file is written even if nothing above changed it, so after this call the
                // file exists at the current version.
                SaveXmlDocToFile(xmlDoc);
            }
        }
        /// <summary>
        /// Loads ManualPointsMode and the last probe file name. In version-6 files the file name
        /// comes from the ProbeSetting of a chosen spindle, and in older files from the Settings
        /// element. It returns false when the file is unreadable, when no element matches the
        /// chosen spindle, or on an exception, which is logged.
        /// </summary>
        public bool LoadProbeFileInfo(eSpindleType type = eSpindleType.HH130R)
        {
            try
            {
                using (new InvariantCultureContext())
                {
                    XmlDocument xmlDoc = null;
                    XmlElement rootElem = null;
                    int version = 0;
                    bool isRead = ReadDefaultRoot(out xmlDoc, out rootElem, out version);
                    if (!isRead) return false;
                    XmlElement settingElement = XMLUtilities.GetElement(xmlDoc, rootElem, "Settings");
                    if (settingElement != null)
                    {
                        // The ref call lets the flag keep its current value unless the attribute
                        // supplies one.
                        if (version > 0) XMLUtilities.GetAttribute(xmlDoc, settingElement, "ManualPointsMode", ref this.m_ManualPointsMode);
                    }
                    // The spindle to look up defaults to HH130R, so a missing or unmatched value
                    // falls back to it.
                    eSpindleType spindType = eSpindleType.HH130R;
                    if (version > 5)
                    {
                        XmlElement spindleElem = XMLUtilities.GetElement(xmlDoc, rootElem, "ProbeSetting");
                        // Under DownGrade the caller's type is honoured only for MAX_40. Any other
                        // argument looks up HH130R.
                        if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.DownGrade)
                        {
                            if (type == eSpindleType.MAX_40)
                                spindType = eSpindleType.MAX_40;
                        }
                        else
                        {
                            // For other OEMs the parameter is ignored and the spindle comes from
                            // the first ProbeSetting's Spindle attribute, with HH130R when it is
                            // missing.
                            if (spindleElem != null)
                            {
                                if (version > 0)
                                {
                                    String spindleStr = null;
                                    XMLUtilities.GetAttribute(xmlDoc, spindleElem, "Spindle", ref spindleStr);
                                    spindType = string.IsNullOrEmpty(spindleStr) ? eSpindleType.HH130R : (eSpindleType)Enum.Parse(typeof(eSpindleType), spindleStr);
                                }
                            }
                        }
                        XmlElement spindleElements;
                        // Uses the same matching rules as the save paths, so a name saved for one
                        // spindle is read back for that spindle.
                        if (ReadDefaultProbe(spindType, xmlDoc, out spindleElements))
                        {
                            XMLUtilities.GetAttribute(xmlDoc, spindleElements, "ProbeFileName", ref m_lastProbefileName);
                            return true;
                        }
                        else
                        {
                            // The name is cleared when there is no matching element, so a name
                            // from another spindle is not kept.
                            this.m_lastProbefileName = string.Empty;
                            return false;
                        }
                    }
                    else
                    {

                        // Older layout: the name was an attribute of Settings itself. This branch
                        // returns true even if that attribute is absent.
                        XMLUtilities.GetAttribute(xmlDoc, settingElement, "ProbeFileName", ref m_lastProbefileName);
                        return true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including an Enum.Parse error on a bad Spindle value, is logged and
                // gives false.
                Bugout.CreateException(ex);
                Console.WriteLine(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the ActiveSpindle saved by SaveDefaultSpindle. It returns true only when the
        /// attribute exists and is not empty, and otherwise leaves spindleType as HH130R. It parses
        /// the file itself instead of calling ReadDefaultRoot, so a malformed file throws to the
        /// caller and is not deleted.
        /// </summary>
        public bool LoadDefaultSpindle(out eSpindleType spindleType)
        {
            spindleType = eSpindleType.HH130R;
            // Same path as m_fileFullName, rebuilt here from the same two parts.
            string defaultSetting = Utilities.NCGUtility.LocalUserPath + ConstantDef.PCD_DEFAULT_SETTING_FILE_NAME;

            using (new InvariantCultureContext())
            {
                if (!File.Exists(defaultSetting))
                {
                    return false;
                }
                // The stream is closed right after Load, since the rest of the work uses only the
                // in-memory document.
                FileStream fileStream = new FileStream(defaultSetting, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileStream);
                fileStream.Close();

                XmlNodeList rootElements = xmlDoc.GetElementsByTagName("DefaultSettings");
                // The indexer gives null when no DefaultSettings element exists, and the check
                // below then returns false.
                XmlElement rootElement = (XmlElement)rootElements[0];
                if (rootElement != null)
                {
                    XmlElement settingElement = XMLUtilities.GetElement(xmlDoc, rootElement, "Settings");
                    string spindle = null;
                    // GetAttribute's result is checked before its value is used, so a missing
                    // attribute falls through to false.
                    if (XMLUtilities.GetAttribute(xmlDoc, settingElement, "ActiveSpindle", ref spindle))
                    {
                        if (!string.IsNullOrEmpty(spindle))
                        {
                            // Enum.Parse throws if the stored name is not an eSpindleType member,
                            // and nothing here catches it.
                            spindleType = (eSpindleType)Enum.Parse(typeof(eSpindleType), spindle);
                            return true;
                        }
                    }
                }
                // Reached when the root, Settings or the ActiveSpindle attribute is missing or
                // empty. The caller then gets the HH130R default.
                return false;
            }
        }
        #endregion Spindle
    }
}
