/*
 * Drives the form that sets a two-axis work offset at an outside corner, using a
 * SetThreeAxesODWorkOffset form. It follows the common flow: FeatureLearnStart creates a command
 * and starts learning, updateDoneInfo copies the measured point to Position, and UpdateWorkOffset
 * writes Position and OffsetValue to the chosen work offset. A local clearance plane can be
 * enabled. UpdateCommand passes the plane's use flag and, when it is enabled, its height to the
 * command, and IsCLPOK fails when the plane is on but its height is not OK. The visible axes are
 * limited by the machine's probe direction, and changing the measurement face goes straight to
 * ChangeWorkFace.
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
    public class CTwoAxesODWK : CSetWorkOffsetBase
    {
        public CTwoAxesODWK()
        {
            m_cmdType = CommandType.COM_SET_TWO_AXES_OUTSIDE_WORKOFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Two_Axes_Outside_Corner";
        }

        public override void ShowForm(baseCode parent)
        {
            // A form that is missing or has no live handle is rebuilt, and events are wired only
            // to that new instance.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetThreeAxesODWorkOffset();

                CreateFormEvent();
            }

            // One typed reference is used for every setup step. The status message and the zeroed
            // offset are set before base.ShowForm.
            SetThreeAxesODWorkOffset setThreeAxesODWorkOffset = (m_frm as SetThreeAxesODWorkOffset);

            setThreeAxesODWorkOffset.Show();
            setThreeAxesODWorkOffset.NeedUpdateUI = false;

            setThreeAxesODWorkOffset.wkoListControl1.init_WorkOffset();
            setThreeAxesODWorkOffset.UpdateMachineStatusInfo(StringRes.MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED);
            setThreeAxesODWorkOffset.OffsetValue = new[] { 0.0, 0.0, 0.0 };

            base.ShowForm(parent);

            MachineManager machineManager = Core.MachineManager;
            // The axes on display follow the probe direction read from the machine manager at the
            // time the form is shown.
            setThreeAxesODWorkOffset.ShowValidAxes(machineManager.ProbeDirection);

            setThreeAxesODWorkOffset.NeedUpdateUI = true;
            setThreeAxesODWorkOffset.ValidateInputs(true);
        }

        /// <summary>
        /// Returns false only when a form exists, the local clearance plane is on and its height is
        /// reported as not OK. In every other case, including a missing form, it returns true.
        /// </summary>
        protected override bool IsCLPOK()
        {
            if (m_frm != null)
            if ((m_frm as SetThreeAxesODWorkOffset).UseLCP)
            {
                if (!(m_frm as SetThreeAxesODWorkOffset).ClearancePlaneHeightOK)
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

        /// <summary>
        /// Only the face is changed here. Unlike the single-axis variant, available faces are not
        /// reset first and no axis panel is redrawn.
        /// </summary>
        protected override void SelectMeasFace()
        {
            ChangeWorkFace();
        }

        protected override void SelectTargetWorkOffset()
        {
            (m_frm as SetThreeAxesODWorkOffset).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            m_command.LocalClearancePlaneInUse = (m_frm as SetThreeAxesODWorkOffset).UseLCP;
            // The height is copied only when the plane is in use, so turning the plane off leaves
            // the command's previous height untouched.
            if ((m_frm as SetThreeAxesODWorkOffset).UseLCP)
            {
                m_command.LocalClearancePlaneHeight = (m_frm as SetThreeAxesODWorkOffset).LCPHeight;
            }

            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        //Update WorkOffset
        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetThreeAxesODWorkOffset).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetThreeAxesODWorkOffset).Position,
                    (m_frm as SetThreeAxesODWorkOffset).OffsetValue));
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_TWO_AXES_OUTSIDE_WORKOFFSET, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            (m_frm as SetThreeAxesODWorkOffset).Position = m_command.ActualMeasurePoint;
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            // The finished command is kept in m_preCommand, then FeatureLearnStart creates the
            // next command and starts learning.
            m_preCommand = m_command;

            FeatureLearnStart();
        }

        /// <summary>
        /// Returns the current form, which is null until ShowForm has run once.
        /// </summary>
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
