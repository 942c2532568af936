using System.Xml.Serialization;

namespace UserControlLibrary.Model
{
    /// <summary>
    /// None=0 is the default value, meaning no navigation has been requested.
    /// </summary>
    public enum eNavigations
    {
        None=0,
        Home,
        Help,
        Minimize,
        Setup,
        Close,
        CloseDirectly,
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        Execution = CloseDirectly,
        [XmlIgnore] Correction = Calibration,
        Calibration = 7,
        settingOfSetting = Calibration,
        [XmlIgnore] WorkOffsetTable = SetWorkOffset,
        [XmlIgnore] setOffSet = SetWorkOffset,
        SetWorkOffset = 8,
        [XmlIgnore] P_Manager = Measure,
        [XmlIgnore] work_Offset_Set = Measure,
        Measure = 9,
        [XmlIgnore] ReportSetting = Report,
        Report = 10,
        [XmlIgnore] Register = LicenseRegister,
        LicenseRegister = 11,
        [XmlIgnore] StopExecution = MonitorStop,
        [XmlIgnore] cycleStop = MonitorStop,
        MonitorStop = 12,
        [XmlIgnore] InspectionPlan = Statistics,
        Statistics = 13,
        statisticsSettings = Statistics
    }
}
