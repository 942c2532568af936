using System;
using System.Globalization;
using System.Threading;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Starts the program's worker threads and counts the ones at work: a worker calls
    /// IncremetalThread when it begins and DecrementalThread when it ends, and shutdown waits
    /// until ThreadCount falls.
    /// </summary>
    public class NCGThreadPool
    {
        private static readonly NCGThreadPool _instance = new NCGThreadPool();
        private int _threadCount;

        public static NCGThreadPool Instance
        {
            get { return _instance; }
        }

        public int ThreadCount
        {
            get { return _threadCount; }
        }

        public void IncremetalThread()
        {
            Interlocked.Increment(ref _threadCount);
        }

        public void DecrementalThread()
        {
            Interlocked.Decrement(ref _threadCount);
        }

        /// <summary>
        /// Starts start on a new background thread, so that it does not keep the program alive,
        /// with the caller's cultures; thread refers to it.
        /// </summary>
        public void CreateThread(ref Thread thread, ThreadStart start, string name, CultureInfo uiCulture, CultureInfo culture)
        {
            thread = new Thread(start);
            thread.Name = name;
            thread.IsBackground = true;
            if (uiCulture != null)
                thread.CurrentUICulture = uiCulture;
            if (culture != null)
                thread.CurrentCulture = culture;
            thread.Start();
        }

        public void CreateThread(ref Thread thread, ThreadStart start, CultureInfo uiCulture, CultureInfo culture)
        {
            CreateThread(ref thread, start, start.Method.Name, uiCulture, culture);
        }

        public void CreateThread(ref Thread thread, ThreadStart start, string name)
        {
            CreateThread(ref thread, start, name, Thread.CurrentThread.CurrentUICulture, Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Aborts the thread if it is still running and clears the reference.
        /// </summary>
        public void DestroyThread(ref Thread thread)
        {
            if (thread != null && thread.IsAlive)
                thread.Abort();
            thread = null;
        }
    }
}
