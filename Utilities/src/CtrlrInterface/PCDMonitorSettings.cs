using System;

namespace CtrlrInterface
{
    /// <summary>
    /// The NC collect (PCD monitor) part of the controller settings. Variables are kept as text,
    /// as the form edits them; the engine parses them when it starts the monitor.
    /// </summary>
    [Serializable]
    public class PCDMonitorSettings
    {
        public bool EnablePCDMonitor { get; set; }
        public string MeasurementStatusVariable { get; set; }
        public string CollectStatusVariable { get; set; }
        public string JournalSubDirectory { get; set; }
        public string RequestSubDirectory { get; set; }
        public string SourceDataDirectory { get; set; }
        public string SourceFileName { get; set; }
    }
}
