using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteUI.Forms.Setup;
using Utilities;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Setup
{
    /// <summary>
    /// Setup screen for window minimize, move and resize permissions and the exit option.
    /// </summary>
    public class SysSetup : SetupBaseCode
	{
		Form_SysSetup m_frm = new Form_SysSetup();

		public SysSetup()
		{
			m_helpContent = "start.htm#System_Setup";
			StepInfoChanged = new baseCode.InvokingEventArgs(SysSetup_StepInfoChanged);
		}

		private void SysSetup_StepInfoChanged(System.EventArgs e)
		{
			StringPassingEventArgs strP = (StringPassingEventArgs)(object)e;
			m_frm.UpdateMachineStatusInfo(strP.STR);
		}

		protected override void TriggerUI()
		{
			// The null check covers calls that come before the form field is set.
			m_frm?.InitialMessage();
			base.TriggerUI();
		}

		// Override of the ancestor class
		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();
			LoadSetup();
			// Shown after loading so it is the first message the operator sees on this screen.
			m_frm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
		}

		// Load the Vriables from the Global Setup to the driver
		private void LoadSetup()
		{
			m_frm.ScreenMinimize = globalManager.ScreenMinimizeAllowed;
			m_frm.ScreenMove = globalManager.ScreenMoveAllowed;
			m_frm.ScreenResize = globalManager.ScreenResizeAllowed;
			m_frm.ExitOption = globalManager.ExitOption;
		}

		// Save the Variables from the driver to Global Setup
		private void SaveSetup()
		{
			globalManager.ScreenResizeAllowed = m_frm.ScreenResize;
			globalManager.ScreenMoveAllowed = m_frm.ScreenMove;
			globalManager.ScreenMinimizeAllowed = m_frm.ScreenMinimize;
			globalManager.ExitOption = m_frm.ExitOption;
		}

		// To display the Screen Buttons and Icons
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

		// Click Handler for the Apply Changes Button. Goes to the next screen
		private eEventType ApplyChange_Click()
		{
			SaveSetup();
			globalManager.SaveDefaultSetupFile();
			NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.MSG_SYS_SETUP_CHANGE);
			baseCode newForm = CloseAndReturn(this);
			OpenNewFormNotify(newForm);
			return eEventType.eNone;
		}

		// Click Handler for the Help Button
		private eEventType ViewHelp_Click()
		{
			ShowHelp();
			return eEventType.eNone;
		}

		// Click Handler for the Return Button.
		protected override eEventType Return_Click()
		{
			baseCode newForm = CloseAndReturn(this);
			OpenNewFormNotify(newForm);
			return eEventType.eNone;
		}

		// To get the form object
		public override ancestorForm GetFormObject()
		{
			return m_frm;
		}

		// Destroy the frame and free up the memomy once the object is done.
		// This is necessary since each call to the constructor generates a new object.
		public override void Destroy()
		{
			if (m_frm != null)
			{
				m_frm.Close();
			}
		}
	}
}
