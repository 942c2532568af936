/*
 * Edits probing parameters (the touch count, the touch deviation range and the manual points mode)
 * on Form_ProningSetup and writes them back to the global manager and the setup file. The
 * constructor creates the form, disables manual points when the machine manager lacks support for
 * them, and routes step info text to the form's status line. ShowForm copies the current values
 * onto the form, then hooks the input-ready event so each field validation re-evaluates the Apply
 * button through TriggerUI. Apply checks the touch count, saves and closes back to the previous
 * screen; Return closes without saving.
 */
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteCore;
using NCLiteUI.Forms.Setup;
using Utilities;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Setup
{
	public class ProbingSetup : SetupBaseCode
	{
		GlobalManager m_globalManager;

		Form_ProningSetup m_frm = null;
		public ProbingSetup()
		{
			m_frm = new Form_ProningSetup();
			m_globalManager = Core.GlobalManager;
			// Runs in the constructor, so the manual points fields are already disabled when
			// ShowForm displays the form.
			initLearnMode();
			StepInfoChanged = new baseCode.InvokingEventArgs(ProbingSetup_StepInfoChanged);
		}

		private void ProbingSetup_StepInfoChanged(System.EventArgs e)
		{
			// The hard cast requires callers to pass a StringPassingEventArgs; its STR text goes
			// straight to the form's status line.
			StringPassingEventArgs strP = (StringPassingEventArgs)(object)e;
			m_frm.UpdateMachineStatusInfo(strP.STR);
		}

		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();
			LoadGlobalSettings();
			m_frm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
			// above update message, so it not defeat by the validation event update.
			m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);

		}

		private void initLearnMode()
		{
			MachineManager machineManager = Core.MachineManager;

			// see if we are in learn mode (simulator) and disable the fields accordingly
			if (!(machineManager.SupportManualPoint)) m_frm.DisableManualPointsModeInLearnMode();
		}

		private void m_frm_eInputFieldsReady(System.EventArgs e)
		{
			TriggerUI();
			m_frm.UpdateMachineStatusInfo(((object)e as StringPassingEventArgs).STR);
		}
		protected override void TriggerUI()
		{
			// Apply follows IsParametersReady, so incomplete input keeps it disabled even though
			// InitControlStates enables it.
			searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = m_frm.IsParametersReady;
			RefreshButtonLayout(false);
		}

		public void LoadGlobalSettings()
		{
			// Loads the glovel variables of global manager and put it on the form.
			m_frm.TouchNumber = m_globalManager.TouchNumber;
			m_frm.TouchDeviationRange = m_globalManager.TouchDeviationRange;
			m_frm.ManualPointsMode = Core.ManualPoints();   // access Config file in Configuration folder
		}

		public void SaveSettings()
		{
			// Save the changed from user on the form directly to global manager variables.
			m_globalManager.TouchDeviationRange = m_frm.TouchDeviationRange;
			m_globalManager.TouchNumber = m_frm.TouchNumber;
			Core.EnableManualPoints(m_frm.ManualPointsMode);
			try
			{
				// The global values and the manual points mode are already changed above. If
				// writing the file throws, the exception is logged through Bugout, the
				// settings-changed message is skipped, and ApplyChange_Click still closes the
				// screen.
				m_globalManager.SaveDefaultSetupFile();
				NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.MSG_SETTINGS_CHANGED);
			}
			catch (System.Exception exc)
			{
				Bugout.WriteException(exc);
				Bugout.CreateException(exc);
			}
		}
		public override void InitControlStates()
		{
			searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
			searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
			EnableButton(eButtonNames.Return.ToString(), true);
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
			// Accepts only 1, 2 or 3 touches. For example, 0 or 4 posts the bad touch number
			// message and returns with nothing saved and the screen left open.
			if (m_frm.TouchNumber < 1 || m_frm.TouchNumber > 3)
			{
				m_frm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_PARAM_BAD_TOUCH_NUMBER);
				return eEventType.eNone;
			}

			SaveSettings();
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
	}
}
