/*
 * Measures the 2D direction angle of a line around a selected rotary axis. It lists the active
 * model's rotary axes in the view model, and the selected axis sets the command's rotary axis and
 * probe face. The number of points defaults to "2" and is copied into the command each time it is
 * updated. After the motion, the measured angle is shown formatted as an angle. Every override
 * casts the view model to SetWOLineViewModel, so Init must receive that type.
 */
using System.Linq;
using Kinematics;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using UserControlLibrary;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;
using UserControlLibrary.ViewModel.SetWorkOffsetFunc;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    /// <summary>
    /// This page for set angle of 2Dine learning tab in setting work frame tab
    /// </summary>
    public class WorkOffsetLine : WorkOffsetRotaryAxis
    {
        public WorkOffsetLine()
        {
            m_cmdType = CommandType.eSetAngleLineWorkOffset;
        }

        public override MotionSettingsViewModel GetMotionObject()
        {
            // InitDistances, UpdateDistances and the learning flag all use this motion panel.
            return (_WOBaseViewModel as SetWOLineViewModel).MotionViewModel;
        }

        /// <summary>
        /// Clear the measured value
        /// </summary>
        protected override void CleanMeasuredValue()
        {
            (_WOBaseViewModel as SetWOLineViewModel).MeasuredAngle = string.Empty;
        }

        protected override void PrepareViewModelData()
        {
            // The axis list comes from GetAxisList, which filters by command type. Each axis is
            // copied into an AxisDefUI holding its name, mapped axis, kinematics type and grouped
            // part.
            SetWOLineViewModel viewModel = _WOBaseViewModel as SetWOLineViewModel;

            var axisList = GetAxisList();

            viewModel.AxisInfo = axisList.Select(bc => new AxisDefUI
            {
                DisplayedName = bc.DisplayedName,
                MaptoNCGAxisID = bc.MaptoNCGAxisID,
                KinematicsType = bc.KinematicsType,
                GroupedPart = bc.GroupedPart
            }).ToObservableCollection();
        }

        protected override void InitMeasuringProperties()
        {
            (_WOBaseViewModel as SetWOLineViewModel).NumPoints = "2";
        }

        protected override void UpdateProperties()
        {
            base.UpdateProperties();

            CommandSetAngleLineWorkOffset commandBase = m_command as CommandSetAngleLineWorkOffset;

            // The count string is converted with ToInteger each time the command is updated.
            commandBase.PointsToMeasure = (_WOBaseViewModel as SetWOLineViewModel).NumPoints.ToInteger();
        }

        protected override void updateDoneInfo()
        {
            GuideInfo = GlobalResource.StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            (_WOBaseViewModel as SetWOLineViewModel).MeasuredAngle = FormatValueExtensions.FormatStringValue(
               m_command.Actual2DDirectionAngle, true, ConvertType.eAngle);
        }

        protected override void CommandUpdateRequired()
        {
            //sync to command
            CommandSetAngleLineWorkOffset commandBase = m_command as CommandSetAngleLineWorkOffset;

            // With no axis selected, the command is left unchanged.
            AxisDefUI viewDefine = (_WOBaseViewModel as SetWOLineViewModel).SelectedAxisInfo;
            if (viewDefine == null)
            {
                return;
            }

            // Only the fields that GetCurrentWorkFace and the command need are copied. GroupedPart
            // is taken from the selected axis, and that decides which face is returned.
            AxisDef axis = new AxisDef()
            {
                DisplayedName = viewDefine.DisplayedName,
                AddressOffset = viewDefine.AddressOffset,
                AxisEnabled = viewDefine.AxisEnabled,
                MaptoNCGAxisID = viewDefine.MaptoNCGAxisID,
                GroupedPart = viewDefine.GroupedPart
            };

            // The mapped axis is stored on the command even when it is eMachineIdle. In that case
            // the method stops before the face, drawing and StartLearn steps.
            MachineAxesEnum maptoAxis = axis.MaptoNCGAxisID;

            commandBase.RotaryAxis = maptoAxis;
            if (maptoAxis == MachineAxesEnum.eMachineIdle)
            {
                return;
            }

            _WOBaseViewModel.SetDrawViewParameter(maptoAxis);

            // The face follows GetCurrentWorkFace. For example, an eConnectModel1 axis mapped to k
            // gives eZPlus, while eConnectModel2 on an eSeriNNN control gives eZMinus.
            commandBase.Face = base.GetCurrentWorkFace(axis);

            // Learning restarts so the command uses the new axis and face.
            commandBase.StartLearn();
        }

        protected override void DefaultParameters()
        {
            // After FeatureLearnStart creates a new command, the current axis selection is applied
            // to it again.
            CommandUpdateRequired();
        }
    }
}
