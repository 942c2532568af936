/*
 * Holds the string settings shared across the library: file extensions, registry paths, relative
 * folder names, file and schema names, and install language names. Most folder values end in a
 * backslash so they can be joined by plain concatenation, and several registry strings carry a {0}
 * slot for String.Format. Only the two file extensions are const. The rest are public static
 * fields, initialised before first use in the order they appear, so a field built from others must
 * stay below them.
 */
using System;

namespace HelperLib.Constant
{
    /// <summary>
    /// Common

    /// </summary>
    public static class ConstantDef
    {
        #region File Extension

        /// <summary>
        /// Includes the leading dot, unlike the extension values further down, which are stored
        /// bare.
        /// </summary>
        public const String CNA_FILE_EXT_NAME = ".cna";

        public const String CNP_FILE_EXT_NAME = ".cnp";


        #endregion

        #region Win32 Registry
        /// <summary>
        /// AppSetting regesity
        /// </summary>
        public static string NCG_REGISTRY_METROLOGY = @"HKEY_CURRENT_USER\Software\Metrology\";
        /// <summary>
        /// Full path including the current-user hive, with the {0} slot taking a sub-key name. The
        /// next value is the same path relative to that hive.
        /// </summary>
        public static string NCG_REGISTRY_FULL_VAR_PRODUCT_PATH = @"HKEY_CURRENT_USER\Software\Metrology\{0}\";
        public static string NCG_REGISTRY_SOFTWARE_PATH = @"Software\Metrology\{0}\";

        /// <summary>
        /// WAI regesity
        /// </summary>
        public static string PCD_WAI_NCGAGE = @"Metrology\{0}";
        /// <summary>
        /// The same prefix as the value above, without the {0} slot.
        /// </summary>
        public static string PCD_WAI_SubPath = @"Metrology";

        #endregion

        #region Path & Folder
        public static String EMBEDDED_APP_DATA_FOLDER = @"System\";
        public static String EMBEDDED_SETTINGS_FOLDER = @"Settings\";
        public static String EMBEDDED_DOCS_FOLDER = @"Data Center\";  

        public static String PCD_FILE_FOLDER = @"PRG\";
        public static String PCD_REPORT_FOLDER = @"REPORT\";
        public static String PCD_PROBE_FOLDER = @"PROBE\";
        public static String PCD_STATISTICS_FOLDER = @"STAT\";
        public static String PCD_MACROS_FOLDER = @"MACROS\";
        public static String PCD_CALIBRATION_FOLDER = @"Calibration\";
        public static String PCD_LOCAL_USER_TEST_REPORT = @"TestReport\";
        public static String PCD_LOCAL_USER_TEST_SETTING = @"TestSetting\";
        public static String PCD_DFQ_FOLDER = @"DFQ\";

        public static String PCD_DATACENTER_NC_MONITOR_JOURNAL_FOLDER = @"PCDMIS\Journal\";
        public static String PCD_DATACENTER_NC_MONITOR_REQUEST_FOLDER = @"PCDMIS\Request\";
        public static String PCD_DATACENTER_NC_MONITOR_NCPROGRAM_FOLDER = @"PCDMIS\NC Program\";
        /// <summary>
        /// Unlike their neighbours, these three values have no trailing backslash, so a separator
        /// must be added before a file name.
        /// </summary>
        public static String PCD_DATACENTER_NC_MONITOR_NCPROGRAM_MACRO_FOLDER = @"PCDMIS\NC Program\Macro";
        public static String PCD_DATACENTER_NC_MONITOR_NCPROGRAM_PRG_FOLDER = @"PCDMIS\NC Program\PRG";
        public static String PCD_DATACENTER_NC_MONITOR_NCPROGRAM_REPORT_FOLDER = @"PCDMIS\Report";
        public static String PCD_DATACENTER_NC_MONITOR_UPLOADED_FOLDER = @"PCDMIS\Uploaded\";
        public static String PCD_DATACENTER_NC_MONITOR_DFQ_FOLDER = @"PCDMIS\DFQ\";

        /// <summary>
        /// Stored without a dot; the names below insert "." themselves.
        /// </summary>
        public static String PCD_FILE_EXTENSION = "NCG";
        /// <summary>
        /// Evaluates to "DEFAULT.NCG". It reads PCD_FILE_EXTENSION, so that field has to be
        /// declared first; otherwise the result would be "DEFAULT." because a null string
        /// concatenates as empty.
        /// </summary>
        public static String PCD_DEFAULT_PROGRAM_NAME = "DEFAULT" + "." + PCD_FILE_EXTENSION;
        public static String PCD_PROBE_EXTENSION = "CAL";

        public static String CONSTANT_RECOVERY_FILE_NAME = "____RECOVERY_FILE" + "." + PCD_FILE_EXTENSION;
        /// <summary>
        /// "PRG\" plus "____RECOVERY_FILE.NCG" gives "PRG\____RECOVERY_FILE.NCG", a relative path
        /// built from the two fields above, which must be initialised first.
        /// </summary>
        public static String CONSTANT_RECOVERY_SAVE_PATH = PCD_FILE_FOLDER + CONSTANT_RECOVERY_FILE_NAME;
        #endregion

        #region File Name
        /*Config file*/
        public static String CONFIG_UPLOAD_STATUS = "UPLOADSTATUS.DAT";
        /// <summary>
        /// Format string; formatting it with a name "X" gives "X.DAT".
        /// </summary>
        public static String CONFIG_CONTROLLER_SETTINGS = "{0}.DAT";
        /// <summary>
        /// The current schema and the legacy ones below share the file name NCData.xsd, except the
        /// first legacy entry, so only the folder tells them apart.
        /// </summary>
        public static String CONFIG_CONTROLLER_SCHEMA = @"Schema\NCData.xsd";
        public static String CONFIG_CONTROLLER_SCHEMA_LEGACY = @"Schema\legacy\NCGageData.xsd";
        public static String CONFIG_CONTROLLER_SCHEMA_30LEGACY = @"Schema\legacy30\NCData.xsd";
        public static String CONFIG_CONTROLLER_SCHEMA_34LEGACY = @"Schema\legacy34\NCData.xsd";
        public static String CONFIG_CONTROLLER_SCHEMA_40LEGACY = @"Schema\legacy40\NCData.xsd";
        public static String CONFIG_CONTROLLER_SCHEMA_41LEGACY = @"Schema\legacy41\NCData.xsd";
        public static String PCD_WRIST_CAL_DATA_SCHEMA_30LEGACY = @"Schema\legacy30\WristCalData.xsd";
        public static String CONFIG_STYLESHEET_SCHEMA = @"Schema\StyleSheet.xsd";
        public static String PCD_SETUP_FILE = "Setup.xml";
        public static String PCD_REPORT_AXES_FILE = "ReportAxes.xml";
        public static String PCD_DEFAULT_SETTING_FILE_NAME = "DefaultSettings.xml";
        public static String PCD_CALIBRATION_TEST_SETTING_FILE = "CalibrationTestSetting.xml";
        public static String PCD_CALIBRATION_ROTARY_TABLE_FILE = "RotaryTableCal.xml";
        public static String PCD_TABLE_CAL_DATA_SCHEMA = @"Schema\TableCalData.xsd";
        public static String PCD_TABLE_CAL_DATA_SCHEMA_LEGACY = @"Schema\legacy\TableCalData.xsd";        
        public static String PCD_REPORT_TEMPLATE_FILE_NAME = "Template.tpl";

        public static String PCD_LIC_FILE_NAME = "NCGageLicense.lic";
        public static String PCD_LORVELIO_INI_FILE_NAME = "LORVELIO.ini";
        public static String PCD_MACHINE = "Machine";
        public static String PCD_THINC_API = "Thinc API";

        /// <summary>
        /// Casing is not uniform: the two Chinese entries are capitalised and contain a space, so a
        /// case-sensitive comparison needs the exact text.
        /// </summary>
        public static string INSTALL_ENGLISH = "english";
        public static string INSTALL_GERMAN = "german";
        public static string INSTALL_JAPANESE = "japanese";
        public static string INSTALL_CHINESE_SIMPLIFIED = "Chinese Simplified";
        public static string INSTALL_CHINESE_TRADITIONAL = "Chinese Traditional";
        public static string INSTALL_ITALIAN = "italian";
        public static string INSTALL_FRENCH = "french";
        public static string INSTALL_SPANISH = "spanish";
        public static string PCD_REFERENCE = "Reference";

        public static string DAT_FILE = "SmoothOMM.dat";
        public static string STORAGENAME = "ncsys.dll";

        //Note: now we use a constant path of NC-Stock's program macro
        public static String EMBEDDED_INSTALL_PATH = @"D:\";
        /// <summary>
        /// Relative like the other folder values; concatenated after EMBEDDED_INSTALL_PATH it would
        /// give "D:\MD1\".
        /// </summary>
        public static String EMBEDDED_MACRO_FOLDER = @"MD1\";

        public static String PCD_PROBE_DATA_SCHEMA = @"Schema\ProbeData.xsd";
        public static String PCD_PROBE_DATA_SCHEMA_30LEGACY = @"Schema\legacy30\ProbeData.xsd";

        public static String PCD_SEGOE_BOOT_MONO_FONT = @"Font\Segoe-Mono-Boot.ttf";
        public static String PCD_MEIYRO_UI_FONT = @"Font\MeiryoUI.ttf";

        /// <summary>
        /// Its legacy counterpart sits under legacy30 with the same file name.
        /// </summary>
        public static String PCD_WRIST_CAL_DATA_SCHEMA = @"Schema\WristCalData.xsd";
        public static String PCD_CALIBRATION_WRIST_FILE = "WristHeadCal.xml";

        public static String PCD_GEAR_FILE = "gearDataSample.xml";
        public static String PCD_QDAS_ASQDEF_XSLT = "AQDEF.xsl";
        public static String PCD_CSV_XSLT= "csv.xsl";

        public static String PCD_LORVELIO_MAIN_SPINDLE_FILE_NAME = "NCGMain.min";
        public static String PCD_LORVELIO_SUB_SPINDLE_FILE_NAME = "NCGSub.min";
        public static String PCD_LORVELIO_MAIN_TCL_FILE_NAME = "LorvelioMain.tcl";
        public static String PCD_LORVELIO_SUB_TCL_FILE_NAME = "LorvelioSub.tcl";

        public static String EXT_QGEAR_DATA_SCHEMA = @"Schema\Ext\TableCalData.xsd";

        public static String PCD_DATA_EXCHANGE = @"DATA EXCHANGE\";
        /// <summary>
        /// IN and OUT carry no parent folder; prefixed with PCD_DATA_EXCHANGE they give "DATA
        /// EXCHANGE\IN\" and "DATA EXCHANGE\OUT\".
        /// </summary>
        public static String PCD_DATA_EXCHANGE_IN = @"IN\";
        public static String PCD_DATA_EXCHANGE_OUT = @"OUT\";
        public static String PCD_TABLE_GEAR_DATA_SCHEMA = @"Schema\QGear.xsd";
        /// <summary>
        /// Both extensions are bare, with no leading dot.
        /// </summary>
        public static String NCG_GEAR_DATA_SRC_EXTENSION = "XMDF";
        public static String NCG_GEAR_DATA_RESULT_EXTENSION = "XMRS";

        public static String PCD_MTMNET_FILE_FOLDER = @"MTMNET\";
        /// <summary>
        /// Spells out the MTMNET prefix again rather than building on the field above, so renaming
        /// that folder means changing both.
        /// </summary>
        public static String PCD_MTMNET_FILE_UPLOAD_FOLDER = @"MTMNET\Uploaded\";
        #endregion

    }
}
