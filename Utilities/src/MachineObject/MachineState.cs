/*
 * Holds machine state, operation mode and running status with a shared change flag, which any
 * setter raises when it gets a new value. DetermineMachineState derives the machine state from the
 * running status, and StatusAcknowledged clears the flag.
 */
namespace Utilities.MachineObject
{
    public class MachineState
    {
        public bool StateUpdated
        {
            get { return _stateUpdated; }
        }

        private bool _stateUpdated = false;
        private eMachineState _machineState = eMachineState.offline;
        public eMachineState machineState
        {
            get { return _machineState; }
            set
            {
                if (value != _machineState)
                {
                    _machineState = value;
                    _stateUpdated = true;
                }
            }
        }
        private eMachineOperationMode _operationMode = eMachineOperationMode.Unknown;
        public eMachineOperationMode operationMode
        {
            get { return _operationMode; }
            set 
            {
                if (value != _operationMode)
                {
                    _operationMode = value;
                    _stateUpdated = true;
                }
            }
        }
        private eRunningStatus _eRunningStatus = eRunningStatus.Unknown;
        public eRunningStatus runningStatus
        {
            get { return _eRunningStatus; }
            set
            {
                if (value != _eRunningStatus)
                {
                    _eRunningStatus = value;
                    _stateUpdated = true;
                }
            }
        }

        /// <summary>
        /// Setting idle over the offline default raises the flag, so the flag is cleared last to
        /// make a new object start unflagged.
        /// </summary>
        public MachineState ()
        {
            machineState = eMachineState.idle;
            operationMode = eMachineOperationMode.Unknown;
            runningStatus = eRunningStatus.Unknown;
            _stateUpdated = false;
        }

        public void StatusAcknowledged()
        {
            _stateUpdated = false;
        }

        /// <summary>
        /// Writes the field directly, bypassing the setter, so a changed result does not raise
        /// StateUpdated. For example, Hold gives idle and Stop gives Alarm. Any value not listed
        /// falls through to offline.
        /// </summary>
        public void DetermineMachineState()
        {
            switch (_eRunningStatus)
            {
                case eRunningStatus.AutoRun:                
                case eRunningStatus.Start:
                case eRunningStatus.SingleBlock:
                    _machineState = eMachineState.Running;
                    break;
                case eRunningStatus.MSTR:
                case eRunningStatus.NoStart:
                case eRunningStatus.Hold:
                case eRunningStatus.Unknown:
                    _machineState = eMachineState.idle;
                    break;
                case eRunningStatus.Stop:
                case eRunningStatus.MachineRest:
                    _machineState = eMachineState.Alarm;
                    break;
                default:
                    _machineState = eMachineState.offline;
                    break;
            }

        }
        /// <summary>
        /// The new object starts as idle, Unknown, Unknown and unflagged. Copying through the
        /// setters raises the flag only if some field differs from that, so cloning a Running
        /// machine gives a flagged clone.
        /// </summary>
        public MachineState Clone()
        {
            MachineState myNew = new MachineState();
            myNew.machineState = machineState;
            myNew.operationMode = operationMode;
            myNew.runningStatus = runningStatus;
            return myNew;
        }
    }
}
