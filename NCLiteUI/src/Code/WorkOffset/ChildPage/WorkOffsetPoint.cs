/*
 * Drives the single-point work-offset page, which probes one face and sets the offset along that
 * face's direction. Faces that are not enabled in the face status list decide the main face, and a
 * Z result is replaced by the Z face that matches the spindle type. The chosen face reaches the
 * view model, the work-face button and the command through ChangeWorkFaceAction and UpdateCommand.
 * Axis fields are shown only where the probe direction lies along an axis. The measured values
 * shown in the fields, minus the targets, become the offset. Destroy clears the callbacks this
 * page registered.
 */
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using System;
using System.Collections.Generic;
using System.Linq;
using UserControlLibrary;
using UserControlLibrary.Extensions;
using UserControlLibrary.ViewModel;
using Utilities;
using Utility.NC.Metrology;
using ImageResource;
using Visibility = System.Windows.Visibility;
using NCLiteCore.MathRoutines;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetPoint : WorkOffsetChildPageBase
    {
        /// <summary>
        /// Starts as an empty action so it can be invoked before anyone subscribes; Destroy sets it
        /// to null.
        /// </summary>
        public Action<MeasurementFace> UpdateWorkFaceButton = (MeasurementFace face) => { };


        public WorkOffsetPoint()
        {
            m_cmdType = CommandType.CTY_COMMAND_SET_WORKOFFSET_ONE_AXIS;
        }

        public override List<ButtonDefinition> GetButtonDefines()
        {
            // The work-face button takes its icon from how the current face lines up, so the list
            // has to be rebuilt after m_Face changes for the icon to follow.
            var result = new List<ButtonDefinition>()
            {
                new ButtonDefinition(eButtonNames.WorkFace.ToString(),Global.get_WorkFaceIcon(globalManager.GetWorkFaceAlign(m_Face)),eButtonType.eCommon,GlobalResource.StringRes.PCD_TIP_FACE,WorkFace_Click),
                new ButtonDefinition(eButtonNames.RemovePoint.ToString(),IconResource.RemovePoint_74,eButtonType.eCommon,GlobalResource.StringRes.PCD_REMOVE_POINT,RemovePoint_Click),
                new ButtonDefinition(eButtonNames.ReadPoint.ToString(),IconResource.ReadPoint_74,eButtonType.eCommon,GlobalResource.StringRes.PCD_READ_POINT,ReadPoint_Click),
                new ButtonDefinition(eButtonNames.StartMeasure.ToString(),IconResource.Measure_startMeasure_96,eButtonType.eCommon |eButtonType.eFunctionKey,GlobalResource.StringRes.PCD_EXECUTE_COMMAND,StartMeasure_Click),
                new ButtonDefinition(eButtonNames.Cancel.ToString(),IconResource.Program_cancel_96,eButtonType.eGrouped,GlobalResource.StringRes.PCD_CANCEL_ALL,Cancel_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(),IconResource.HELP,eButtonType.eHelp,string.Empty,ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(),IconResource.Return_96,eButtonType.eReturn,GlobalResource.StringRes.PCD_RETURN,Return_Click)
            };

            return result;
        }

        public override WOParameterViewModel GetParameterObject()
        {
            return (_WOBaseViewModel as SetWOPointViewModel).WOParamViewModel;
        }

        public override MotionSettingsViewModel GetMotionObject()
        {
            return (_WOBaseViewModel as SetWOPointViewModel).MotionViewModel;
        }

        protected override void updateDoneInfo()
        {
            GuideInfo = GlobalResource.StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            var par = (_WOBaseViewModel as SetWOPointViewModel).WOParamViewModel;

            par.MeasuredX = m_command.ActualMeasurePoint[(int)MachineAxesEnum.X].FormatStringValue();
            par.MeasuredY = m_command.ActualMeasurePoint[(int)MachineAxesEnum.Y].FormatStringValue();
            par.MeasuredZ = m_command.ActualMeasurePoint[(int)MachineAxesEnum.Z].FormatStringValue();

        }

        protected override void UpdateWorkOffset()
        {
            var wo = _WOBaseViewModel.SelectedWO;
            var par = (_WOBaseViewModel as SetWOPointViewModel).WOParamViewModel;
            // Global.pointSub is given the measured values first and the targets second, all
            // parsed from the text fields.
            m_command.UpdateWorkOffset(wo,
                Global.pointSub(new double[] { par.MeasuredX.FormatValue(), par.MeasuredY.FormatValue(), par.MeasuredZ.FormatValue() },
                new double[] { par.TargetX.FormatValue(), par.TargetY.FormatValue(), par.TargetZ.FormatValue() }
                ));
        }
        

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            var cmd = m_command as CommandSetOneAxisWorkOffset;
            // The base update runs first, and the face and nominal normal are then set from
            // m_Face. The method returns true whatever the base call returns.
            base.UpdateCommand(isPropertyOnly);
            cmd.Face = m_Face;
            cmd.NominalNormal = m_Face.GetFaceVector();

            return true;
        }

        public override bool EnableWorkFace() 
        {
            // The face can be changed only before the first point is learned, so points in one
            // measurement all use the same face.
            return m_command.CurrentLearnPoint == 0;
        }

        protected override void SelectMeasFace()
        {
            // The available faces are reset before stepping, so the next face is chosen from the
            // current availability.
            ResetAvailaleWorkFace();
            ChangeWorkFace();
        }

        protected override eEventType WorkFace_Click()
        {
            SelectMeasFace();

            // Returning eButtonChanged tells the caller the button set changed, which lets the
            // work-face icon be rebuilt.
            return eEventType.eButtonChanged;
        }

        protected override void ChangeWorkFace()
        {
            // The view model is told only when MoveNextFace reports that it moved, and a view
            // model of another type is skipped.
            if (MoveNextFace())
            {
                (_WOBaseViewModel as SetWOPointViewModel)?.ChangeWorkFace(m_Face);
            }
        }

        public override void UpdateWristAngle(MachineAxesEnum axes, double angle)
        {
            ResetAvailaleWorkFace();
            
            var faceaxis = GetMainFace();
            var vm = _WOBaseViewModel as SetWOPointViewModel;
            // The view model's axis panel is rebuilt only when a new wrist angle changes the main
            // face.
            if (faceaxis!=vm.MainFace)
            {
                vm.ThirdAxis = faceaxis;
                vm.MainFace = faceaxis;
                vm.ShowAxisPanel(faceaxis);
            }
        }

        MeasurementFace GetMainFace()
        {
            // Entries whose Enabled flag is false are the ones used here, and only the first of
            // them decides the face.
            var availableFaceList = m_FaceStatusList.Where(c => c.Enabled == false).ToList();
            var mainFace = MeasurementFace.ZPos;
            if (availableFaceList.Any())
            {
                var firstFace = availableFaceList[0];
                // Each face is paired with the one three places away in the enum: an underlying
                // value below 3 gets 3 added, and any other value gets 3 taken away. For example,
                // value 1 maps to 4 and value 5 maps to 2.
                if ((int)firstFace.Face < 3)
                {
                    mainFace = firstFace.Face + 3;
                }
                else
                {
                    mainFace = firstFace.Face - 3;
                }
            }

            // Either Z result, including the ZPos default used when the list has no entry that is
            // not enabled, is replaced by the spindle rule: ZPos for a vertical spindle, otherwise
            // ZNeg.
            if (mainFace == MeasurementFace.ZNeg || mainFace == MeasurementFace.ZPos)
            {
                mainFace = NCLiteCore.Core.GlobalManager.SaveSpindleType == eSpindleType.Vertical ? MeasurementFace.ZPos : MeasurementFace.ZNeg;
            }

            return mainFace;
        }

        protected override void InitMeasuringProperties()
        {
            ResetAvailaleWorkFace();
            m_Face = GetMainFace();
            var vm = _WOBaseViewModel as SetWOPointViewModel;
            if (vm != null)
            {


                vm.ThirdAxis = m_Face;

                vm.WODirectionType = UserControlLibrary.DirectionType.Both;
                vm.MainFace = m_Face;
                vm.ShowAxisPanel(m_Face);

                // Each face change updates m_Face, the work-face button and the UI in that order,
                // so the button and the screen always show the face the command will use.
                vm.ChangeWorkFaceAction = delegate (MeasurementFace face)
                {
                    m_Face = face;
                    UpdateWorkFaceButton(face);
                    TriggerUI();
                };
                // Invoking the action once at setup brings the button and UI in line with the main
                // face chosen above.
                vm.ChangeWorkFaceAction(m_Face);

            }

        }

        public override void Destroy()
        {
            base.Destroy();
            UpdateWorkFaceButton = null;
            var vm = _WOBaseViewModel as SetWOPointViewModel;
            // Clearing the view model's callback stops it from calling back into this page after
            // it is destroyed.
            if (vm != null) vm.ChangeWorkFaceAction = null;
        }

        protected override void ShowValidAxesOnly(double[] probeVector)
        {
            // The vector is normalized in place first, so the 0.99 test compares unit-length
            // components. For example, (0, 0, -2) becomes (0, 0, -1) and shows only Z. (1, 1, 0)
            // gives about 0.707 for both X and Y, so all three fields are collapsed.
            NCMath.normalize(3, ref probeVector);
            bool xvalid = (Math.Abs(probeVector[0]) >= 0.99) ? true : false;
            bool yvalid = (Math.Abs(probeVector[1]) >= 0.99) ? true : false;
            bool zvalid = (Math.Abs(probeVector[2]) >= 0.99) ? true : false;

            var par = GetParameterObject();
            if (par != null)
            {
                par.XVisible = xvalid ? Visibility.Visible : Visibility.Collapsed;
                par.YVisible = yvalid ? Visibility.Visible : Visibility.Collapsed;
                par.ZVisible = zvalid ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

}
