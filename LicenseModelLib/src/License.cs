namespace LicenseModelLib
{
    public enum LicensingMethod
    {
        None = 0,
        eTrialType = 1,
        eFullLicenseType = 2,
        eExpiredType = 3,
        eDemoType = 4,
        eSpecial = 5,

        // Spellings the other parts use. Each names one of the methods above, except Purchased and
        // ePelvavelDemoMode, which no key code or licence file of this product gives.
        Trial = eTrialType,
        FreeUpgrade = eFullLicenseType,
        Demo = eDemoType,
        // The report callers hand these on as the demo flag of the report, and the title shows the
        // trial version under BMK_INSPECTION.
        BLICLIC = eDemoType,
        COMBO = eDemoType,
        NCPMode = eDemoType,
        RLM = eDemoType,
        BMK_INSPECTION = eTrialType,
        Purchased = 6,
        ePelvavelDemoMode = 7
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
        eMeasure3DCurve = 0x10,

        // Spellings the other parts use for the categories above.
        Base = eBasic3Axis,
        ExtraAxis = eExtraAxis,
        Rotary = eExtraAxis,
        Kinematics = eKinematicsAnalysis,
        KineOnly = eKineSetupOnly,
        Measure3DCurve = eMeasure3DCurve,
        CURVE3D_MEASURE_OPERATE = eMeasure3DCurve,

        // Categories that the other parts check and no key code of this product sets.
        eMultiExtraAxis = 0x20,
        eMetrology = 0x40,
        AND = 0x80,
        Vision = 0x100,
        NCGAGE_CHECK5 = 0x200,
        dynamicWorkoffset = 0x400,
        ModernReport = 0x800,
        INVOLUTE = 0x1000,
        Collision_Time_Estimate = 0x2000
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

        // Spellings the other parts use. The level dropped to when a trial runs out (Level_2) is the
        // basic pack, as the key-code path drops it; Offline is the level with no pack.
        Basic = BasicPack,
        Advanced = AdvancedPack,
        Module = CategoryModule,
        Level_2 = BasicPack,
        Offline = None,
    }

    /// <summary>
    /// The levels that the engine compares LicenseCategory.FunctionLevel with. FL3 is level code 3
    /// of the key code (CKeyCodeFormat), the category-module pack.
    /// </summary>
    public static class FeatureLevel
    {
        public const LicensePack FL3_Full = LicensePack.CategoryModule;
    }

    public enum LicCtrlType
    {
        None = 0,
        Calibration = 1,
        Execution = 2,
        CountFeature = 3,
    }
}
