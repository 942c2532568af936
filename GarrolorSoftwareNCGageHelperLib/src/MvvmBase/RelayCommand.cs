using System;

namespace MvvmBase.Commands
{
    /// <summary>
    /// Command that runs a method with no parameter, as the HelperLib RelayCommand runs one with
    /// a parameter.
    /// </summary>
    public class RelayCommand : Garrolor.Software.NCGage.HelperLib.RelayCommand
    {
        public RelayCommand(Action execute, Func<bool> canExecute = null)
            : base(execute == null ? (Action<object>)null : _ => execute(),
                   canExecute == null ? (Func<object, bool>)null : _ => canExecute())
        {
        }
    }
}
