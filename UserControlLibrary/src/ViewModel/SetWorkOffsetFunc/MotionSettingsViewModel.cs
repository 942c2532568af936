using System;
using MvvmBase.Base;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// The probing distances of a feature and its optional local clearance plane.
    /// </summary>
    public class MotionSettingsViewModel : NotifyPropertyObject
    {
        private string _prehitDistance;
        public string PrehitDistance { get { return _prehitDistance; } set { _prehitDistance = value; RaisePropertyChanged(() => PrehitDistance); } }

        private string _searchDistance;
        public string SearchDistance { get { return _searchDistance; } set { _searchDistance = value; RaisePropertyChanged(() => SearchDistance); } }

        private bool _isClearancePlaneUsed;
        public bool IsClearancePlaneUsed { get { return _isClearancePlaneUsed; } set { _isClearancePlaneUsed = value; RaisePropertyChanged(() => IsClearancePlaneUsed); } }

        private string _clearancePlaneValue = "0.0000";
        public string ClearancePlaneValue { get { return _clearancePlaneValue; } set { _clearancePlaneValue = value; RaisePropertyChanged(() => ClearancePlaneValue); } }

        private bool _isLearning;
        public bool IsLearning { get { return _isLearning; } set { _isLearning = value; RaisePropertyChanged(() => IsLearning); } }

        /// <summary>
        /// True, with the entered height, only when the operator asked for a local clearance plane
        /// and gave a number.
        /// </summary>
        public bool UseClearancePlane(out double clearanceHeight)
        {
            clearanceHeight = 0;
            return IsClearancePlaneUsed && double.TryParse(ClearancePlaneValue, out clearanceHeight);
        }
    }
}
