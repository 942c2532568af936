/*
 * Plain holder of three strings: machine manufacturer, model and axis count, all starting null.
 */
namespace LicenseModelLib
{
    public class MachineStruct
    {
        #region Variable
        // Setter
        public string _MachineManufacturer;
        public string _MachineModel;
        public string _MachineNumbOfAxis;
        #endregion
    }
}
