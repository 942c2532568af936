using System;
using System.Threading;
using System.Windows.Forms;

namespace MvvmBase.Helper
{
    /// <summary>
    /// Runs an action on the UI thread through the WinForms synchronization context: at once when
    /// the caller is on that thread, else posted (CheckBeginInvokeOnUI) or sent and waited for
    /// (CheckInvokeOnUI). The UI thread's context is taken the first time a call comes from it,
    /// or else from the first open form.
    /// </summary>
    public static class DispatcherHelper
    {
        private static SynchronizationContext _uiContext;

        public static void CheckBeginInvokeOnUI(Action action)
        {
            Run(action, false);
        }

        public static void CheckInvokeOnUI(Action action)
        {
            Run(action, true);
        }

        private static void Run(Action action, bool wait)
        {
            if (action == null)
                return;

            if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
            {
                _uiContext = SynchronizationContext.Current;
                action();
                return;
            }

            if (_uiContext == null && Application.OpenForms.Count > 0)
            {
                Form form = Application.OpenForms[0];
                if (wait)
                    form.Invoke(action);
                else
                    form.BeginInvoke(action);
                return;
            }

            if (_uiContext == null)
                action();
            else if (wait)
                _uiContext.Send(_ => action(), null);
            else
                _uiContext.Post(_ => action(), null);
        }
    }
}
