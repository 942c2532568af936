/*
 * Tracks the spindle tool and the pocket with the same change flag as the other machine objects;
 * StatusAcknowledged clears it.
 */
using Utilities.ToolData;
namespace Utilities.MachineObject
{
    public class CNCToolInfo
    {
        public CNCToolInfo()
        {
            _tooltable = new ToolTable();
        }
        private ToolTable _tooltable;
        private bool _stateUpdated = false;
        private string _CurrentToolID = string.Empty;
        public bool StateUpdated
        {
            get{return _stateUpdated;}
        }
        public ToolTable ToolinSpindle
        {
            get { return _tooltable; }
            // Never replaces the stored table; it merges value into it through SetToolTable. That
            // call's out result can only raise the flag, never lower it. A null table is recreated
            // first.
            set 
            {
                if (_tooltable == null)
                {
                    _tooltable = new ToolTable();
                }
                bool updated = false;
                _tooltable.SetToolTable(value, out updated);
                if (updated) _stateUpdated = updated;
            }
        }
        public string PocketNo
        {
            set
            {
                if (value != _CurrentToolID)
                {
                    _CurrentToolID = value;
                    _stateUpdated = true;
                }
            }
            get { return _CurrentToolID; }            
        }
        public void StatusAcknowledged()
        {
            _stateUpdated = false;
        }

        /// <summary>
        /// Copies only the spindle tool table, so PocketNo of the clone stays empty.
        /// </summary>
        public CNCToolInfo Clone()
        {
            CNCToolInfo myNew = new CNCToolInfo();
            myNew.ToolinSpindle = ToolinSpindle;
            return myNew;
        }

    }
}
