using System;
using System.IO;
using System.Xml.Serialization;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Kinematics;
using Utilities;

namespace CtrlrInterface
{
    /// <summary>
    /// The controller settings (the machine data file): written by the config tool, read by the
    /// engine. Stored as XML by XmlSerializer at PublicDocPath + CONFIG_CONTROLLER_SETTINGS and
    /// checked against Schema\NCData.xsd of the installed folder before it is read.
    /// </summary>
    [Serializable]
    [XmlRoot("NCData")]
    public class MachineDef
    {
        private AxisDef[] m_axes = new AxisDef[0];

        #region Axes and controller
        public AxisDef[] Axes
        {
            get { return m_axes; }
            set { m_axes = value ?? new AxisDef[0]; }
        }
        public MeasurementUnits Unit { get; set; }
        public eControlModel CtrlrVendor { get; set; }
        public tagControllerType CtrlrType { get; set; }
        public string IpAddress { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 8001;
        public eCommType CommType { get; set; }
        public string VenderCode { get; set; }
        public string ConfigToolPwd { get; set; }
        public string NCGagePwd { get; set; }
        public string MachineName { get; set; }
        public string Version { get; set; }
        public string MachineAPIVersion { get; set; }
        #endregion

        #region Asset data
        public string Department { get; set; }
        public string Location { get; set; }
        public string Inventory { get; set; }
        public string CostNumber { get; set; }
        public string SerialNumber { get; set; }
        #endregion

        #region Addresses, speeds and spindle
        public eGSystemType gCodeType { get; set; }
        public int VariablesBase { get; set; } = 100;
        public int SettingsBase { get; set; } = 600;
        public int MacroBase { get; set; } = 7000;
        public string ProbeBit { get; set; }
        public string ToolNumAddr { get; set; }
        public double TraverseSpeed { get; set; }
        public double ProbingSpeed { get; set; }
        public double RotarySpeed { get; set; }
        public string SpindleOrient { get; set; } = string.Empty;
        public MemoryType ToolOffsetMemoryType { get; set; } = MemoryType.C;
        public string UnclampSpindle { get; set; }
        public string ClampSpindle { get; set; }
        public string OutputFileName { get; set; }
        /// <summary>The monitor program the macro rules write: O and the macro base.</summary>
        public string MonitorMacro { get { return "O" + MacroBase; } }
        public string US0LocationInfo { get; set; }
        public string US1LocationInfo { get; set; }
        #endregion

        #region Macros
        public bool HasCoordRotation { get; set; }
        public string CoordRotationMacroG68 { get; set; }
        public string CoordRotationMacroG682 { get; set; }
        public CoordinateRotType CoordRotType { get; set; }
        public bool IsAuto { get; set; }
        public bool IsHPP { get; set; }
        public bool ToolNumberGT200 { get; set; }
        public bool UseMacroVar { get; set; }
        public string EnableProbeMacro { get; set; }
        public string DisableProbeMacro { get; set; }
        public string LoadProbeMacro { get; set; }
        public string MoveTestMacro { get; set; }
        public string StartProgramMacro { get; set; }
        public string EndProgramMacro { get; set; }
        #endregion

        #region On-screen keyboard (colours as ARGB)
        public bool EnableKeyBoard { get; set; }
        public int KeyBoardBackColor { get; set; }
        public int KeySize { get; set; } = 43;
        public int KeyFrameColor { get; set; }
        public int NormalBackColor { get; set; }
        public int HoverBackColor { get; set; }
        public int PressBackColor { get; set; }
        public double FontSize { get; set; } = 20;
        public int FontColor { get; set; }
        #endregion

        #region File deletion, MTM service, NC collect
        public bool EnableFileDeletion { get; set; }
        public int ExpireDays { get; set; } = 365;
        public double DeletionTime { get; set; }
        public bool EnableMTMService { get; set; }
        public string MTMIPAddr { get; set; }
        public int MTMPort { get; set; } = 8510;
        public bool EnableDFQTransmission { get; set; }
        public PCDMonitorSettings PCDMonitorSettings { get; set; } = new PCDMonitorSettings();
        #endregion

        #region Geometry
        public MeasurementFace ProbeDirection { get; set; }
        public ePivotType PivotType { get; set; }
        public double PivotDistance { get; set; }
        public MachineAxesEnum DominantRotaryTableAxis { get; set; }
        public double RefZeroOffsetX { get; set; }
        public double RefZeroOffsetY { get; set; }
        public double RefZeroOffsetZ { get; set; }
        public double SubRefZeroOffsetX { get; set; }
        public double SubRefZeroOffsetY { get; set; }
        public double SubRefZeroOffsetZ { get; set; }
        public bool IsTwoTurrets { get; set; }
        public bool HasSubSpindle { get; set; }
        public bool LoadProbeWithM423 { get; set; }
        public bool MazWristRotationUseG00Macro { get; set; }
        public bool OfflineMode { get; set; }
        #endregion

        /// <summary>
        /// The file the last load or save used.
        /// </summary>
        [XmlIgnore]
        public string SavePath { get; private set; }

        public static string ActiveFilePath
        {
            get { return NCGUtility.PublicDocPath + ConstantDef.CONFIG_CONTROLLER_SETTINGS; }
        }

        [XmlIgnore]
        public int NumAxes
        {
            get { return m_axes.Length; }
        }

        public AxisDef GetAxis(int index)
        {
            return (index >= 0 && index < m_axes.Length) ? m_axes[index] : null;
        }

        /// <summary>
        /// Setting past the end grows the list, so the config tool can add axes in list order.
        /// </summary>
        public void SetAxis(int index, AxisDef axis)
        {
            if (index >= m_axes.Length)
                Array.Resize(ref m_axes, index + 1);
            m_axes[index] = axis;
        }

        public FailureReason LoadActiveMachineDef()
        {
            return Load(ActiveFilePath);
        }

        /// <summary>
        /// Loads the active file only when it was written for this controller vendor.
        /// </summary>
        public FailureReason LoadMachineDef(eControlModel model)
        {
            MachineDef def = new MachineDef();
            FailureReason reason = def.Load(ActiveFilePath);
            if (reason != FailureReason.OK)
                return reason;
            if (def.CtrlrVendor != model)
                return FailureReason.NotFoundControllerDef;
            def.CopyTo(this);
            SavePath = def.SavePath;
            return reason;
        }

        /// <summary>
        /// Loads the given file when it holds this controller vendor's settings; a file that is
        /// missing, fails the schema or belongs to another vendor leaves this instance as it was
        /// and gives MacroOrBinaryFileNotFound.
        /// </summary>
        public FailureReason LoadMachineDef(string fileName, eControlModel model)
        {
            MachineDef def = new MachineDef();
            if (def.Load(fileName) != FailureReason.OK || def.CtrlrVendor != model)
                return FailureReason.MacroOrBinaryFileNotFound;
            def.CopyTo(this);
            SavePath = def.SavePath;
            return FailureReason.OK;
        }

        public void SaveMachineDef()
        {
            string path = ActiveFilePath;
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            XmlSerializer serializer = new XmlSerializer(typeof(MachineDef));
            using (StreamWriter writer = new StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                serializer.Serialize(writer, this);
            }
            SavePath = path;
        }

        private FailureReason Load(string path)
        {
            if (!File.Exists(path))
                return FailureReason.MachineConfigureFileNotFound;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    if (!XMLUtilities.Validate(fs, NCGUtility.AppInstalledFolder + ConstantDef.CONFIG_CONTROLLER_SCHEMA))
                        return FailureReason.MachineConfigureFileCorrupt;
                    fs.Position = 0;
                    XmlSerializer serializer = new XmlSerializer(typeof(MachineDef));
                    MachineDef def = (MachineDef)serializer.Deserialize(fs);
                    def.CopyTo(this);
                }
                SavePath = path;
                return FailureReason.OK;
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                return FailureReason.MachineConfigureFileCorrupt;
            }
        }

        /// <summary>
        /// Copies every stored setting, so a loaded file replaces this instance's values in place.
        /// </summary>
        private void CopyTo(MachineDef target)
        {
            foreach (System.Reflection.PropertyInfo p in typeof(MachineDef).GetProperties())
            {
                if (p.CanRead && p.CanWrite && p.GetSetMethod() != null)
                    p.SetValue(target, p.GetValue(this, null), null);
            }
        }
    }
}
