/*
 * Drives the set-probe-length screen: it shows Form_SetPrbLength, starts a CTSetProbeLength learn
 * command, and after learning turns the measured point's Z into a new tip length. updateDoneInfo
 * copies that Z into the form and calls UserDefineNominalInput, which computes the current and new
 * lengths from the active orientation tip. The form's nominal-input event re-runs the same
 * calculation when the user edits values. AfterLearnCompleted stores the new length minus the tip
 * radius on the current tip, saves the probe file, refreshes the program and restarts learning.
 * The form's NeedUpdateUI flag is cleared around bulk field updates and set again afterwards.
 */
using Utility.NC.Metrology;
using NCLiteCore;
using Utilities;
using System.Windows.Forms;
using NCLiteCore.Commands;
using HelperLib.Constant;
using ImageResource;
using GlobalResource;
using NCLiteUI.Code;
using NCLiteUI.Code.WorkOffset;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Calibration
{
    /// <summary>
    /// CSetProbeLength class
    /// </summary>
    public class CSetProbeLength : CSetWorkOffsetBase
    {
        /// <summary>
        /// function
        /// </summary>
        public CSetProbeLength()
        {
            this.m_cmdType = CommandType.CTSetProbeLength;
            this.m_bValueMode = false;
            this.m_helpContent = "start.htm#Set_Probe_Length";
        }

        /// <summary>
        /// Adds the nominal-input subscription on top of the base class events. Destroy removes it
        /// with a fresh delegate, which works because delegates for the same method and target
        /// compare equal.
        /// </summary>
        protected override void CreateMoreEvent()
        {
            base.CreateMoreEvent();
            (this.m_frm as Forms.Calibration.Form_SetPrbLength).pUserInputNominal += new ancestorForm.Invokingdelegate(this.UserDefineNominalInput);
        }

        public override void Destroy()
        {
            base.Destroy();
            (this.m_frm as Forms.Calibration.Form_SetPrbLength).pUserInputNominal -= new ancestorForm.Invokingdelegate(this.UserDefineNominalInput);
        }

        /// <summary>
        /// show ui
        /// </summary>
        public override void ShowForm(baseCode parent)
        {
            // A new form is built only when none exists or its window handle is not created, which
            // includes a window already destroyed. CreateFormEvent wires the new form's events,
            // and a live form is reused as is.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new NCLiteUI.Forms.Calibration.Form_SetPrbLength();
                CreateFormEvent();
            }

            m_frm.Show();
            // Form-driven UI updates stay off while the base class populates the fields. The flag
            // is restored before ValidateInputs(true) runs once over the finished state.
            this.m_frm.NeedUpdateUI = false;
            base.ShowForm(parent);
            this.m_frm.NeedUpdateUI = true;
            this.m_frm.ValidateInputs(true);
        }

        public override void FeatureLearnStart()
        {
            // The command returned here is not kept; StartLearn runs on m_command, so m_command
            // must already hold the new command at this point.
            this.CreateCommand(false);
            this.m_command.StartLearn();
        }

        /// <summary>
        /// set new tip length 
        /// and save the probe file
        /// </summary>
        protected override void AfterLearnCompleted()
        {
            TipManager tipManager = Core.TipManager;
            CommandSetProbeLength command = this.m_command as CommandSetProbeLength;
            TipObject currentTip = Core.TipManager.GetCurrentOrientationTip();
            // The form's NewLength includes the tip radius, so the radius is subtracted before
            // storing. For example, NewLength 100.2 with Radius_Measured 1.5 stores 98.7, the same
            // value the form shows as OffsetZNew.
            tipManager.GetCurrentOrientationTip().Measured_Length = (this.m_frm as Forms.Calibration.Form_SetPrbLength).NewLength - currentTip.Radius_Measured;

            //save tip file
            tipManager.SaveProbeFile();

            //refresh program node
            ProgramsManager pgManager = Core.ProgramsManager;
            // Refreshes the program's probe information after the probe file is saved, so the
            // program picks up the new length before learning restarts.
            pgManager.RefreshProbeInfoInCurrentProgram();

            //back to learning step
            this.FeatureLearnStart();
        }

        /// <summary>
        /// create command 
        /// </summary>
        /// <returns>command</returns>
        public override Command CreateCommand(bool isInsertedCommand)
        {
            return this.CreateCommandWork(CommandType.CTSetProbeLength, isInsertedCommand);
        }

        /// <summary>
        /// show learning done result
        /// </summary>
        protected override void updateDoneInfo()
        {
            this.m_frm.NeedUpdateUI = false;
            GuideInfo = StringRes.MSG_CONFIRM_SAVE_PRB_LEN;
            // Element 2 of the learned point becomes MeasuredZ; UserDefineNominalInput reads the
            // same element to compute NewLength.
            double[] pts = this.m_command.ActualMeasurePoint;
            (this.m_frm as Forms.Calibration.Form_SetPrbLength).MeasuredZ = pts[2];
            this.m_frm.NeedUpdateUI = true;
            // Runs after NeedUpdateUI is restored, because UserDefineNominalInput clears and
            // restores the flag itself while it rewrites the length fields.
            this.UserDefineNominalInput();

            this.m_frm.ValidateInputs(true);
        }

        /// <summary>
        /// Get form object
        /// </summary>
        /// <returns>form object</returns>
        public override ancestorForm GetFormObject()
        {
            return this.m_frm;
        }

        /// <summary>
        /// find the corresponding help page
        /// </summary>
        protected override void FindHelp()
        {
            this.ShowHelp();
        }

        /// <summary>
        /// update command
        /// </summary>
        /// <returns>true</returns>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // Registers this command as the program's learning command and copies the face and the
            // form's work-offset name into it before the base update. The method reports true in
            // every case.
            ProgramsManager program = this.get_ProgramsManager();
            CommandSetProbeLength cmd = (CommandSetProbeLength)this.m_command;
            program.LearningCommand = cmd;
            cmd.Face = this.m_Face;
            cmd.ToolWorkOffsetName = (this.m_frm as Forms.Calibration.Form_SetPrbLength).workOffsetName;
            base.UpdateCommand(isPropertyOnly);
            return true;
        }

        /// <summary>
        /// select the work offset that will be updated
        /// </summary>
        protected override void SelectTargetWorkOffset()
        {
            (this.m_frm as Forms.Calibration.Form_SetPrbLength).set_WorkOffset();
        }

        /// <summary>
        /// initialize icons
        /// </summary>
        protected override void InitializeIcons()
        {
            GlobalManager global = Core.GlobalManager;
            // m_Face is reset to the global default face each time the icons are built. The
            // WorkFace button icon follows that face's alignment.
            this.m_Face = global.DefaultFace;
            CommandFeature commandFeature = this.m_command;

            SetupFormIcons(new ButtonDefinition[]
               {
                    new ButtonDefinition(eButtonNames.WorkFace.ToString(), Global.get_WorkFaceIcon(global.GetWorkFaceAlign(this.m_Face)), eButtonType.eCommon, StringRes.PCD_TIP_FACE, new ButtonDefinition.EventClick(this.WorkFace_Click)),
                    new ButtonDefinition(eButtonNames.RemovePoint.ToString(), IconResource.RemovePoint_74, eButtonType.eCommon, StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(this.RemovePoint_Click)),
                    new ButtonDefinition(eButtonNames.ReadPoint.ToString(), IconResource.ReadPoint_74, eButtonType.eCommon, StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(this.ReadPoint_Click)),
                    new ButtonDefinition(eButtonNames.SelectWko.ToString(), IconResource.WORKOFFSET_SELECT_96, eButtonType.eCommon, StringRes.PCD_SELECT_WKO_TO_USE, new ButtonDefinition.EventClick(this.SelectWko_Click)),
                    new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Measure_startMeasure_96, eButtonType.eVariant | eButtonType.eCommon, StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(this.StartMeasure_Click)),
                    new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(this.Cancel_Click)),
                    new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(this.ViewHelp_Click)),
                    new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(this.Return_Click)),
               });

            // Once learning has finished, the StartMeasure tooltip switches to the confirm-update
            // text; a null command counts as not learned.
            if (commandFeature != null && commandFeature.IsLearnCompleted)
            {
                this.searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM_UPDATE_WORKOFFSET;
            }
            else
            {
                this.searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
            }

            CustomizeIcons();
        }

        /// <summary>
        /// Fills the form's length fields from the current orientation tip and the learned point,
        /// and does nothing until the command has finished learning. Length is TipLengthCenter plus
        /// Radius_Measured, and NewLength shifts it by how far the measured Z lies from TargetZ.
        /// Example: TipLengthCenter 98.5, radius 1.5, measured Z 10.2 and TargetZ 10.0 give Length
        /// 100.0, NewLength 100.2, OffsetZCurrent 98.5 and OffsetZNew 98.7.
        /// </summary>
        private void UserDefineNominalInput()
        {
            CommandSetProbeLength setCmd = this.m_command as CommandSetProbeLength;
            Forms.Calibration.Form_SetPrbLength frmPrbLen = this.m_frm as Forms.Calibration.Form_SetPrbLength;
            TipObject tipObj = Core.TipManager.GetCurrentOrientationTip();

            if (setCmd.IsLearnCompleted)
            {
                this.m_frm.NeedUpdateUI = false;

                double length = tipObj.TipLengthCenter;

                frmPrbLen.Length = length + tipObj.Radius_Measured;
                frmPrbLen.NewLength = frmPrbLen.Length + (setCmd.ActualMeasurePoint[2] - frmPrbLen.TargetZ);

                // The offsets subtract the radius again. So OffsetZCurrent equals TipLengthCenter,
                // and OffsetZNew equals what AfterLearnCompleted stores as Measured_Length.
                frmPrbLen.OffsetZCurrent = frmPrbLen.Length - tipObj.Radius_Measured;
                frmPrbLen.OffsetZNew = frmPrbLen.NewLength - tipObj.Radius_Measured;
                this.m_frm.NeedUpdateUI = true;
            }
        }
    }
}
