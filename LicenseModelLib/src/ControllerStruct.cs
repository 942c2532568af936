/*
 * Plain holder of two strings: controller manufacturer and model.
 */
namespace LicenseModelLib
{
    public class ControllerStruct
    {
        #region Variable
        // Setter
        public string _ControllerManufacturer;
        public string _ControllerModel;
        #endregion
    }
}
