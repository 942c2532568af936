using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using GlobalResource;
using LicenseModelLib;
using NCLiteCore;
using NCLiteUI.Forms.Main;
using NCLiteUI.Forms.Utility;
using Statistics.Interface;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI
{
    /// <summary>
    /// The main window. Its constructor checks the licence and starts everything the screens
    /// rest on, in this order: licence, engine (Core) with the saved setup and the program and
    /// execute loops, the Global handles, the window frame, the menu system. The screens are
    /// built in OnLoad, after which InitialFinished is true.
    /// </summary>
    public partial class Form_Main : Form
    {
        public delegate bool ProcessScreenEvent();
        public delegate void ProcessFormEvent();

        /// <summary>Raised by a close request of the frame (Alt+F4, system menu).</summary>
        public ProcessScreenEvent g_processScreenEvent = null;
        /// <summary>Raised when the window is activated.</summary>
        public ProcessFormEvent g_processFormFocus = null;
        /// <summary>Raised when the window is deactivated.</summary>
        public ProcessFormEvent g_processFormDisposeKeyboard = null;

        private Core m_core = null;
        private Global m_global = null;
        private MenuManager m_menu = null;
        private LicenseModel m_licenseModel = null;
        private BorderLessHelper m_borderLess = null;
        private GlobalMouseHandler m_mouseHandler = null;
        private bool m_initialFinished = false;

        /// <summary>
        /// False until the screen layout is built; MenuManager ignores resizes before that.
        /// </summary>
        public bool InitialFinished
        {
            get { return m_initialFinished; }
        }

        public Form_Main()
        {
            InitializeComponent();

            // The language the setup screen saved; a -L switch on the command line wins below.
            Language lang;
            if (NCGUtility.GetActiveLanguage(out lang))
                Language.SetCulture(lang.Code);

            // Throws LicenseException or ExitLicenseException, which Main handles.
            CheckLicense();

            m_core = new Core();
            m_core.Init();
            if (Core.IsLanguageSet)
                Language.SetCulture(Core.LanguageResource);

            GlobalManager globalManager = Core.GlobalManager;
            globalManager.LoadLastSetup();
            Core.ProgramsManager.StartWorking();
            Core.ExecuteManager.StartWorking();

            if (NCGUtility.OEM == eOEMType.Pelvavel)
                ValidateKeyCode();

            // Every screen is a child window of this handle.
            m_global = new Global();
            Global.MainHandle = Handle;
            Global.Init_CounterManager();
            RegUtility.SetMainFormHandle((int)Handle);
            // A second instance brings this window to the front through this key.
            KeyAccess.SetProductValueData(ConstantKey.ValueNameEnum.NCGAGERUN, Handle.ToString());

            // Borderless frame: moved and resized by the mouse messages of the whole application.
            TopMost = globalManager.ScreenTopMost;
            Location = globalManager.StartupLocation;
            Size = globalManager.NcGageWindowSize;
            WindowState = globalManager.NcGageWindowState;
            m_borderLess = new BorderLessHelper(this, Global.FormLimitWidth, Global.FormLimitHeight);
            m_mouseHandler = new GlobalMouseHandler();
            m_mouseHandler.LeftButtonDown = m_borderLess.MouseLeftButtonDown;
            m_mouseHandler.LeftButtonUp = m_borderLess.MouseButtonUp;
            m_mouseHandler.MouseMove = m_borderLess.MouseMove;
            m_mouseHandler.LeftDoubleClick = m_borderLess.MouseLeftDoubleClick;
            Application.AddMessageFilter(m_mouseHandler);

            m_menu = new MenuManager(this);
            // After the menu's form manager, which registers the Pelvavel counter the NC client reads.
            Global.Init_NCClient();
            // A minimize asked from another thread.
            m_menu.gNotifyMainFrame = new MenuManager.NotifyMainFrame(e =>
                BeginInvoke(new Action(() => { WindowState = FormWindowState.Minimized; })));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_menu.CreateScreen();
            m_initialFinished = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The frame's own close goes the way of the screens' Exit, which asks before it quits.
            if (e.CloseReason == CloseReason.UserClosing && InitialFinished && g_processScreenEvent != null)
                e.Cancel = g_processScreenEvent();
            base.OnFormClosing(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (g_processFormFocus != null)
                g_processFormFocus();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (g_processFormDisposeKeyboard != null)
                g_processFormDisposeKeyboard();
        }

        /// <summary>
        /// Called from MenuManager's connection watcher thread.
        /// </summary>
        public void UpdateTitle(string text)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new Action<string>(UpdateTitle), text);
                return;
            }
            Text = text;
        }

        /// <summary>
        /// Ends the program as the screens' Quit does.
        /// </summary>
        public void AppExit()
        {
            if (m_menu != null)
                m_menu.NotifyFrameFromSubForm(new FormEventArgs(null, EventType.Quit));
            QsStatManager.Instance.DisconnectQsStat();
            Application.Exit();
            Environment.Exit(0);
        }

        #region Licence
        /// <summary>
        /// Gives the licence model its files and state (the register screen, the title and the
        /// reports read it) and checks the licence file through it. A missing or refused licence
        /// opens the licence manager (request or import a licence): leaving it ends the start
        /// (ExitLicenseException); a licence still refused after it ends the start with the reason
        /// (LicenseException). The Pelvavel edition is licensed by a key code instead, read after
        /// the engine starts (ValidateKeyCode); its dashboard checks it at use.
        /// </summary>
        private void CheckLicense()
        {
            LicenseModel.LicenseFilePath = NCGUtility.PublicDocPath + ConstantDef.PCD_LIC_FILE_NAME;
            LicenseModel.MemSystemFileFullPath = NCGUtility.AppDataPath + ConstantDef.STORAGENAME;
            m_licenseModel = new LicenseModel();
            m_licenseModel.SetApplicationInfo(Application.ProductVersion, Global.BuildNumber, Global.BuildDate);
            if (NCGUtility.OEM == eOEMType.Pelvavel)
            {
                m_licenseModel.InitPelvavelOMMModel();
                return;
            }

            // The system file (written on the first start) and the request the licence manager
            // builds from it.
            m_licenseModel.InitRequestModel();
            string errMsg;
            if (!LicenseModel.ValidateLicense(out errMsg))
            {
                if (m_licenseModel.StartLicensing(NCGUtility.PublicDocPath) != DialogResult.OK)
                    throw new ExitLicenseException();

                // The licence manager validated the file it imported and copied it to this path.
                LicenseModel.LicenseFilePath = NCGUtility.PublicDocPath + ConstantDef.PCD_LIC_FILE_NAME;
                if (!LicenseModel.ValidateLicense(out errMsg))
                    throw new LicenseException(typeof(Form_Main), this, errMsg);
            }
        }

        /// <summary>
        /// Reads the key code from the licence file and checks it as the register screen checks a
        /// new one (install, system time, machine serial number, key), so that ProductLicensed
        /// tells the dashboard whether the product is licensed. On a failed step it stays
        /// unlicensed and the dashboard offers the trial or the register screen.
        /// </summary>
        private void ValidateKeyCode()
        {
            string errMsg;
            string serialNumber;
            if (!LicenseModel.LoadBeforeValidation(out errMsg))
                return;
            if (!LicenseModel.ValidateInstall(out errMsg, false)
                && errMsg != string.Format(StringRes.WARN_INSTALL_NOT_PROPERLY, NCGUtility.OEMBehavior.ProductName())
                && errMsg != StringRes.WARN_LAST_LATER_THAN_SYSTEM)
                return;
            if (!LicenseModel.ValidateSystemTime(out errMsg))
                return;
            if (!Core.MachineManager.GetMachineSerialNumberByOEM(out serialNumber)
                || !LicenseModel.ValidateMachineNumber(serialNumber, out errMsg))
                return;
            LicenseModel.ValidateKeyCode(out errMsg, true);
        }
        #endregion
    }
}
