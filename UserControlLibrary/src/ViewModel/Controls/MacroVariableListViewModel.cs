using System;
using System.Collections.ObjectModel;
using MvvmBase.Base;

namespace UserControlLibrary.ViewModel.Controls
{
    /// <summary>
    /// The macro variables a read-variable command reads: one row per address.
    /// </summary>
    public class MacroVariableListViewModel : NotifyPropertyObject
    {
        private ObservableCollection<MacroVariableItem> _macroVariables = new ObservableCollection<MacroVariableItem>();
        public ObservableCollection<MacroVariableItem> MacroVariables
        {
            get { return _macroVariables; }
        }
    }

    /// <summary>
    /// One macro variable row. OnAddressChanged is shared by all rows, so the screen that shows
    /// them re-validates whenever an address is edited.
    /// </summary>
    public class MacroVariableItem : NotifyPropertyObject
    {
        public static Action OnAddressChanged = () => { };

        private string _address;
        public string Address
        {
            get { return _address; }
            set
            {
                _address = value;
                RaisePropertyChanged(() => Address);
                OnAddressChanged?.Invoke();
            }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        private string _comment;
        public string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                RaisePropertyChanged(() => Comment);
            }
        }
    }
}
