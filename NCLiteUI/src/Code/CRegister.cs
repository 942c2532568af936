/*
 * Drives the license-registration screen. ShowForm creates or reuses Form_Register and wires its
 * TriggerEvent callback to TriggerUI, which enables Apply only when the form reports a valid state
 * and passes on its message. Apply either switches to demo mode or saves the entered key code,
 * refreshes the memory file if validation fails, and on the generic OEM activates Qs-Stat. Both
 * Apply paths then replace the buttons with a Yes/No restart query. Yes resets licensing and
 * restarts once pool threads have drained, No restores the icons and returns to the parent, and
 * Destroy closes and disposes the form.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteCore;
using NCLiteUI.Forms;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using GlobalResource;
using LicenseModelLib;
using UserControlLibrary;

namespace NCLiteUI.Code
{
    class CRegister : baseCode
    {
        private Form_Register m_frm = null;

        internal CRegister()
        {
            m_helpContent = "Start.htm#Register_License";
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);

            // The form is rebuilt when it was never created or its window handle is gone, for
            // example after Destroy closed it; otherwise the existing instance is shown again.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_Register();
            }

            m_frm.Show();
            m_frm.TriggerEvent = new ancestorForm.InvokingBOOLArgs(TriggerUI);
            // Starts with Apply disabled and the license info cleared until the form reports a
            // valid key through TriggerEvent.
            TriggerUI(false, String.Empty);
        }

        private void TriggerUI(bool bOkay, string errMsg)
        {
            // Disables every button first, so only Apply (depending on bOkay), Help and Return end
            // up enabled.
            SetAllButtonsEnabled(false);
            searchButtonBy(eButtonNames.Apply.ToString()).Enabled = bOkay;
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

            EnableButton(eButtonNames.Return.ToString(), true);
            m_frm.UpdateMachineStatusInfo(errMsg);

            if (!bOkay)
                m_frm.ClearLicenseInfo();

            RefreshButtonLayout(false);
        }

        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            // Errors are dropped while no live form window exists.
            if (GetFormObject() == null || !GetFormObject().IsHandleCreated)
                return;

            if (m_frm != null)
                m_frm.UpdateMachineStatusInfo(e.errmsg);
        }

        protected override void InitializeIcons()
        {
            SetupFormIcons(new[]
            {
                new ButtonDefinition(eButtonNames.Apply.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eAction, StringRes.PCD_APPLY_CHANGES, ApplyChanges_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, String.Empty, ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click),
            });

            CustomizeIcons();
        }

        private eEventType ApplyChanges_Click()
        {
            string keyCode = m_frm.KeyCode;

            // In demo licensing mode the entered key code is not saved; demo mode is set instead.
            if (LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.ePelvavelDemoMode)
            {
                LicenseModel.SetPelvavelDemo();
                m_frm.UpdateMachineStatusInfo(string.Format(StringRes.PCD_MSG_RESTART_FOR_LIC, NCGUtility.OEMBehavior.ProductName()));
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_RESTART, StringRes.PCD_BACK_TO_WIN);
                return eEventType.eButtonChanged;
            }
            else
            {
                LicenseModel.LicMgrObj.SaveToFile(keyCode);

                string errMsg;
                // If validation of the saved install fails, the memory file is updated with the
                // current UTC time.
                if (!LicenseModel.ValidateInstall(out errMsg, false))
                {
                    LicenseModel.UpdateMemFile(DateTime.UtcNow);
                }

                LicenseModel.SetWindowPopup(true);

                if (NCGUtility.OEM == eOEMType.eGenericGarrolor)
                {
                    // Activate Qs-Stat with the new license
                    KeyAccess.SetClassKeyValueData(ConstantKey.RootValueNameEnum.StandardMeasurements, true);
                    if (Statistics.Interface.QsStatManager.Instance.ActivateQsStat(1))
                        Bugout.WriteFile(DebugLevels.Basic, "Qs-Stat is activated with full license.", false);
                    else
                        Bugout.WriteFile(DebugLevels.Basic, "Qs-Stat is NOT activated with full license.", false);
                }

                // Both branches end the same way, with a restart prompt whose answers arrive in
                // ButtonYes_Click and ButtonNo_Click.
                m_frm.UpdateMachineStatusInfo(string.Format(StringRes.PCD_MSG_RESTART_FOR_LIC, NCGUtility.OEMBehavior.ProductName()));
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_RESTART, StringRes.PCD_BACK_TO_WIN);

                return eEventType.eButtonChanged;
            }
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            Destroy();

            baseCode pParent = GetParentForm();
            pParent.ShowForm(null);
            OpenNewFormNotify(pParent);
            return eEventType.eNone;
        }

        protected override eEventType ButtonYes_Click()
        {
            eEventType eventType = eEventType.eButtonChanged;
            LicenseModel.ResetLicensing();
            RestartNcGage();

            // Rebuilds the normal button set, which the Yes/No query replaced.
            InitializeIcons();
            return eventType;
        }

        protected override eEventType ButtonNo_Click()
        {
            baseCode pParent = null;
            eEventType eventType = eEventType.eButtonChanged;

            InitializeIcons();

            pParent = CloseAndReturn(this);
            OpenNewFormNotify(pParent);

            return eventType;
        }

        private void RestartNcGage()
        {
            NCGUtility.ApplicationRunning = false;
            // After ApplicationRunning is cleared, this polls every 200 ms until the thread pool
            // reports zero threads, with no time limit, so Core is destroyed only after they end.
            while (NCGThreadPool.Instance.ThreadCount != 0)
            {
                System.Threading.Thread.Sleep(200);
            }

            Core.Destroy();
            Restart();
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void Destroy()
        {
            // Close and Dispose leave m_frm non-null, so ShowForm relies on IsHandleCreated to
            // detect a disposed form.
            if (m_frm != null)
            {
                m_frm.Close();
                m_frm.Dispose();
            }
        }
    }
}
