/*
 * Drives the work-offset pages that measure an angle on a rotary axis. At init it copies the
 * machine's axis list into the view model so an axis can be picked. When the command needs
 * updating, it points the command at the selected axis, sets the drawing and the face, and starts
 * learning. The search range and prehit angle are passed as degrees, and the measured angle is
 * shown as degree text. The offset change is that text minus the target angle, on the first
 * element only.
 */
using Kinematics;
using MvvmBase.Commands;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using System.Linq;
using UserControlLibrary;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;
using UserControlLibrary.ViewModel.SetWorkOffsetFunc;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetRotaryAxis : WorkOffsetChildPageBase
    {

        public override void Init(SetWOBaseViewModel vm)
        {
            base.Init(vm);
            var rotvm = vm as SetWORotaryBaseViewModel;
            var axes = GetAxisList();
            // Only the name, NCG axis ID, kinematics type and grouped part are copied into the
            // view-model entries.
            rotvm.AxisInfo = axes.Select(bc => new AxisDefUI() {
                DisplayedName = bc.DisplayedName,
                MaptoNCGAxisID = bc.MaptoNCGAxisID,
                KinematicsType = bc.KinematicsType,
                GroupedPart = bc.GroupedPart
            }).ToObservableCollection();
        }

        protected override void updateDoneInfo()
        {
            GuideInfo = GlobalResource.StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            (_WOBaseViewModel as SetWORotaryBaseViewModel).MeasuredAngle = (m_command.ActualAngle).FormatStringValue(true, ConvertType.ConvertType_Degree);
        }

        protected override void UpdateWorkOffset()
        {
            var wo = _WOBaseViewModel.SelectedWO;
            double[] MeasuredAngle = new double[3];
            double[] TargetAngle = new double[3];

            // Only element 0 is filled, so elements 1 and 2 of both arrays stay 0 and the
            // subtraction gives 0 for them. For example, a measured 12.5 and a target 10 give a
            // change of 2.5 on the first element.
            MeasuredAngle[0] = (_WOBaseViewModel as SetWORotaryBaseViewModel).MeasuredAngle.FormatValue(ConvertType.ConvertType_Degree);
            TargetAngle[0] = (_WOBaseViewModel as SetWORotaryBaseViewModel).TargetAngle.FormatValue(ConvertType.ConvertType_Degree);
            m_command.UpdateWorkOffset(wo, Global.pointSub(MeasuredAngle, TargetAngle));
        }

        protected override void UpdateProperties()
        {
            m_command.SearchAngleRange = (_WOBaseViewModel as SetWORotaryBaseViewModel).AngleRange.FormatValue(ConvertType.ConvertType_Degree);
            // The prehit value is an angle in degrees, stored in the command's PrehitDistance.
            m_command.PrehitDistance = (_WOBaseViewModel as SetWORotaryBaseViewModel).PrehitAngle.FormatValue(ConvertType.ConvertType_Degree);
        }

        protected override void CommandUpdateRequired()
        {
            var curcmd = m_command as AbstractCommandRotaryMeasure;
            var axis = (_WOBaseViewModel as SetWORotaryBaseViewModel).SelectedAxisInfo;
            if (axis != null)
            {
                // The selected entry is copied into an AxisDef that GetCurrentWorkFace can take.
                // This copy carries AddressOffset and AxisEnabled but not the kinematics type.
                var axisinfo = new AxisDef()
                {
                    DisplayedName = axis.DisplayedName,
                    AddressOffset = axis.AddressOffset,
                    AxisEnabled = axis.AxisEnabled,
                    MaptoNCGAxisID = axis.MaptoNCGAxisID,
                    GroupedPart = axis.GroupedPart
                };
                var target = axisinfo.MaptoNCGAxisID;
                curcmd.TargetRotaryAxis = target;
                // The target axis is stored even when it is UNDEFINED, but the drawing, the face
                // and learning are set up only for a defined axis.
                if (target != MachineAxesEnum.UNDEFINED)
                {

                    _WOBaseViewModel.SetDrawViewParameter(target);
                    curcmd.Face = GetCurrentWorkFace(axisinfo);
                    curcmd.StartLearn();
                }
            }
        }
    }
}
