/*
 * Drives the work-offset page that finds rotation angles from a measured plane. It labels the two
 * angle fields after the first two enabled rotary axes and sets a default row count whenever the
 * measure pattern changes. It copies the pattern, rows and points per row onto the plane command
 * before measuring. The two measured angles are shown as degree text and are parsed back as the
 * offset change. Learning steps are set up both when the view model is prepared and when the
 * defaults are applied.
 */
using Kinematics;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using UserControlLibrary;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;
using Utilities;
using Utility.NC.Metrology;
using System.Collections.Generic;
using MvvmBase.Commands;
using UserControlLibrary.ViewModel.SetWorkOffsetFunc;
using NCLiteCore.Commands;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetPlane : WorkOffsetChildPageBase
    {               
        public WorkOffsetPlane() 
        {
            // This command type decides which command object m_command holds; the casts to
            // CommandSetAngleFromPlane depend on it.
            m_cmdType = CommandType.CTY_COMMAND_SET_WO_OFFSET_MULTI_ANGLES_FROM_PLANE;
        }

        protected override void PrepareViewModelData()
        {
            var curcmd = m_command as CommandSetAngleFromPlane;
            curcmd.SetLearningSteps();

            var vm = _WOBaseViewModel as SetWOPlaneViewModel;
            SetupRotaryAxisLabels(vm);
            // This relay command only resets the row count. Switching the command's measure method
            // is handled separately by MeasurePatternChangedAction in InitMeasuringProperties.
            vm.MeasurePatternChanged = new RelayCommand(OnMeasurePatternChanged);

        }

        void OnMeasurePatternChanged()
        {
            var vm = _WOBaseViewModel as SetWOPlaneViewModel;
            // The rectangular pattern defaults to 2 rows, and every other pattern, including
            // circular, defaults to 5.
            if (vm.MeasurePattern == MeasureMethod.RECTANGULAR_STRATEGY)
            {
                vm.NumberofRows = "2";
            }
            else
            {
                vm.NumberofRows = "5";
            }
        }

        void SetupRotaryAxisLabels(SetWOPlaneViewModel vm)
        {
            var machineMgr = NCLiteCore.Core.MachineManager;
            var axes = machineMgr.Axes;
            var rotaryList = new List<string>();
            // Only axes that are enabled and rotary count, and they are kept in the order the
            // machine manager lists them.
            foreach (var axe in axes)
            {
                if (axe.AxisEnabled && axe.KinematicsType == AxisType.ROTARY) { rotaryList.Add(axe.MaptoNCGAxisID.ToString()); }
            }
            var format = "{0} " + GlobalResource.StringRes.PCD_AXIS;
            // The labels change only when there are at least two rotary axes; with fewer, both
            // labels keep their current text. For example, enabled rotary axes B and C give the
            // labels "B" and "C" followed by the axis caption.
            if (rotaryList.Count > 1)
            {
                vm.LabelTextAngle1 = string.Format(format, rotaryList[0]);
                vm.LabelTextAngle2 = string.Format(format, rotaryList[1]);

            }

        }



        protected override void updateDoneInfo()
        {
            var cmd = m_command as CommandSetAngleFromPlane ;
            GuideInfo = GlobalResource.StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            (_WOBaseViewModel as SetWOPlaneViewModel).RotationAngle1 = cmd.RotationAngle1.FormatStringValue(true, ConvertType.ConvertType_Degree);
            (_WOBaseViewModel as SetWOPlaneViewModel).RotationAngle2 = cmd.RotationAngle2.FormatStringValue(true, ConvertType.ConvertType_Degree);
        }

        protected override void UpdateWorkOffset()
        {
            var wo = _WOBaseViewModel.SelectedWO;
            double[] delta = new double[2];
            delta[0] = (_WOBaseViewModel as SetWOPlaneViewModel).RotationAngle1.FormatValue(ConvertType.ConvertType_Degree);
            delta[1] = (_WOBaseViewModel as SetWOPlaneViewModel).RotationAngle2.FormatValue(ConvertType.ConvertType_Degree);            

            // Unlike the point-based pages, there is no target to subtract: the two displayed
            // angles, parsed from degree text, are passed directly as the offset change.
            m_command.UpdateWorkOffset(wo, delta);
        }

        protected override void UpdateProperties()
        {
            var curcmd = (m_command as CommandSetAngleFromPlane);
            // Only CIRCULAR maps to the circular strategy, and every other pattern, including
            // rectangular, runs the angular strategy.
            curcmd.MeasureMethod = ((_WOBaseViewModel as SetWOPlaneViewModel).MeasurePattern == MeasureMethod.CIRCULAR_STRATEGY) ? PlaneMeasureMethod.CIRCULAR_STRATEGY : PlaneMeasureMethod.ANGULAR_STRATEGY;
            if (curcmd.MeasureMethod == PlaneMeasureMethod.ANGULAR_STRATEGY)
            {
                // In the angular strategy the row field means levels and the points-per-row field
                // means points per level. For example, the rectangular default of 2 rows measures
                // 2 levels.
                curcmd.NumberLevels = (_WOBaseViewModel as SetWOPlaneViewModel).NumberofRows.ToInteger();
                curcmd.PointsPerLevel = (_WOBaseViewModel as SetWOPlaneViewModel).PointsPerRow.ToInteger();
            }
            else
            {
                // In the circular strategy the row field holds the total point count, so the
                // default of 5 measures 5 points, and points per row is ignored.
                curcmd.PointsToMeasure = (_WOBaseViewModel as SetWOPlaneViewModel).NumberofRows.ToInteger();
            }

        }

        protected override void DefaultParameters()
        {
            var curcmd = m_command as CommandSetAngleFromPlane;
            // Learning steps are rebuilt here as well as in PrepareViewModelData, so resetting to
            // defaults also resets the learning sequence.
            curcmd.SetLearningSteps();

            var vm = _WOBaseViewModel as SetWOPlaneViewModel;
            if (vm != null)
            {
                vm.RotationAngle1 = "0";
                vm.RotationAngle2 = "0";
            }
        }

        protected override void InitMeasuringProperties()
        {
            var vm = _WOBaseViewModel as SetWOPlaneViewModel;
            if (vm != null)
            {
                // The pattern chosen in the view model is written straight to the command's
                // measure method, and TriggerUIAction then lets the page refresh; a command of
                // another type is skipped.
                vm.MeasurePatternChangedAction = pattern =>
                {
                    var cmd = m_command as CommandSetAngleFromPlane;
                    if (cmd != null)
                        cmd.MeasureMethod = pattern;
                    TriggerUIAction?.Invoke();
                };
            }
        }
      


    }
}
