using Kinematics;
using MvvmBase.Base;
using NCLiteCore;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// Main or sub spindle for the set-work-offset screen; the sub spindle can be chosen only when
    /// it is calibrated, and no spindle change is allowed while a point is being learned.
    /// </summary>
    public class SelectSpindleViewModel : NotifyPropertyObject
    {
        private eSpindleType _stype = eSpindleType.MainSpindle;
        /// <summary> The chosen spindle is the one the measurement uses from then on. </summary>
        public eSpindleType Stype
        {
            get { return _stype; }
            set
            {
                _stype = value;
                Core.GlobalManager.SaveSpindleType = value;
                RaisePropertyChanged(() => Stype);
            }
        }

        private bool _isSubEnabled;
        public bool IsSubEnabled { get { return _isSubEnabled; } set { _isSubEnabled = value; RaisePropertyChanged(() => IsSubEnabled); } }

        private bool _isSpindleEnabled = true;
        public bool IsSpindleEnabled { get { return _isSpindleEnabled; } set { _isSpindleEnabled = value; RaisePropertyChanged(() => IsSpindleEnabled); } }
    }
}
