/*
 * Command that wraps delegates: Execute casts the parameter to T and calls the action, and the
 * non-generic RelayCommand fixes T to object.
 */
using System;

namespace Garrolor.Software.NCGage.HelperLib
{
    public class RelayCommand<T> : CommandBase
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            if (execute == null) throw new ArgumentNullException("execute");

            // With no predicate supplied, the command is always enabled.
            if (canExecute == null) canExecute = _ => true;

            _execute = execute;
            _canExecute = canExecute;
        }

        protected override void OnExecute(object parameter)
        {
            // A parameter that cannot be cast to T throws InvalidCastException, and a null
            // parameter throws when T is a value type; CanExecute performs the same cast first.
            _execute((T)parameter);
        }

        public override bool CanExecute(object parameter)
        {
            return _canExecute != null ? _canExecute((T)parameter) : true;
        }
    }

    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
            : base(execute, canExecute)
        {

        }
    }
}
