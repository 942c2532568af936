/*
 * Drives the form that sets a two-axis work offset from a bore, using the plain learn flow.
 * FeatureLearnStart creates a command and starts learning. updateDoneInfo shows the measured point
 * and sets the axis panel from the measured normal. AfterLearnCompleted keeps the finished
 * command, starts a new one and clears the axis panel with a zero vector. UpdateWorkOffset sends
 * the form's Position and OffsetValue to the work offset selected in the list.
 */
using System.Windows.Forms;

using Utility.NC.Metrology;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Forms.WorkOffset;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Code.WorkOffset
{
    public class CTwoAxesBoreWK : CSetWorkOffsetBase
    {
        public CTwoAxesBoreWK()
        {
            m_cmdType = CommandType.COM_SET_TWO_AXES_BORE_WORKOFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Two_Axes_Bore";
        }

        public override void ShowForm(baseCode parent)
        {
            // A form that was never created, or whose handle has been destroyed, is rebuilt, and
            // events are wired only to that new instance.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetTwoAxesWorkOffset();

                CreateFormEvent();
            }

            m_frm.Show();
            m_frm.NeedUpdateUI = false;

            (m_frm as SetTwoAxesWorkOffset).wkoListControl1.init_WorkOffset();
            // Here the status message and the zeroed OffsetValue are set before base.ShowForm,
            // while NeedUpdateUI is still false.
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_SET_TWO_AXES_WORKOFFSET);
            (m_frm as SetTwoAxesWorkOffset).OffsetValue = new[] { 0.0, 0.0, 0.0 };

            base.ShowForm(parent);
            m_frm.NeedUpdateUI = true;
            m_frm.ValidateInputs(true);
        }

        public override void FeatureLearnStart()
        {
            CreateCommand(false);

            m_command.StartLearn();
        }

        protected override void SelectTargetWorkOffset()
        {
            (m_frm as SetTwoAxesWorkOffset).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // Nothing specific to the form is copied. The override only returns true after the
            // base update.
            base.UpdateCommand(isPropertyOnly);

            return true;
        }


        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetTwoAxesWorkOffset).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetTwoAxesWorkOffset).Position,
                    (m_frm as SetTwoAxesWorkOffset).OffsetValue));
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_TWO_AXES_BORE_WORKOFFSET, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            (m_frm as SetTwoAxesWorkOffset).Position = m_command.ActualMeasurePoint;
            // The axis panel follows the normal reported by the last measurement.
            m_frm.ShowAxisPanel(m_command.ActualNormal);
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            m_preCommand = m_command;
            FeatureLearnStart();
            // The zero vector is passed after the new learn has started. This clears the panel
            // left by the previous measurement.
            m_frm.ShowAxisPanel(new[] { 0.0, 0.0, 0.0 });

        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }

}
