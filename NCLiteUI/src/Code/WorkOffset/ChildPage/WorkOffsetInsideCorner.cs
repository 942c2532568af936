/*
 * Measures an inside corner and stores, as the chosen work offset, the difference between the
 * measured point and the target point entered per axis. After the motion finishes, updateDoneInfo
 * writes the measured X, Y and Z into the parameter panel. UpdateWorkOffset later reads them back
 * together with the targets. Every override casts the view model to SetWOInsideCornerViewModel, so
 * Init must receive that type; otherwise the as-cast yields null and the property access throws.
 */
using Utility.NC.Metrology;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using Kinematics;
using UserControlLibrary;
using GraphicHelpControl;
using GlobalResource;
using Utilities;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetInsideCorner : WorkOffsetChildPageBase
    {
        public WorkOffsetInsideCorner() : base()
        {
            m_cmdType = CommandType.eSetInsideCornerWorkOffset;
        }

        /// <summary>
        /// The parameter and motion panels both come from the inside-corner view model.
        /// </summary>
        public override WOParameterViewModel GetParameterObject()
        {
            return (_WOBaseViewModel as SetWOInsideCornerViewModel).WOParamViewModel;
        }

        public override MotionSettingsViewModel GetMotionObject()
        {
            return (_WOBaseViewModel as SetWOInsideCornerViewModel).MotionViewModel;
        }

        protected override void updateDoneInfo()
        {
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            WOParameterViewModel param = (_WOBaseViewModel as SetWOInsideCornerViewModel).WOParamViewModel;

            // Each measured coordinate is written as a formatted string. UpdateWorkOffset parses
            // these strings back, so the offset uses whatever they hold when OK is pressed.
            param.MeasuredX = FormatValueExtensions.FormatStringValue(
                m_command.ActualMeasurePoint[0], true);
            param.MeasuredY = FormatValueExtensions.FormatStringValue(
                m_command.ActualMeasurePoint[1], true);
            param.MeasuredZ = FormatValueExtensions.FormatStringValue(
                    m_command.ActualMeasurePoint[2], true);
        }

        protected override void UpdateWorkOffset()
        {
            string workoffsetName = _WOBaseViewModel.SelectedWO;
            WOParameterViewModel param = (_WOBaseViewModel as SetWOInsideCornerViewModel).WOParamViewModel;

            // setting use the vector Minus
            m_command.UpdateWorkOffset(workoffsetName, Global.pointSub(
                new double[] {
                    param.MeasuredX.FormatValue(),
                    param.MeasuredY.FormatValue(),
                    param.MeasuredZ.FormatValue()},
                    new double[] {
                        param.TargetX.FormatValue(),
                        param.TargetY.FormatValue(),
                        param.TargetZ.FormatValue()}
                    ));
        }

        protected override void DefaultParameters()
        {
            // Axis visibility is reset through ShowValidAxesOnly with an all-zero vector rather
            // than a measured normal.
            ShowValidAxesOnly(new double[] { 0, 0, 0 });
        }

        protected override void UseClearancePlane()
        {
            double latestGlobalClearance = 0;
            //Get the MotionLocalClearancePanel's ClearancePlaneValue value
            bool getClearancePlane = 
                (_WOBaseViewModel as SetWOInsideCornerViewModel).MotionViewModel.UseClearancePlane(out latestGlobalClearance);
            // If no clearance plane is given, the command's local clearance plane is turned
            // off.
            if (getClearancePlane)
            {
                //Send the using height
                m_command.LocalClearancePlaneInUse = true;

                // The height from the motion panel passes through FormatValue before it is put on
                // the command.
                m_command.LocalClearancePlaneHeight = latestGlobalClearance.FormatValue();
            }
            else
            {
                m_command.LocalClearancePlaneInUse = false;
            }
        }

        protected override void InitMeasuringProperties()
        {
            // The graphic help is redrawn for the command's own type and the current face.
            InitGraphicHelp(m_command.Type, m_Face);
        }
    }
}
