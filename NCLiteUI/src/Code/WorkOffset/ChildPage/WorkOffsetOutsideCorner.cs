/*
 * Drives the outside-corner work-offset page. It shows the measured X, Y and Z in text fields and
 * builds the work offset from the measured values and the target values. It passes the motion
 * settings' clearance-plane choice on to the command and starts the graphic help from the command
 * type and the current face.
 */
using Kinematics;
using NCLiteCore.Commands;
using Utilities;
using MvvmBase.Commands;
using System;
using UserControlLibrary;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;
using Utility.NC.Metrology;
using ImageResource;
using System.Windows;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetOutsideCorner : WorkOffsetChildPageBase
    {
        public WorkOffsetOutsideCorner()
        {
            // This command type decides which command object m_command holds for this page.
            m_cmdType = CommandType.CTY_SET_WORKOFFSET_OUTSIDE_CONNER;
        }

        public override WOParameterViewModel GetParameterObject()
        {
            return (_WOBaseViewModel as SetWOOutSideCornerViewModel).WOParamViewModel;
        }



        public override MotionSettingsViewModel GetMotionObject()
        {
            return (_WOBaseViewModel as SetWOOutSideCornerViewModel).MotionViewModel;
        }

        protected override void updateDoneInfo()
        {
            GuideInfo = GlobalResource.StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            var par = (_WOBaseViewModel as SetWOOutSideCornerViewModel).WOParamViewModel;

            // Each measured coordinate is converted to display text by axis index, and
            // UpdateWorkOffset later parses those same fields back into numbers.
            par.MeasuredX = m_command.ActualMeasurePoint[(int)MachineAxesEnum.X].FormatStringValue();
            par.MeasuredY = m_command.ActualMeasurePoint[(int)MachineAxesEnum.Y].FormatStringValue();
            par.MeasuredZ = m_command.ActualMeasurePoint[(int)MachineAxesEnum.Z].FormatStringValue();

        }

        protected override void UpdateWorkOffset()
        {
            var wo = _WOBaseViewModel.SelectedWO;
            var par = (_WOBaseViewModel as SetWOOutSideCornerViewModel).WOParamViewModel;
            // The offset comes from Global.pointSub, with the measured field values first and the
            // target field values second, all parsed from their text.
            m_command.UpdateWorkOffset(wo,
                Global.pointSub(new double[] { par.MeasuredX.FormatValue(), par.MeasuredY.FormatValue(), par.MeasuredZ.FormatValue() },
                new double[] { par.TargetX.FormatValue(), par.TargetY.FormatValue(), par.TargetZ.FormatValue() }
                ));
        }

        protected override void DefaultParameters()
        {
            // A zero probe vector is passed because this page has no measured direction yet when
            // defaults are applied.
            ShowValidAxesOnly(new double[3] { 0, 0, 0 });
        }

        /// <summary>
        /// The command uses a local clearance plane when the motion settings report one;
        /// otherwise its local clearance plane is turned off.
        /// </summary>
        protected override void UseClearancePlane()
        {
            double clearanceheight = 0;
            // UseClearancePlane returns whether a plane is set and gives its height through the
            // out parameter. The height starts at 0 and is only used when the call returns true.
            var result = (_WOBaseViewModel as SetWOOutSideCornerViewModel).MotionViewModel.UseClearancePlane(out clearanceheight);
            if (result)
            {
                m_command.LocalClearancePlaneInUse = true;
                m_command.LocalClearancePlaneHeight = clearanceheight.FormatValue();
            }
            else
            {
                // When the plane is switched off the height is left as it was, so the in-use flag
                // alone decides whether the height matters.
                m_command.LocalClearancePlaneInUse = false;
            }
        }


        protected override void InitMeasuringProperties()
        {
            // The help graphic depends on both the command type and m_Face, so m_Face must already
            // be set when this runs.
            InitGraphicHelp(m_command.Type, m_Face);
        }
    }

}
