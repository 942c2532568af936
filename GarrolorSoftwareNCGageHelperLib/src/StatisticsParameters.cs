namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// The statistics settings, which GlobalManager loads from and saves to the setup file. Each
    /// change raises PropertyChanged with the property's name; QsStat connects or disconnects the
    /// statistics engine when EnableQCOM changes.
    /// </summary>
    public class StatisticsParameters : NotifyPropertyChanged
    {
        private static readonly StatisticsParameters _instance = new StatisticsParameters();

        private LayoutModes _layoutMode = LayoutModes.Stack;
        private int _layoutParameter;
        private int _reportChartHeight;
        private int _lastN = 25;
        private MeasurementEvaluationTarget _evaluationTarget = MeasurementEvaluationTarget.Last;
        private bool _keepDataFile;
        private bool _enableQCOM = true;
        private bool _enableTrendGraph;
        private bool _enableOutputDFX = true;
        private bool _launchQComOnStartup;
        private int _qcomRefreshSoftInterval;
        private int _qcomRefreshHardInterval;

        public static StatisticsParameters Instance
        {
            get { return _instance; }
        }

        public LayoutModes LayoutMode
        {
            get { return _layoutMode; }
            set { SetProperty(ref _layoutMode, value); }
        }

        /// <summary>
        /// A row count or an image height, as LayoutMode says.
        /// </summary>
        public int LayoutParameter
        {
            get { return _layoutParameter; }
            set { SetProperty(ref _layoutParameter, value); }
        }

        public int ReportChartHeight
        {
            get { return _reportChartHeight; }
            set { SetProperty(ref _reportChartHeight, value); }
        }

        /// <summary>
        /// How many of the newest data files the statistics take.
        /// </summary>
        public int LastN
        {
            get { return _lastN; }
            set { SetProperty(ref _lastN, value); }
        }

        public MeasurementEvaluationTarget EvaluationTarget
        {
            get { return _evaluationTarget; }
            set { SetProperty(ref _evaluationTarget, value); }
        }

        public bool KeepDataFile
        {
            get { return _keepDataFile; }
            set { SetProperty(ref _keepDataFile, value); }
        }

        public bool EnableQCOM
        {
            get { return _enableQCOM; }
            set { SetProperty(ref _enableQCOM, value); }
        }

        public bool EnableTrendGraph
        {
            get { return _enableTrendGraph; }
            set { SetProperty(ref _enableTrendGraph, value); }
        }

        public bool EnableOutputDFX
        {
            get { return _enableOutputDFX; }
            set { SetProperty(ref _enableOutputDFX, value); }
        }

        public bool LaunchQComOnStartup
        {
            get { return _launchQComOnStartup; }
            set { SetProperty(ref _launchQComOnStartup, value); }
        }

        /// <summary>
        /// Refresh counts of the statistics connection; 0 turns the refresh off.
        /// </summary>
        public int QcomRefreshSoftInterval
        {
            get { return _qcomRefreshSoftInterval; }
            set { SetProperty(ref _qcomRefreshSoftInterval, value); }
        }

        public int QcomRefreshHardInterval
        {
            get { return _qcomRefreshHardInterval; }
            set { SetProperty(ref _qcomRefreshHardInterval, value); }
        }
    }
}
