/*
 * Lists the error-level messages held by InformationManager on Form_ErrorReport and builds its
 * button bar. ShowForm fills the list once, before the form appears. Messages that arrive later
 * reach the form only through ShowErrorMessage, which writes them to the status line rather than
 * the list. The licence and MTM buttons open another screen with this one as its parent. Return
 * closes this form and shows the parent again.
 */
using System.Collections.Generic;
using System.Threading;

using Garrolor.Software.NCGage.HelperLib;

using NCLiteCore;
using Utilities;

using Utility.NC.Metrology;

using Utilities.EventArgs;
using GlobalResource;

using NCLiteUI.Forms;

namespace NCLiteUI.Code
{
    public class CErrorReport : baseCode
    {
        #region MemberVariables
        /// <summary>
        /// Created once in the constructor. Destroy closes and disposes it.
        /// </summary>
        private Form_ErrorReport m_frm = null;
        #endregion

        #region Constructor
        public CErrorReport()
        {
            m_frm = new Form_ErrorReport();

            m_helpContent = "start.htm#Information_Manager";
        }
        #endregion

        #region PublicMethod
        /// <summary>
        /// The list is filled before Show, so the form opens with the current error messages
        /// already loaded.
        /// </summary>
        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);

            this.RefreshListView();

            m_frm.Show();
        }
        #endregion

        #region MessageEvent
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            // Messages are dropped if the window has no handle, which covers both before the form
            // is first shown and after it has been closed and disposed.
            if (this.GetFormObject() == null || !this.GetFormObject().IsHandleCreated) return;

            m_frm?.UpdateMachineStatusInfo(e.errmsg);
        }

        #endregion

        #region Icon
        protected override void InitializeIcons()
        {
            // The licence button is added only when the OEM type is neither Default nor LICENSE.
            // Otherwise the variable is null and goes into the array as a null entry.
            ButtonDefinition btnLicenseKey =
                !(NCGUtility.OEM == eOEMType.Default ||
                NCGUtility.OEM == eOEMType.LICENSE) ?
                new ButtonDefinition(eButtonNames.LicenseKey.ToString(),
                ImageResource.IconResource.REGISTER, eButtonType.eCommon,
                StringRes.PCD_LOAD_LICENSE,
                new ButtonDefinition.EventClick(Licensing_Click)) : null;

            // Null unless the machine manager reports the MTM service as enabled.
            ButtonDefinition btnMTMConnection =
                NCLiteCore.Core.MachineManager.EnableMTMService ?
                new ButtonDefinition(eButtonNames.MTMConnection.ToString(),
                ImageResource.IconResource.MTM, eButtonType.eCommon,
                StringRes.PCD_MTM_Connection,
                new ButtonDefinition.EventClick(MTMConnection_Click)) : null;

            // Depending on the two conditions above, the array can hold null entries where the
            // licence or MTM buttons are left out.
            this.SetupFormIcons(new ButtonDefinition[]{
                btnLicenseKey,
                btnMTMConnection,
                new ButtonDefinition(eButtonNames.Help.ToString(),
                ImageResource.IconResource.HELP, eButtonType.eHelp,
                StringRes.PCD_MTM_Connection,
                new ButtonDefinition.EventClick(ViewHelp_Click)),

               new ButtonDefinition(eButtonNames.Return.ToString(),
                ImageResource.IconResource.Return_96, eButtonType.eReturn,
                StringRes.PCD_RETURN,
                new ButtonDefinition.EventClick(Return_Click)),
                });

            CustomizeIcons();
        }

        /// <summary>
        /// Opens the registration screen with this one as its parent and does not close this form
        /// first, unlike Return_Click.
        /// </summary>
        private eEventType Licensing_Click()
        {
            CRegister subForm = new CRegister();

            subForm.ShowForm(this);

            this.OpenNewFormNotify(subForm);

            return eEventType.eNone;
        }

        private eEventType MTMConnection_Click()
        {
            CMTMConnection subForm = new CMTMConnection();

            subForm.ShowForm(this);

            this.OpenNewFormNotify(subForm);

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();

            return eEventType.eNone;
        }

        /// <summary>
        /// The form is closed and disposed before the parent is shown. OpenNewFormNotify then
        /// passes the parent on as the screen that is now active.
        /// </summary>
        protected override eEventType Return_Click()
        {
            Destroy();

            baseCode baseObj = this.GetParentForm();

            baseObj.ShowForm(null);

            this.OpenNewFormNotify(baseObj);

            return eEventType.eNone;
        }
        #endregion

        #region Restart NCGage
        /// <summary>
        /// Clears the application-running flag, then blocks the calling thread, polling every 200
        /// ms until the thread pool reports zero threads. Only after that are the core destroyed
        /// and Restart called.
        /// </summary>
        private void RestartNcGage()
        {
            NCGUtility.ApplicationRunning = false;

            while (NCGThreadPool.Instance.ThreadCount != 0)
            {
                Thread.Sleep(200);
            }

            NCLiteCore.Core.Destroy();

            Restart();
        }
        #endregion

        #region PublicMethod
        public override ancestorForm GetFormObject()
        {
            return m_frm as ancestorForm;
        }

        public override void Destroy()
        {
            if (m_frm != null)
            {
                m_frm.Close();
                m_frm.Dispose();
            }
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// The list is cleared first, so calling this again replaces the entries instead of
        /// appending duplicates. Messages are added in the order GetMessages returns them.
        /// </summary>
        private void RefreshListView()
        {
            m_frm.ClearListview();

            List<string> msgs = InformationManager.Instance.GetMessages(InformationManager.TextLevel.Error);

            for (int i = 0; i < msgs.Count; i++)
            {
                m_frm.Add(msgs[i]);
            }
        }

        #endregion
    }
}
