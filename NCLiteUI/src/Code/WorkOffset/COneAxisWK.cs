/*
 * Drives the form that sets a work offset on one axis from a probed face. ShowForm builds or
 * reuses a SetOneAxisWorkOffset form. FeatureLearnStart creates a fresh command and starts
 * learning, and updateDoneInfo copies each measured point into the form's Position. The chosen
 * face m_Face sets the WorkFace button icon, and UpdateCommand turns it into the command's Face
 * and nominal normal. UpdateWorkOffset writes the result to the work offset picked in the list,
 * and AfterLearnCompleted keeps the finished command and starts a new one so another measurement
 * can follow.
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
    public class COneAxisWK : CSetWorkOffsetBase
    {
        public COneAxisWK()
        {
            m_cmdType = CommandType.COM_SET_ONE_AXIS_WORKOFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#WorkOffset_Set_One_Axis";
            // The face is set up during construction, so m_Face has a value before any button icon
            // or command reads it.
            initWorkFace();
        }

        /// <summary>
        /// The face can be changed only before the first point is learned. Once CurrentLearnPoint
        /// moves past 0 the button is disabled, so the face cannot change under points already
        /// taken.
        /// </summary>
        public override bool EnableWorkFace()
        {
            var cmd = m_command;
            return cmd.CurrentLearnPoint == 0;
        }

        public override void InsertSpecialButtonDefinition()
        {
            // The button is inserted at index 0 so it comes first. Its icon follows the alignment
            // of the current m_Face, not a fixed image.
            InsertButtonDefinition(0, new ButtonDefinition(eButtonNames.WorkFace.ToString(),
                Global.get_WorkFaceIcon(globalManager.GetWorkFaceAlign(m_Face)),
            eButtonType.eCommon, StringRes.PCD_TIP_FACE, WorkFace_Click));
        }

        protected override void SelectMeasFace()
        {
            // Available faces are reset before the change so the new face is picked from the full
            // set. The axis panel is then redrawn for whichever face results.
            ResetAvailaleWorkFace();
            ChangeWorkFace();

            (m_frm as SetOneAxisWorkOffset).ShowAxisPanel(m_Face);
        }

        protected override void SelectTargetWorkOffset()
        {
            (m_frm as SetOneAxisWorkOffset).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandSetOneAxisWorkOffset cmd = (m_command as CommandSetOneAxisWorkOffset);

            // Face and NominalNormal are written after the base call, so these are the values the
            // command holds when this method returns.
            base.UpdateCommand(isPropertyOnly);

            cmd.Face = m_Face;
            cmd.NominalNormal = WorkFaceUtility.GetFaceVector(m_Face);

            return true;
        }

        //Update WorkOffset
        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetOneAxisWorkOffset).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetOneAxisWorkOffset).Position,
                    (m_frm as SetOneAxisWorkOffset).OffsetValue));
        }

        public override void ShowForm(baseCode parent)
        {
            // A form whose handle was never created or has been destroyed is replaced. Events are
            // wired only when a new instance is made.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetOneAxisWorkOffset();

                CreateFormEvent();
            }

            m_frm.Show();
            // NeedUpdateUI stays false while the list, base state and zeroed OffsetValue are
            // filled in, and is turned back on before validation.
            m_frm.NeedUpdateUI = false;

            (m_frm as SetOneAxisWorkOffset).wkoListControl1.init_WorkOffset();

            base.ShowForm(parent);
            (m_frm as SetOneAxisWorkOffset).OffsetValue = new[] { 0.0, 0.0, 0.0 };

            m_frm.NeedUpdateUI = true;
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED);
            m_frm.ValidateInputs(true);
        }

        public override void FeatureLearnStart()
        {
            CreateCommand(false);
            m_command.StartLearn();
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_ONE_AXIS_WORKOFFSET, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            (m_frm as SetOneAxisWorkOffset).Position = m_command.ActualMeasurePoint;
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            // The completed command is stored in m_preCommand before FeatureLearnStart replaces
            // m_command with a new one.
            m_preCommand = m_command;

            FeatureLearnStart();
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
