/*
 * Loads, holds and saves one probe calibration record, a ProbeData object deserialized from XML,
 * and exposes its fields through nested wrapper classes. The record comes either from embedded
 * default data (InitialDefault) or from a file (LoadData). LoadData accepts the current schema, or
 * a legacy 3.0 schema whose data it migrates. SaveData writes the record back, and
 * SaveStatisticsData hands it to ProbeCalibrationStatistics. Once a record is loaded,
 * initDataAccessFrame builds probeDef and one TipParameters per tip; each wrapper keeps its own
 * reference to the ProbeData object and an active tip index, which its SetActiveTipIndex passes
 * down to its child wrappers, while DataParseUtil converts values between their XML-side and
 * program-side forms.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using NCLiteCore.Schema.Probe;

using Utility.NC.Metrology;
using NCLiteCore.Stastistics;
using GlobalResource;

using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Schema
{
    /// <summary>
    /// Call InitialDefault or LoadData before anything else: initDataAccessFrame and
    /// AllocateTipsData dereference m_probeData with no null check.
    /// </summary>
    public class ProbeDataProvider
    {
        /// <summary>
        /// The single record that every wrapper reads and writes. InitialDefault and LoadData
        /// replace it as a whole, so wrappers built earlier keep pointing to the previous object
        /// until initDataAccessFrame runs again.
        /// </summary>
        private Probe.ProbeData m_probeData = null;
        /// <summary>
        /// Plain string concatenation: no path separator is inserted between the install folder and
        /// the constant.
        /// </summary>
        private string m_pathToXsd = NCGUtility.AppInstalledFolder + HelperLib.Constant.ConstantDef.PCD_PROBE_DATA_SCHEMA;
        /// <summary>
        /// Used only by LoadData, as the second-choice schema tried after m_pathToXsd fails.
        /// </summary>
        private string m_pathToLegacy30Xsd = NCGUtility.AppInstalledFolder + HelperLib.Constant.ConstantDef.PCD_PROBE_DATA_SCHEMA_30LEGACY; 

        /// <summary>
        /// Both public fields stay null until initDataAccessFrame fills them.
        /// </summary>
        public DefinitionParameters probeDef = null;
        public TipParameters[] tips = null;

        public ProbeDataProvider()
        {
           
        }

        /// <summary>
        /// Fills m_probeData from the default probe data embedded in StringRes instead of a file.
        /// </summary>
        public bool InitialDefault()
        {
            bool ret = false;
            try
            { 
                MemoryStream probestream = new MemoryStream(StringRes.DEFAULT_PROBE_DATA);
                // If validation fails, nothing is deserialized and m_probeData keeps its previous
                // value, yet the method still returns true below; only an exception yields false.
                if (XMLUtilities.Validate(probestream, m_pathToXsd))
                {
                    XmlSerializer probeserializer = new XmlSerializer(typeof(ProbeData));
                    m_probeData = (ProbeData)probeserializer.Deserialize(probestream);
                }
                probestream.Close();
                ret = true;
            }
            catch (Exception ex)
            {
                // Besides returning false, the exception is both created and written through
                // Bugout.
                ret = false;
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);

            }
            return ret;
        }

        /// <summary>
        /// Needs a loaded record with a non-null Tips array. Each TipParameters is built at index
        /// 0, because its constructor passes 0 to its children, and is then moved to tip i, so
        /// tips[i] starts out addressing m_probeData.Tips[i].
        /// </summary>
        public void initDataAccessFrame()
        {
            probeDef = new DefinitionParameters(ref m_probeData);
            // The wrapper array is sized from the current tip count, so call this again after
            // AllocateTipsData or a new load changes that count.
            tips = new TipParameters[m_probeData.Tips.Length];
            for (int i = 0; i < m_probeData.Tips.Length; i++)
            {
                tips[i] = new TipParameters(ref m_probeData);
                tips[i].SetActiveTipIndex(i);
            }
        }

        /// <summary>
        /// Replaces the tip array of the current record with numberoftips fresh tips, losing all
        /// earlier tip values. Wrappers share the same ProbeData object and see the new array at
        /// once, but the provider's tips array keeps its old length until initDataAccessFrame runs.
        /// A count of 0 gives an empty array; a negative count throws OverflowException.
        /// </summary>
        public void AllocateTipsData(int numberoftips)
        {
            m_probeData.Tips = new ProbeDataTip[numberoftips];
            for (int i = 0; i < numberoftips; i++)
            {
                m_probeData.Tips[i] = new ProbeDataTip();
                // Inside this class the name Settings means the nested wrapper class, so the
                // schema type has to be qualified as Probe.Settings.
                m_probeData.Tips[i].Settings = new Probe.Settings();
                m_probeData.Tips[i].Settings.ArtifactTool = new SettingsArtifactTool();
                // Offset starts as an empty string; OffsetNominal is not assigned here.
                m_probeData.Tips[i].Offset = string.Empty;
                m_probeData.Tips[i].VectorCompensation = new ProbeDataTipVectorCompensation();
                m_probeData.Tips[i].VectorCompensation.Transform = new ProbeDataTipVectorCompensationTransform();
                // With no stored errors, VectorCompensation.VectorErrors reads back as null.
                m_probeData.Tips[i].VectorCompensation.VectorErrors = null;
            }
        }

        /// <summary>
        /// Returns true only when the file validates against the current or the legacy 3.0 schema
        /// and deserializes. A missing file, a file matching neither schema, or any exception
        /// returns false and leaves m_probeData as it was.
        /// </summary>
        public bool LoadData(string pathtofile) 
        {
            bool ret = false;
            try
            {
                if (!File.Exists(pathtofile))
                {
                    // A missing file is reported twice: to the Bugout log, and, with its path, to
                    // NCGUtility.InfoManager.
                    Bugout.WriteFile(DebugLevels.Exception, "Probe file is not found.", false);
                    NCGUtility.InfoManager.AddInformation(StringRes.ERR_FMT_NOT_FOUND_PROBE_FILE, pathtofile);
                    return ret;
                }

                // Reading runs inside an InvariantCultureContext, as SaveData's writing does, so a
                // file is read and written under the same context.
                using (InvariantCultureContext v_cultureContext = new InvariantCultureContext())
                {
                    using (FileStream fs = new FileStream(pathtofile, FileMode.Open, FileAccess.Read))
                    {
                        // The current schema is tried first; the same stream is validated against
                        // the legacy schema only if that check fails.
                        if (XMLUtilities.Validate(fs, m_pathToXsd))
                        {
                            XmlSerializer probeserializer = new XmlSerializer(typeof(ProbeData));
                            m_probeData = (ProbeData)probeserializer.Deserialize(fs);
                            ret = true;
                        }
                        else if (XMLUtilities.Validate(fs, m_pathToLegacy30Xsd))
                        {
                            XmlSerializer probeserializer = new XmlSerializer(typeof(Probe.Legacy30.ProbeData));
                            Probe.Legacy30.ProbeData probedata = (Probe.Legacy30.ProbeData)probeserializer.Deserialize(fs);
                            // Legacy data is converted to the current ProbeData by
                            // ProbeDataUtils.Migrate, which also receives the current schema path.
                            // The file on disk stays in its legacy form until SaveData writes it.
                            m_probeData = Probe.Legacy30.ProbeDataUtils.Migrate(m_pathToXsd, probedata);
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike InitialDefault, this path prints the message to the console and does not
                // call Bugout.WriteException.
                System.Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);
            }
            return ret;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file or creates a new one. Exceptions are caught
        /// and only logged, so the caller gets no sign that the save failed.
        /// </summary>
        public void SaveData(string filepath)
        {
            try
            {
                using (InvariantCultureContext v_cultureContext = new InvariantCultureContext())
                {
                    using (FileStream fst = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer dmisout = new XmlSerializer(typeof(ProbeData));
                        dmisout.Serialize(fst, m_probeData);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("ProbeCalDataProvider.SaveData exception : " + ex.StackTrace);
                Bugout.CreateException(ex);
            }
        }

        /// <summary>
        /// Builds statistics from the current record and lets ProbeCalibrationStatistics write them
        /// to filepath. As in SaveData, failures are only logged.
        /// </summary>
        public void SaveStatisticsData(string filepath)
        {
            try
            {
                using (InvariantCultureContext v_cultureContext = new InvariantCultureContext())
                {
                    Stastistics.ProbeCalibrationStatistics probestat = new Stastistics.ProbeCalibrationStatistics(m_probeData);
                    probestat.OutputFile(filepath);
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Exception, "SaveStatisticsData Exception " + ex.Message, false);
                System.Console.WriteLine("ProbeCalDataProvider.SaveStatisticsData exception : " + ex.StackTrace);
            }
        }
      
        /// <summary>
        /// Probe-wide definition values, read and written straight through to
        /// m_probeData.Definition with no caching, so changes appear at once in SaveData output.
        /// </summary>
        public class DefinitionParameters
        {
            private ProbeData m_probeData = null;
            public DefinitionParameters(ref ProbeData prbdata)
            {
                m_probeData = prbdata;
            }
            public eProbeType ProbeModel
            {
                // The probe type is kept in the schema's form and converted in both directions by
                // the DataParseUtil overloads.
                set { m_probeData.Definition.Type = DataParseUtil.ToXSDType(value); }
                get { return DataParseUtil.ToPCDType(m_probeData.Definition.Type); }
            }
            public int Pocket
            {
                set { m_probeData.Definition.Pocket = value; }
                get { return m_probeData.Definition.Pocket; }
            }
            public string Instruction
            {
                set { m_probeData.Definition.Instruction = value; }
                get { return m_probeData.Definition.Instruction; }
            }
            public double NominalRadius
            {
                set { m_probeData.Definition.NominalRadius = value; }
                get { return m_probeData.Definition.NominalRadius; }
            }
            public double NominalLength
            {
                set { m_probeData.Definition.NominalLength = value; }
                get { return m_probeData.Definition.NominalLength; }
            }
        }
  
        /// <summary>
        /// Per-tip artifact tool values at
        /// m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool. The index is not
        /// range-checked, so an index outside Tips throws IndexOutOfRangeException on every access.
        /// </summary>
        public class ArtifactTool
        {
            private ProbeData m_probeData = null;
            private int m_activetipIndex = 0;
            public ArtifactTool(ref ProbeData prbdata, int index)
            {
                m_probeData = prbdata;
                m_activetipIndex = index;
            }
            public void SetActiveTipIndex(int index)
            {
                m_activetipIndex = index;
            }
       
            public double[] Center
            {
                // Point arrays are stored in the record in their XML form;
                // DataParseUtil.ToXSDPoint converts on write and ToPCDPoint on read, so each get
                // returns a new array rather than a live view.
                set { m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.Center = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.Center); }
            }
            public double[] Vector
            {
                set { m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.StemVector = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.StemVector); }
            }
            public double Radius
            {
                set { m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.Radius = value; }
                get { return m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.Radius; }
            }
            public double[] RotaryABC
            {
                set { m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.RotaryABC = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].Settings.ArtifactTool.RotaryABC); }
            }
        }

        /// <summary>
        /// Per-tip settings wrapper that owns an ArtifactTool child created at the same tip index.
        /// </summary>
        public class Settings
        {
            private ProbeData m_probeData = null;
            private int m_activetipIndex = 0;
            public ArtifactTool artifact = null;
            public Settings(ref ProbeData prbdata, int index)
            {
                this.m_probeData = prbdata;
                this.m_activetipIndex = index;
                this.artifact = new ArtifactTool(ref prbdata, index);
  
            }
            public void SetActiveTipIndex(int index)
            {
                m_activetipIndex = index;
                // Keeps the child artifact wrapper on the same tip; without this call, artifact
                // reads and writes would stay on the old tip.
                artifact.SetActiveTipIndex(index);
            }
       
            public string UsedWorkOffset
            {
                set { m_probeData.Tips[m_activetipIndex].Settings.UsedWorkOffset = value; }
                get { return m_probeData.Tips[m_activetipIndex].Settings.UsedWorkOffset; }
            }
            public double FeedRate
            {
                set { m_probeData.Tips[m_activetipIndex].Settings.FeedRate = value; }
                get { return m_probeData.Tips[m_activetipIndex].Settings.FeedRate; }
            }
            public double Prehit
            {
                set { m_probeData.Tips[m_activetipIndex].Settings.PreHit = value; }
                get { return m_probeData.Tips[m_activetipIndex].Settings.PreHit; }
            }
            /// <summary>
            /// A stored value of zero or below reads back as 22; for example, setting 0 reads back
            /// as 22, while the record still holds 0 and saves it as 0.
            /// </summary>
            public int NumberOfPointsOnEquator
            {
                get
                {
                    int value = m_probeData.Tips[m_activetipIndex].Settings.NumberOfPointsOnEquator;
                    if (value <= 0)
                    {
                        value = 22;
                    }
                    return value;
                }
                set { m_probeData.Tips[m_activetipIndex].Settings.NumberOfPointsOnEquator = value; }
            }
        }

        /// <summary>
        /// Origin and X, Y and Z vectors of the active tip's vector-compensation transform,
        /// converted like the artifact points.
        /// </summary>
        public class Transform
        {
            private ProbeData m_probeData = null;
            private int m_activetipIndex = 0;
            public Transform(ref ProbeData prbdata, int index)
            {
                this.m_probeData = prbdata;
                this.m_activetipIndex = index;
            }
            public void SetActiveTipIndex(int index)
            {
                m_activetipIndex = index;
            }
            public double[] Origin
            {
                set { m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.Origin = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.Origin); }
            }
            public double[] XVector
            {
                set { m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.XVector = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.XVector); }
            }
            public double[] YVector
            {
                set { m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.YVector = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.YVector); }
            }
            public double[] ZVector
            {
                set { m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.ZVector = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].VectorCompensation.Transform.ZVector); }
            }
       
        };

        /// <summary>
        /// Per-tip vector-compensation wrapper that owns a Transform child at the same tip index.
        /// </summary>
        public class VectorCompensation
        {
            private ProbeData m_probeData = null;
            private int m_activetipIndex = 0;
            public Transform transform = null;
            public VectorCompensation(ref ProbeData prbdata, int index)
            {
                this.m_probeData = prbdata;
                this.m_activetipIndex = index;
                this.transform = new Transform(ref prbdata, index);
            }
            public void SetActiveTipIndex(int index)
            {
                m_activetipIndex = index;
                transform.SetActiveTipIndex(index);
            }
       
            /// <summary>
            /// The record stores each error as one XML array string holding the vector components
            /// followed by the error value.
            /// </summary>
            public KeyValuePair<double[], double>[] VectorErrors
            {
                set 
                {
                    // A null or empty argument clears the stored errors to null rather than
                    // leaving an empty array.
                    if (value != null && value.Length > 0)
                    {
                        m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors = new string[value.Length];
                        for (int i = 0; i < value.Length; i++)
                        {
                            KeyValuePair<double[], double > temp = value[i];
                            // Key components come first, then the value: key {0,0,1} with value
                            // 0.002 becomes {0,0,1,0.002} before ToXSDArray turns it into a
                            // string.
                            double[] combinsion = new double[temp.Key.Length + 1];
                            temp.Key.CopyTo(combinsion, 0);
                            combinsion[temp.Key.Length] = temp.Value;
                            m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors[i] = DataParseUtil.ToXSDArray(combinsion);
                        }
                    }
                    else
                    {
                        m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors = null;
                    }
                }
                get
                {
                    // Each stored entry must parse to at least four numbers. The first three
                    // become the vector and the fourth the value, so a round trip is exact only
                    // for three-component keys.
                    if (m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors != null)
                    {
                        int n = m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors.Length;
                        KeyValuePair <double[], double>[] kvp = new KeyValuePair<double[], double>[n];
                        for (int i = 0; i < n; i++)
                        {
                            string temp = m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors[i];
                            double[] comb = DataParseUtil.ToPCDArray(temp);
                            double[] vector = new double[] { comb[0], comb[1], comb[2] };
                            double value = comb[3];
                            kvp[i] = new KeyValuePair<double[], double>(vector, value);
                        }
                        return kvp;
             
                    }
                    // Returns null, not an empty array, when nothing is stored.
                    return null;
                }
               
            }
            /// <summary>
            /// Unlike the VectorErrors setter, a null or empty map returns early and leaves any
            /// stored errors in place.
            /// </summary>
            public void SetVectorErrorMap(VectorError[] vMap)
            {
                if (vMap == null || vMap.Length < 1)
                    return;
                m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors = new string[vMap.Length];
                int i = 0;
                foreach (VectorError verr in vMap)
                {
                    double[] combine = new double[4];
                    combine[0] = verr.I;
                    combine[1] = verr.J;
                    combine[2] = verr.K;
                    combine[3] = verr.Error;
                    // Each I, J, K and Error quadruple goes through GlobalUtility.FormatStatValue
                    // with argument 6 before conversion, which the VectorErrors setter does not
                    // do.
                    m_probeData.Tips[m_activetipIndex].VectorCompensation.VectorErrors[i] = DataParseUtil.ToXSDArray(GlobalUtility.FormatStatValue(combine, 6));
                    i++;
                }
            }
        };

        /// <summary>
        /// Wrapper for one tip's top-level values, plus its settings and vectorComp children, all
        /// reading m_probeData.Tips at the shared active index.
        /// </summary>
        public class TipParameters
        {
            private ProbeData m_probeData = null;
            private int m_activetipIndex = 0;
            public Settings settings = null;
            public VectorCompensation vectorComp = null;
            public TipParameters(ref ProbeData prbdata)
            {
                m_probeData = prbdata;
                // Both children start at index 0, the default of m_activetipIndex, until
                // SetActiveTipIndex moves all three together.
                settings = new Settings(ref prbdata, m_activetipIndex);
                vectorComp = new VectorCompensation(ref prbdata, m_activetipIndex);
            }
            public void SetActiveTipIndex(int index)
            {
                // Updates its own index and both children, so every property reached from this
                // wrapper addresses the same tip.
                m_activetipIndex = index;
                settings.SetActiveTipIndex(index);
                vectorComp.SetActiveTipIndex(index);
            }
      
            public DateTime CalibrationTime
            {
                set { m_probeData.Tips[m_activetipIndex].CalibrationTime = value; }
                get { return m_probeData.Tips[m_activetipIndex].CalibrationTime; }
            }
            public double PrimaryAxisAngle
            {
                set { m_probeData.Tips[m_activetipIndex].PrimaryAngle = value; }
                get { return m_probeData.Tips[m_activetipIndex].PrimaryAngle; }
            }
            public MachineSpindleType TipSpindleType
            {
                set { m_probeData.Tips[m_activetipIndex].SpindleType = value; }
                get { return m_probeData.Tips[m_activetipIndex].SpindleType; }
            }
            public double SecondaryAxisAngle
            {
                set { m_probeData.Tips[m_activetipIndex].SecondaryAngle = value; }
                get { return m_probeData.Tips[m_activetipIndex].SecondaryAngle; }
            }
            public CalType ProbeCalType
            {
                set { m_probeData.Tips[m_activetipIndex].CalType = DataParseUtil.ToXSDType(value); }
                get { return DataParseUtil.ToPCDType(m_probeData.Tips[m_activetipIndex].CalType); }
            }
            public bool UseVectorComp
            {
                set { m_probeData.Tips[m_activetipIndex].UseVectorComp = value; }
                get { return m_probeData.Tips[m_activetipIndex].UseVectorComp; }
            }
            public double FormError
            {
                set { m_probeData.Tips[m_activetipIndex].FormError = value; }
                get { return m_probeData.Tips[m_activetipIndex].FormError; }
            }
            public double AxialError
            {
                set { m_probeData.Tips[m_activetipIndex].AxialError = value; }
                get { return m_probeData.Tips[m_activetipIndex].AxialError; }
            }
            public double RadialError
            {
                set { m_probeData.Tips[m_activetipIndex].RadialError = value; }
                get { return m_probeData.Tips[m_activetipIndex].RadialError; }
            }
            public double TangentialError
            {
                set { m_probeData.Tips[m_activetipIndex].TangentialError = value; }
                get { return m_probeData.Tips[m_activetipIndex].TangentialError; }
            }
            public int NumberOfMeasuredPoints
            {
                set { m_probeData.Tips[m_activetipIndex].NumberOfMeasuredPoints = value; }
                get { return m_probeData.Tips[m_activetipIndex].NumberOfMeasuredPoints; }
            }
            public double MeasuredRadius
            {
                set { m_probeData.Tips[m_activetipIndex].MeasuredRadius = value; }
                get { return m_probeData.Tips[m_activetipIndex].MeasuredRadius; }
            }
            public double MeasuredLength
            {
                set { m_probeData.Tips[m_activetipIndex].MeasuredLength = value; }
                get { return m_probeData.Tips[m_activetipIndex].MeasuredLength; }
            }
            public double CalibratedLength
            {
                set { m_probeData.Tips[m_activetipIndex].CalibratedLength = value; }
                get { return m_probeData.Tips[m_activetipIndex].CalibratedLength; }
            }
            public double[] MeasuredOffset
            {
                // The measured offset is stored in the record's Offset field; NominalOffset falls
                // back to it.
                set { m_probeData.Tips[m_activetipIndex].Offset = DataParseUtil.ToXSDPoint(value); }
                get { return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].Offset); }
            }
            public double[] NominalOffset
            {
                set { m_probeData.Tips[m_activetipIndex].OffsetNominal = DataParseUtil.ToXSDPoint(value); }
                get 
                {
                    // When no nominal offset is stored, the measured Offset is returned instead,
                    // so a record without nominal values reports nominal equal to measured.
                    if (m_probeData.Tips[m_activetipIndex].OffsetNominal == null)
                    {
                        return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].Offset);
                    }
                    else
                    {
                        return DataParseUtil.ToPCDPoint(m_probeData.Tips[m_activetipIndex].OffsetNominal);
                    }
                }
            }
        }
    }
}
