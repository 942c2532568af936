namespace Customization
{
    /// <summary>
    /// Overrides all four names, so nothing from the default set leaks through when ePELVAVEL is
    /// chosen.
    /// </summary>
    public class PelvavelBehavior : BehaviorBase
    {
        #region IOEMBehavior Members

        public override string ProductName()
        {
            return "Smooth OMM";
        }

        public override string ProductID()
        {
            return "SmoothOMM";
        }

        public override string DataFileName()
        {
            return "SmoothOMM.dat";
        }

        public override string LicenseFileName()
        {
            return "SmoothOMMLicense.lic";
        }

        #endregion
    }
}
