/*
 * Plain holder of three strings: probe manufacturer, model and serial number.
 */
namespace LicenseModelLib
{
    public class ProbeStruct
    {
        #region Variable
        // Setter
        public string _ProbeManufacturer;
        public string _ProbeModel;
        public string _ProbeSerialNumber;
        #endregion
    }
}
