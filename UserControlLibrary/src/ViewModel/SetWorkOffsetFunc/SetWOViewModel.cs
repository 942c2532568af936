using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using MvvmBase.Base;
using UserControlLibrary.ViewModel;
using UserControlLibrary.ViewModel.SetWorkOffsetFunc;
using Utility.NC.Metrology;

namespace UserControlLibrary
{
    /// <summary>
    /// The set-work-offset screen: the feature buttons, the spindle choice, the guide message and
    /// the page of the feature picked. Picking a feature first lets the screen code create its
    /// page (BeforeSelect), then hands it the page's view model (AfterSelect).
    /// </summary>
    public class SetWOViewModel : NotifyPropertyObject, IDisposable
    {
        public Action<CommandType> BeforeSelect;
        public Action<SetWOBaseViewModel> AfterSelect;

        public SetWOViewModel()
        {
            SelectCommand = new RelayCommand<string>(Select);
        }

        public SelectSpindleViewModel SelectSpindleViewModel { get; } = new SelectSpindleViewModel();

        public ICommand SelectCommand { get; private set; }

        private ObservableCollection<PartsGroupInfoUI> _partsGroups = new ObservableCollection<PartsGroupInfoUI>();
        public ObservableCollection<PartsGroupInfoUI> PartsGroups
        {
            get { return _partsGroups; }
            set { _partsGroups = value; RaisePropertyChanged(() => PartsGroups); }
        }

        private SetWOBaseViewModel _currentViewModel;
        public SetWOBaseViewModel CurrentViewModel
        {
            get { return _currentViewModel; }
            set { _currentViewModel = value; RaisePropertyChanged(() => CurrentViewModel); }
        }

        private string _guideMessage;
        public string GuideMessage
        {
            get { return _guideMessage; }
            set { _guideMessage = value; RaisePropertyChanged(() => GuideMessage); }
        }

        private string _spindleMessage;
        public string SpindleMessage
        {
            get { return _spindleMessage; }
            set { _spindleMessage = value; RaisePropertyChanged(() => SpindleMessage); }
        }

        public void SetListValues(List<PartsGroupInfoUI> parts)
        {
            PartsGroups = new ObservableCollection<PartsGroupInfoUI>(parts);
        }

        /// <summary>
        /// The button captions are the feature names the screen code lists.
        /// </summary>
        private void Select(string partName)
        {
            CommandType type;
            SetWOBaseViewModel vm;
            if (partName == StringRes.PCD_MSG_POINT) { type = CommandType.SET_WORK_POINT_WORK_OFFSET; vm = new SetWOPointViewModel(); }
            else if (partName == StringRes.PCD_BORE) { type = CommandType.SET_WORK_BORE_WORK_OFFSET; vm = new SetWOBoreViewModel(); }
            else if (partName == StringRes.PCD_BOSS) { type = CommandType.SET_WORK_BOSS_WORK_OFFSET; vm = new SetWOBossViewModel(); }
            else if (partName == StringRes.PCD_INSIDE_CORNER) { type = CommandType.SET_WORK_INSIDECORNER_WORK_OFFSET; vm = new SetWOInsideCornerViewModel(); }
            else if (partName == StringRes.PCD_OUTSIDE_CORNER) { type = CommandType.SET_WORK_OUTSIDECORNER_WORK_OFFSET; vm = new SetWOOutSideCornerViewModel(); }
            else if (partName == StringRes.MSG_SPHERE) { type = CommandType.SET_WORK_SPHERE_WORK_OFFSET; vm = new SetWOSphereViewModel(); }
            else if (partName == StringRes.PCD_MID_POINT) { type = CommandType.SET_WORK_MIDPOINT_WORK_OFFSET; vm = new SetWOMidPointViewModel(); }
            else if (partName == StringRes.LINE_FEATURE) { type = CommandType.SET_WORK_ANGLE_LINE_WORK_OFFSET; vm = new SetWOLineViewModel(); }
            else if (partName == StringRes.PCD_KEYWAY) { type = CommandType.SET_WORK_KEYWAY_WORK_OFFSET; vm = new SetWORotaryBaseViewModel(); }
            else if (partName == StringRes.PCD_KEY) { type = CommandType.SET_WORK_KEY_WORK_OFFSET; vm = new SetWORotaryBaseViewModel(); }
            else if (partName == StringRes.PCD_FLAT) { type = CommandType.SET_WORK_FLAT_WORK_OFFSET; vm = new SetWORotaryBaseViewModel(); }
            else if (partName == StringRes.PCD_PLANE) { type = CommandType.SET_WORK_PLANE_WORK_OFFSET; vm = new SetWOPlaneViewModel(); }
            else return;

            CurrentViewModel?.Destroy();
            BeforeSelect?.Invoke(type);
            CurrentViewModel = vm;
            AfterSelect?.Invoke(vm);
        }

        public void Dispose()
        {
            CurrentViewModel?.Destroy();
            CurrentViewModel = null;
            BeforeSelect = null;
            AfterSelect = null;
        }
    }
}
