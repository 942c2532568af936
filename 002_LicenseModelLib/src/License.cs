namespace LicenseModelLib
{
    public enum LicensingMethod
    {
        None = 0,
        eTrialType = 1,
        eFullLicenseType = 2,
        eExpiredType = 3,
        eDemoType = 4,
        eSpecial = 5
    }

    /// <summary>
    /// Each value is a single bit, so values can be OR-ed into one mask. For example, eExtraAxis |
    /// eKinematicsAnalysis = 0x06.
    /// </summary>
    public enum eFunctionCategory
    {
        eBasic3Axis = 0x01,
        eExtraAxis = 0x02,
        eKinematicsAnalysis = 0x04,
        eKineSetupOnly = 0x08,
        eMeasure3DCurve = 0x10
    }

    public enum LicenseWay
    {
        Trial,
        License,
        NoLicense,
    }

    public enum LicensePack
    {
        None = 0,
        BasicPack = 1,
        AdvancedPack = 2,
        CategoryModule = 4,
    }

    public enum LicCtrlType
    {
        None = 0,
        Calibration = 1,
        Execution = 2,
        CountFeature = 3,
    }
}
