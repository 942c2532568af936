/*
 * Shared static lists and machine settings sit alongside a work-offset record that copies itself
 * and compares by tolerance, and a watcher that invokes a callback when a reported value differs
 * from the last one it passed on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using Garrolor.Software.NCGage;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore
{
    /// <summary>
    /// New properties and variables that are used in multiple places
    /// </summary>
    public static class myMachine
    {
        public static ArrayList gNameList = new ArrayList();
        public static ArrayList toolNameList = new ArrayList();
        public static MemoryType toolOffsetMemoryType = MemoryType.MachineAxes;

        /// <summary>
        /// The field is assigned only once, when myMachine is first initialized, and is not re-read
        /// from the global manager afterward.
        /// </summary>
        public static MeasurementUnits unit = Core.GlobalManager.MeasurementUnit;
    }

    // Data Structures
    // Data structures to interact with CNC for 
    // G offsets
    // Tool offsets
    public class WorkOffsets
    {
        public WorkOffsets()
        {
            gName = GlobalConstParameters.ConstCounter;
            gAxes = new MachineAxes();
        }

        

        /// <summary>
        /// Taking wo by ref lets a null target be replaced with a new instance that the caller
        /// receives.
        /// </summary>
        public void CopyTo(ref WorkOffsets wo)
        {
            if (wo == null)
            {
                wo = new WorkOffsets();
            }
            wo.gName = this.gName;
            this.gAxes.CopyTo(ref wo.gAxes);
        }

        public string gName;
        public MachineAxes gAxes;

        public override bool Equals(object obj)
        {
            bool ret = false;
            WorkOffsets o = obj as WorkOffsets;
            if (o != null)
            {
                // Names must match exactly, while X, Y and Z each need only agree within 0.0001:
                // 1.00005 equals 1.0, but 1.0002 does not.
                if (o.gName == this.gName
                 && Math.Abs(o.gAxes.X - this.gAxes.X) < 0.0001
                 && Math.Abs(o.gAxes.Y - this.gAxes.Y) < 0.0001
                 && Math.Abs(o.gAxes.Z - this.gAxes.Z) < 0.0001)
                    ret = true;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class VariableWatcher
    {
        public int Variable { get; set; }
        private double _previousValue;
        private double _variableValue;

        public OnVariableChanged OnVariableChangedHandler = null;

        public bool StartWatch(int varAddr, double value)
        {
            bool ret=false;
            Variable = varAddr;
            _variableValue = value;
            // _previousValue starts at 0, so a first value of 0 fires nothing. It is updated only
            // when the handler runs, so a change seen while no handler is attached is reported on
            // a later call once one is.
            if (_variableValue != _previousValue && OnVariableChangedHandler != null)
            {
                OnVariableChangedHandler(this, Variable, _variableValue);
                _previousValue = _variableValue;
                ret = true;
            }
            return ret;
        }
    }

}
