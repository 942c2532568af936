using HelperLib.Constant;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Registry keys and value names that KeyAccess reads and writes.
    /// </summary>
    public static class ConstantKey
    {
        /// <summary>
        /// The product's own key. The {0} placeholder is filled once with the product name, and
        /// the result is stored back here.
        /// </summary>
        public static string KeyPath_NCGage = ConstantDef.NCG_REGISTRY_FULL_VAR_PRODUCT_PATH;

        /// <summary>
        /// Settings shared by the metrology products, such as the OEM name.
        /// </summary>
        public static string KeyPath_Product_Settings = ConstantDef.NCG_REGISTRY_METROLOGY + @"Settings\";

        /// <summary>
        /// Value names under KeyPath_NCGage, KeyPath_Product_Settings and the serial number keys.
        /// </summary>
        public enum ValueNameEnum
        {
            SerialNo,
            ActiveLanguage,
            ProductFolder,
            OEMName,
            NCGAGERUN,
            INSTALLATION_DATE,
        }

        /// <summary>
        /// Value names of the per-user licence key under SOFTWARE\Classes\.metrology.
        /// </summary>
        public enum RootValueNameEnum
        {
            Access,
            WarningType,
            Licensed,
            Version,
            Trial,
            CurrentUserRootType,
            StandardMeasurements,
            LicenseRunning,
            System_Install_Version,
        }
    }
}
