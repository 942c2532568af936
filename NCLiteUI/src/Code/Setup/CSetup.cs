/*
 * Drives the setup screen, which edits global measurement settings such as pre-hit, search
 * distance, snap values, tolerances, decimal places, language and the report and statistics save
 * settings. ShowForm loads the current values from the global manager into the form. Every trigger
 * from the form re-runs TriggerUI, which compares the form with the global manager to decide
 * whether Apply is enabled. Apply validates both save paths, writes the values back and saves the
 * setup file. A language change first asks whether to restart, and the Yes and No handlers then
 * either save and restart or leave without saving. The other buttons close this form and open the
 * matching sub-setup screen.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteCore;
using NCLiteUI.Forms.Setup;
using Utilities;
using Utility.NC.Metrology;
using System.Threading;

namespace NCLiteUI.Code.Setup
{
    /// <summary>
    /// The class for setup.
    /// </summary>
    public class CSetup : SetupBaseCode
    {
        #region Fields

        /// <summary>
        /// Destroy only closes this form and keeps the reference; ShowForm creates a new one when
        /// the handle is gone.
        /// </summary>
        private Form_Setup m_frm = new Form_Setup();
        private GlobalManager m_globalManager = NCLiteCore.Core.GlobalManager;
        private MeasurementUnits m_lastUnit = MeasurementUnits.Metric;
        private MeasurementUnits m_originalUnit = MeasurementUnits.Metric;

        #endregion

        #region Constructor

        public CSetup()
        {
            m_helpContent = "start.htm#Set_NC_Gage_Parameters";
            // Captures the unit in effect when this screen object is built.
            m_originalUnit = m_globalManager.MeasurementUnit;

            // The handler casts its argument through object to StringPassingEventArgs, so any
            // other EventArgs type raises InvalidCastException.
            this.StepInfoChanged = this.CSetup_StepInfoChanged;
        }

        #endregion

        #region Event Function

        private void CSetup_StepInfoChanged(EventArgs e)
        {
            StringPassingEventArgs val = (StringPassingEventArgs)(object)e;
            m_frm.UpdateMachineStatusInfo(val.STR);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the form.
        /// </summary>
        /// <param name="pParent">The parent.</param>
        public override void ShowForm(baseCode pParent)
        {
            // After Destroy or a first close, IsHandleCreated is false, so a fresh form is built
            // before showing.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_Setup();
            }

            base.ShowForm(pParent);
            m_frm.Show();
            // Settings are loaded after Show, so the form exists when its fields are set; the unit
            // is read back only after that.
            LoadGlobalSettings();

            m_lastUnit = m_frm.Unit;
            // Any change the form reports re-runs TriggerUI, which recomputes whether Apply is
            // enabled.
            m_frm.TriggerEvent = TriggerUI;
            m_frm.EnableAutoSaveFunction(LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eAutoSaveResult));
            m_frm.EnableAutoStatsFunction(LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eAutoStats));
            m_frm.ValidateInputs(true);
            NCLiteCore.MachineManager mm = NCLiteCore.Core.MachineManager;
            // Kinematics-only mode follows the metrology license category.
            m_frm.EnableKinematicsOnly(LicenseModelLib.LicenseCategory.Instance.IsLicensedCategory(LicenseModelLib.eFunctionCategory.eMetrology));
            TriggerUI();
        }

        /// <summary>
        /// initialize the buttons icon and behaviors
        /// 
        /// </summary>
        protected override void InitializeIcons()
        {
            List<ButtonDefinition> lstButton = new List<ButtonDefinition>();
            lstButton.AddRange(new ButtonDefinition[]{
                new ButtonDefinition(eButtonNames.Tolerance.ToString(),
                    IconResource.Measure_tolerance_96,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_TOL_CLASS,
                    this.UserTolerance_Click),
                new ButtonDefinition(eButtonNames.Orientation.ToString(),
                    IconResource.CubeOriSmall,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_SETUP_WORKFACE_ORI,
                    this.ProbingOrientation_Click),
                new ButtonDefinition(eButtonNames.CounterSetup.ToString(),
                    IconResource.CounterSetup,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_COUNTER_DISPLAY_SETUP,
                    this.CounterSetup_Click),
                new ButtonDefinition(eButtonNames.Apply.ToString(),
                    IconResource.Setup_applyChanges_96,
                    (eButtonType.eWkfNext3 | eButtonType.eWkfFunction) & eButtonType.eWkfMask,
                    GlobalResource.StringRes.PCD_APPLY_CHANGES,
                    this.ApplyChanges_Click),
                new ButtonDefinition(eButtonNames.SysSetup.ToString(),
                    IconResource.systemsetup,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_TITLE_SYS_SETUP,
                    this.SysSetup_Click),
                new ButtonDefinition(eButtonNames.PWDsetup.ToString(),
                    IconResource.PWD,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_SETUP_PWD,
                    this.PwdSetup_Click),
                new ButtonDefinition(eButtonNames.Backup.ToString(),
                    IconResource.USBBACKUP,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_USB_BACKUP,
                    this.USBBackup_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(),
                    IconResource.HELP,
                    eButtonType.eHelp,
                    string.Empty,
                    this.ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(),
                    IconResource.Return_96,
                    eButtonType.eReturn,
                    GlobalResource.StringRes.PCD_RETURN_WITHOUT_SAVING,
                    this.Return_Click)
            });

            // For NCG Only
            if (Utilities.NCGUtility.OEM == eOEMType.eGarrolorOEM)
            {
                // These two buttons are added only for the Garrolor OEM build.
                lstButton.Add(new ButtonDefinition(eButtonNames.InforManager.ToString(),
                    IconResource.errReport,
                    eButtonType.eSecondPage,
                    GlobalResource.StringRes.PCD_TITLE_INFORMATION_MANAGER,
                    InformationManager_Click));

                lstButton.Add(new ButtonDefinition(eButtonNames.LicenseKey.ToString(),
                    IconResource.REGISTER,
                    eButtonType.eCommon,
                    GlobalResource.StringRes.PCD_LOAD_LICENSE,
                    Licensing_Click));
            }

            // The button list is registered before CustomizeIcons runs on it.
            SetupFormIcons(lstButton);

            CustomizeIcons();
        }

        /// <summary>
        /// When the password function is not licensed, nothing happens and the setup form stays
        /// open; otherwise it is closed before the sub-screen opens.
        /// </summary>
        private eEventType PwdSetup_Click()
        {
            var isFunctionEnabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.ePasswordEnabled);
            if (isFunctionEnabled)
            {
                this.Destroy();
                var appForm = new PwdSetup();
                appForm.ShowForm(this);
                this.OpenNewFormNotify(appForm);
            }

            return eEventType.eNone;
        }

        private eEventType USBBackup_Click()
        {
            // Use ePasswordEnabled to control the visible of this function
            var isFunctionEnabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.ePasswordEnabled);
            if (isFunctionEnabled)
            {
                this.Destroy();
                var appForm = new USBBackupSetup();
                appForm.ShowForm(this);
                OpenNewFormNotify(appForm);
            }
            return eEventType.eNone;
        }

        /// <summary>
        /// Each navigation handler closes this form first, then shows the new screen with this
        /// object as its parent and announces it.
        /// </summary>
        private eEventType SysSetup_Click()
        {
            this.Destroy();
            var appForm = new SysSetup();
            appForm.ShowForm(this);
            this.OpenNewFormNotify(appForm);
            return eEventType.eNone;
        }

        private eEventType CounterSetup_Click()
        {
            this.Destroy();
            var appForm = new CounterDispSetup();
            appForm.ShowForm(this);
            this.OpenNewFormNotify(appForm);
            return eEventType.eNone;
        }

        private eEventType UserTolerance_Click()
        {
            var isFunctionEnabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eUserCustomizedTolerance);
            if (isFunctionEnabled)
            {
                this.Destroy();
                ToleranceClass appForm = new ToleranceClass();
                appForm.ShowForm(this);
                this.OpenNewFormNotify(appForm);
            }
            return eEventType.eNone;
        }

        private eEventType InformationManager_Click()
        {
            this.Destroy();
            CErrorReport appForm = new CErrorReport();
            appForm.ShowForm(this);
            this.OpenNewFormNotify(appForm);
            return eEventType.eNone;
        }
        /// <summary>
        /// Unlike the other handlers, this one does not call Destroy, so the setup form is not
        /// closed before the license screen opens.
        /// </summary>
        private eEventType Licensing_Click()
        {
            CRegister appForm = new CRegister();
            appForm.ShowForm(this);
            this.OpenNewFormNotify(appForm);
            return eEventType.eNone;
        }

        private eEventType ProbingOrientation_Click()
        {
            this.Destroy();
            WorkFaceSetup appForm = new WorkFaceSetup();
            appForm.ShowForm(this);
            this.OpenNewFormNotify(appForm);
            return eEventType.eNone;
        }

        private eEventType ApplyChanges_Click()
        {
            baseCode appForm = null;

            // Nothing is saved while the form reports a nominal value as unavailable, and nothing
            // happens when no setting differs from the global manager.
            if (m_frm.CheckNominalAvailable())
            {
                //save off the setup changes and return from ok
                if (IsSettingsChanged())
                {
                    // ValueChanged returns true when the strings are equal, so the negation is
                    // true when the selected language code differs from the current culture name;
                    // a null selection compares as an empty string.
                    bool isLanguageChanged = !ValueChanged(m_globalManager.CurrentUICulture.Name,
                        m_frm.SelectedLanguage == null ? string.Empty : m_frm.SelectedLanguage.Code);
                    if (isLanguageChanged)
                    {
                        m_frm.UpdateMachineStatusInfo(string.Format(GlobalResource.StringRes.PCD_MSG_RESTART_NCG, NCGUtility.OEMBehavior.ProductName()));
                        CreateInformationQueryButtons(eButtonInformationType.eYesNo, new object[] { GlobalResource.StringRes.PCD_RESTART, GlobalResource.StringRes.PCD_BACK_TO_WIN });
                        return eEventType.eButtonChanged;
                    }

                    // A path that fails validation leaves the screen open with the error text in
                    // the status area.
                    try
                    {
                        SaveSettings();
                    }
                    catch (System.IO.DriveNotFoundException ex)
                    {
                        Bugout.CreateException(ex);
                        m_frm.UpdateMachineStatusInfo(ex.Message);
                        return eEventType.eNone;
                    }

                    appForm = CloseAndReturn(this);
                    OpenNewFormNotify(appForm);
                }
            }

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            baseCode appForm = null;
            // Only Ctrl held on its own matches, so Ctrl+Shift with the help button still shows
            // help.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
            {
                Console.WriteLine("Showing the form for high level settings.");
                appForm = DebugSetup();
                this.OpenNewFormNotify(appForm);
            }
            else
            {
                this.ShowHelp();
            }

            return eEventType.eNone;
        }

        public override baseCode GetParentForm()
        {
            return Global.gDefaultUI;
        }

        protected override eEventType Return_Click()
        {
            baseCode appForm = CloseAndReturn(this);
            OpenNewFormNotify(appForm);
            return eEventType.eNone;
        }

        /// <summary>
        /// The settings are saved before the restart; if a save path is rejected, the method
        /// returns before RestartNcGage and nothing is restarted.
        /// </summary>
        protected override eEventType ButtonYes_Click()
        {
            eEventType appEvent = eEventType.eButtonChanged;
            try
            {
                SaveSettings();
            }
            catch (System.IO.DriveNotFoundException ex)
            {
                Bugout.CreateException(ex);
                m_frm.UpdateMachineStatusInfo(ex.Message);
                return eEventType.eNone;
            }
            RestartNcGage();
            InitializeIcons();

            return appEvent;
        }

        /// <summary>
        /// The changes are dropped: the buttons are rebuilt and the screen returns to its parent
        /// without calling SaveSettings.
        /// </summary>
        protected override eEventType ButtonNo_Click()
        {
            baseCode appForm = null;
            eEventType appEvent = eEventType.eButtonChanged;
            InitializeIcons();
            appForm = CloseAndReturn(this);
            OpenNewFormNotify(appForm);
            return appEvent;
        }

        private void RestartNcGage()
        {
            // Clearing ApplicationRunning lets pooled threads end; the loop then polls every 200
            // ms, with no time limit, until none remain, blocking the calling thread.
            NCGUtility.ApplicationRunning = false;
            while (NCGThreadPool.Instance.ThreadCount != 0)
            {
                Thread.Sleep(200);
            }

            // The core is torn down only after all pooled threads are gone.
            NCLiteCore.Core.Destroy();
            this.Restart();
        }

        /// <summary>
        /// Loads the global settings.
        /// </summary>
        public void LoadGlobalSettings()
        {
            NCLiteCore.MachineManager mm = NCLiteCore.Core.MachineManager;
            double rotatFeedrate = 0;
            Double travFeedRate = 0;
            double findFeedRate = 0;
            // The three feed rates come from the machine manager through out parameters, not from
            // the global manager.
            mm.GetMotionSpeed(out rotatFeedrate, out travFeedRate, out findFeedRate);

            // UI updates stay suspended while every field is assigned, so the form does not
            // trigger once per field.
            this.m_frm.NeedUpdateUI = false;
            this.m_frm.Unit = m_globalManager.MeasurementUnit;
            this.m_frm.TraverseFeedRate = travFeedRate;
            this.m_frm.FindingFeedRate = findFeedRate;
            this.m_frm.RotationFeedRate = rotatFeedrate;
            this.m_frm.PreHit = m_globalManager.PreHit;
            this.m_frm.SearchDistance = m_globalManager.SearchDistance;
            this.m_frm.SnapValue = m_globalManager.SnapValue;
            this.m_frm.SnapAngleValue = m_globalManager.SnapAngleValue;
            this.m_frm.PlusTol = m_globalManager.PlusTol;
            this.m_frm.MinusTol = m_globalManager.MinusTol;
            this.m_frm.ReportSavePath = m_globalManager.ReportPath;
            this.m_frm.ReportSaveType = m_globalManager.AutoSaveTypeReport;
            this.m_frm.DecimalPlaces = m_globalManager.DecimalPlaces;
            this.m_frm.StatSaveType = m_globalManager.AutoSaveTypeStat;
            this.m_frm.StatSavePath = m_globalManager.StatSavePath;
            this.m_frm.StatFileFormat = m_globalManager.StatFileFormat;
            this.m_frm.NeedUpdateUI = true;
        }

        private void feat_UpdatedScreen(object sender, EventArgs e)
        {
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        private baseCode DebugSetup()
        {
            var appForm = new NCLiteUI.Code.Setup.CDebugSetup();
            appForm.ShowForm(this);
            return appForm;
        }


        public override void Destroy()
        {
            if (m_frm != null)
            {
                m_frm.Close();
            }
        }

        /// <summary>
        /// Returns true when the two strings are equal, meaning no change; the comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        private bool ValueChanged(string des, string target)
        {
            bool settingsNotChanged = true;
            if (des != target)
            {
                settingsNotChanged = false;
            }
            return settingsNotChanged;
        }

        /// <summary>
        /// Returns true when the values differ by less than Core.doubleEqualResolution, so
        /// differences smaller than that resolution count as no change.
        /// </summary>
        private bool ValueChanged(double des, double target)
        {
            bool settingsNotChanged = true;
            if (Math.Abs(des - target) >= Core.doubleEqualResolution)
            {
                settingsNotChanged = false;
            }
            return settingsNotChanged;
        }

        private bool ValueChanged(CounterDisplayMode des, CounterDisplayMode target)
        {
            bool settingsNotChanged = true;
            if (des != target)
            {
                settingsNotChanged = false;
            }
            return settingsNotChanged;
        }

        private bool ValueChanged(bool des, bool target)
        {
            bool settingsNotChanged = true;
            if (des != target)
            {
                settingsNotChanged = false;
            }
            return settingsNotChanged;
        }

        /// <summary>
        /// Like every overload here, returns true when the values are equal.
        /// </summary>
        private bool ValueChanged(AutoSaveType des, AutoSaveType target)
        {
            bool settingsNotChanged = true;
            settingsNotChanged = (des == target);
            return settingsNotChanged;
        }

        private bool ValueChanged(Kinematics.eSpindleType des, Kinematics.eSpindleType target)
        {
            bool settingsNotChanged = true;
            settingsNotChanged = (des == target);
            return settingsNotChanged;
        }

        private bool ValueChanged(OutputFormat des, OutputFormat target)
        {
            bool settingsNotChanged = true;
            settingsNotChanged = (des == target);
            return settingsNotChanged;
        }

        private bool IsSettingsChanged()
        {
            // Adding a setting to this screen means adding it to this chain and to SaveSettings.
            bool hasChanged = true;
            bool settingsNotChanged = true;
            // The && chain stops at the first value that differs, so allValueCheck is true only
            // when all thirteen values match the global manager.
            bool allValueCheck =
                (settingsNotChanged = ValueChanged(m_globalManager.PreHit, m_frm.PreHit))
                && (settingsNotChanged = ValueChanged(m_globalManager.SearchDistance, m_frm.SearchDistance))
                && (settingsNotChanged = ValueChanged(m_globalManager.SnapValue, m_frm.SnapValue))
                && (settingsNotChanged = ValueChanged(m_globalManager.SnapAngleValue, m_frm.SnapAngleValue))
                && (settingsNotChanged = ValueChanged(m_globalManager.PlusTol, m_frm.PlusTol))
                && (settingsNotChanged = ValueChanged(m_globalManager.MinusTol, m_frm.MinusTol))
                && (settingsNotChanged = ValueChanged(m_globalManager.AutoSaveTypeReport, m_frm.ReportSaveType))
                && (settingsNotChanged = ValueChanged(m_globalManager.ReportPath, m_frm.ReportSavePath))
                && (settingsNotChanged = ValueChanged(m_globalManager.CurrentUICulture.Name, m_frm.SelectedLanguage == null ? string.Empty : m_frm.SelectedLanguage.Code))
                && (settingsNotChanged = ValueChanged(m_globalManager.DecimalPlaces, m_frm.DecimalPlaces))
                && (settingsNotChanged = ValueChanged(m_globalManager.AutoSaveTypeStat, m_frm.StatSaveType))
                && (settingsNotChanged = ValueChanged(m_globalManager.StatSavePath, m_frm.StatSavePath))
                && (settingsNotChanged = ValueChanged(m_globalManager.StatFileFormat, m_frm.StatFileFormat));
            if (allValueCheck)
            {
                hasChanged = false;
            }

            // Also sets the status text, and this runs on every TriggerUI call, because enabling
            // the Apply button goes through this method.
            if (hasChanged == false)
            {
                m_frm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_SETUP_NOT_REQUIRED);
            }
            else
            {
                m_frm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
            }

            return hasChanged;
        }

        private void SaveSettings()
        {
            // Both paths are checked before either directory is created, so a bad statistics path
            // leaves no new report directory behind. Nothing is assigned to the global manager
            // when a check throws.
            CheckDriveName(m_frm.ReportSavePath);
            // Any DriveNotFoundException from these checks reaches ApplyChanges_Click or
            // ButtonYes_Click, which show its message.
            CheckDriveName(m_frm.StatSavePath);
            CreateSavePath(m_frm.ReportSavePath);
            CreateSavePath(m_frm.StatSavePath);

            m_globalManager.PreHit = m_frm.PreHit;
            m_globalManager.SearchDistance = m_frm.SearchDistance;
            m_globalManager.SnapValue = m_frm.SnapValue;
            m_globalManager.SnapAngleValue = m_frm.SnapAngleValue;
            m_globalManager.PlusTol = m_frm.PlusTol;
            m_globalManager.MinusTol = m_frm.MinusTol;
            m_globalManager.AutoSaveTypeReport = m_frm.ReportSaveType;
            m_globalManager.DecimalPlaces = m_frm.DecimalPlaces;
            m_globalManager.AutoSaveTypeStat = m_frm.StatSaveType;
            m_globalManager.StatFileFormat = m_frm.StatFileFormat;
            m_globalManager.ReportPath = m_frm.ReportSavePath;
            m_globalManager.StatSavePath = m_frm.StatSavePath;

            // Errors while writing the setup file or recovery file are logged and swallowed, so
            // the values already assigned above stay in memory.
            try
            {
                m_globalManager.SaveDefaultSetupFile();
                Global.CreateRecoveryFile();
                Utilities.NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.MSG_SETTINGS_CHANGED);
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }
            // The selected language is applied even when writing the file failed.
            Utilities.NCGUtility.SetActiveLanguage(m_frm.SelectedLanguage);
        }

        private void CreateSavePath(string savePath)
        {
            try
            {
                if (!Directory.Exists(savePath))
                {
                    // USB paths in Lorvelio mode are never created as directories here.
                    if (!LorvelioUSBMode(savePath))
                        Directory.CreateDirectory(savePath);
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_PATH_IS_INVALID, savePath));
            }
        }

        private void CheckDriveName(string savePath)
        {
            if (string.IsNullOrEmpty(savePath))
            {
                throw new DriveNotFoundException(GlobalResource.StringRes.UI_FILE_PATH_EMPTY);
            }

            // A single-character path such as "C" is rejected as a missing drive.
            if (savePath.Length == 1)
            {
                throw new DriveNotFoundException((string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, savePath)));
            }

            // Rejects any path that contains < > " / | ? *; backslash and colon are allowed.
            Regex rx = new Regex(
                string.Format("[{0}]", Regex.Escape("<>\"/|?*")));
            if (rx.IsMatch(savePath))
            {
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_PATH_IS_INVALID, savePath));
            }

            if (LorvelioUSBMode(savePath))
            {
                // Example: "US0:" has character '0' at index 2 and ':' at index 3, so it passes
                // and its drive name is "US0"; "US2" fails at the digit check and "US" fails the
                // length check.
                if (savePath.Length < 3)
                {
                    throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_USB_INPUT_CHECK));
                }
                string driveNum = savePath.Substring(2, 1);
                if (driveNum != "0" && driveNum != "1")
                {
                    throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_USB_INPUT_CHECK));
                }

                if (savePath.Length > 3)
                {
                    if (savePath.Substring(3, 1) != ":")
                    {
                        throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_USB_INPUT_CHECK));
                    }
                }

                int usbInUse = NCConvert.StringToInt(savePath.Substring(2, 1));
                string driveName = savePath.Substring(0, 3);

                if (usbInUse > 1)
                {
                    throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_USB_INPUT_CHECK));
                }
                // Beyond the format check, the path is rejected when no USB storage drive is
                // available or when the port for the chosen number is not configured.
                if (string.IsNullOrEmpty(USBUtility.GetAvailableStorageDrive()))
                {
                    throw new DriveNotFoundException((string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND,driveName)));
                }

                // && binds tighter than ||, so this reads as (port 0 chosen and US0Port empty) or
                // (port 1 chosen and US1Port empty).
                if (usbInUse == 0 && string.IsNullOrEmpty(USBUtility.US0Port) || (usbInUse == 1 && string.IsNullOrEmpty(USBUtility.US1Port)))
                {
                    throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_CONFIG_USB_PORT, driveName));
                }
            }
            else if (!Utilities.DriveUtility.IsDirectory(savePath))
            {
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_PATH_IS_INVALID, savePath));
            }
            else if (!Utilities.DriveUtility.IsDriveExist(savePath))
            {
                throw new DriveNotFoundException((string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, savePath)));
            }
        }

        private bool LorvelioUSBMode(string savePath)
        {
            // The comparison ignores case, so "us0" counts as USB as well. The mode applies only
            // to the Lorvelio OEM.
            return NCGUtility.OEM == eOEMType.eLorvelio && savePath.ToUpper().StartsWith("US");
        }

        protected override void TriggerUI()
        {
            bool enabled = false;

            // update the availability of the buttons, softkeys, etc
            MachineManager mm = NCLiteCore.Core.MachineManager;
            // All buttons are enabled first, and then the license-dependent ones are narrowed.
            SetAllButtonsEnabled(true);
            enabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eUserCustomizedTolerance);
            // Tolerance needs the user-tolerance function and is turned off whenever the metrology
            // category is licensed; the password and backup buttons below follow the same category
            // rule.
            searchButtonBy(eButtonNames.Tolerance.ToString()).Enabled =
                enabled
                && (!LicenseModelLib.LicenseCategory.Instance.IsLicensedCategory(LicenseModelLib.eFunctionCategory.eMetrology));

            searchButtonBy(eButtonNames.Orientation.ToString()).Enabled = true;
            searchButtonBy(eButtonNames.CounterSetup.ToString()).Enabled = true;
            // Apply is enabled only while some setting differs; this call also rewrites the status
            // text.
            searchButtonBy(eButtonNames.Apply.ToString()).Enabled = IsSettingsChanged();
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

            EnableButton(eButtonNames.Exit.ToString(), true);
            searchButtonBy(eButtonNames.SysSetup.ToString()).Enabled = true;
            enabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.ePasswordEnabled);
            searchButtonBy(eButtonNames.PWDsetup.ToString()).Enabled =
                enabled
                && (!LicenseModelLib.LicenseCategory.Instance.IsLicensedCategory(LicenseModelLib.eFunctionCategory.eMetrology));
            searchButtonBy(eButtonNames.Backup.ToString()).Enabled =
                (!LicenseModelLib.LicenseCategory.Instance.IsLicensedCategory(LicenseModelLib.eFunctionCategory.eMetrology));

            // The layout is refreshed once, after every enabled flag is set.
            RefreshButtonLayout(false);
        }

        #endregion
    }
}
