using System;
using System.Globalization;
using System.Threading;

namespace Utilities
{
    /// <summary>
    /// Assigns the InvariantCulture to the executing Thread until disposed
    /// </summary>
    public class InvariantCultureContext : IDisposable
    {
        private CultureInfo _currentInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        public InvariantCultureContext()
        {
            _currentInfo = Thread.CurrentThread.CurrentCulture;

            // Only CurrentCulture changes. CurrentUICulture, and with it the resource lookup,
            // stays as it was.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Restores the current Thread to the initial CultureInfo
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _currentInfo;
        }
    }
}
