/*
 * Base for WPF commands: Execute runs the subclass's OnExecute only after CanExecute(parameter)
 * returns true, so a disabled command invoked from code does nothing.
 */
using System;
using System.Windows.Input;

namespace Garrolor.Software.NCGage.HelperLib
{
    public abstract class CommandBase : System.Windows.Input.ICommand
    {
        /// <summary>
        /// Handlers are stored on CommandManager.RequerySuggested, so RaiseCanExecuteChanged makes
        /// WPF requery every command, not just this one.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            if (this.CanExecute(parameter))
                this.OnExecute(parameter);
        }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        protected abstract void OnExecute(object parameter);

        protected void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
