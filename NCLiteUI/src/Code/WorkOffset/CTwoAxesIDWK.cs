/*
 * Drives the form that sets a two-axis work offset at an inside corner, using a
 * SetThreeAxesIDWorkOffset form. On top of the common learn and update flow, it handles an
 * optional local clearance plane. UpdateCommand copies into the command whether the plane is used
 * and, if so, its height. IsCLPOK rejects an enabled plane whose height the form reports as not
 * OK. After the base ShowForm, only the axes valid for the machine's probe direction are shown.
 * Measured points go to the form's Position and then, through UpdateWorkOffset, to the selected
 * work offset.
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
    public class CTwoAxesIDWK : CSetWorkOffsetBase
    {
        public CTwoAxesIDWK()
        {
            m_cmdType = CommandType.COM_SET_TWO_AXES_INSIDE_WORKOFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Two_Axes_Inside_Corner";
        }

        public override void ShowForm(baseCode parent)
        {
            // A missing form, or one whose handle is gone, is replaced, and events are wired only
            // when a new form is made.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetThreeAxesIDWorkOffset();

                CreateFormEvent();
            }

            m_frm.Show();
            m_frm.NeedUpdateUI = false;

            (m_frm as SetThreeAxesIDWorkOffset).wkoListControl1.init_WorkOffset();
            // The status message and the zeroed offset are set before the base call, while UI
            // updates are still off.
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED);
            (m_frm as SetThreeAxesIDWorkOffset).OffsetValue = new[] { 0.0, 0.0, 0.0 };

            base.ShowForm(parent);

            MachineManager machineManager = Core.MachineManager;
            // The probe direction is read from the machine manager each time the form is shown,
            // and limits which axes the form displays.
            m_frm.ShowValidAxes(machineManager.ProbeDirection);

            m_frm.NeedUpdateUI = true;
            m_frm.ValidateInputs(true);
        }

        /// <summary>
        /// Returns false only when a form exists, the local clearance plane is switched on and the
        /// form reports its height as not OK. With no form, or with the plane off, the check
        /// passes.
        /// </summary>
        protected override bool IsCLPOK()
        {
            if (m_frm != null)
            if ((m_frm as SetThreeAxesIDWorkOffset).UseLCP)
            {
                if (!(m_frm as SetThreeAxesIDWorkOffset).ClearancePlaneHeightOK)
                {
                    return false;
                }
            }

            return true;
        }

        public override void FeatureLearnStart()
        {
            CreateCommand(false);
            m_command.StartLearn();
        }

        protected override void SelectTargetWorkOffset()
        {
            (m_frm as SetThreeAxesIDWorkOffset).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            m_command.LocalClearancePlaneInUse = (m_frm as SetThreeAxesIDWorkOffset).UseLCP;
            // The height is copied only when the plane is in use. Otherwise the command keeps
            // whatever height it already had.
            if ((m_frm as SetThreeAxesIDWorkOffset).UseLCP)
            {
                m_command.LocalClearancePlaneHeight = (m_frm as SetThreeAxesIDWorkOffset).LCPHeight;
            }

            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        //Update WorkOffset
        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetThreeAxesIDWorkOffset).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetThreeAxesIDWorkOffset).Position,
                    (m_frm as SetThreeAxesIDWorkOffset).OffsetValue));
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_TWO_AXES_INSIDE_WORKOFFSET, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            (m_frm as SetThreeAxesIDWorkOffset).Position = m_command.ActualMeasurePoint;
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            // The finished command is kept in m_preCommand before a new command replaces it and
            // learning restarts.
            m_preCommand = m_command;

            FeatureLearnStart();
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
