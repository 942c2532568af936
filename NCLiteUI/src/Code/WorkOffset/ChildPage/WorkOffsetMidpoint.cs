/*
 * Drives a work-offset page that sets one axis to the midpoint of a square, circle or two-point
 * feature. The view model's axis and shape choices are copied onto the midpoint command, which
 * then drops any learned points and starts learning again. It does this when the page is prepared,
 * when the parameters change and when feature learning starts. After measuring, the measured point
 * goes into the text fields. The offset is then built from the measured values and the target
 * values.
 */
using Kinematics;
using MvvmBase.Commands;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using Utilities;
using UserControlLibrary;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;
using Utility.NC.Metrology;
using Visibility = System.Windows.Visibility;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetMidpoint : WorkOffsetChildPageBase
    {
        public WorkOffsetMidpoint()
        {
            // The command type chosen here decides which command object m_command holds; the casts
            // to CommandSetOneAxisToMidPoint below depend on it.
            m_cmdType = CommandType.CTY_COMMAND_SET_WORKOFFSET_MID_POINT;
        }

        protected override void PrepareViewModelData()
        {
            SetWOMidPointViewModel vm = _WOBaseViewModel as SetWOMidPointViewModel;
            // Registering the callback lets every later axis or shape change in the view model
            // rebuild the command. The direct call right after brings the command in line with the
            // view model's starting values.
            vm.MeasureParameterUpdate = OnMeasureParameterUpdate;

            OnMeasureParameterUpdate();          
        }

        public override WOParameterViewModel GetParameterObject()
        {
            return (_WOBaseViewModel as SetWOMidPointViewModel).WOParamViewModel;
        }

        public override MotionSettingsViewModel GetMotionObject()
        {
            return (_WOBaseViewModel as SetWOMidPointViewModel).MotionViewModel;
        }

        void OnMeasureParameterUpdate()
        {
            // Both casts assume the page was built with the midpoint command and view model; a
            // different pairing gives null and fails on the first property assignment.
            CommandSetOneAxisToMidPoint curcmd = m_command as CommandSetOneAxisToMidPoint;
            SetWOMidPointViewModel vm = _WOBaseViewModel as SetWOMidPointViewModel;
            curcmd.AxisToSet = GetMachineAxesEnum(vm.WOAxisType);
            curcmd.MidPointShape = GetSetMidPointShape(vm.WOSelectType);

            // Learning is reset before the graphic is redrawn and before StartLearn, so points
            // learned for the previous axis or shape are not mixed into the new measurement.
            curcmd.ResetLearning();
            vm.ChangeSetMidPointGraphic(curcmd.MidPointShape, curcmd.AxisToSet);

            curcmd.StartLearn();
        }


        /// <summary>
        /// Any axis type not listed falls through to X.
        /// </summary>
        private MachineAxesEnum GetMachineAxesEnum(AxisSelectedType axistype)
        {
            var result = MachineAxesEnum.X;
            switch (axistype)
            {
                case AxisSelectedType.XAXIS:
                    result = MachineAxesEnum.X;
                    break;
                case AxisSelectedType.YAXIS:
                    result = MachineAxesEnum.Y;
                    break;
                case AxisSelectedType.ZAXIS:
                    result = MachineAxesEnum.Z;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Rectangle is the fallback as well as the mapping for From2Points, so a two-point
        /// selection and any unlisted model type both measure as a rectangle.
        /// </summary>
        private eSetMidPointShape GetSetMidPointShape(SelectModelType modeltype)
        {
            var result = eSetMidPointShape.Rectangle;
            switch (modeltype)
            {
                case SelectModelType.Square:
                    result = eSetMidPointShape.Square;
                    break;
                case SelectModelType.Circle:
                    result = eSetMidPointShape.Circle;
                    break;
                case SelectModelType.From2Points:
                    result = eSetMidPointShape.Rectangle;
                    break;
            }

            return result;
        }

        public override void FeatureLearnStart()
        {
            base.FeatureLearnStart();
            // Re-applying the parameters after the base start resets and restarts learning with
            // the current axis and shape.
            OnMeasureParameterUpdate();
        }


        /// <summary>
        /// The probe vector is not read here: only the text field of the selected axis is shown.
        /// For example, choosing the Y axis shows Y and collapses X and Z.
        /// </summary>
        protected override void ShowValidAxesOnly(double[] probeVector)
        {
            var vm = _WOBaseViewModel as SetWOMidPointViewModel;

            bool xvalid = vm.WOAxisType == AxisSelectedType.XAXIS ? true : false;
            bool yvalid = vm.WOAxisType == AxisSelectedType.YAXIS ? true : false;
            bool zvalid = vm.WOAxisType == AxisSelectedType.ZAXIS ? true : false;

            var par = GetParameterObject();

            if (par != null)
            {
                par.XVisible = xvalid ? Visibility.Visible : Visibility.Collapsed;
                par.YVisible = yvalid ? Visibility.Visible : Visibility.Collapsed;
                par.ZVisible = zvalid ? Visibility.Visible : Visibility.Collapsed;
            }
        }



        protected override void updateDoneInfo()
        {
            GuideInfo = GlobalResource.StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            var par = (_WOBaseViewModel as SetWOMidPointViewModel).WOParamViewModel;

            // ActualMeasurePoint is indexed by the axis enum cast to int, so its slot order must
            // match MachineAxesEnum's X, Y and Z values.
            par.MeasuredX = m_command.ActualMeasurePoint[(int)MachineAxesEnum.X].FormatStringValue();
            par.MeasuredY = m_command.ActualMeasurePoint[(int)MachineAxesEnum.Y].FormatStringValue();
            par.MeasuredZ = m_command.ActualMeasurePoint[(int)MachineAxesEnum.Z].FormatStringValue();
        }

        protected override void UpdateWorkOffset()
        {
            var wo = _WOBaseViewModel.SelectedWO;
            var par = (_WOBaseViewModel as SetWOMidPointViewModel).WOParamViewModel;
            // The measured and target values are read back from the text fields rather than from
            // the command, so whatever the fields hold at this point is what goes into the offset.
            // Global.pointSub is given the measured array first and the target array second.
            m_command.UpdateWorkOffset(wo,
                Global.pointSub(new double[] { par.MeasuredX.FormatValue(), par.MeasuredY.FormatValue(), par.MeasuredZ.FormatValue() },
                new double[] { par.TargetX.FormatValue(), par.TargetY.FormatValue(), par.TargetZ.FormatValue() }
                ));
        }

        protected override void UpdateProperties()
        {
            base.UpdateProperties();
            var curcmd = (m_command as CommandSetOneAxisToMidPoint);
            var curvm = (_WOBaseViewModel as SetWOMidPointViewModel);
        }
    }
}
