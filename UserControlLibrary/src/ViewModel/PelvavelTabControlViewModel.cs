using System.Collections.ObjectModel;
using System.Linq;
using MvvmBase.Base;
using Utilities.EventArgs;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// The dashboard's execution tab: one row per executed command with its status and message,
    /// refreshed from each command event of the running program and cleared when it restarts.
    /// </summary>
    public class PelvavelTabControlViewModel : NotifyPropertyObject
    {
        private readonly ObservableCollection<CommandExecutingArgs> _commands = new ObservableCollection<CommandExecutingArgs>();
        public ObservableCollection<CommandExecutingArgs> Commands
        {
            get { return _commands; }
        }

        private CommandExecutingArgs _currentCommand;
        public CommandExecutingArgs CurrentCommand
        {
            get { return _currentCommand; }
            set
            {
                _currentCommand = value;
                RaisePropertyChanged(() => CurrentCommand);
            }
        }

        /// <summary>
        /// A new event of a command already listed replaces that command's row.
        /// </summary>
        public void Refresh(CommandExecutingArgs arg)
        {
            if (arg == null)
                return;
            var row = _commands.FirstOrDefault(c => c.CommandText == arg.CommandText);
            if (row != null)
                _commands[_commands.IndexOf(row)] = arg;
            else
                _commands.Add(arg);
            CurrentCommand = arg;
        }

        public void Reset()
        {
            _commands.Clear();
            CurrentCommand = null;
        }
    }
}
