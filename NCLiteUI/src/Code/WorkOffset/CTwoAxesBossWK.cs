/*
 * Drives the form that sets a two-axis work offset from a boss, built on SetBossWorkOffset. A
 * fresh command is created and starts learning. Each measured point is copied into the form's
 * Position, and the axis panel is shown for the measured normal. Once learning completes, the
 * finished command is kept, a new learn begins and the panel is cleared. UpdateWorkOffset passes
 * Position and OffsetValue to the work offset picked in the list.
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
    public class CTwoAxesBossWK : CSetWorkOffsetBase
    {
        public CTwoAxesBossWK()
        {
            m_cmdType = CommandType.COM_SET_TWO_AXES_BOSS_WORKOFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Two_Axes_Boss";
        }

        public override void ShowForm(baseCode parent)
        {
            // The form is rebuilt only when it is missing or its handle is gone, and events are
            // wired only to the new form.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetBossWorkOffset();

                CreateFormEvent();
            }

            m_frm.Show();
            m_frm.NeedUpdateUI = false;

            (m_frm as SetBossWorkOffset).wkoListControl1.init_WorkOffset();
            // The status message and the zero offset are set before the base call. NeedUpdateUI
            // stays off until both are in place.
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED);
            (m_frm as SetBossWorkOffset).OffsetValue = new[] { 0.0, 0.0, 0.0 };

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
            (m_frm as SetBossWorkOffset).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // No boss-specific values are copied into the command here, only the base update.
            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        //Update WorkOffset
        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetBossWorkOffset).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetBossWorkOffset).Position,
                    (m_frm as SetBossWorkOffset).OffsetValue));
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_TWO_AXES_BOSS_WORKOFFSET, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            (m_frm as SetBossWorkOffset).Position = m_command.ActualMeasurePoint;
            // The panel is driven by the normal from the latest measurement rather than a fixed
            // axis.
            m_frm.ShowAxisPanel(m_command.ActualNormal);
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {

            m_preCommand = m_command;
            FeatureLearnStart();
            // This runs after FeatureLearnStart, so the panel is cleared for the new learn instead
            // of keeping the last normal.
            m_frm.ShowAxisPanel(new[] {0.0, 0.0, 0.0});

        }

        public override ancestorForm GetFormObject()
        {

            return m_frm;
        }
    }
}
