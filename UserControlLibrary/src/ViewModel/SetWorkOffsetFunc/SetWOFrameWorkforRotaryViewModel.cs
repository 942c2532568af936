/*
 * Provides a base view model for setting a work offset on a rotary axis. It holds the axis list,
 * the selected axis and the angle inputs as text with preset defaults, plus the label strings.
 * AxisDefUI describes one axis for display.
 */
using System.Collections.ObjectModel;
using MvvmBase.Base;
using Kinematics;
using GlobalResource;
using NCLiteCore;
namespace UserControlLibrary.ViewModel.SetWorkOffsetFunc
{
    public class SetWORotaryBaseViewModel : SetWOBaseViewModel
    {
        /// <summary>
        /// Both labels are the localized text with a colon appended.
        /// </summary>
        public string PrehitAngleString { get { return StringRes.PCD_PREHIT_ANGLE + ":"; } }

        public string AngleRangeString { get { return StringRes.PCD_ANGLE_RANGE + ":"; } }

        private ObservableCollection<AxisDefUI> _AxisInfo;
        public ObservableCollection<AxisDefUI> AxisInfo
        {
            get { return _AxisInfo; }
            set 
            {
                _AxisInfo = value;
                this.RaisePropertyChanged(() => AxisInfo);
            }
        }
        private AxisDefUI _SelectedAxisInfo;
        public AxisDefUI SelectedAxisInfo
        {
            get
            {
                // When nothing has been selected, the first axis is returned without being stored.
                // Setting null therefore falls back to AxisInfo[0] again, and an empty or null
                // list yields null.
                if (AxisInfo != null && AxisInfo.Count > 0 && _SelectedAxisInfo == null)
                    return AxisInfo[0];
                else
                    return _SelectedAxisInfo;
            }
            set 
            {
                _SelectedAxisInfo = value;
                this.RaisePropertyChanged(() => SelectedAxisInfo);
            }
        }

        private string _MeasuredAngle = string.Empty;
        public string MeasuredAngle
        {
            get { return _MeasuredAngle; }
            set
            {
                _MeasuredAngle = value;
                this.RaisePropertyChanged(() => MeasuredAngle);
            }
        }
        /// <summary>
        /// The angles are kept as text with defaults "0.0000", "2.0" and "100.0"; nothing in this
        /// class parses or range-checks them.
        /// </summary>
        private string _Angle = "0.0000";
        public string TargetAngle
        {
            get { return _Angle; }
            set
            {
                _Angle = value;
                this.RaisePropertyChanged(() => TargetAngle);
            }
        }
        private string _PrehitAngle = "2.0";
        public string PrehitAngle
        {
            get { return _PrehitAngle; }
            set
            {
                _PrehitAngle = value;
                this.RaisePropertyChanged(() => PrehitAngle);
            }
        }
        private string _AngleRange = "100.0";
        public string AngleRange
        {
            get { return _AngleRange; }
            set
            {
                _AngleRange = value;
                this.RaisePropertyChanged(() => AngleRange);
            }
        }
    }

    /// <summary>
    /// The properties are plain auto-properties and raise no change notifications, so a view will
    /// not see later edits to them.
    /// </summary>
    public class AxisDefUI : NotificationObject
    {
        public bool AxisEnabled { get; set; }
        public string DisplayedName { get; set; }
        public AxisType KinematicsType { get; set; }
        public MachineAxesEnum MaptoNCGAxisID { get; set; }
        public string MacroAxis { get; set; }
        public int AddressOffset { get; set; }
        public eConnectType GroupedPart { get; set; }
    }
}
