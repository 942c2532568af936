/*
 * Tracks the main and running program names with a change flag. Each setter raises StateUpdated
 * only when the new value differs, and StatusAcknowledged lowers it once a reader has handled the
 * change.
 */
namespace Utilities.MachineObject
{
    public class CNCProgram
    {
        public bool StateUpdated
        {
            get { return _stateUpdated; }
        }

        private string _MainProgram;
        public string MainProgram
        {
            get { return _MainProgram; }
            set
            {
                if (value != _MainProgram)
                {
                    _MainProgram = value;
                    _stateUpdated = true;
                }
            }
        }
        private string _RunningProgram;
        public string RunningProgram
        {
            get { return _RunningProgram; }
            set
            {
                if (value != _RunningProgram)
                {
                    _RunningProgram = value;
                    _stateUpdated = true;
                }
            }
        }
        public void StatusAcknowledged()
        {
            _stateUpdated = false;
        }

        /// <summary>
        /// The copy goes through the setters. A clone of an object with any non-null name therefore
        /// comes back with StateUpdated set; with both names null it stays clear.
        /// </summary>
        public CNCProgram Clone()
        {
            CNCProgram myNew = new CNCProgram();
            myNew.MainProgram = MainProgram;
            myNew.RunningProgram = RunningProgram;
            return myNew;
        }
        private bool _stateUpdated = false;
    }
}
