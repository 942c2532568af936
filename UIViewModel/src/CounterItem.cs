/*
 * Holds one named counter reading with a flag for angular values; each setter stores the new value
 * and then calls RaisePropertyChanged for that property, even when the value has not changed.
 */
using MvvmBase.Base;

namespace UIViewModel
{
    public class CounterItem : NotifyPropertyObject
    {
        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Stored as a plain double with no unit conversion or rounding here; IsAngle does not
        /// change how it is kept.
        /// </summary>
        private double _value;
        public double Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        private bool _isAngle;
        /// <summary>
        /// Set for a rotary axis, whose value is an angle rather than a length.
        /// </summary>
        public bool IsAngle
        {
            get { return _isAngle; }
            set
            {
                _isAngle = value;
                RaisePropertyChanged(() => IsAngle);
            }
        }
    }
}
