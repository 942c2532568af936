using System.Windows;
using MvvmBase.Base;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// The target and measured values of a work offset, as the operator sees and edits them; only
    /// the axes the feature sets are shown.
    /// </summary>
    public class WOParameterViewModel : NotifyPropertyObject
    {
        private const string DefaultTarget = "0.0000";

        private string _targetX = DefaultTarget;
        public string TargetX { get { return _targetX; } set { _targetX = value; RaisePropertyChanged(() => TargetX); } }

        private string _targetY = DefaultTarget;
        public string TargetY { get { return _targetY; } set { _targetY = value; RaisePropertyChanged(() => TargetY); } }

        private string _targetZ = DefaultTarget;
        public string TargetZ { get { return _targetZ; } set { _targetZ = value; RaisePropertyChanged(() => TargetZ); } }

        private string _measuredX = string.Empty;
        public string MeasuredX { get { return _measuredX; } set { _measuredX = value; RaisePropertyChanged(() => MeasuredX); } }

        private string _measuredY = string.Empty;
        public string MeasuredY { get { return _measuredY; } set { _measuredY = value; RaisePropertyChanged(() => MeasuredY); } }

        private string _measuredZ = string.Empty;
        public string MeasuredZ { get { return _measuredZ; } set { _measuredZ = value; RaisePropertyChanged(() => MeasuredZ); } }

        private string _measuredDM = string.Empty;
        public string MeasuredDM { get { return _measuredDM; } set { _measuredDM = value; RaisePropertyChanged(() => MeasuredDM); } }

        private Visibility _xVisible = Visibility.Visible;
        public Visibility XVisible { get { return _xVisible; } set { _xVisible = value; RaisePropertyChanged(() => XVisible); } }

        private Visibility _yVisible = Visibility.Visible;
        public Visibility YVisible { get { return _yVisible; } set { _yVisible = value; RaisePropertyChanged(() => YVisible); } }

        private Visibility _zVisible = Visibility.Visible;
        public Visibility ZVisible { get { return _zVisible; } set { _zVisible = value; RaisePropertyChanged(() => ZVisible); } }

        private bool _isLearning;
        public bool IsLearning { get { return _isLearning; } set { _isLearning = value; RaisePropertyChanged(() => IsLearning); } }

        /// <summary>
        /// A new learn starts from the default targets and no measured values.
        /// </summary>
        public void ClearAllInput()
        {
            TargetX = TargetY = TargetZ = DefaultTarget;
            MeasuredX = MeasuredY = MeasuredZ = MeasuredDM = string.Empty;
        }
    }
}
