/*
 * Sets how work faces are assigned for the machine and, for the FACE_TOTAL option, which faces are
 * top, front and right. Apply copies the form's choices into the global manager, saves the setup
 * file and posts a settings-changed message. It then warns when the three faces do not form a
 * right-handed coordinate system and returns to the previous screen. Return leaves without saving,
 * and TriggerUI refreshes the form's initial message before the base button update.
 */
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteUI.Forms.Setup;
using System.Windows.Forms;
using Utilities;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Setup
{
    public class WorkFaceSetup : SetupBaseCode
	{
		NCLiteUI.Forms.Setup.Form_SetupWorkFace m_frm = new NCLiteUI.Forms.Setup.Form_SetupWorkFace();
		public WorkFaceSetup()
		{
			m_helpContent = "start.htm#Work_Face_Setup";
			StepInfoChanged = new baseCode.InvokingEventArgs(WorkFaceSetup_StepInfoChanged);
		}

		private void WorkFaceSetup_StepInfoChanged(System.EventArgs e)
		{
			StringPassingEventArgs strP = (StringPassingEventArgs)(object)e;
			m_frm.UpdateMachineStatusInfo(strP.STR);
		}

		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();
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
			// Save whatever is on the worksheet page to global manager,
			// also save to the parameterkeyfile (based on the selection)
			globalManager.WorkFaceForMachineOption = m_frm.OptionForMachine;
			// Face orientation is stored only for FACE_TOTAL; other options keep the previous
			// orientation in the global manager.
			if (m_frm.OptionForMachine == WorkFaceForMachine.FACE_TOTAL)
			{
				globalManager.SetupWorkFaceOrientation(m_frm.TopFace, m_frm.FrontFace, m_frm.RightFace);
			}
			globalManager.SaveDefaultSetupFile();
			NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.MSG_SETTINGS_CHANGED);
			// The check runs after saving, so a non-right-handed face set is still stored; the
			// warning box only informs, and the screen closes after OK. It checks the form's faces
			// even when the option is not FACE_TOTAL.
			if (!globalManager.IsRightHandCoordinate(m_frm.TopFace, m_frm.FrontFace, m_frm.RightFace))
				MessageBox.Show(GlobalResource.StringRes.WARN_WORK_FACE_SETTING,
								string.Format(GlobalResource.StringRes.MSG_CAP_WARNING, NCGUtility.OEMBehavior.ProductName()), MessageBoxButtons.OK);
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
			// The null-conditional call skips the message when no form exists and still runs the
			// base update.
			m_frm?.InitialMessage();
			base.TriggerUI();
		}
	}
}
