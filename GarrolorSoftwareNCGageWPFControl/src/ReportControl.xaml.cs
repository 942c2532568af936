/*
 * Shows one program's measurement features as a scrolling list of chart images, and holds the view
 * models behind that list. ReportControl calls Refresh when a dependency property with a change
 * callback changes or the width changes a lot. Refresh passes the current values to
 * StatisticsReportControlViewModel, which builds FeatureViewModels from an AqdefManager and
 * collects the images of their shown variables into ProgramImages. Each FeatureViewModel listens
 * to its VariableViewModels through weak events and writes visibility and limit edits back through
 * ProgramsManager, then has its owning RoutineViewModel reload the program. ProgramFileInfo loads
 * a program file lazily, and RoutineViewModel builds its features from it on the first Load.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NCLiteCore;
using NCLiteCore.Commands;
using System.Windows.Input;
using Garrolor.Software.NCGage.HelperLib;
using System.Linq;
using System.Collections.Generic;
using NCLiteCore.Aqdef;
using Utilities;
using Statistics.Interface;

namespace Garrolor.Software.NCGage.WPFControls
{
    /// <summary>
    /// Interaction logic for ReportControl.xaml
    /// </summary>
    public partial class ReportControl : UserControl
    {
        public ReportControl()
        {
            InitializeComponent();
            SizeChanged += OnSizeChanged;
        }

        /// <summary>
        /// Created once with the control, so the cached program, manager and last command inside it
        /// carry over from one Refresh to the next.
        /// </summary>
        public StatisticsReportControlViewModel ViewModel { get; } = new StatisticsReportControlViewModel();
        
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only width counts, and only a change above 50 units: going from 800 to 840 wide does
            // nothing, while 800 to 860 rebuilds the list. Height changes never refresh.
            if (Math.Abs(e.NewSize.Width - e.PreviousSize.Width) > 50)
                Refresh();
        }

        private void Refresh()
        {
            // The using scope disposes the cursor setter even when the view model throws.
            using (new CursorSetter(Cursors.Wait, this.Dispatcher))
            {

                ViewModel.Refresh(ReportSource,
                    EnableLastDisplayCommand,
                    LastDisplayCommand);
                if (ReportSource != null)
                {
                    // FirstImageOfLastFeature is cleared at the start of every GetImages call, so
                    // a non-null value means the current ProgramImages holds it and is not empty.
                    if (LastDisplayCommand != null
                        && ViewModel?.FirstImageOfLastFeature != null)
                    {
                        // The list first scrolls to its last item and then back up to the target,
                        // so the target ends at the top of the view rather than at the bottom
                        // edge.
                        ListBoxObj.ScrollIntoView(
                            ViewModel.ProgramImages.Last());
                        // Forces layout so the first scroll has taken effect before the second
                        // ScrollIntoView runs.
                        this.UpdateLayout();
                        ListBoxObj.ScrollIntoView(
                            ViewModel.FirstImageOfLastFeature);
                    }
                }

            }
        }



        /// <summary>
        /// Default is 150; any change rebuilds the list through Refresh.
        /// </summary>
        public static DependencyProperty ImageHeightProperty
            = DependencyProperty.Register("ImageHeight",
                typeof(int), typeof(ReportControl),
                new FrameworkPropertyMetadata(150, OnImageHeightChanged));
        public int ImageHeight
        {
            get { return (int)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        private static void OnImageHeightChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            if (sender is ReportControl control)
                control.Refresh();
        }

        /// <summary>
        /// Setting this to null makes the view model return an empty list, which clears the
        /// display.
        /// </summary>
        public static DependencyProperty ReportSourceProperty
            = DependencyProperty.Register("ReportSource", typeof(Program),
                typeof(ReportControl), 
                new FrameworkPropertyMetadata(null, OnReportSourceChanged));
        public Program ReportSource
        {
            get { return (Program)GetValue(ReportSourceProperty); }
            set { SetValue(ReportSourceProperty, value); }
        }
        private static void OnReportSourceChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            if (sender is ReportControl control)
                control.Refresh();
            
        }
          
        /// <summary>
        /// Display name of the command at which the list stops when EnableLastDisplayCommand is
        /// true; leading and trailing spaces are ignored.
        /// </summary>
        public static DependencyProperty LastDisplayCommandProperty
            = DependencyProperty.Register("LastDisplayCommand", typeof(string),
                    typeof(ReportControl), 
                    new FrameworkPropertyMetadata(null, OnLastDisplayCommandChanged));
        public string LastDisplayCommand
        {
            get { return (string)GetValue(LastDisplayCommandProperty); }
            set { SetValue(LastDisplayCommandProperty, value); }
        }
        private static void OnLastDisplayCommandChanged(DependencyObject sender,
                DependencyPropertyChangedEventArgs args)
        {
            if (sender is ReportControl control)
                control.Refresh();
                     
        }

        /// <summary>
        /// This property has no change callback, so a new value is only used on the next Refresh
        /// that another property or a resize triggers.
        /// </summary>
        public static DependencyProperty EnableLastDisplayCommandProperty
                = DependencyProperty.Register("EnableLastDisplayCommand", typeof(bool),
                        typeof(ReportControl),
                        new FrameworkPropertyMetadata(false));
        public bool EnableLastDisplayCommand
        {
            get { return (bool)GetValue(EnableLastDisplayCommandProperty); }
            set { SetValue(EnableLastDisplayCommandProperty, value); }
        }
    }

    public class StatisticsReportControlViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// A null result from GetImages means "keep what is shown", so ProgramImages is replaced
        /// only by a non-null list, which can be empty.
        /// </summary>
        public void Refresh(Program program, 
            bool isLastDisplayCommandEnabled,
            string lastDisplayCommand)
        {
            var lst = GetImages(program, isLastDisplayCommandEnabled, lastDisplayCommand);
            if (lst != null)
                ProgramImages = lst;
        }

        /// <summary>
        /// Returns an empty list to clear the view, null to leave it unchanged, or the new images
        /// in feature order.
        /// </summary>
        private List<QdasImage> GetImages(Program program, 
            bool isLastDisplayCommandEnabled, string lastDisplayCommand)
        {
            try
            {
                // Trimming makes " Probe " match a command named "Probe" and turns an all-space
                // value into an empty string, which the checks below treat as "no change".
                lastDisplayCommand = lastDisplayCommand?.Trim();
                FirstImageOfLastFeature = null;
                CurrentStatus = ProcessStatus.Synched;
                // Returns before the cache is touched, so the previous program and manager stay
                // cached for the next call.
                if (program == null)
                    return new List<QdasImage>();

                // Compares by reference, so a new Program instance gets a new AqdefManager even if
                // it has the same content. Clearing the last command stops the same command name
                // from counting as unchanged for the new program.
                if (program != _program)
                {
                    _program = program;
                    _aqdefManager = new AqdefManager(program);
                    _lastDisplayCommand = null;
                }
                
                // With the limit turned off, every command of the program becomes a feature.
                if (!isLastDisplayCommandEnabled)
                {
                    _features = new List<FeatureViewModel>(
                        _aqdefManager.AqdefCommands.Select(p =>
                            new FeatureViewModel(p, true)));
                }
                else
                {
                    // A null command clears the list. An empty command, or the same command as
                    // last time, keeps the current list.
                    if (lastDisplayCommand == null)
                        return new List<QdasImage>();
                    else if (string.IsNullOrWhiteSpace(lastDisplayCommand))
                        return null;
                    else if (_lastDisplayCommand == lastDisplayCommand)
                        return null;

                    // If several commands share the display name, the first one wins.
                    var cmd = _aqdefManager.AqdefCommands.FirstOrDefault(p
                                => p.Command.DisplayName == lastDisplayCommand);
                    if (cmd == null)
                        return null;
                    // Keeps every command up to and including the match: a match at index 3 gives
                    // the first 4 commands.
                    var cmds = _aqdefManager.AqdefCommands.Take(
                        _aqdefManager.AqdefCommands.IndexOf(cmd) + 1)
                            .ToList();
                    _features = new List<FeatureViewModel>(
                        cmds.Select(p =>
                            new FeatureViewModel(p, true)));
                }
                
                var lstTemp = new List<QdasImage>();
                foreach (var feature in _features)
                {
                    foreach (var variable in feature.Variables.Where(p => p.IsShow).ToList())
                    {
                        lstTemp.Add(variable.Image);
                        // Records only the first shown variable of the final feature. If that
                        // feature has no shown variables the value stays null and the control does
                        // not scroll.
                        if (isLastDisplayCommandEnabled 
                            && FirstImageOfLastFeature == null
                            && _features.Last() == feature)
                            FirstImageOfLastFeature = variable.Image;
                    }
                }
                return lstTemp;
            }
            catch
            {
                // Any exception gives an empty list, which clears the display instead of keeping
                // stale images.
                return new List<QdasImage>();
            }
            finally
            {
                // Runs on every return path, including the early null returns, so a command that
                // was not found is still remembered. Asking again for that same name returns null
                // without another lookup.
                _lastDisplayCommand = lastDisplayCommand;
                CurrentStatus = ProcessStatus.Changed;
            }
            
        }

        List<QdasImage> _programImages;
        public List<QdasImage> ProgramImages {
            get => _programImages;
            set
            {
                // Empties the previous list in place, so anything still holding that list sees it
                // empty.
                _programImages?.Clear();
                _programImages = value;
                RaisePropertyChanged();
            }
        }

        AqdefManager _aqdefManager;
        Program _program;
        string _lastDisplayCommand;
        List<FeatureViewModel> _features;
        public QdasImage FirstImageOfLastFeature { get; private set; }
        /// <summary>
        /// Starts as Synching, becomes Synched when GetImages starts, and becomes Changed when it
        /// ends. No change notification is raised for it.
        /// </summary>
        public ProcessStatus CurrentStatus { get; private set; }
            = ProcessStatus.Synching;
    }

    public class FeatureViewModel : NotifyPropertyChanged
    {
        public AqdefCommand AqdefCmd { get; }
        public string DisplayName { get; }
        public string IconPath { get; }
        public List<VariableViewModel> Variables { get; }

        /// <summary>
        /// Looks only at shown variables, in this order: Outside, then Warning, then Inside. One
        /// Warning and two Inside variables give the warning brush, and no shown variables give the
        /// unknown brush.
        /// </summary>
        public SolidColorBrush StatusBrush
        {
            get {
                var vars = Variables.Where(p => p.IsShow).ToList();
                if (vars.Any(p => p.ResultStatus
                                    == MeasurementResultStatus.Outside))
                    return NCGApplication.OutStatusBrush;
                else if (vars.Any(p => p.ResultStatus
                                    == MeasurementResultStatus.Warning))
                    return NCGApplication.WarningStatusBrush;
                else if (vars.Any(p => p.ResultStatus
                                    == MeasurementResultStatus.Inside))
                    return NCGApplication.GoodStatusBrush;
                else
                    return NCGApplication.UnknownStatusBrush;
            }
        }
        public string StatusMark
        {
            // Derived from StatusBrush, so it follows the same order.
            get => NCGApplication.GetStatusMarkFromStatusBrush(StatusBrush);
        }

        public FeatureViewModel(AqdefCommand aqdefCmd, 
            bool autoResizeImage = false)
        {
            AqdefCmd = aqdefCmd;
            DisplayName = AqdefCmd?.Command?.DisplayName;
            IconPath = ControlHelper.GetIconPath(
                AqdefCmd?.Command?.GetImageKey());
            // Variables must exist before FetchImages, which reads them to split the images.
            Variables = GetVariables(autoResizeImage);
            FetchImages();
        }

        private RoutineViewModel _owner;
        /// <summary>
        /// Chains to the main constructor with autoResizeImage left false. The owner is only stored
        /// after the variables and images are built, and it is used later to write edits back and
        /// reload.
        /// </summary>
        public FeatureViewModel(RoutineViewModel owner, AqdefCommand aqdefCmd)
            :this(aqdefCmd)
        {
            _owner = owner;
        }

        List<VariableViewModel> GetVariables(bool autoResizeImage)
        {
            try {
                List<VariableViewModel> vars = new List<VariableViewModel>();
                // When AqdefCmd is null the lifted comparison is false and the list stays empty.
                for (int i = 0; i < AqdefCmd?.Dimensions.Count; ++i)
                {
                    EvaluationStruct var = AqdefCmd.Dimensions[i];
                    // Skipping a null entry still advances i, so each variable keeps its
                    // position's character number: with StartCharacterNo 5, entry 2 gets 7.
                    if (var == null) continue;

                    vars.Add(new VariableViewModel(this, var,
                        AqdefCmd.StartCharacterNo + i,
                        autoResizeImage
                            && var.m_type == ExpressionType.Position_3D));
                    // Registers this feature as a weak listener, so every property change of the
                    // variable arrives in ReceiveWeakEvent.
                    NotifyPropertyChangedEventManager.AddListener(vars.Last(), this);
                    
                }
                return vars;
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                // After a failure Variables is null. FetchImages uses null-conditional access for
                // that case.
                return null;
            }
        }

        private void FetchImages()
        {
            PositionImage = null;
            // Only the first shown Position_3D variable supplies PositionImage. Any further shown
            // Position_3D variables appear in neither image set.
            var pos = Variables?.FirstOrDefault(p => p.IsShow
                && p.VariableType == ExpressionType.Position_3D);
            if (pos != null)
                PositionImage = pos.Image;

            List<System.Windows.Controls.Image> tempList = new List<System.Windows.Controls.Image>();
            Variables?.Where(p => p.IsShow
                && p.VariableType != ExpressionType.Position_3D)?
                .ToList()
                .ForEach(p => tempList.Add(p.Image));
            // A fresh list each time; the setter empties the previous one.
            VariableImages = tempList;
        }

        public override bool ReceiveWeakEvent(Type managerType,
            object sender, EventArgs e)
        {
            // Any property change of a variable re-raises StatusBrush and StatusMark before the
            // property name is examined.
            if (managerType == typeof(NotifyPropertyChangedEventManager)) {
                RaisePropertyChanged("StatusBrush");
                RaisePropertyChanged("StatusMark");
                if (e is PropertyChangedEventArgs ea) {
                    VariableViewModel variable = sender as VariableViewModel;

                    string varType = variable.VariableType.ToString();
                    if (ea.PropertyName == "IsShow") {
                        // Saves only the visibility change, with NaN in all four limit arguments,
                        // then reloads without exporting the DFD.
                        ProgramsManager.ChangeProgram(
                            _owner.RoutineFilePath, DisplayName,
                            varType,
                            variable.IsShow,
                            double.NaN, double.NaN,
                            double.NaN, double.NaN);
                        _owner.ReloadProgram(false);
                        if (variable.VariableType == ExpressionType.Position_3D)
                        {
                            // Toggling the position variable renews the images of all the other
                            // variables before the split is rebuilt.
                            Variables.Where(p => p.VariableType != ExpressionType.Position_3D)
                                .ToList()
                                .ForEach(p => p.RenewImage());
                        }
                        FetchImages();

                    } else if (ea.PropertyName == "LowerWarning"
                        || ea.PropertyName == "UpperWarning"
                        || ea.PropertyName == "UpperTol"
                        || ea.PropertyName == "LowerTol")
                    {
                        var config = Core.GlobalManager;
                        // Each limit edit sends only its own value: UpperTol uses m_plusTol,
                        // LowerTol uses m_minusTol, and the warnings use their upper or lower
                        // limit. The other slots get NaN and visibility gets null.
                        if (ea.PropertyName == "UpperTol")
                            ProgramsManager.ChangeProgram(
                                _owner.RoutineFilePath, DisplayName,
                                varType, null,
                                variable.Dimension.m_plusTol, double.NaN,
                                double.NaN, double.NaN);
                        else if (ea.PropertyName == "LowerTol")
                            ProgramsManager.ChangeProgram(
                                _owner.RoutineFilePath, DisplayName,
                                varType, null,
                                double.NaN, variable.Dimension.m_minusTol,
                                double.NaN, double.NaN);
                        else if (ea.PropertyName == "UpperWarning")
                            ProgramsManager.ChangeProgram(
                                _owner.RoutineFilePath, DisplayName,
                                varType, null,
                                double.NaN, double.NaN,
                                variable.Dimension.m_warningLimitUpper,
                                double.NaN);
                        else if (ea.PropertyName == "LowerWarning")
                            ProgramsManager.ChangeProgram(
                                _owner.RoutineFilePath, DisplayName,
                                varType, null,
                                double.NaN, double.NaN, double.NaN,
                                variable.Dimension.m_warningLimitLower);

                        // Limit edits reload with a DFD export and data-file registration, then
                        // redraw only the edited variable's image.
                        _owner.ReloadProgram(true);
                        variable.ReloadImage();
                    }
                }
            }
            // Returns true for every event, including ones it does not act on.
            return true;
        }

        System.Windows.Controls.Image _positionImage;
        public System.Windows.Controls.Image PositionImage {
            get => _positionImage;
            set {
                if (_positionImage != value)
                {
                    _positionImage = value;
                    RaisePropertyChanged();
                }
            }
        }

        List<System.Windows.Controls.Image> _variableImages;
        public List<System.Windows.Controls.Image> VariableImages {
            get => _variableImages;
            set {
                // Empties the previous list in place before swapping in the new one.
                _variableImages?.Clear();
                _variableImages = value;
                RaisePropertyChanged();
            }
        }



    }


    public class ProgramFileInfo
    {
        public ProgramFileInfo(string filePath)
        {
            FilePath = filePath;
            // For a missing file only FilePath is set; the name and comment stay null and the
            // three times stay default(DateTime).
            if (File.Exists(filePath))
            {
                FileName = Path.GetFileName(filePath);
                Comment = ProgramsManager.LoadProgramComment(filePath);
                CreationTime = File.GetCreationTime(filePath);
                LastWriteTime = File.GetLastWriteTime(filePath);
                LastAccessTime = File.GetLastAccessTime(filePath);
            }
        }

        public void ReloadProgram()
        {
            // Always reads the file again and replaces the cached program, even one that is
            // already loaded.
            _routine = ProgramsManager.LoadProgramFromFile(FilePath);
        }

        Program _routine = null;
        public Program Routine {
            get {
                // Loads on first access. If loading gives null, the next access tries again.
                if (_routine == null)
                    _routine = ProgramsManager.LoadProgramFromFile(FilePath);
                return _routine;
            }
        }

        public string FilePath { get; private set; }
        public string FileName { get; private set; }
        public string Comment { get; private set; }
        public DateTime CreationTime { get; private set; }
        public DateTime LastWriteTime { get; private set; }
        public DateTime LastAccessTime { get; private set; }

        /// <summary>
        /// Does not search subfolders, keeps only files that IsNCFile accepts, and sorts the most
        /// recently accessed first. A missing directory or any error gives an empty list, and
        /// errors are logged.
        /// </summary>
        public static List<ProgramFileInfo> GetNCFileInfos(string directory)
        {
            try {
                if (!Directory.Exists(directory))
                    return new List<ProgramFileInfo>();

                var lst = new List<ProgramFileInfo>();
                var entries = Directory.GetFileSystemEntries(directory);
                foreach (var entry in entries) {
                    if (File.Exists(entry) && NCGApplication.IsNCFile(entry)) {
                        lst.Add(new ProgramFileInfo(entry));
                    }
                }
                return lst.OrderByDescending(p => p.LastAccessTime).ToList();
            }
            catch (Exception ex) {
                Bugout.WriteFile(DebugLevels.ERROR, ex.Message, false);
                return new List<ProgramFileInfo>();
            }
        }
    }

    public class RoutineViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Makes Load run once; later calls return at once.
        /// </summary>
        bool _hasLoaded = false;
        public RoutineViewModel(ProgramFileInfo programFileInfo)
        {
            _programFileInfo = programFileInfo;
        }
        public void Load()
        {
            if (_hasLoaded)
                return;
            // Reading Routine here may load the file for the first time. Its data folder is
            // registered before the features are built.
            QsStatManager.Instance.AddDataFiles(Routine?.GetAdefProgramGuidFolder());
            Features = GetFeatures();
            _hasLoaded = true;
        }

        private List<FeatureViewModel> GetFeatures()
        {
            // A program that failed to load gives no features, and AqdefMgr is left unset.
            if (Routine == null)
                return new List<FeatureViewModel>();

            AqdefMgr = new AqdefManager(Routine);
            // Each feature gets this view model as its owner, so its edits can be saved through
            // RoutineFilePath and reloaded.
            return new List<FeatureViewModel>(AqdefMgr.AqdefCommands.Select(p =>
                new FeatureViewModel(this, p)));
        }

        ProgramFileInfo _programFileInfo;
        List<FeatureViewModel> _features = new List<FeatureViewModel>();
        public AqdefManager AqdefMgr { get; private set; }
        public Program Routine => _programFileInfo?.Routine;
        public string RoutineName => _programFileInfo?.FileName;
        public string Comment => _programFileInfo?.Comment;
        /// <summary>
        /// The times are nullable so that they read as null when there is no file info.
        /// </summary>
        public DateTime? CreationTime => _programFileInfo?.CreationTime;
        public DateTime? LastWriteTime => _programFileInfo?.LastWriteTime;
        public DateTime? LastAccessTime => _programFileInfo?.LastAccessTime;
        public string RoutineFilePath => _programFileInfo?.FilePath;

        public List<FeatureViewModel> Features {
            get => _features;
            set {
                _features = value;
                RaisePropertyChanged();
            }
        }

        FeatureViewModel _selectedFeature;
        public FeatureViewModel SelectedFeature {
            get => _selectedFeature;
            set {
                if (_selectedFeature != value)
                {
                    _selectedFeature = value;
                    RaisePropertyChanged();
                }
            }
        }

        public void ReloadProgram(bool updateDfd = true)
        {
            // Reads the file again and rebuilds AqdefMgr from it. Features is not rebuilt here.
            _programFileInfo?.ReloadProgram();
            AqdefMgr = new AqdefManager(Routine);
            if (updateDfd)
            {
                // With updateDfd the DFD is exported and the data folder registered again, so the
                // statistics data matches the saved limits.
                AqdefMgr.ExportDFD();
                QsStatManager.Instance.AddDataFiles(Routine?.GetAdefProgramGuidFolder());
            }
            RaisePropertyChanged(nameof(Routine));
            RaisePropertyChanged(nameof(RoutineName));
            RaisePropertyChanged(nameof(Comment));
            RaisePropertyChanged(nameof(RoutineFilePath));
        }
    }
}
