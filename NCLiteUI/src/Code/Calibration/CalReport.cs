/*
 * Shows the calibration report for one command and offers save, print, help and return buttons.
 * The form is created on first show and again whenever its window handle has gone; it is then
 * filled from the target command. Printing delegates to the form. When the OEM check passes and
 * the main window is top-most, that window is dropped from top-most for the print and restored
 * afterwards, with a report-shown flag set in between. Return closes this screen and announces the
 * screen it came from.
 */
using ImageResource;
using GlobalResource;
using NCLiteUI.Forms;
using NCLiteUI.Forms.Calibration;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;
using Utility.NC.Metrology;
using Utilities.EventArgs;

namespace NCLiteUI.Code.Calibration
{
    public class CalReport : baseCode
    {
        protected Form_Cal_Report m_frm = null;
        /// <summary>
        /// Command whose calibration results the report displays; it is fixed at construction.
        /// </summary>
        protected Command m_targetCmd = null;

        public CalReport(Command targetCmd):base()
        {
            m_targetCmd = targetCmd;
            m_helpContent = "start.htm#Calibration_Report";
        }

        public override void ShowForm(baseCode pParent)
        {
            // A closed form has no handle, so a fresh form is built instead of reusing it.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_Cal_Report();
            }
            // The form is shown before InitCalReport fills it from the command, and the buttons
            // are refreshed last.
            base.ShowForm(pParent);
            m_frm.Show();
            m_frm.InitCalReport(m_targetCmd);

            TriggerUI();
        }

        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            // Errors arriving after the form is closed, or before it exists, are dropped.
            if (GetFormObject() == null || !GetFormObject().IsHandleCreated) return;
            m_frm?.UpdateMachineStatusInfo(e.errmsg);
        }

        protected override void InitializeIcons()
        {
            // Buttons are defined in display order: save, print, help, return.
            SetupFormIcons(new ButtonDefinition[]{
                new ButtonDefinition(eButtonNames.SaveReport.ToString(), IconResource.FileManager_saveProgram_96,
                    eButtonType.eCommon, StringRes.PCD_SAVE_REPORT_RTF, new ButtonDefinition.EventClick(SaveReport_Click)),
                new ButtonDefinition(eButtonNames.PrintReport.ToString(), IconResource.Program_print_96,
                    eButtonType.eCommon, StringRes.PCD_PRINT, new ButtonDefinition.EventClick(PrintReport_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp,
                    string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn,
                    StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click)),
            });
            CustomizeIcons();
        }

        protected eEventType SaveReport_Click()
        { 
            m_frm.SaveCalReport();
            return eEventType.eNone;
        }

        protected eEventType PrintReport_Click()
        { 
            var manager = Core.GlobalManager;
            // The top-most change applies only to this OEM type and only when the screen is set
            // top-most, so the print dialog is not hidden behind the main window.
            if(Utilities.NCGUtility.OEM == eOEMType.MeldeVik && manager.ScreenTopMost)
            {
                NCGUtility.IsReportShow = true;
                Win32API.SetWindowPos(RegUtility.NCGHandle, 
                    Win32API.HWND_NOTOPMOST, 0, 0, manager.NcGageWindowSize.Width, 
                    manager.NcGageWindowSize.Height, 
                    2u);
            }
            m_frm.PrintCalReport();
            // The same condition is checked again after printing before restoring top-most and
            // clearing the flag.
            if (Utilities.NCGUtility.OEM == eOEMType.MeldeVik && manager.ScreenTopMost)
            {
                NCGUtility.IsReportShow = false;
                Win32API.SetWindowPos(RegUtility.NCGHandle,
                    Win32API.HWND_TOPMOST, 0, 0, manager.NcGageWindowSize.Width, 
                    manager.NcGageWindowSize.Height,
                    2u);
            }
            return eEventType.eNone;
        }

        protected eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // CloseAndReturn yields the previous screen, which is then announced so it is shown.
            baseCode preForm = CloseAndReturn(this);
            OpenNewFormNotify(preForm);
            return eEventType.eNone;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void Destroy()
        {
            // Assumes ShowForm has already created the form.
            base.BaseDestroy();
            m_frm.Close();
        }

        protected override void TriggerUI()
        {
            // Only Help and Return are set here; Save and Print keep whatever state they already
            // have.
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
            EnableButton(eButtonNames.Return.ToString(), true);
            RefreshButtonLayout(false);
        }
    }
}
