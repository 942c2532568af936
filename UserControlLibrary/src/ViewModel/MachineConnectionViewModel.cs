using MvvmBase.Base;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// Whether the controller is connected; the form manager sets it from the connection status.
    /// </summary>
    public class MachineConnectionViewModel : NotifyPropertyObject
    {
        private bool _isConnected;
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                RaisePropertyChanged(() => IsConnected);
            }
        }
    }
}
