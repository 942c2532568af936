/*
 * Drives the report screen: it creates the report form, takes the shared report manager from Core,
 * and on showing loads the report template from the install folder and has the form render it.
 * Toolbar buttons are built once with handlers that hand work to the form or the report manager,
 * and each handler returns eNone. Button enablement is then set from the license, so Save, Print
 * and Export depend on licensed functions. Errors from save, export and print are logged and shown
 * on the form's status line rather than raised further.
 */
using System.IO;
using System.Drawing;

using NCLiteUI.Forms;
using NCLiteCore;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using GlobalResource;
using ImageResource;
using LicenseModelLib;
using Utilities;
using Utilities.EventArgs;

using DriveNotFoundException = System.IO.DriveNotFoundException;

namespace NCLiteUI.Code
{
  public class CReport: baseCode
  {
    /// <summary>
    /// Each button's ToString name is its lookup key, so InitializeIcons and TriggerUI must use the
    /// same members.
    /// </summary>
    public enum Buttons
    {
      SaveReport = 0, PrintReport, InchToMM, ExportXML, PageUp, PageDown, Help, Return
    }

    // Common
    private              Form_Report       m_frm           = null;
    /// <summary>
    /// The report manager held for the whole screen; it supplies both the template load and the
    /// report name used when saving.
    /// </summary>
    private              ReportManager     m_reportManager = null;

    public CReport()
    {
      m_frm                    = new Form_Report();
      m_reportManager          = Core.ReportManager;
      m_helpContent            = "start.htm#Using_Reports";
    }

    public override void ShowForm(baseCode pParent)
    {
      base.ShowForm(pParent);

      // The form is shown first, then the template is loaded from the install folder path, and
      // only then does ShowReport render.
      m_frm.Show();            

      string ext = NCGUtility.AppInstalledFolder + ConstantDef.PCD_REPORT_TEMPLATE_FILE_NAME;
      m_reportManager.LoadTemplate(ext);
      m_frm.ShowReport();      

      // Enablement runs last, once the form and its buttons exist.
      TriggerUI();
    }

		protected override void InitializeIcons()
    {
      SetupFormIcons(new ButtonDefinition[] {
        new ButtonDefinition(Buttons.SaveReport.ToString(),  IconResource.FileManager_saveProgram_96, eButtonType.eCommon, StringRes.PCD_SAVE_REPORT_RTF, new ButtonDefinition.EventClick(SaveReport_Click)),
        new ButtonDefinition(Buttons.PrintReport.ToString(),  IconResource.Program_print_96, eButtonType.eCommon, StringRes.PCD_PRINT, new ButtonDefinition.EventClick(PrintReport_Click)),
        new ButtonDefinition(Buttons.InchToMM.ToString(),  IconResource.Setup_convertInchesMM_96, eButtonType.eCommon, StringRes.PCD_TOOLTIP_UNIT, new ButtonDefinition.EventClick(InchToMM_Click)),
        new ButtonDefinition(Buttons.ExportXML.ToString(),  IconResource.exporttodp, eButtonType.eCommon, StringRes.PCD_EXPORT_XML, new ButtonDefinition.EventClick(ExportXML_Click)),
        new ButtonDefinition(Buttons.PageUp.ToString(),  IconResource.PageUp, eButtonType.eCommon, StringRes.PCD_REPORT_SCROLL_UP, new ButtonDefinition.EventClick(PageUp_Click)),
        new ButtonDefinition(Buttons.PageDown.ToString(),  IconResource.PageDown, eButtonType.eCommon, StringRes.PCD_REPORT_SCROLL_DOWN, new ButtonDefinition.EventClick(PageDown_Click)),
        new ButtonDefinition(Buttons.Help.ToString(),  IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
        new ButtonDefinition(Buttons.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click))
      });

      CustomizeIcons();
    }

    /// <summary>
    /// Only DriveNotFoundException is caught here; any other failure in naming, recovery-file
    /// creation or saving propagates to the caller.
    /// </summary>
    private eEventType SaveReport_Click()
    {
      GlobalManager gblMgr = Core.GlobalManager;

      try
      {
        string tpl = m_reportManager.GetCurrentReportName();
        // The recovery file is written before the RTF save.
        Global.CreateRecoveryFile();                
        m_frm.SaveAsRTF(tpl);
      }
      catch (DriveNotFoundException ex)
      {
        Bugout.CreateException(ex);
        m_frm.UpdateMachineStatusInfo(ex.Message);
      }

      return eEventType.eNone;
    }

    private eEventType PrintReport_Click()
    {
			GlobalManager gblMgr = Core.GlobalManager;
      // For this OEM with a topmost main window, the window is taken out of topmost and
      // IsReportShow is raised while printing. SWP_NOMOVE keeps its position, but the size is
      // still applied.
      if (NCGUtility.OEM == eOEMType.eZenlelio && gblMgr.ScreenTopMost == true)
      {
        NCGUtility.IsReportShow = true;
        Win32API.SetWindowPos(RegUtility.NCGHandle,
          Win32API.SetWindowPosConstant.HWND_NOTOPMOST,
          0, 0, gblMgr.NcGageWindowSize.Width, gblMgr.NcGageWindowSize.Height,
          Win32API.SWP_NOMOVE);
      }

      try
      {
        m_frm.Print();
      }
      catch (System.Exception ex)
      {
        // Every print exception is caught, so execution always reaches the restore block below.
        Bugout.CreateException(ex);
        m_frm.UpdateMachineStatusInfo(StringRes.PCD_NOT_PRINT);
      }
      
      // This mirrors the check above and restores topmost and clears IsReportShow, even after a
      // failed print.
      if (NCGUtility.OEM == eOEMType.eZenlelio && gblMgr.ScreenTopMost == true)
      {
        NCGUtility.IsReportShow = false;
        Win32API.SetWindowPos(RegUtility.NCGHandle,
          Win32API.SetWindowPosConstant.HWND_TOPMOST,
          0, 0, gblMgr.NcGageWindowSize.Width, gblMgr.NcGageWindowSize.Height,
          Win32API.SWP_NOMOVE);
      }
      return eEventType.eNone;
    }

    private eEventType InchToMM_Click()
    {
      Graphics g = m_frm.CreateGraphics();
      BuildReportByUnit(g);
      return eEventType.eNone;
    }

    /// <summary>
    /// The stats file is always exported as XML first. In CSV mode it is also converted, and the
    /// message names the CSV path, e.g. stat.xml gives stat.csv.
    /// </summary>
    private eEventType ExportXML_Click()
    {
      ReportManager mgr = Core.ReportManager;
      try
      {
        XmlOutputData xmldata = new XmlOutputData();
        string filepath = mgr.StatFilePath;

        xmldata.ExportToXML(filepath);

        string message = string.Empty;
        if (globalManager.StatFileFormat == OutputFormat.CSV)
        {
          xmldata.XmlToCSV(filepath);
          string csvfile = Path.ChangeExtension(filepath, ".csv");
          message = StringRes.MSG_REPORT_SAVED_TO + csvfile;
        }
        else
        {
          message = StringRes.MSG_REPORT_SAVED_TO + filepath;
        }
        m_frm.UpdateMachineStatusInfo(message);
      }
      catch (DriveNotFoundException ex)
      {
        Bugout.CreateException(ex);
        m_frm.UpdateMachineStatusInfo(ex.Message);
      }

      return eEventType.eNone;
    }

    private eEventType PageUp_Click()
    {
      m_frm.ScrollUp();
      return eEventType.eNone;
    }

    private eEventType PageDown_Click()
    {
      m_frm.ScrollDown();
      return eEventType.eNone;
    }

    private eEventType ViewHelp_Click()
    {
			ShowHelp();
			return eEventType.eNone;
    }

    /// <summary>
    /// The default setup file is saved before the screen closes, and the next form returned by
    /// CloseAndReturn is then announced to open.
    /// </summary>
    protected override eEventType Return_Click()
    {
      Core.GlobalManager.SaveDefaultSetupFile();
      NCGUtility.InfoManager.AddInformation(StringRes.MSG_SETTINGS_CHANGED);

      baseCode pNextForm = this.CloseAndReturn(this);

      OpenNewFormNotify(pNextForm);
      return eEventType.eNone;
    }

    protected override void ShowErrorMessage(ErrorReportArgs e)
    {
      // Errors arriving before the form's window handle exists are dropped, since the status line
      // cannot be updated yet.
      if (this.GetFormObject() == null || this.GetFormObject().IsHandleCreated == false)
        return;

      if (m_frm != null) m_frm.UpdateMachineStatusInfo(e.errmsg);  
    }

    public override ancestorForm GetFormObject()
    {
      return m_frm;
    }

		public override void Destroy()
		{
			m_frm.Close();
		}

    /// <summary>
    /// The unit toggles: Inches becomes Millimeters, and any other value becomes Inches. The form
    /// then redraws with the new unit.
    /// </summary>
    private void BuildReportByUnit(Graphics g)
    {
      //Inch -> mm or mm -> Inch
      if (Core.GlobalManager.ReportUnit == MeasurementUnits.Inches)
         Core.GlobalManager.ReportUnit = MeasurementUnits.Millimeters;
      else
         Core.GlobalManager.ReportUnit = MeasurementUnits.Inches;

      m_frm.UpdateReport();
    }

    protected override void TriggerUI()
    {
      // Save and Print both depend on the ReportCreation license. Export depends on
      // CsvAndXmlFileSave, and the paging, unit and help buttons are always enabled.
      searchButtonBy(Buttons.SaveReport.ToString()).Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.ReportCreation);
      searchButtonBy(Buttons.PrintReport.ToString()).Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.ReportCreation);
      searchButtonBy(Buttons.InchToMM.ToString()).Enabled = true;
      searchButtonBy(Buttons.ExportXML.ToString()).Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.CsvAndXmlFileSave);
      searchButtonBy(Buttons.PageUp.ToString()).Enabled = true;
      searchButtonBy(Buttons.PageDown.ToString()).Enabled = true;
      searchButtonBy(Buttons.Help.ToString()).Enabled = true;

      // Return is looked up through eButtonNames rather than this class's Buttons enum.
      EnableButton(eButtonNames.Return.ToString(), true);

      RefreshButtonLayout(false);
    }
  }
}
