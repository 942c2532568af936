/*
 * Lets the user turn password protection on or off and set the password, storing both in the
 * global manager and the setup file. ShowForm loads the current state onto Form_PWD and hooks the
 * form's trigger so each change re-runs TriggerUI, which enables Apply only while Checkpwdidentity
 * holds. Apply writes the values and returns to the previous screen; Return leaves without saving.
 */
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteUI.Forms.Main;
using NCLiteUI.Forms.Setup;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Setup
{
    public class PwdSetup : SetupBaseCode
	{
		Form_PWD m_frm = new Form_PWD();
		public PwdSetup()
		{
			m_helpContent = "start.htm#Password_Setup";
			StepInfoChanged = new baseCode.InvokingEventArgs(PwdSetup_StepInfoChanged);
		}

		private void PwdSetup_StepInfoChanged(System.EventArgs e)
		{
			StringPassingEventArgs strP = (StringPassingEventArgs)(object)e;
			m_frm.UpdateMachineStatusInfo(strP.STR);
		}

		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();

			// The trigger is hooked before PwdProtected and pwd are loaded, so any trigger the
			// form raises while those values are set already updates the buttons.
			m_frm.TriggerEvent = new Form_PWD.TriggerUpdatedButtons(TriggerButtonUpdate);
			m_frm.PwdProtected = globalManager.IsPwdProtected;
			if (globalManager.IsPwdProtected)
			{
				m_frm.pwd = globalManager.PwdString;
			}
		}

		private void TriggerButtonUpdate()
		{
			TriggerUI();
		}

		protected override void InitializeIcons()
		{
			ButtonDefinition[] btns = {
			 new ButtonDefinition(eButtonNames.ApplyChange.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eApplyChange, GlobalResource.StringRes.PCD_APPLY_CHANGES, ApplyChange_Click),
			 new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, ViewHelp_Click),
			 new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN_WITHOUT_SAVING, Return_Click)
			 };

			SetupFormIcons(btns);
			CustomizeIcons();
		}

		private eEventType ApplyChange_Click()
		{
			globalManager.IsPwdProtected = m_frm.PwdProtected;
			// The stored password is replaced only when protection is on; turning protection off
			// keeps the old PwdString in the global manager.
			if (globalManager.IsPwdProtected)
				globalManager.PwdString = m_frm.pwd;
			globalManager.SaveDefaultSetupFile();
			baseCode newForm = CloseAndReturn(this);
			OpenNewFormNotify(newForm);
			return eEventType.eNone;

		}
		private eEventType ViewHelp_Click()
		{
			ShowHelp();
			return eEventType.eNone;
		}

		protected override eEventType Return_Click()
		{
			baseCode newForm = CloseAndReturn(this);
			OpenNewFormNotify(newForm);
			return eEventType.eNone;
		}

		public override ancestorForm GetFormObject()
		{
			return m_frm;
		}

		public override void Destroy()
		{
			if (m_frm != null)
			{
				m_frm.Close();
			}
		}

		protected override void TriggerUI()
		{
			// Apply is enabled only while Checkpwdidentity returns true, and Help and Return stay
			// enabled regardless.
			searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = m_frm.Checkpwdidentity();
			searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
			EnableButton(eButtonNames.Return.ToString(), true);
			RefreshButtonLayout(false);
		}
	}
}
