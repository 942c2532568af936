using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Statistics.Interface
{
    /// <summary>
    /// Shows the given cursor over the application while a block runs, and puts the previous one
    /// back when it is disposed: using (new CursorSetter(Cursors.Wait)) { ... }.
    /// </summary>
    public sealed class CursorSetter : IDisposable
    {
        private Dispatcher _dispatcher;
        private Cursor _previous;

        public CursorSetter(Cursor cursor)
            : this(cursor, Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher)
        {
        }

        public CursorSetter(Cursor cursor, Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
            _dispatcher.Invoke(new Action(() =>
            {
                _previous = Mouse.OverrideCursor;
                Mouse.OverrideCursor = cursor;
            }));
        }

        public void Dispose()
        {
            _dispatcher.Invoke(new Action(() => Mouse.OverrideCursor = _previous));
        }
    }
}
