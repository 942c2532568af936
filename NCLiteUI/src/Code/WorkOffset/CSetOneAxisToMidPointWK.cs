/*
 * Drives the form that sets one axis of a work offset to the mid point of a measured shape. The
 * axis and shape come from the SetOneAxisToMidPoint form. Each time the user changes that option,
 * and each time learning starts, UpdateAxisOptionChanged copies them into the command, discards
 * any learned points and restarts learning. UpdateCommand copies the prehit and search distances
 * from the motion parameter control. updateDoneInfo puts the measured point into Position, and
 * UpdateWorkOffset writes it to the work offset chosen in the list. While learning runs, the
 * form's controls for choosing the set type are locked.
 */
using System.Windows.Forms;

using Utility.NC.Metrology;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteUI.Forms.WorkOffset;
using ImageResource;
using GlobalResource;


namespace NCLiteUI.Code.WorkOffset
{
    public class CSetOneAxisToMidPointWK : CSetWorkOffsetBase
    {
        public CSetOneAxisToMidPointWK()
        {
            m_cmdType = CommandType.COM_SET_ONE_AXIS_TO_MID_POINT;
            m_bValueMode = false;
            // No face is set up in the constructor. m_Face is taken from the global default in
            // InitializeIcons instead.
            m_helpContent = "start.htm#Set_One_Axis_to_Mid_Point";
        }

        protected override void InitializeIcons()
        {
            // No face button is offered here, so m_Face is just the global default face.
            GlobalManager gManager = Core.GlobalManager;
            m_Face = gManager.DefaultFace;

            CommandFeature cmd = m_command;

            // Eight buttons are defined, with no face button among them. StartMeasure takes the
            // centre slot, and its tooltip is chosen below.
            SetupFormIcons(
                new[]{
                    new ButtonDefinition(eButtonNames.RemovePoint.ToString(), IconResource.RemovePoint_74,
                        eButtonType.eCommon, StringRes.PCD_REMOVE_POINT, RemovePoint_Click),
                    new ButtonDefinition(eButtonNames.ReadPoint.ToString(), IconResource.ReadPoint_74,
                        eButtonType.eCommon, StringRes.PCD_READ_POINT, ReadPoint_Click),
                    new ButtonDefinition(eButtonNames.SelectWko.ToString(), IconResource.WORKOFFSET_SELECT_96,
                        eButtonType.eCommon, StringRes.PCD_SELECT_UPDATE_WORKOFFSET, SelectWko_Click),

                    new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Measure_startMeasure_96,
                        eButtonType.eCenter, StringRes.PCD_EXECUTE_COMMAND, StartMeasure_Click),

                    new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96,
                        eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, Cancel_Click),
                    new ButtonDefinition(eButtonNames.SetupProbe.ToString(), IconResource.PROBE,
                    eButtonType.eCommon, StringRes.PCD_SELECT_PROBE, SetupProbe_Click),

                    new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP,
                        eButtonType.eHelp, string.Empty, ViewHelp_Click),

                    new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96,
                        eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click)
                });

            // When the current command has finished learning, the centre button confirms the work
            // offset update. When there is no command, or learning is still pending, it is
            // labelled as execute.
            if (cmd != null && cmd.IsLearnCompleted)
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM_UPDATE_WORKOFFSET;
            else
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
            // This runs after the tooltip is chosen, so it works on the complete button set.
            CustomizeIcons();
        }

        protected override void SelectTargetWorkOffset()
        {
            (m_frm as SetOneAxisToMidPoint).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // The distances are copied into the command before the base call.
            m_command.PrehitDistance = (m_frm as SetOneAxisToMidPoint).motionParamControl.PrehitDistance;
            m_command.SearchDistance = (m_frm as SetOneAxisToMidPoint).motionParamControl.SearchDistance;

            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        //Update WorkOffset
        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetOneAxisToMidPoint).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetOneAxisToMidPoint).Position,
                    (m_frm as SetOneAxisToMidPoint).OffsetValue));
        }

        /// <summary>
        /// bstart true disables the set-type controls and false enables them again. This keeps axis
        /// and shape fixed for the length of a learn.
        /// </summary>
        protected override void ProcessIssuesWhenStartLearn(bool bstart)
        {
            (m_frm as SetOneAxisToMidPoint).EnableChangeSetTypeControls(!bstart);

        }

        public override void ShowForm(baseCode parent)
        {
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetOneAxisToMidPoint();

                CreateFormEvent();
            }

            m_frm.Show();
            m_frm.NeedUpdateUI = false;

            // The axis-option handler is hooked after the base call. It is assigned with = rather
            // than added, so showing the form again replaces the handler instead of stacking a
            // second one.
            base.ShowForm(parent);

            (m_frm as SetOneAxisToMidPoint).eventUpdateAxisOptionChanged = UpdateAxisOptionChanged;
            (m_frm as SetOneAxisToMidPoint).wkoListControl1.init_WorkOffset();
            (m_frm as SetOneAxisToMidPoint).OffsetValue = new double[3] { 0, 0, 0 };

            m_frm.NeedUpdateUI = true;
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED);
            m_frm.ValidateInputs(true);
        }

        /// <summary>
        /// A change of axis or shape throws away learned points. ResetLearning clears the command,
        /// ChangeSetMidPointType adapts to the new shape and axis, and then learning starts again.
        /// m_command must already be a CommandSetOneAxisToMidPoint, which CreateCommand provides.
        /// </summary>
        private void UpdateAxisOptionChanged()
        {
            CommandSetOneAxisToMidPoint cmd = (m_command as CommandSetOneAxisToMidPoint);
            cmd.AxisToSet = (m_frm as SetOneAxisToMidPoint).TargetAxis;
            cmd.MidPointShape = (m_frm as SetOneAxisToMidPoint).TargetShape;

            cmd.ResetLearning();
            ChangeSetMidPointType(cmd.MidPointShape, cmd.AxisToSet);
            m_command.StartLearn();
        }

        public override void FeatureLearnStart()
        {
            // StartLearn is not called directly here. UpdateAxisOptionChanged pushes the form's
            // current axis and shape into the new command and starts learning.
            CreateCommand(false);
            UpdateAxisOptionChanged();
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_ONE_AXIS_TO_MID_POINT, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            (m_frm as SetOneAxisToMidPoint).Position = m_command.ActualMeasurePoint;
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            // The finished command is kept in m_preCommand. The new command picks up the form's
            // current axis and shape through FeatureLearnStart.
            m_preCommand = m_command;

            FeatureLearnStart();
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
