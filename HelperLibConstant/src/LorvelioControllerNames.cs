using System;

namespace HelperLib.Constant
{
    public static class LorvelioControllerNames
    {
        #region Controller Names
        /// <summary>
        /// The casing is "Test", unlike the "DEMO" used in the Selvotro and Pelvavel classes.
        /// </summary>
        public const String TEST = "Test";

        /// <summary>
        /// A ThinC controller, set apart from the plain OSP models below; the THINC API folder
        /// constant in ConstantDef goes with it.
        /// </summary>
        public const String MachiningCenter_Thinc = "OSP P200M ThinC";

        public const String MULTUS_OSP = "MULTUS";
        public const String VTM_OSP = "VTM";
        public const String MachiningCenter_OSP = "Machining Center";
        public const String MachiningCenterwithWrist_OSP = "Machining Center with Wrist";
        #endregion
    }
}
