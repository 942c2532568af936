/*
 * Creates a new probe definition or edits an existing one, then saves it as a probe file named
 * from the spindle type, pocket number and probe name. ShowForm copies the TipManager values into
 * Form_NewProbe, creating an empty TipManager if none was given. Apply_Click writes them back and
 * decides whether to save at once or ask first. If the target file already exists, the form is
 * locked and a Yes/No query appears. ButtonYes_Click then finishes the save and ButtonNo_Click
 * goes back to editing. Both the save path and Return go back to the feature window passed to the
 * constructor, refreshing its list when it is a CSelectProbe.
 */
using System;
using System.IO;
using GlobalResource;
using NCLiteUI.Forms;
using NCLiteCore;
using Kinematics;

using Utilities;
using Utilities.EventArgs;
using HelperLib.Constant;
using Frm = NCLiteUI.Forms;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteUI.Code
{
    public class CNewProbe : baseCode
    {
        #region Member Variables
        private Form_NewProbe           m_frm = null;
        /// <summary>
        /// Null when creating a new probe until ShowForm replaces it, so Apply_Click depends on
        /// ShowForm having run first.
        /// </summary>
        private TipManager              m_CurrentProbe = null;
        private baseFeature             m_CurrentFeature = null;
        /// <summary>
        /// Holds the file path under the old pocket number when the pocket changed, so
        /// ButtonYes_Click can delete that file after the user confirms an overwrite. Empty when
        /// there is nothing to delete.
        /// </summary>
        private string _prevProbePath = string.Empty;
        #endregion

        #region Constructor
        public CNewProbe(baseFeature feat, TipManager CurrentProbe)
        {
            m_CurrentProbe = CurrentProbe;
            // The form is told whether an existing probe was supplied.
            m_frm = new Form_NewProbe(m_CurrentProbe != null);
            m_helpContent = "Start.htm#Create_New_Probe";
            m_CurrentFeature = feat;
        }
        #endregion

        #region MessageEvent
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            if (this.GetFormObject() == null || !this.GetFormObject().IsHandleCreated) return;

            m_frm?.UpdateMachineStatusInfo(e.errmsg);
        }

        #endregion

        #region Initialization
        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[]{
                new ButtonDefinition(eButtonNames.Apply.ToString(),
                ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eGrouping,
                StringRes.PCD_APPEND_COMMAND_TO_END,
                new ButtonDefinition.EventClick(Apply_Click)),

                new ButtonDefinition(eButtonNames.Cancel.ToString(),
                ImageResource.IconResource.Program_cancel_96, eButtonType.eGrouped,
                StringRes.PCD_CANCEL_ALL,
                new ButtonDefinition.EventClick(Cancel_Click)),

                new ButtonDefinition(eButtonNames.Help.ToString(),
                ImageResource.IconResource.HELP, eButtonType.eHelp,string.Empty,
                new ButtonDefinition.EventClick(ViewHelp_Click)),

                new ButtonDefinition(eButtonNames.Return.ToString(),
                ImageResource.IconResource.Return_96, eButtonType.eReturn,
                StringRes.PCD_RETURN,
                new ButtonDefinition.EventClick(Return_Click))});

            CustomizeIcons();
        }
        #endregion

        #region ButtonClick
        /// <summary>
        /// Writes the form values into m_CurrentProbe before checking for a name clash. If the user
        /// later answers No, those values stay in the object.
        /// </summary>
        private eEventType Apply_Click()
        {
            // Validate Input
            if (!m_frm.ValidateInputs(true))
            {
                return eEventType.eNone;
            }

            int prev_pocket = m_CurrentProbe.PocketNumber;

            m_CurrentProbe.PocketNumber = m_frm.ProbePocket;
            // The form works in diameter and the probe stores radius, so a 6.0 entry becomes 3.0.
            m_CurrentProbe.DefinedTipRadius = m_frm.NominalTipDiameter / 2.0;

            double probe_length = m_frm.NominalToolLength;

            MachineManager machine = Core.MachineManager;
            // On machines with a wrist, the stored length includes the pivot distance, passed
            // through FormatValue with eBACKWARD. ShowForm subtracts the same amount. For example,
            // a form length of 100 with a pivot of 50 is stored as 150 and shown again as 100.
            if (machine.NumWrists > 0)
                probe_length += Core.GlobalManager.FormatValue(
                    machine.PivotDistance, ConvertType.eBACKWARD);

            m_CurrentProbe.DefinedLength = probe_length;

            double[] offsets = new double[3];
            m_CurrentProbe.GetProbeDirectionOffset(ref offsets);

            m_CurrentProbe.GetDefaultTip().Probe_Offset_Nominal = offsets;
            m_CurrentProbe.GetDefaultTip().Probe_Offset_Measured = offsets;
            m_CurrentProbe.ProbeInstruction = m_frm.Instructions;

            string typeStr = globalManager.SaveSpindleType == eSpindleType.SSTYLUS ? "ST" : "T";
            // Save to Probe/Probe Name/ "Tn_"
            string probe_name = typeStr + m_CurrentProbe.PocketNumber + "_" + m_frm.ProbeName;

            // The probe extension is appended only when Global.IsValidateFile rejects the name as
            // it stands.
            if (!Global.IsValidateFile(probe_name, FileType.ePROBE))
            {
                probe_name = $"{probe_name}.{ConstantDef.PCD_PROBE_EXTENSION}";
            }

            m_CurrentProbe.FileName = probe_name;

            string targetPath = $@"{NCGUtility.PublicDocPath}{ConstantDef.PCD_PROBE_FOLDER}{probe_name}";

            // A pocket of -1 is treated as having no previous file. The old path is built with the
            // old pocket number but the current form name, and it always gets the extension.
            if (prev_pocket != -1 && prev_pocket != m_frm.ProbePocket)
            {
                string prev_name = typeStr + prev_pocket + "_" + m_frm.ProbeName;
                prev_name = $"{prev_name}.{ConstantDef.PCD_PROBE_EXTENSION}";
                _prevProbePath = $@"{NCGUtility.PublicDocPath}{ConstantDef.PCD_PROBE_FOLDER}{prev_name}";

                // If nothing is in the way at the new path, the old file is deleted straight away.
                // If the new path already exists, deletion waits until the user confirms the
                // overwrite.
                if (!File.Exists(targetPath) && File.Exists(_prevProbePath))
                {
                    File.Delete(_prevProbePath);
                }
            }
            else
                _prevProbePath = string.Empty;

            // An existing target file is not overwritten here. The query buttons hand the choice
            // to ButtonYes_Click and ButtonNo_Click, and eButtonChanged signals that the button
            // bar has been replaced.
            if (File.Exists(targetPath))
            {
                // disable all controls
                m_frm.EnableControls(false);

                // Display a message
                m_frm.UpdateMachineStatusInfo(
                    probe_name + " : " + StringRes.MSG_PROBE_FILE_NAME_EXIST);

                // Enable Confirm/cancel button
                CreateInformationQueryButtons(
                    eButtonInformationType.eYesNo,
                    StringRes.PCD_CONFIRM, StringRes.PCD_CANCEL);

                return eEventType.eButtonChanged;
            }
            else
            {
                m_CurrentProbe.SaveProbeFile();

                Destroy();

                baseCode baseObj = m_CurrentFeature.ShowWindow(true);

                // ShowWindow is called on the stored feature. Only when that feature is a
                // CSelectProbe is its probe list reloaded so the new file appears.
                CSelectProbe subForm = m_CurrentFeature as CSelectProbe;

                if (subForm != null) subForm.RefreshListView();

                this.OpenNewFormNotify(baseObj);

                return eEventType.eNone;
            }
        }

        private eEventType Cancel_Click()
        {
            m_frm.ClearAllInput();

            // Run with false after clearing, so the cleared fields are rechecked.
            m_frm.ValidateInputs(false);

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();

            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            Destroy();

            baseCode baseObj = m_CurrentFeature.ShowWindow(true);

            this.OpenNewFormNotify(baseObj);

            return eEventType.eNone;
        }
        #endregion

        #region ButtonClick for Query Buttons
        /// <summary>
        /// Reached only after Apply_Click found the target file already present. The probe object
        /// already holds the new values, so only the old-pocket file removal and the save remain.
        /// </summary>
        protected override eEventType ButtonYes_Click()
        {
            // delete existing data
            if (!string.IsNullOrEmpty(_prevProbePath) && File.Exists(_prevProbePath))
            {
                File.Delete(_prevProbePath);
            }

            // Save new Initial stlus
            if (m_CurrentProbe != null) m_CurrentProbe.SaveProbeFile();

            Destroy();

            baseCode baseObj = m_CurrentFeature.ShowWindow(true);

            CSelectProbe subForm = m_CurrentFeature as CSelectProbe;
            if (subForm != null) subForm.RefreshListView();

            this.OpenNewFormNotify(baseObj);

            return eEventType.eNone;
        }

        protected override eEventType ButtonNo_Click()
        {
            // Restores the normal button set in place of the Yes/No query, then unlocks the fields
            // that Apply_Click disabled.
            InitializeIcons();

            m_frm.EnableControls(true);

            m_frm.ValidateInputs(true);

            return eEventType.eButtonChanged;
        }
        #endregion

        #region PublicMethods
        public override void ShowForm(baseCode parent)
        {
            base.ShowForm(parent);

            m_frm.Show();

            // The fields are filled while NeedUpdateUI is false. The ready-handler is attached
            // only after it is set back to true, and then ValidateInputs(true) runs once with the
            // loaded values.
            m_frm.NeedUpdateUI = false;

            if (m_CurrentProbe != null)
            {
                m_frm.ProbePocket = m_CurrentProbe.PocketNumber;
                m_frm.Instructions = m_CurrentProbe.ProbeInstruction;

                m_frm.NominalTipDiameter = m_CurrentProbe.GetDefaultTip().Diameter_Nominal;

                double probe_length = m_CurrentProbe.DefinedLength;

                MachineManager machine = Core.MachineManager;
                if (machine.NumWrists > 0)
                    probe_length -= Core.GlobalManager.FormatValue(
                        machine.PivotDistance, ConvertType.eBACKWARD);

                m_frm.NominalToolLength = probe_length;

                // The displayed name comes from the stored file name, so the "T3_" style prefix
                // and the extension built in Apply_Click are read back through
                // GetProbeNameFromFileName.
                m_frm.ProbeName = SpindleUntity.GetProbeNameFromFileName(m_CurrentProbe.FileName);
            }
            else
            {
                // Gives Apply_Click an object to fill when no probe was passed in. The name field
                // starts as the upper-cased probe resource string.
                m_CurrentProbe = new TipManager();
                m_frm.ProbeName = StringRes.PCD_PROBE.ToUpper();
            }

            m_frm.NeedUpdateUI = true;

            m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
            m_frm.ValidateInputs(true);
        }

        private void m_frm_eInputFieldsReady(EventArgs e)
        {
            this.TriggerUI();
        }

        protected override void TriggerUI()
        {
            // Apply and Cancel follow IsParametersReady. Help and Return are always available.
            SetButtonsEnabled(eButtonNames.Apply.ToString(), m_frm.IsParametersReady);
            SetButtonsEnabled(eButtonNames.Cancel.ToString(), m_frm.IsParametersReady);
            SetButtonsEnabled(eButtonNames.Help.ToString(), true);

            EnableButton(eButtonNames.Return.ToString(), true);

            RefreshButtonLayout(false);
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm as ancestorForm;
        }
        /// <summary>
        /// Only closes the form. Disposal is not called here, unlike the other screens.
        /// </summary>
        public override void Destroy()
        {
            if (m_frm != null)
            {
                m_frm.Close();
            }
        }

        #endregion
    }
}
