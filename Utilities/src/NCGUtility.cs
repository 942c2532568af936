using Customization;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using LicenseModelLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Utility.NC.Metrology;
using GlobalResource;
using Kinematics;

namespace Utilities
{
    /// <summary>
    /// This class keeps application information and most API for NC Gage
    /// </summary>
    public static class NCGUtility
    {
        public static bool IsReportShow = false;
        private static bool gAppRunning = false;
        private static MachineSettings _machineSettings = null;
   
        private static string gInstalledPath = Application.StartupPath + "\\";  

        public static string LogoImagePath = Application.StartupPath + "\\logo.jpg";

        // Profile folder to store backup, quicktour file.

        private static string gAppDataPath;
        // User folder to store application and user files.
        private static string gUserDocPath;
        // Public folder to store application and user files.
        private static string gPublicDocPath;

        // Garrolor public folder. Under that multiple applications may stored data.
        private static string gGarrolorPath;

        private static eOEMType gOEM = eOEMType.SP;    // initiate to SP

        public static System.Globalization.CultureInfo AppCurrentUICulture = System.Globalization.CultureInfo.CurrentUICulture;
        public static System.Globalization.CultureInfo AppCurrentCulture = System.Globalization.CultureInfo.CurrentCulture;

        /// <summary>
        /// This is a registry key under HKEY_x_MACHINE SOFTWARE path.
        /// </summary>
        internal static string _regKeyDataDrive = ConstantDef.NCG_REGISTRY_SOFTWARE_PATH;

        /// <summary>
        /// This is a registry key under HKEY_x_MACHINE SOFTWARE path.
        /// In configured, it should include product path;
        /// </summary>
        internal static string _regKey_productPath = ConstantDef.NCG_REGISTRY_FULL_VAR_PRODUCT_PATH; 

        private static FontFamily _segoeMonoBoot = null;
        private static FontFamily _meiyroUI = null;
        /// <summary>
        /// Runs once on first use of any member. Order matters: CheckOEM must run first so that the
        /// OEM type, the formatted registry key paths and the file names are set before any path
        /// below is built from OEMBehavior.ProductName().
        /// </summary>
        static NCGUtility()
        {
            CheckOEM();
            gAppRunning = true;
            _machineSettings = new MachineSettings();
            string productFolder = string.Format(ConstantDef.PCD_WAI_NCGAGE, OEMBehavior.ProductName());
            // For SP the folders come from the Windows special folders. For any other OEM all
            // three paths sit under one product root that is read from the registry.
            if (gOEM != eOEMType.SP)
            {
                // Use singleuser path because it saved product path on common registry in configured.
                string rootPath;
                KeyAccess.GetProductValueData(ConstantKey.ValueNameEnum.ProductFolder, out rootPath);
                // The warning does not stop the constructor. If rootPath is null or empty, the
                // all users documents folder is used as the product root instead.
                if (string.IsNullOrEmpty(rootPath))
                {
                    string msg = string.Format(GlobalResource.StringRes.WARN_REINSTALL_NCG, OEMBehavior.ProductName());
                    string cap = string.Format(GlobalResource.StringRes.MSG_CAP_WARNING, OEMBehavior.ProductName());
                    MessageBox.Show(msg, cap);
                    rootPath = Win32API.GetAllUsersDocumentsFolderPath();
                }

                // Adds a trailing backslash only when one is missing, so that "D:\Data" and
                // "D:\Data\" both give "D:\Data\<product>\".
                string folder_char = rootPath.Substring(rootPath.Length - 1);
                if (folder_char != "\\") rootPath += "\\";

                string rootFolder = rootPath + productFolder + "\\";
                gPublicDocPath = rootFolder;
                gUserDocPath = rootFolder;
                gAppDataPath = rootFolder;

                gGarrolorPath = rootPath + ConstantDef.PCD_WAI_SubPath + "\\";

                // For non-SP OEMs the three paths share rootFolder and differ only by the embedded
                // subfolder appended here.
                gAppDataPath += ConstantDef.EMBEDDED_APP_DATA_FOLDER;
                gUserDocPath += ConstantDef.EMBEDDED_SETTINGS_FOLDER;
                gPublicDocPath += ConstantDef.EMBEDDED_DOCS_FOLDER;
            }
            else
            {
                // All Users Application Data path
                gAppDataPath = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
                // Local User Settings path
                gUserDocPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // All User Documents path
                gPublicDocPath = Win32API.GetAllUsersDocumentsFolderPath();

                // specF both starts and ends with a backslash, so the user and public paths end in
                // "\", just as gAppDataPath does.
                string specF = "\\" + productFolder + "\\";

                // Gets the Garrolor Folder which is same as NMM
                gGarrolorPath = gPublicDocPath + "\\" + ConstantDef.PCD_WAI_SubPath + "\\";

                gAppDataPath = gAppDataPath + "\\" + productFolder + "\\";
                gUserDocPath += specF;
                gPublicDocPath += specF;
            }

            // NCGApplication keeps the app data and local user paths. The LocalUserPath and
            // AppDataPath properties read them back from there, not from the fields here.
            NCGApplication.AppDataPath = gAppDataPath;
            NCGApplication.LocalUserPath = gUserDocPath;

            CreateFolder(gAppDataPath);
            CreateFolder(gUserDocPath);
            CreateFolder(gPublicDocPath);

            Console.WriteLine("All Users path:" + gAppDataPath);
            Console.WriteLine("UserData path:" + gUserDocPath);
            Console.WriteLine("AllUserDoc path:" + gPublicDocPath);

            // Each folder constant is appended straight onto a path that already ends in a
            // backslash.
            string folder = gPublicDocPath + ConstantDef.PCD_FILE_FOLDER;
            CreateFolder(folder);

            folder = gPublicDocPath + ConstantDef.PCD_REPORT_FOLDER;
            CreateFolder(folder);
            folder = gPublicDocPath + ConstantDef.PCD_PROBE_FOLDER;
            CreateFolder(folder);
            folder = gPublicDocPath + ConstantDef.PCD_STATISTICS_FOLDER;
            CreateFolder(folder);
            folder = gPublicDocPath + ConstantDef.PCD_MACROS_FOLDER;
            CreateFolder(folder);
            folder = gPublicDocPath + ConstantDef.PCD_DFQ_FOLDER;
            CreateFolder(folder);
        
            // Both exchangeFolder and folder are assigned here. The in and out folders are created
            // beneath exchangeFolder.
            string exchangeFolder = folder = gPublicDocPath + ConstantDef.PCD_DATA_EXCHANGE;
            CreateFolder(folder);

            folder = exchangeFolder + ConstantDef.PCD_DATA_EXCHANGE_IN;
            CreateFolder(folder);
            folder = exchangeFolder + ConstantDef.PCD_DATA_EXCHANGE_OUT;
            CreateFolder(folder);

            // DataCenter DNC folder.
            folder = gGarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_JOURNAL_FOLDER;
            CreateFolder(folder);
            folder = gGarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_REQUEST_FOLDER;
            CreateFolder(folder);
            folder = gGarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_NCPROGRAM_FOLDER;
            CreateFolder(folder);
            folder = gGarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_UPLOADED_FOLDER;
            CreateFolder(folder);

            // Licensing setup runs last, after the OEM type is known, because the category list
            // depends on OEM.
            SetupLicensingOption();
        }

        private static void SetupLicensingOption()
        {
            // The list is reset before categories are added, so calling this again gives the same
            // set with no duplicates.
            LicenseCategory.Instance.DefineFunctionLevel();
            LicenseCategory.Instance.ResetCategoryList();
            // Initial Base feature.
            LicenseCategory.Instance.AddLicensedCategory(eFunctionCategory.Base);

            LicenseCategory.Instance.AddLicensedCategory(eFunctionCategory.ModernReport);

            // Every OEM except Pelvavel also gets Collision_Time_Estimate.
            if (OEM != eOEMType.Pelvavel)
            {
                LicenseCategory.Instance.AddLicensedCategory(eFunctionCategory.Collision_Time_Estimate);
            }
        }

        /// <summary>
        /// Copy old files to the new path
        /// </summary>
        /// <param name="productFolderPath"></param>
        /// <param name="subFolderPath"></param>
        private static void CopyOldFiles(string productFolderPath, string subFolderPath)
        {
            // Migration only happens when the product folder exists but the new subfolder does
            // not. After copying, the old V2.1 folder is deleted together with its contents.
            if (Directory.Exists(productFolderPath) && !Directory.Exists(subFolderPath))
            {//when file folder don't exist, but product folder exist, the old version files exist in root folder.
                string oldPath = productFolderPath + "V2.1\\";
                if (Directory.Exists(oldPath))
                {
                    CopyAllToPath(oldPath,productFolderPath);
                    Directory.Delete(oldPath, true);
                }
            }
        }

        /// <summary>
        /// Copies the files and only one level of subfolders. Deeper nesting is not copied.
        /// </summary>
        private static void CopyAllToPath(string srcPath, string targetPath)
        {
            // File.Copy does not overwrite, so a file that already exists throws. The exception is
            // logged, and any remaining files are skipped.
            try
            {
                if (Directory.Exists(srcPath))
                {
                    string[] folders = Directory.GetDirectories(srcPath);
                    string[] files = Directory.GetFiles(srcPath);

                    //copy the files to root folder
                    for (int i = 0; i < files.Length; i++)
                    {
                        File.Copy(files[i], targetPath + getFileName(files[i]));    //may has problem by overwrite the existing file.
                    }

                    //copy the sub folder.
                    for (int i = 0; i < folders.Length; i++)
                    {
                        string sFolder = folders[i] + "\\";
                        string tFolder = targetPath + getFolderName(folders[i]) + "\\";
                        CreateFolder(tFolder);
                        files = Directory.GetFiles(sFolder);
                        for (int j = 0; j < files.Length; j++)
                        {
                            File.Copy(files[j], tFolder + getFileName(files[j]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }
        }

        private static string getFileName(string fullname)
        {
            string fName = fullname;
            if (!string.IsNullOrEmpty(fullname))
            {
                fName = Path.GetFileName(fullname);
            }
            return fName;
        }

        /// <summary>
        /// Returns the last path segment with any trailing backslash removed, for example "C:\a\b\"
        /// gives "b". Null or empty input is returned unchanged.
        /// </summary>
        private static string getFolderName(string fullpath)
        {
            string fName = fullpath;
            if (!string.IsNullOrEmpty(fullpath))
            {
                if (fullpath.EndsWith("\\"))
                {
                    fName = fullpath.Remove(fullpath.Length - 1);
                }
                string[] folders = fName.Split('\\');
                if (folders.Length > 0)
                {
                    fName = folders[folders.Length - 1];
                }
            }
            return fName;
        }

        public static void CreateFolder(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        #region Application Information Keeper
        /// <summary>
        /// Gets a singleton instance of a InformationManager class
        /// </summary>
        public static InformationManager InfoManager
        {
            get { return InformationManager.Instance; }
        }

        /// <summary>
        /// Gets the global Machine groups on Machine setup
        /// </summary>
        public static MachineSettings MachineSetup
        {
            get { return _machineSettings; }
        }

        /// <summary>
        /// Gets the user local setting path
        /// </summary>
        public static string LocalUserPath
        {
            get
            {
                return NCGApplication.LocalUserPath;
            }
        }

        /// <summary>
        /// Gets the installed user path to store user setting data.
        /// </summary>
        public static string AppDataPath
        {
            get { return NCGApplication.AppDataPath; }
        }

        /// <summary>
        /// Gets the installed user path to store public user data.
        /// </summary>
        public static string PublicDocPath
        {
            get { return gPublicDocPath; }
        }

        /// <summary>
        /// Gets the installed Garrolor path to store public user data.
        /// </summary>
        public static string GarrolorPath
        {
            get { return gGarrolorPath; }
        }
        /// <summary>
        /// Gets the installed path
        /// </summary>
        public static string AppInstalledFolder
        {
            get { return gInstalledPath; }
        }

        public static bool ApplicationRunning
        {
            get { return gAppRunning; }
            set { gAppRunning = value; }
        }

        public static eOEMType OEM
        {
            get { return gOEM; }
        }

        /// <summary>
        /// Matching ignores case because the value is upper-cased first. An unknown name leaves
        /// gOEM as SP, but setupOEM still runs.
        /// </summary>
        private static void CheckOEM()
        {
            string regInfo;
            KeyAccess.GetMetrologySettingsKey(ConstantKey.ValueNameEnum.OEMName, out regInfo);
            Bugout.WriteFile(DebugLevels.Enter, "CheckOEM ReadRegistryInfo is: {0}", regInfo);
            // When the registry value is missing, setupOEM never runs, so the key templates and
            // file names are not formatted with a product name.
            if (regInfo != null)
            {
                regInfo = regInfo.ToUpper();
                if (regInfo.Equals("FENVILIN"))
                    gOEM = eOEMType.Fenvilin;
                else if (regInfo.Equals("WELTALIO"))
                    gOEM = eOEMType.Weltalio;
                else if (regInfo.Equals("SELVOTRO"))
                    gOEM = eOEMType.Selvotro;
                else if (regInfo.Equals("PELVAVEL"))
                    gOEM = eOEMType.Pelvavel;
                else if (regInfo.Equals("ZALDANO"))
                    gOEM = eOEMType.Zaldano;
                else if (regInfo.Equals("LORVELIO"))
                    gOEM = eOEMType.Lorvelio;
                else if (regInfo.Equals("IXVAVEX"))
                    gOEM = eOEMType.IxvaVex;

                OEMFactory.setOEMType(gOEM);
                setupOEM();
            }
        }

        /// <summary>
        /// string.Format is applied to the key templates here. It must happen only once, because
        /// after the first call the placeholder is gone.
        /// </summary>
        private static void setupOEM()
        {
            string productName = OEMBehavior.ProductName();

            // reset reg key path first
            _regKey_productPath = string.Format(_regKey_productPath, productName);
            // reset data drop key path
            _regKeyDataDrive = string.Format(_regKeyDataDrive, productName);

            // Resetting file names.
            ConstantDef.CONFIG_CONTROLLER_SETTINGS = OEMBehavior.DataFileName();
            ConstantDef.PCD_LIC_FILE_NAME = OEMBehavior.LicenseFileName();

            // Setting Registry Key Paths
            ConstantKey.KeyPath_NCGage = string.Format(ConstantKey.KeyPath_NCGage, OEMBehavior.ProductName());

        }

        public static string GetRegistryProductPath()
        {
            return _regKeyDataDrive;
        }

        public static IOEMBehavior OEMBehavior
        {
            get
            {
                return OEMFactory.Instance.OEMBehavior();
            }
        }

        /// <summary>
        /// Gets the active language
        /// </summary>
        public static bool GetActiveLanguage(out Language lang)
        {
            bool exist = true;
            string active;
            KeyAccess.GetProductValueData(ConstantKey.ValueNameEnum.ActiveLanguage, out active);
            exist = Language.IsLanguageSupported(active);
            lang = Language.GetLanguageByCode(active);
            return exist;
        }

        /// <summary>
        /// Sets the active language
        /// </summary>
        public static void SetActiveLanguage(Language langopt)
        {
            KeyAccess.SetProductValueData(ConstantKey.ValueNameEnum.ActiveLanguage, langopt.Code);
        }

        /// <summary>
        /// Gets the initial language choosen by user
        /// </summary>
        /// <returns>Language</returns>
        public static Language GetInitialLanguage()
        {
            Language lang;
            GetActiveLanguage(out lang);
            return lang;
        }

        /// <summary>
        /// This throws a NullReferenceException when no supported active language is stored,
        /// because GetInitialLanguage then returns null.
        /// </summary>
        public static bool IsAsianLanguage()
        {
            if(GetInitialLanguage().Code == "zh-CN" || GetInitialLanguage().Code == "zh-TW" 
                || GetInitialLanguage().Code == "ja-JP" || GetInitialLanguage().Code == "ko-KR")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Initialize languages
        /// </summary>
        public static void InitLanguageList(ComboBox cb_language)
        {
            Language.InitDefaultLanguageList(cb_language);
        }

        #endregion

        /// <summary>
        /// Get most approximate x, y, z axis.
        /// </summary>
        /// <param name="normal">a 3 dimensional vector.</param>
        /// <returns>-1: Any value as near as x, y or z axis.</returns>
        public static int GetAvailableAxisIndex(double[] normal)
        {
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(normal[i]) >= UnPerfectValues.ValueForVectorCheck0_99)
                {
                    axis = i;
                    break;
                }
            }
            return axis;
        }

        /// <summary>
        /// Get SegoeUI Boot Mono FontBefore accessing the static version of this variable,
        /// add contents directory path and file.
        /// </summary>
        public static FontFamily SegoeMonoBoot
        {
            // The family is loaded once and cached. If the font file is missing, AddFontFile
            // throws, and the call is retried on each access.
            get
            {
                if (_segoeMonoBoot == null)
                {
                    PrivateFontCollection fonts = new PrivateFontCollection();
                    string _fontFile = AppInstalledFolder + ConstantDef.PCD_SEGOE_BOOT_MONO_FONT;
                    fonts.AddFontFile(_fontFile);
                    _segoeMonoBoot = fonts.Families[0];
                }
                return _segoeMonoBoot;
            }
        }

        public static System.Drawing.FontFamily MeiyroUI
        {
            get
            {
                // Unlike SegoeMonoBoot, a missing font file leaves this null, so callers must
                // handle a null family.
                if (_meiyroUI == null)
                {
                    PrivateFontCollection fonts = new PrivateFontCollection();
                    string _fontFile = AppInstalledFolder + ConstantDef.PCD_MEIYRO_UI_FONT;
                    if (File.Exists(_fontFile))
                    {
                        fonts.AddFontFile(_fontFile);
                        _meiyroUI = fonts.Families[0];
                    }
                }
                return _meiyroUI;
            }
        }

        /// <summary>
        /// Get SegoeUI Boot Mono Font
        /// </summary>
        public static Font GetSegoeMonoBootFont(float fontSize = 9f)
        {
            return new Font(SegoeMonoBoot, fontSize, FontStyle.Regular);
        }

        /// <summary>
        /// The return value says whether the check applies, which is only for Pelvavel. The out
        /// value is true only if the registry flag is set and the license file exists in
        /// PublicDocPath.
        /// </summary>
        public static bool IsLicenseRunning(out bool bLicenseRunning)
        {
            bLicenseRunning = false;
            if (OEM != eOEMType.Pelvavel)
                return false;
            KeyAccess.GetClassKeyValueData(ConstantKey.RootValueNameEnum.LicenseRunning, out bLicenseRunning);
            if (bLicenseRunning)
            {
                string licenseFilePath = PublicDocPath + ConstantDef.PCD_LIC_FILE_NAME;
                bLicenseRunning = File.Exists(licenseFilePath);
            }
            return true;
        }

        #region All about Unit Testing

        /// <summary>
        /// This method provide a way to set variable for NCG Solution path testing.
        /// </summary>
        public static void UnitTest_SetAppInstalledPath(string path)
        {
            gInstalledPath = path;
        }

        /// <summary>
        /// This method provide a way to set variable for NCG Solution public path testing.
        /// </summary>
        public static void UnitTest_SetPublicDocPath(string path)
        {
            gPublicDocPath = path;
        }
        #endregion
    }
}
