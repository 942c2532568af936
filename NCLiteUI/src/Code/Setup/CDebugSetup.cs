using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteCore;
using NCLiteUI.Forms.Setup;
using static Utilities.NCGUtility;

namespace NCLiteUI.Code.Setup
{
	/// <summary>
	/// Setup screen for the debug log level, append mode and log file, held in static Bugout
	/// fields.
	/// </summary>
	public class CDebugSetup : SetupBaseCode
	{
		Form_DebugSettings m_frm = new Form_DebugSettings();
		private GlobalManager m_globalManager = Core.GlobalManager;
		public CDebugSetup()
		{
			m_helpContent = "start.htm#Set_NC_Gage_Parameters";
		}

		// Override of the ancestor class
		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();
			// Loaded after the form is shown so the current static values fill the visible
			// controls.
			LoadGlobalSettings();
		}

		// To display the Screen Buttons and Icons
		protected override void InitializeIcons()
		{
			ButtonDefinition[] btns = {
			 new ButtonDefinition(eButtonNames.ApplyChange.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eApplyChange, GlobalResource.StringRes.PCD_APPLY_CHANGES,	ApplyChange_Click),
			 new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, ViewHelp_Click),
			 new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN_WITHOUT_SAVING,	Return_Click)
			 };

			SetupFormIcons(btns);
			CustomizeIcons();
		}


		// Click Handler for the Apply Changes Button. Goes to the next screen
		private eEventType ApplyChange_Click()
		{
			SaveGlobalSettings();
			baseCode newForm = CloseAndReturn(this);
			OpenNewFormNotify(newForm);
			return eEventType.eNone;
		}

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

		public void LoadGlobalSettings()
		{
			// Loads the debug log settings and put them on the form.
			m_frm.BugOutLevel = Bugout.m_debugLevel;
			// The log file name is shown but SaveGlobalSettings never writes it back.
			m_frm.IsAppended = Bugout.m_bAppendText;
			m_frm.LogFile = Bugout.m_logFileName;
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

		/// <summary>
		/// Changes only the static Bugout settings and does not save the setup file.
		/// </summary>
		public void SaveGlobalSettings()
		{
			// Save the changes from user on the form to the debug log settings.
			Bugout.m_debugLevel = m_frm.BugOutLevel;
			Bugout.m_bAppendText = m_frm.IsAppended;
			// Recreates the log so the new level and append mode take effect at once.
			Bugout.CreateLogFile();
		}
	}
}
