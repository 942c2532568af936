using System.Windows.Input;
using Garrolor.Software.NCGage.HelperLib;
using MvvmBase.Base;
using UserControlLibrary.Model;

namespace UserControlLibrary.ViewModel.Controls
{
    /// <summary>
    /// State of the title bar hosted by every screen. Its buttons publish Home, Setup, Help,
    /// Minimize and Close through the navigation service; Home and Setup are switched per screen,
    /// and the whole bar is switched off while a job runs.
    /// </summary>
    public class CustomizedTitleBarViewModel : NotifyPropertyObject
    {
        public CustomizedTitleBarViewModel()
        {
            NavigateCommand = new RelayCommand<eNavigations>(screen => ScreenNavigateService.Instance.Go(screen));
        }

        public ICommand NavigateCommand { get; private set; }

        private bool _isEnabled = true;
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        private bool _isHomeEnabled = true;
        public bool IsHomeEnabled
        {
            get { return _isHomeEnabled; }
            set
            {
                _isHomeEnabled = value;
                RaisePropertyChanged(() => IsHomeEnabled);
            }
        }

        private bool _isSetupEnabled = true;
        public bool IsSetupEnabled
        {
            get { return _isSetupEnabled; }
            set
            {
                _isSetupEnabled = value;
                RaisePropertyChanged(() => IsSetupEnabled);
            }
        }

        public void Enable(bool bEnabled)
        {
            IsEnabled = bEnabled;
        }
    }
}
