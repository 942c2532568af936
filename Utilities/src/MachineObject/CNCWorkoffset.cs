/*
 * Holds the current work offset name and raises StateUpdated when it changes to a different
 * string, until StatusAcknowledged clears it. A clone carries the name and is flagged unless the
 * name is empty, because the fresh copy starts with an empty name.
 */
namespace Utilities.MachineObject
{
    public class CNCWorkoffset
    {
        public bool StateUpdated
        {
            get{return _stateUpdated;}
        }
        private string _CurrentWorkoffset = string.Empty;
        public string CurrentWorkoffset
        {
            get{ return _CurrentWorkoffset;}
            set
            {
                if (value != _CurrentWorkoffset)
                {
                    _CurrentWorkoffset = value;
                    _stateUpdated = true;
                }
            }
        }
        private bool _stateUpdated = false;
        public void StatusAcknowledged()
        {
            _stateUpdated = false;
        }

        public CNCWorkoffset Clone()
        {
            CNCWorkoffset myNew = new CNCWorkoffset();
            myNew.CurrentWorkoffset = CurrentWorkoffset;
            return myNew;
        }

    }
}
