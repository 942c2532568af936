/*
 * Backs the main screen with change-notifying properties for error, license and trial messages,
 * calibration status images, a program tree and the flags that show confirm dialogs, and it turns
 * dialog answers into navigation. The constructor wires four string-parameter relay commands and
 * starts loading the program tree on a worker task. Each command handler parses its parameter as
 * an integer and compares it with eResult.Yes. Assigning a calibration status also sets the
 * matching image content from a packed XAML resource dictionary, so the images follow the status
 * assignments. The report methods look up NCGReportView in SimpleIoc on every call and do nothing
 * when it is not registered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using GlobalResource;
using MvvmBase;
using MvvmBase.Base;
using MvvmBase.Commands;
using MvvmBase.Ioc;
using Garrolor.Software.NCGage.HelperLib;
using ReportControl;
using NCLiteCore;
using UserControlLibrary.Model;
using System.Threading.Tasks;
using LicenseModelLib;
using Statistics.Interface;
using UserControlLibrary.ViewModel.Controls;
using Utilities;

namespace UserControlLibrary.ViewModel
{
    public class MainScreenViewModel : NotifyPropertyObject
    {
        /// <summary>
        /// Static, so the count is shared by every instance; only AddDisplayCount changes it.
        /// </summary>
        public static int DisplayCount { get; set; }

        private string _ErrorMessage = null;
        public string ErrorMessage
        {
            // The getter is private, so outside code can set the message but only this class can
            // read it back.
            private get{ return _ErrorMessage; }
            set
            {
                _ErrorMessage = value;
                RaisePropertyChanged("ErrorMessage");
            }
        }

        private string _MTMnetConnections;
        public string MTMnetConnections
        {
            get { return _MTMnetConnections; }
            set
            {
                _MTMnetConnections = value;
                RaisePropertyChanged("MTMnetConnections");
            }
        }

        private string _LicWarningMessage;
        public string LicenseWarningMessage
        {
            get { return _LicWarningMessage; }
            set
            {
                _LicWarningMessage = value;
                RaisePropertyChanged("LicenseWarningMessage");
            }
        }
        private Visibility _MainViewVisibility = Visibility.Visible;
        public Visibility MainViewVisibility
        {
            get { return _MainViewVisibility; }
            set
            {
                _MainViewVisibility = value;
                this.RaisePropertyChanged(() => MainViewVisibility);
            }
        }


        private string _trialStartWarning = null;
        public string StartTrialWarningMessage
        {
            get { return _trialStartWarning; }
            set
            {
                _trialStartWarning = value;
                RaisePropertyChanged("StartTrialWarningMessage");
            }
        }

       
        private Visibility _ImageVisible;
        public Visibility ImageVisible
        {
            get { return _ImageVisible; }
            set
            {
                _ImageVisible = value;
                this.RaisePropertyChanged(() => ImageVisible);
            }
        }

        private Visibility _Table2Visible;
        public Visibility Table2Visible
        {
            get { return _Table2Visible; }
            set
            {
                _Table2Visible = value;
                this.RaisePropertyChanged(() => Table2Visible);
            }
        }
        private Visibility _WristVisible;
        public Visibility WristVisible
        {
            get { return _WristVisible; }
            set
            {
                _WristVisible = value;
                this.RaisePropertyChanged(() => WristVisible);
            }
        }
        private Visibility _MTMVisible;
        public Visibility MTMVisible
        {
            // The getter ignores _MTMVisible and reads Core.MachineManager.EnableMTMService on
            // every access. Setting the property therefore only raises the notification that makes
            // bindings read the machine flag again.
            get { return Core.MachineManager.EnableMTMService ? Visibility.Visible : Visibility.Collapsed; }
            set
            {
                _MTMVisible = value;
                this.RaisePropertyChanged(() => MTMVisible);
            }
        }


        /// <summary>
        /// Delegates to the string constructor with an empty error message.
        /// </summary>
        public MainScreenViewModel()
            : this(string.Empty)
        {
        }
        public MainScreenViewModel(string err)
        {
            ErrorMessage = err;
            ConfirmCommand = new RelayCommand<string>(OnConfirm);
            ConfirmMacroCommand = new RelayCommand<string>(OnMacroConfirm);
            ConfirmCommand_StartTrial = new RelayCommand<string>(OnConfirm_StartTrial);
            AcknowledgedCommandForTrial = new RelayCommand<string>(OnAcknowledgedCommandForTrial);
            // LoadProgramView is async void and is not awaited, so the constructor returns before
            // ProgramTreeNodes is filled.
            LoadProgramView();
        }
        private bool _isTrialExpired = false;
        /// <summary>
        /// Write-only; OnAcknowledgedCommandForTrial reads the field to decide whether a Yes may go
        /// on to the Measure screen.
        /// </summary>
        public bool IsTrialExpired { set { _isTrialExpired = value; } }

        #region Determines ConfirmBox Close
        private bool _IsShowConfirmBox = false;
        public bool IsShowConfirmBox
        {
            get { return _IsShowConfirmBox; }
            set
            {
                _IsShowConfirmBox = value;
                this.RaisePropertyChanged(() => IsShowConfirmBox);
            }
        }

        private bool _IsShowMacroVarBox = false;
        public bool IsShowMacroVarBox
        {
            get { return _IsShowMacroVarBox; }
            set
            {
                _IsShowMacroVarBox = value;
                this.RaisePropertyChanged(() => IsShowMacroVarBox);
            }
        }

        private string _MacroString = null;
        public string MacroString
        {
            // The getter ignores _MacroString and builds the text from the machine's address
            // ranges, with each end computed as base plus length. For example, VariablesBase 500
            // with VariablesLength 100 gives 500 and 600.
            get
            {
                int varStart = Core.MachineManager.VariablesBase;
                int varEnd = Core.MachineManager.VariablesBase + Core.MachineManager.VariablesLength;

                int settingStart = Core.MachineManager.SettingsBase;
                int settingEnd = Core.MachineManager.SettingsBase + Core.MachineManager.SettingsLength;

                string strMacro = string.Format(StringRes.PCD_READ_WRITE_MACRO_VARIABLES, varStart, varEnd, settingStart, settingEnd);

                return strMacro;
            }
            // The stored value is never returned; assigning any value only raises the notification
            // that makes bindings recompute the formatted text.
            set
            {
                _MacroString = value;
                this.RaisePropertyChanged(() => MacroString);
            }
        }

        private string _BaseString = null;
        public string BaseString
        {
            // Like MacroString, the text is computed on every read, here from the two base
            // addresses only.
            get
            {
                int varStart = Core.MachineManager.VariablesBase;
                int settingStart = Core.MachineManager.SettingsBase;
                string strMacro = string.Format(StringRes.MSG_WHILE_USING_SMOOTH_OMM_MACRO, varStart, settingStart);

                return strMacro;
            }
            set
            {
                _BaseString = value;
                this.RaisePropertyChanged(() => BaseString);
            }
        }

        private bool _IsShowStartTrial = false;
        public bool IsShowStartTrial
        {
            get { return _IsShowStartTrial; }
            set
            {
                _IsShowStartTrial = value;
                this.RaisePropertyChanged(() => IsShowStartTrial);
            }
        }
        private bool _IsShowTrialWarningDialog = false;
        public bool IsShowTrialWaringDialog
        {
            get { return _IsShowTrialWarningDialog; }
            set
            {
                _IsShowTrialWarningDialog = value;
                this.RaisePropertyChanged(() => IsShowTrialWaringDialog);
            }
        }


        #endregion

        #region Commands 
        /// <summary>
        /// Each command takes the dialog result as a string that holds the integer value of an
        /// eResult member.
        /// </summary>
        public RelayCommand<string> ConfirmCommand { get; private set; }
        public RelayCommand<string> ConfirmMacroCommand { get; private set; }
        public RelayCommand<string> ConfirmCommand_StartTrial { get; private set; }
        public RelayCommand<string> AcknowledgedCommandForTrial { get; private set; }
        #endregion
        #region Properties
        private ObservableCollection<ProgramTreeNode> _ProgramTreeNodes;
        public ObservableCollection<ProgramTreeNode> ProgramTreeNodes
        {
            get { return _ProgramTreeNodes; }
            set
            {
                _ProgramTreeNodes = value;
                RaisePropertyChanged("ProgramTreeNodes");
            }
        }
        private ProgramTreeNode _SelectedProgramTreeNode = null;
        public ProgramTreeNode SelectedProgramTreeNode
        {
            // The getter is private; SelectedNodeText reads the selection and returns the node's
            // Name.
            private get { return _SelectedProgramTreeNode; }
            set
            {
                _SelectedProgramTreeNode = value;

                RaisePropertyChanged("SelectedProgramTreeNode");
            }
        }

        /// <summary>
        /// Backed by the public field _pelvavelTabControlViewModel, so writes made directly to that
        /// field bypass this notification.
        /// </summary>
        public PelvavelTabControlViewModel PelvavelTabControlViewModel
        {
            get { return _pelvavelTabControlViewModel; }
            set 
            {
                _pelvavelTabControlViewModel = value;
                RaisePropertyChanged("PelvavelTabControlViewModel");
            }
        }

        private string _Table1DisplayName = null;
        public string Table1DisplayName
        {
            get {return _Table1DisplayName; }
            set 
            {
                _Table1DisplayName = value;
                this.RaisePropertyChanged(() => Table1DisplayName);
            }
        }

        private string _Table2DisplayName = null;
        public string Table2DisplayName
        {
            get {return _Table2DisplayName; }
            set 
            {
                _Table2DisplayName = value;
                this.RaisePropertyChanged(() => Table2DisplayName);
            }
        }

        private eProbeCalibrationStatus _ProbeCalibrationStatus;
        public eProbeCalibrationStatus ProbeCalibrationStatus
        {
            get { return _ProbeCalibrationStatus; }
            set
            {
                _ProbeCalibrationStatus = value;
                // GetProbeImage runs before the notification, so ProbeImageContent already matches
                // the new status when listeners react.
                GetProbeImage();
                this.RaisePropertyChanged(() => ProbeCalibrationStatus);
            }
        }

        private eWristCalibrationStatus _WristCalibrationStatus = eWristCalibrationStatus.NA;
        public eWristCalibrationStatus WristCalibrationStatus
        {
            get { return _WristCalibrationStatus; }
            set 
            { 
                _WristCalibrationStatus = value;
                // Only NA collapses the wrist indicator; other values leave WristVisible unchanged
                // and do not make it visible again.
                if (_WristCalibrationStatus == eWristCalibrationStatus.NA)
                    WristVisible = Visibility.Collapsed;
                this.RaisePropertyChanged(() => WristCalibrationStatus);
            }
        }

        private eTableCalibrationStatus _Table1CalibrationStatus = eTableCalibrationStatus.NA;
        public eTableCalibrationStatus Table1CalibrationStatus
        {
            get { return _Table1CalibrationStatus; }
            set
            {
                _Table1CalibrationStatus = value;
                // For NA the image is collapsed, but ConvertType still runs and yields the default
                // Spindle1OK resource, because NA has no case in its switch.
                if (_Table1CalibrationStatus == eTableCalibrationStatus.NA)
                    ImageVisible = Visibility.Collapsed;
                // ConvertType can also clear Table1DisplayName on mill-turn machines, as a side
                // effect of computing the image.
                ImageContent = ConvertType(_Table1CalibrationStatus);
                this.RaisePropertyChanged(() => Table1CalibrationStatus);
            }
        }

        private object _ImageContent = null;
        public object ImageContent
        {
            get { return _ImageContent; }
            set
            {
                _ImageContent = value;
                this.RaisePropertyChanged(() => ImageContent);
            }
        }

        private object _TableImageContent = null;
        public object TableImageContent
        {
            get { return _TableImageContent; }
            set
            {
                _TableImageContent = value;
                this.RaisePropertyChanged(() => TableImageContent);
            }
        }

        private eTableCalibrationStatus _Table2CalibrationStatus = eTableCalibrationStatus.NA;
        public eTableCalibrationStatus Table2CalibrationStatus
        {
            get { return _Table2CalibrationStatus; }
            set
            {
                _Table2CalibrationStatus = value;
                if (Table2CalibrationStatus == eTableCalibrationStatus.NA)
                    Table2Visible = Visibility.Collapsed;
                // Uses the same ConvertType mapping as table 1, so a table-2 status of
                // TABLE_NOT_CALIBRATED or TABLE_CALIBRATION_COMPLETED on a mill-turn machine
                // clears Table1DisplayName.
                TableImageContent = ConvertType(_Table2CalibrationStatus);
                this.RaisePropertyChanged(() => Table2CalibrationStatus);
            }
        }

        public string SelectedNodeText
        {
            get
            {
                // Returns an empty string when nothing is selected.
                string name = string.Empty;
                if (SelectedProgramTreeNode != null)
                {
                    name = SelectedProgramTreeNode.Name;
                }
                return name;
            }
            // Walks the top-level nodes in order and checks each node's own name before its direct
            // children; the first match wins. Grandchildren are never searched. A null or empty
            // tree, or a name with no match, leaves the selection unchanged. Example: with top
            // nodes A (child B) and B, setting "B" selects A's child, because A is checked first.
            set
            {
                if (_ProgramTreeNodes != null && _ProgramTreeNodes.Count > 0)
                {
                    for (int i = 0; i < _ProgramTreeNodes.Count; i++)
                    {
                        ProgramTreeNode program = _ProgramTreeNodes[i];
                        if (program.Name == value)
                        {
                            SelectedProgramTreeNode = program;
                            break;
                        }
                        else
                        {
                            ProgramTreeNode targetNode;
                            if (LookforSubNode(program, value, out targetNode))
                            {
                                SelectedProgramTreeNode = targetNode;
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Removes the report view registration, so later ShowReport, ResetReportView and
        /// CancelScrolltoEnd calls become no-ops until a new view is registered.
        /// </summary>
        public void CleanUp()
        {
            if (SimpleIoc.Default.IsRegistered<NCGReportView>())
            {
                SimpleIoc.Default.Unregister<NCGReportView>();
            }
        }
        public void HideView(bool isHide)
        {
            // Uses Hidden rather than Collapsed, so the main view keeps its layout space while it
            // is invisible.
            MainViewVisibility = isHide ? Visibility.Hidden : Visibility.Visible;

        }
        /// <summary>
        /// The tree is built on a thread-pool thread. ProgramTreeNodes is assigned on that thread,
        /// so its PropertyChanged event is raised off the UI thread.
        /// </summary>
        public async void LoadProgramView()
        {
            ProgramTreeMaker marker = new ProgramTreeMaker();
            await Task.Run(() => 
            {
                ProgramTreeNodes = marker.Create();
            });
        }
        public void AddDisplayCount()
        {
            DisplayCount += 1;
        }
        public void ShowReport()
        {
            if (SimpleIoc.Default.IsRegistered<NCGReportView>())
            {
                NCGReportView ncgReportView = SimpleIoc.Default.GetInstance<NCGReportView>();
                if (ncgReportView != null)
                {
                    // Asks the report view to draw in ReportType.View mode.
                    ncgReportView.StartDrawing(Utilities.ReportType.View);
                }
            }
        }
        public void ResetReportView()
        {
            if (SimpleIoc.Default.IsRegistered<NCGReportView>())
            {
                NCGReportView ncgReportView = SimpleIoc.Default.GetInstance<NCGReportView>();
                if (null != ncgReportView)
                {
                    // Scrolling is turned off before the auto-refresh reset. CancelScrolltoEnd
                    // below reverses this by turning scrolling back on before cancelling.
                    ncgReportView.EnableScroll = false;
                    ncgReportView.ResetForAutoRefesh();
                }
            }
        }
        public void CancelScrolltoEnd()
        {
            if (SimpleIoc.Default.IsRegistered<NCGReportView>())
            {
                NCGReportView ncgReportView = SimpleIoc.Default.GetInstance<NCGReportView>();
                if (null != ncgReportView)
                {
                    ncgReportView.EnableScroll = true;
                    ncgReportView.CancelScrolltoEnd();
                }
            }
        }
        #endregion
         #region Method of map eTableCalibrationStatus zu images
        /// <summary>
        /// Maps a table status to an image resource. The result starts as Spindle1OK, so NA, the
        /// two CAL_COMPLETED_FOR_MTMsmooth statuses and any other unlisted value return Spindle1OK.
        /// The dictionary is loaded anew from the pack URI on every call.
        /// </summary>
        private object ConvertType(eTableCalibrationStatus calibrationStatus)
        {
            eTableCalibrationStatus status = calibrationStatus;
            ResourceDictionary resourceDictionary = new ResourceDictionary()
            {
                Source = new Uri("pack://application:,,,/UserControlLibrary;component/Dictionary/TableCalibrationStatus.xaml",
                                   UriKind.Absolute)
            };
            object resource = resourceDictionary["Spindle1OK"];
            MachineManager machineManager = Core.MachineManager;
            switch (status)
            {
                case eTableCalibrationStatus.MILLTURN_TABLE1_CALIBRATED:
                    resource = resourceDictionary["Spindle1OK"];
                    break;
                case eTableCalibrationStatus.MILLTURN_TABLE1_NOTCALIBRATED:
                    resource = resourceDictionary["Spindle1No"];
                    break;
                case eTableCalibrationStatus.MILLTURN_TABLE2_NOTCALIBRATED:
                    resource = resourceDictionary["Spindle2No"];
                    break;
                case eTableCalibrationStatus.MILLTURN_TABLE2_CALIBRATED:
                    resource = resourceDictionary["Spindle2OK"];
                    break;
                case eTableCalibrationStatus.CAL_COMPLETED_FOR_MTMsmooth_VTC:
                    break;
                case eTableCalibrationStatus.CAL_COMPLETED_FOR_MTMsmooth_HTC:
                    break;
                case eTableCalibrationStatus.TABLE_NOT_CALIBRATED:
                    // On a mill-turn machine that is not Pelvavel smooth VTC, the spindle image is
                    // used and the table-1 caption is cleared. Otherwise the generic table image
                    // is used. For example, isMillTurn true with IsPelvavelSmoothVTC false gives
                    // Spindle1No and an empty Table1DisplayName.
                    if (machineManager.isMillTurn() && !machineManager.IsPelvavelSmoothVTC)
                    {
                        resource = resourceDictionary["Spindle1No"];
                        Table1DisplayName = string.Empty;
                    }
                    else
                    {
                        resource = resourceDictionary["TableIncomplete"];
                    }
                    break;
                case eTableCalibrationStatus.TABLE_CALIBRATION_COMPLETED:
                    if (machineManager.isMillTurn() && !machineManager.IsPelvavelSmoothVTC)
                    {
                        resource = resourceDictionary["Spindle1OK"];
                        Table1DisplayName = string.Empty;
                    }
                    else
                        resource = resourceDictionary["TableCalOK"];
                    break;
                case eTableCalibrationStatus.TABLE2_NOT_CALIBRATED:
                    resource = resourceDictionary["TableIncomplete"];
                    break;
                case eTableCalibrationStatus.TABLE2_CALIBRATION_COMPLETED:
                    resource = resourceDictionary["TableCalOK"];
                    break;

            }
            return resource;
        }
        /// <summary>
        /// PROBE_CALIBRATED maps to ProbeOK; every other probe status maps to ProbeNo.
        /// </summary>
        private void GetProbeImage()
        {
            eProbeCalibrationStatus probeCalibrationStatus = _ProbeCalibrationStatus;
            ResourceDictionary resourceDictionary = new ResourceDictionary()
            {
                Source = new Uri("pack://application:,,,/UserControlLibrary;component/Dictionary/ProbeStatus.xaml",
                                   UriKind.Absolute)
            };
            if (probeCalibrationStatus == eProbeCalibrationStatus.PROBE_CALIBRATED)
            {
                ProbeImageContent = resourceDictionary["ProbeOK"];
                return;
            }
            ProbeImageContent = resourceDictionary["ProbeNo"];
        }
        private object _ProbeImageContent = null;
        public object ProbeImageContent
        {
            get { return _ProbeImageContent; }
            set
            {
                _ProbeImageContent = value;
                this.RaisePropertyChanged(() => ProbeImageContent);
            }
        }

        /// <summary>
        /// A public field that also backs the PelvavelTabControlViewModel property. Writing the
        /// field directly raises no change notification.
        /// </summary>
        public PelvavelTabControlViewModel _pelvavelTabControlViewModel = new PelvavelTabControlViewModel();

        #endregion
        #region Private method
        /// <summary>
        /// Searches only the direct children of parentNode and returns the first child whose Name
        /// equals nodeText. When it returns false, targetNode is null; a null parent or empty
        /// children also returns false.
        /// </summary>
        private bool LookforSubNode(ProgramTreeNode parentNode, string nodeText, out ProgramTreeNode targetNode)
        {
            targetNode = null;
            if (parentNode != null && parentNode.Children != null && parentNode.Children.Count > 0)
            {
                if (parentNode.Children.Count > 0)
                {
                    for (int i = 0; i < parentNode.Children.Count; i++)
                    {
                        ProgramTreeNode program = parentNode.Children[i];
                        if (nodeText == program.Name)
                        {
                            targetNode = program;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Handles the start-trial dialog answer. A null, blank or non-integer parameter is ignored
        /// and the dialog stays open; any parsed value closes it. On Yes, the license activation
        /// result is overwritten with true, so every Yes goes on to activate QsStat, mark the trial
        /// as warned and navigate to Measure.
        /// </summary>
        private void OnConfirm_StartTrial(string strParam)
        {
            int nResult = -1;
            if (!string.IsNullOrWhiteSpace(strParam) && int.TryParse(strParam, out nResult))
            {
                this.IsShowStartTrial = false;
                if (nResult == (int)eResult.Yes) // Yes
                {
                    bool action = LicenseModel.ActiviatePelvavelTrialLicense();

                    action = true;  // Temporally approved for the sake of trial usage.
                    if (action)
                    {
                        action = Statistics.Interface.QsStatManager.Instance.ActivateQsStat(0);
                        LicenseModel.PelvavelTrialWarned = true;
                        ScreenNavigateService.Instance.Go(eNavigations.Measure);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the dialog whose answer arrives through ConfirmCommand_StartTrial.
        /// </summary>
        public void ShowDialog_StartTrial()
        {
            this.IsShowStartTrial = true;
        }

        /// <summary>
        /// Yes navigates with CloseDirectly. Any parsed integer hides the confirm box, while an
        /// unparseable parameter leaves it shown.
        /// </summary>
        private void OnConfirm(string strParam)
        {
            int nResult = -1;
            if (!string.IsNullOrWhiteSpace(strParam) && int.TryParse(strParam, out nResult))
            {
                if (nResult == (int)eResult.Yes)
                {
                    ScreenNavigateService.Instance.Go(eNavigations.CloseDirectly);
                }
                IsShowConfirmBox = false;
            }
        }

        /// <summary>
        /// Yes shows the main view again and then writes the sentry to the monitor; any other
        /// parsed value navigates with CloseDirectly. Either way the macro box is hidden
        /// afterwards.
        /// </summary>
        private void OnMacroConfirm(string strParam)
        {
            int nResult = -1;
            if (!string.IsNullOrWhiteSpace(strParam) && int.TryParse(strParam, out nResult))
            {
                if (nResult == (int)eResult.Yes)
                {
                    MainViewVisibility = Visibility.Visible;
                    Core.MachineManager.WriteSentryToMonitor();
                }
                else
                {
                    ScreenNavigateService.Instance.Go(eNavigations.CloseDirectly);
                }
                IsShowMacroVarBox = false;
            }
        }

        /// <summary>
        /// Shows the confirm box; OnConfirm receives the answer.
        /// </summary>
        public void CloseConfirm()
        {
            this.IsShowConfirmBox = true;
        }

        /// <summary>
        /// Yes goes to Measure only while the trial is not marked expired; an expired trial just
        /// closes the dialog. Any other parsed value opens license registration.
        /// </summary>
        private void OnAcknowledgedCommandForTrial(string strParam)
        {
            int nResult = -1;
            if (!string.IsNullOrWhiteSpace(strParam) && int.TryParse(strParam, out nResult))
            {
                this.IsShowTrialWaringDialog = false;
                if (nResult == (int)eResult.Yes)
                {
                    if (!_isTrialExpired)
                    {
                        ScreenNavigateService.Instance.Go(eNavigations.Measure);
                    }
                }
                else
                {
                    ScreenNavigateService.Instance.Go(eNavigations.LicenseRegister);
                }
            }
        }
        #endregion
    }
}
