using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using MvvmBase.Base;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// The dashboard's button list: one button per entry, each handing its caption to
    /// SelectedCommand when pressed.
    /// </summary>
    public class ButtonListViewModel : NotifyPropertyObject
    {
        private ObservableCollection<PartsGroupInfoUI> _buttonGroups = new ObservableCollection<PartsGroupInfoUI>();
        public ObservableCollection<PartsGroupInfoUI> ButtonGroups
        {
            get { return _buttonGroups; }
            set
            {
                _buttonGroups = value;
                RaisePropertyChanged(() => ButtonGroups);
            }
        }

        private ICommand _selectedCommand;
        public ICommand SelectedCommand
        {
            get { return _selectedCommand; }
            set
            {
                _selectedCommand = value;
                RaisePropertyChanged(() => SelectedCommand);
            }
        }

        public void SetValue(List<PartsGroupInfoUI> buttons)
        {
            ButtonGroups = new ObservableCollection<PartsGroupInfoUI>(buttons);
        }
    }
}
