/*
 * Drives the screen that sets a rotary-axis work offset angle from a probed line, pairing a
 * SetRotationAxesWorkOffset form with a CommandSetAngleLineWorkOffset command. ShowForm builds or
 * reuses the form, seeds two points and a zero offset angle, and loads the rotary axes the user
 * can pick. Picking an axis pushes it into the command and starts learning. When learning ends,
 * updateDoneInfo copies the measured direction angle into the form, and UpdateWorkOffset sends
 * that angle with the user's offset angle through Global.pointSub to the chosen work offset.
 * AfterLearnCompleted then prepares a fresh command and clears the axis choice.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Kinematics;
using ImageResource;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteUI.Forms.WorkOffset;
using UserControlLibrary;
using Utilities;
using Utility.NC.Metrology;
using HelperLib;
using NCLiteCore;
using GlobalResource;

namespace NCLiteUI.Code.WorkOffset
{
    public class CAngleAxesWK : CSetWorkOffsetBase
    {
        public CAngleAxesWK()
        {
            // CreateCommand builds this same command type, so the two must stay in step.
            m_cmdType = CommandType.SET_WORK_ANGLE_LINE_WORK_OFFSET;
            m_bValueMode = false;
            m_helpContent = "start.htm#Set_Rotation_Angle_Axes_With_A_Line";
        }

        public override void ShowForm(baseCode parent)
        {

            // A form is built only when none exists or its window handle is gone, so a reopened
            // screen reuses its form and wires form events once per new form.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new SetRotationAxesWorkOffset();
                CreateFormEvent();
            }

            m_frm.Show();
            // NeedUpdateUI stays off while defaults and base initialisation run, and is switched
            // back on after base.ShowForm.
            m_frm.NeedUpdateUI = false;
            ((SetRotationAxesWorkOffset)m_frm).wkoListControl1.init_WorkOffset();
            SetRotationAxesWorkOffset _SetAngleLine = (SetRotationAxesWorkOffset)m_frm;
            // Each showing restarts with no offset angle and a two-point line.
            _SetAngleLine.OffsetAngle = 0;
            _SetAngleLine.NumberOfPoints = 2;

            base.ShowForm(parent);

            m_frm.NeedUpdateUI = true;

            // Set up the delegate after ShowForm calls InitializeCommonProperties which clears this routine out
            _SetAngleLine.TriggerRotaryAxisChanged = RotaryAxisChanged;

            List<Kinematics.AxisDef> RotaryAxes;
            // Collects the rotary axes that the form's axis picker will offer.
            GetAvailableAxes(out RotaryAxes, true);

            _SetAngleLine.LoadRotaryAxes(RotaryAxes);

            // Validation runs after the axis list is loaded, so it sees the final state of the
            // form.
            m_frm.ValidateInputs(true);

        }

        /// <summary>
        /// Form callback for a change of rotary axis selection. It does nothing until both a
        /// command and the form exist. It then copies the axis into the command and refreshes the
        /// buttons and help graphic. Learning starts only for a real axis, using the form's work
        /// face for that axis, so a reset to Undefined just clears the selection.
        /// </summary>
        private void RotaryAxisChanged()
        {
            CommandSetAngleLineWorkOffset command = m_command as CommandSetAngleLineWorkOffset;
            SetRotationAxesWorkOffset _frm = m_frm as SetRotationAxesWorkOffset;
            if (command != null && _frm != null)
            {
                command.RotaryAxis = _frm.RotaryAxis;

                RefreshButtonLayout(false);

                ChangeSetAngleWorkOffsetType(_frm.RotaryAxis);

                if (_frm.RotaryAxis != MachineAxesEnum.Undefined)
                {
                    command.Face = _frm.RotaryAxisWorkFace;
                    command.StartLearn();
                }
            }
        }

        public override void FormLoaded()
        {
            base.FormLoaded();
            m_frm.ValidateInputs(true);
        }
        /// <summary>
        /// This only creates the command. Learning is not started here but in RotaryAxisChanged,
        /// once an axis is chosen.
        /// </summary>
        public override void FeatureLearnStart()
        {
            CreateCommand(false);
        }

        public void SetDefaultAxis()
        {
            SetRotationAxesWorkOffset rotaryAxis = m_frm as SetRotationAxesWorkOffset;
            if (rotaryAxis != null)
            {
                rotaryAxis.SetDefaultAxis();
            }
        }


        protected override void UpdateControlStatus()
        {
            Command command = m_command;
        }

        protected override void SelectTargetWorkOffset()
        {
            ((SetRotationAxesWorkOffset)m_frm).wkoListControl1.set_WorkOffset();
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        /// <summary>
        /// Copies the point count and axis into the command before the base update, so the base
        /// sees current form values. Always reports success.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandSetAngleLineWorkOffset command = (CommandSetAngleLineWorkOffset)m_command;
            command.PointsToMeasure = ((SetRotationAxesWorkOffset)m_frm).NumberOfPoints;
            command.RotaryAxis = ((SetRotationAxesWorkOffset)m_frm).RotaryAxis;

            base.UpdateCommand(isPropertyOnly);

            return true;
        }

        protected override void UpdateWorkOffset()
        {
            string workOffsetName = ((SetRotationAxesWorkOffset)m_frm).wkoListControl1.workOffsetName;

            // Only index 0 carries data, the measured angle in one array and the offset angle in
            // the other. Indices 1 and 2 stay zero from allocation.
            double[] dRes = new double[3];
            double[] dOffset = new double[3];
            dRes[0] = ((SetRotationAxesWorkOffset)m_frm).RotationAngle;
            dOffset[0] = ((SetRotationAxesWorkOffset)m_frm).OffsetAngle;
            m_command.UpdateWorkOffset(workOffsetName, Global.pointSub(dRes, dOffset));
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            return this.CreateCommandWork(CommandType.SET_WORK_ANGLE_LINE_WORK_OFFSET, isInsertedCommand); ;
        }

        /// <summary>
        /// Writes the learned 2D direction angle into the form with NeedUpdateUI off, and prompts
        /// the user to select the work offset to update.
        /// </summary>
        protected override void updateDoneInfo()
        {
            m_frm.NeedUpdateUI = false;

            GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_UPDATE;

            CommandSetAngleLineWorkOffset command = (CommandSetAngleLineWorkOffset)m_command;
            SetRotationAxesWorkOffset frm = (SetRotationAxesWorkOffset)m_frm;

            frm.RotationAngle = command.Actual2DDirectionAngle;

            m_frm.NeedUpdateUI = true;
        }

        /// <summary>
        /// Keeps the finished command as m_preCommand and creates a new one. It then resets the
        /// axis to Undefined, so another measurement needs a fresh axis choice before learning
        /// restarts.
        /// </summary>
        protected override void AfterLearnCompleted()
        {
            this.m_preCommand = this.m_command;
            this.FeatureLearnStart();

            ((SetRotationAxesWorkOffset)m_frm).RotaryAxis = MachineAxesEnum.Undefined;
            m_frm.ValidateInputs(true);
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
    }
}
