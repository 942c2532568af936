using System;
using System.Collections.Generic;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using UserControlLibrary.ViewModel.SetWorkOffsetFunc;
using Utilities;

namespace UserControlLibrary.ViewModel
{
    /// <summary>
    /// Pages whose result is a point: the target and measured values and the probing distances.
    /// </summary>
    public class SetWOPointBaseViewModel : SetWOBaseViewModel
    {
        public WOParameterViewModel WOParamViewModel { get; } = new WOParameterViewModel();

        public MotionSettingsViewModel MotionViewModel { get; } = new MotionSettingsViewModel();

        protected override IEnumerable<string> GetInvalidInputs()
        {
            if (!IsNumber(WOParamViewModel.TargetX) || !IsNumber(WOParamViewModel.TargetY) || !IsNumber(WOParamViewModel.TargetZ)
                || (MotionViewModel.PrehitDistance != null && !IsNumber(MotionViewModel.PrehitDistance))
                || (MotionViewModel.SearchDistance != null && !IsNumber(MotionViewModel.SearchDistance)))
                yield return GlobalResource.StringRes.MSG_INVALID_PARAMETER;
        }
    }

    public class SetWOBoreViewModel : SetWOPointBaseViewModel { }

    public class SetWOBossViewModel : SetWOPointBaseViewModel { }

    public class SetWOInsideCornerViewModel : SetWOPointBaseViewModel { }

    public class SetWOOutSideCornerViewModel : SetWOPointBaseViewModel { }

    /// <summary>
    /// One axis set from a face: the face the probe touches and the axis panel shown for it.
    /// </summary>
    public class SetWOPointViewModel : SetWOPointBaseViewModel
    {
        public Action<MeasurementFace> ChangeWorkFaceAction;

        private MeasurementFace _mainFace;
        public MeasurementFace MainFace { get { return _mainFace; } set { _mainFace = value; RaisePropertyChanged(() => MainFace); } }

        private MeasurementFace _thirdAxis;
        public MeasurementFace ThirdAxis { get { return _thirdAxis; } set { _thirdAxis = value; RaisePropertyChanged(() => ThirdAxis); } }

        private DirectionType _woDirectionType;
        public DirectionType WODirectionType { get { return _woDirectionType; } set { _woDirectionType = value; RaisePropertyChanged(() => WODirectionType); } }

        /// <summary>
        /// Only the target of the axis the face is normal to is shown.
        /// </summary>
        public void ShowAxisPanel(MeasurementFace face)
        {
            var axis = (int)face % 3;
            WOParamViewModel.XVisible = axis == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            WOParamViewModel.YVisible = axis == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            WOParamViewModel.ZVisible = axis == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public void ChangeWorkFace(MeasurementFace face)
        {
            DrawView?.ChangeWorkFace(face);
            ChangeWorkFaceAction?.Invoke(face);
        }

        public override void Destroy()
        {
            ChangeWorkFaceAction = null;
            base.Destroy();
        }
    }

    /// <summary>
    /// One axis set to the middle of two faces of a square, circle or two points.
    /// </summary>
    public class SetWOMidPointViewModel : SetWOPointBaseViewModel
    {
        public Action MeasureParameterUpdate;

        private AxisSelectedType _woAxisType = AxisSelectedType.X;
        public AxisSelectedType WOAxisType
        {
            get { return _woAxisType; }
            set { _woAxisType = value; RaisePropertyChanged(() => WOAxisType); MeasureParameterUpdate?.Invoke(); }
        }

        private SelectModelType _woSelectType = SelectModelType.Square;
        public SelectModelType WOSelectType
        {
            get { return _woSelectType; }
            set { _woSelectType = value; RaisePropertyChanged(() => WOSelectType); MeasureParameterUpdate?.Invoke(); }
        }

        public void ChangeSetMidPointGraphic(eSetMidPointShape shape, MachineAxesEnum axis)
        {
            DrawView?.ChangeSetMidPointShape(shape, axis);
        }

        public override void Destroy()
        {
            MeasureParameterUpdate = null;
            base.Destroy();
        }
    }

    /// <summary>
    /// Three axes set from a sphere: the distances and the points over an angle band.
    /// </summary>
    public class SetWOSphereViewModel : SetWOBaseViewModel
    {
        public WOParameterViewModel WOParamViewModel { get; } = new WOParameterViewModel();

        private string _prehitDistance;
        public string PrehitDistance { get { return _prehitDistance; } set { _prehitDistance = value; RaisePropertyChanged(() => PrehitDistance); } }

        private string _searchDistance;
        public string SearchDistance { get { return _searchDistance; } set { _searchDistance = value; RaisePropertyChanged(() => SearchDistance); } }

        private string _numPoints;
        public string NumPoints { get { return _numPoints; } set { _numPoints = value; RaisePropertyChanged(() => NumPoints); } }

        private string _lowAngle;
        public string LowAngle { get { return _lowAngle; } set { _lowAngle = value; RaisePropertyChanged(() => LowAngle); } }

        private string _upperAngle;
        public string UpperAngle { get { return _upperAngle; } set { _upperAngle = value; RaisePropertyChanged(() => UpperAngle); } }

        protected override IEnumerable<string> GetInvalidInputs()
        {
            if (!IsNumber(WOParamViewModel.TargetX) || !IsNumber(WOParamViewModel.TargetY) || !IsNumber(WOParamViewModel.TargetZ)
                || !IsNumber(PrehitDistance) || !IsNumber(SearchDistance) || !IsNumber(NumPoints) || !IsNumber(LowAngle) || !IsNumber(UpperAngle))
                yield return GlobalResource.StringRes.MSG_INVALID_PARAMETER;
        }
    }

    /// <summary>
    /// A rotary axis set from a line: the points along it and the probing distances.
    /// </summary>
    public class SetWOLineViewModel : SetWORotaryBaseViewModel
    {
        public MotionSettingsViewModel MotionViewModel { get; } = new MotionSettingsViewModel();

        private string _numPoints;
        public string NumPoints { get { return _numPoints; } set { _numPoints = value; RaisePropertyChanged(() => NumPoints); } }

        protected override IEnumerable<string> GetInvalidInputs()
        {
            if (!IsNumber(NumPoints) || !IsNumber(TargetAngle))
                yield return GlobalResource.StringRes.MSG_INVALID_PARAMETER;
        }
    }

    /// <summary>
    /// Two rotary axes set from a plane, measured in a grid or on a circle.
    /// </summary>
    public class SetWOPlaneViewModel : SetWOBaseViewModel
    {
        public System.Windows.Input.ICommand MeasurePatternChanged { get; set; }

        public Action<PlaneMeasureMethod> MeasurePatternChangedAction;

        private MeasureMethod _measurePattern = MeasureMethod.Grid;
        public MeasureMethod MeasurePattern
        {
            get { return _measurePattern; }
            set
            {
                _measurePattern = value;
                RaisePropertyChanged(() => MeasurePattern);
                MeasurePatternChanged?.Execute(null);
                var method = value == MeasureMethod.CIRCULAR_STRATEGY ? PlaneMeasureMethod.CIRCULAR_STRATEGY : PlaneMeasureMethod.ANGULAR_STRATEGY;
                MeasurePatternChangedAction?.Invoke(method);
                DrawView?.ChangePlaneMeasureMethod(method);
            }
        }

        private string _numberofRows = "2";
        public string NumberofRows { get { return _numberofRows; } set { _numberofRows = value; RaisePropertyChanged(() => NumberofRows); } }

        private string _pointsPerRow = "2";
        public string PointsPerRow { get { return _pointsPerRow; } set { _pointsPerRow = value; RaisePropertyChanged(() => PointsPerRow); } }

        private string _labelTextAngle1 = GlobalResource.StringRes.PCD_ANGLE + " 1";
        public string LabelTextAngle1 { get { return _labelTextAngle1; } set { _labelTextAngle1 = value; RaisePropertyChanged(() => LabelTextAngle1); } }

        private string _labelTextAngle2 = GlobalResource.StringRes.PCD_ANGLE + " 2";
        public string LabelTextAngle2 { get { return _labelTextAngle2; } set { _labelTextAngle2 = value; RaisePropertyChanged(() => LabelTextAngle2); } }

        private string _rotationAngle1 = "0";
        public string RotationAngle1 { get { return _rotationAngle1; } set { _rotationAngle1 = value; RaisePropertyChanged(() => RotationAngle1); } }

        private string _rotationAngle2 = "0";
        public string RotationAngle2 { get { return _rotationAngle2; } set { _rotationAngle2 = value; RaisePropertyChanged(() => RotationAngle2); } }

        protected override IEnumerable<string> GetInvalidInputs()
        {
            if (!IsNumber(NumberofRows) || !IsNumber(PointsPerRow) || !IsNumber(RotationAngle1) || !IsNumber(RotationAngle2))
                yield return GlobalResource.StringRes.MSG_INVALID_PARAMETER;
        }

        public override void Destroy()
        {
            MeasurePatternChangedAction = null;
            MeasurePatternChanged = null;
            base.Destroy();
        }
    }
}
