/*
 * Drives the screen that sets two rotation angles of a work offset from a probed plane, pairing a
 * SetRotationFromPlane form with a CommandSetAngleFromPlane command. ShowForm reuses or builds the
 * form and runs base setup. It then wires the pattern-change callback and seeds a Standard pattern
 * of two rows of two points. Switching pattern resets the point counts, updates the help graphic
 * and refreshes the buttons through TriggerUI. UpdateCommand moves the chosen pattern into the
 * command. After learning, both measured angles go to the form and then to the selected work
 * offset, and a new command starts learning at once.
 */
using System.Windows.Forms;
using ImageResource;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteUI.Forms.WorkOffset;
using UserControlLibrary;
using Utilities;
using Utility.NC.Metrology;
using GlobalResource;
using NCLiteCore;

namespace NCLiteUI.Code.WorkOffset
{
    public class CSetAngleFromPlane : CSetWorkOffsetBase
    {
        public CSetAngleFromPlane()
        {
            m_cmdType = CommandType.SET_WORK_PLANE_WORK_OFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Rotation_Angle_With_Plane";
        }


        /// <summary>
        /// Puts the work face button first in the button list. Its icon shows the alignment of the
        /// current m_Face, and clicks go to WorkFace_Click.
        /// </summary>
        public override void InsertSpecialButtonDefinition()
        {
            InsertButtonDefinition(0, new ButtonDefinition(eButtonNames.WorkFace.ToString(), Global.WorkFaceIcon(globalManager.GetWorkFaceAlign(m_Face)), eButtonType.eCommon, StringRes.PCD_TIP_FACE, WorkFace_Click));
        }

        public override void ShowForm(baseCode parent)
        {

            // The form is rebuilt only when missing or when its window handle no longer exists;
            // otherwise the earlier instance and its event wiring are reused.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new SetRotationFromPlane();
                CreateFormEvent();
            }

            m_frm.Show();
            m_frm.NeedUpdateUI = false;
            ((SetRotationFromPlane)m_frm).wkoListControl1.init_WorkOffset();
            SetRotationFromPlane _SetAngleLine = (SetRotationFromPlane)m_frm;
            base.ShowForm(parent);

            // Set up the delegate after ShowForm calls InitializeCommonProperties which clears this routine out
            _SetAngleLine.TriggerPatternChanged = PatternChanged;
            // Defaults are set after base.ShowForm: the Standard method with 2 rows × 2 points,
            // four probe points in all.
            _SetAngleLine.MeasureMethod = PlaneMeasureMethod.Standard;
            _SetAngleLine.PointsPerRow = 2;
            _SetAngleLine.NumberOfRows = 2;

            m_frm.NeedUpdateUI = true;
            m_frm.ValidateInputs(true);
        }

        /// <summary>
        /// Runs when the user switches measurement pattern. Custom always gets five points. Every
        /// other method falls back to a 2 × 2 grid, so an earlier grid size or point count is not
        /// carried across a switch. TriggerUI runs last so the buttons match the new pattern.
        /// </summary>
        private void PatternChanged()
        {
            CommandSetAngleFromPlane command = m_command as CommandSetAngleFromPlane;
            SetRotationFromPlane _frm = m_frm as SetRotationFromPlane;
            if (command != null && _frm != null)
            {
                command.MeasureMethod = _frm.MeasureMethod;
                if (command.MeasureMethod == PlaneMeasureMethod.Custom)
                {
                    _frm.NumberOfPoints = 5;    // Set number of points when user switch to use five points
                }
                else
                {
                    _frm.PointsPerRow = 2;  // Set default points per row when user switch to four points
                    _frm.NumberOfRows = 2;  // Set default number of rows when user switch to four points
                }

                ChangeGraphicHelpPlaneMeasureMethod(command.MeasureMethod);

                TriggerUI();
            }
        }

        public override void FormLoaded()
        {
            base.FormLoaded();
            m_frm.ValidateInputs(true);
        }
        /// <summary>
        /// Unlike the line screen, learning begins here. The new command receives its learning
        /// steps before StartLearn is called.
        /// </summary>
        public override void FeatureLearnStart()
        {
            CreateCommand(false);
            ((CommandSetAngleFromPlane) m_command).SetLearningSteps();
            m_command.StartLearn();
        }



        protected override void BacktoOriginal()
        {
            base.BacktoOriginal();
        }

        protected override void SelectTargetWorkOffset()
        {
            ((SetRotationFromPlane)m_frm).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        /// <summary>
        /// Standard maps rows to NumberLevels and points per row to PointsPerLevel, so 2 rows × 2
        /// points gives 2 levels of 2 points. Any other method uses only the single point count,
        /// for example 5 for Custom.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandSetAngleFromPlane command = (CommandSetAngleFromPlane)m_command;
            command.MeasureMethod = ((SetRotationFromPlane) m_frm).MeasureMethod;

            if (command.MeasureMethod == PlaneMeasureMethod.Standard)
            {
                command.NumberLevels = ((SetRotationFromPlane)m_frm).NumberOfRows;
                command.PointsPerLevel = ((SetRotationFromPlane)m_frm).PointsPerRow;
            }
            else
            {
                command.PointsToMeasure = ((SetRotationFromPlane)m_frm).NumberOfPoints;
            }

            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        protected override void UpdateWorkOffset()
        {
            string workOffsetName = ((SetRotationFromPlane)m_frm).wkoListControl1.workOffsetName;

            // The first and second angles go in that order to the work offset named in the list
            // control.
            double[] dRes = new double[2];
            dRes[0] = ((SetRotationFromPlane)m_frm).RotationAngle1;
            dRes[1] = ((SetRotationFromPlane)m_frm).RotationAngle2;

            m_command.UpdateWorkOffset(workOffsetName, dRes);
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return this.CreateCommandWork(CommandType.SET_WORK_PLANE_WORK_OFFSET, isInsertedCommand); ;
        }

        protected override void updateDoneInfo()
        {
            // The command's two computed angles are written to the form with NeedUpdateUI switched
            // off for the writes.
            m_frm.NeedUpdateUI = false;
            CommandSetAngleFromPlane command = (CommandSetAngleFromPlane)m_command;

            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;
            ((SetRotationFromPlane)m_frm).RotationAngle1 = command.RotationAngle1;
            ((SetRotationFromPlane)m_frm).RotationAngle2 = command.RotationAngle2;
            m_frm.NeedUpdateUI = true;
        }

        protected override void AfterLearnCompleted()
        {
            // Saves the finished command as m_preCommand and immediately starts a new learn, so
            // the screen is ready for another measurement without further input.
            this.m_preCommand = this.m_command;
            this.FeatureLearnStart();
            m_frm.ValidateInputs(true);
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
