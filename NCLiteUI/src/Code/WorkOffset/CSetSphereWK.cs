/*
 * Drives the form that sets a work offset from a probed sphere. Before learning starts,
 * FeatureLearnStart selects dual-point measurement and copies the number of points and levels from
 * the SetSphereWorkOffset form. UpdateCommand copies the same two values again whenever the
 * command is updated. When the form loads, its level controls are set from the calibration type of
 * the default probe tip, if there is one. The measured point goes to the form's Position, and from
 * there UpdateWorkOffset passes it to the work offset chosen in the list.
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
    public class CSetSphereWK : CSetWorkOffsetBase
    {
        public CSetSphereWK()
        {
            m_cmdType = CommandType.COM_SET_SPHERE_WORKOFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Three_Axes_With_Sphere";
        }

        public override void ShowForm(baseCode parent)
        {
            // A missing form, or one without a live handle, is replaced, and events are wired only
            // to the new instance.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new SetSphereWorkOffset();

                CreateFormEvent();
            }

            m_frm.Show();
            m_frm.NeedUpdateUI = false;

            (m_frm as SetSphereWorkOffset).wkoListControl1.init_WorkOffset();

            base.ShowForm(parent);

            (m_frm as SetSphereWorkOffset).OffsetValue = new[] { 0.0, 0.0, 0.0 };
            // NeedUpdateUI is turned back on only after OffsetValue is reset to zero. Unlike the
            // other variants, no machine status message is set here.
            m_frm.NeedUpdateUI = true;
            m_frm.ValidateInputs(true);
        }

        public override void FormLoaded()
        {
            // With no default tip, the level controls are left as they are. GetDefaultTip is
            // called twice, once to test it and once to read its calibration type.
            if (Core.TipManager.GetDefaultTip() != null)
            {
                (m_frm as SetSphereWorkOffset).SetLevelsStatusByProbeCalType(
                    Core.TipManager.GetDefaultTip().TipCalType);
            }

            // The level status is set before the base load handling runs.
            base.FormLoaded();
        }

        public override void FeatureLearnStart()
        {
            CreateCommand(false);

            // Mode, points and levels must be set before StartLearn so that learning runs with
            // them.
            m_command.MeasMode = MeasurementMode.DUAL_POINT_MEASUREMENT;
            m_command.PointsToMeasure = (m_frm as SetSphereWorkOffset).NumberOfPoints;
            m_command.Levels = (m_frm as SetSphereWorkOffset).Levels;

            m_command.StartLearn();
        }

        protected override void SelectTargetWorkOffset()
        {
            (m_frm as SetSphereWorkOffset).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        //Update Command
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // These values are re-read from the form here, so edits made after learning started
            // still reach the command.
            m_command.PointsToMeasure = (m_frm as SetSphereWorkOffset).NumberOfPoints;
            m_command.Levels = (m_frm as SetSphereWorkOffset).Levels;

            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        //Update WorkOffset
        protected override void UpdateWorkOffset()
        {
            string workOffsetName = (m_frm as SetSphereWorkOffset).wkoListControl1.workOffsetName;
            m_command.UpdateWorkOffset(workOffsetName,
                    Global.pointSub((m_frm as SetSphereWorkOffset).Position,
                    (m_frm as SetSphereWorkOffset).OffsetValue));
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return CreateCommandWork(CommandType.COM_SET_SPHERE_WORKOFFSET, isInsertedCommand);
        }

        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            (m_frm as SetSphereWorkOffset).Position = m_command.ActualMeasurePoint;
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            // The finished command is kept in m_preCommand. Learning then restarts on a new
            // command with the form's current points and levels.
            m_preCommand = m_command;

            FeatureLearnStart();
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
