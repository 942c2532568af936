/*
 * Edits the user tolerance map. ShowForm loads the global manager's ToleranceMap into
 * Form_ToleranceSetup, and Apply reads the edited map back, stores it in the global manager and
 * saves the setup file before returning to the previous screen. Return closes without saving. The
 * form's trigger delegate calls TriggerUI, which enables Apply only while the form reports
 * IsParametersReady.
 */
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteCore;
using NCLiteUI.Forms.Setup;
using System;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Setup
{
	internal class ToleranceClass : SetupBaseCode
	{
		Form_ToleranceSetup m_frm = new Form_ToleranceSetup();
		private GlobalManager m_globalManager = Core.GlobalManager;

		public ToleranceClass()
		{
			m_helpContent = "start.htm#User_Tolerance_Chart";
			StepInfoChanged = new baseCode.InvokingEventArgs(ToleranceClass_StepInfoChanged);
		}
		private void ToleranceClass_StepInfoChanged(System.EventArgs e)
		{
			StringPassingEventArgs strP = (StringPassingEventArgs)(object)e;
			m_frm.UpdateMachineStatusInfo(strP.STR);
		}

		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();

			m_frm.LoadToleranceMap(m_globalManager.ToleranceMap);
			// Sets the initial button state from the loaded map. The form's trigger is hooked only
			// on the next line, so changes raised during LoadToleranceMap are not routed through
			// this handler yet.
			TriggerUI();

			m_frm.TriggerEvent = new Form_ToleranceSetup.TriggerUpdatedButtons(TriggerButtonUpdate);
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
			// GetToleranceMap is read only when Apply is pressed; until then the global manager
			// keeps its previous map.
			m_globalManager.ToleranceMap = m_frm.GetToleranceMap();
			m_globalManager.SaveDefaultSetupFile();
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
				m_frm.Dispose();
			}
		}

		protected override void TriggerUI()
		{
			// Apply stays disabled until the form reports IsParametersReady, so an incomplete map
			// cannot be saved through this screen.
			searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = m_frm.IsParametersReady;
			searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
			EnableButton(eButtonNames.Return.ToString(), true);
			RefreshButtonLayout(false);
		}
	}
}
