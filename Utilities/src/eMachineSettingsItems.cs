using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration to point to the relavant column index to locate specific settings as defined in the machine settings file
    /// </summary>
    [Serializable]
    public enum eMachineSettingsItems
    {   
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] RefZeroOffset = RefZeroOffsets,
        /// <summary>
        /// Each value is a column index into the machine settings file, 0 to 21 with no gaps.
        /// Changing a number makes it read another column.
        /// </summary>
        RefZeroOffsets              = 0,
        [XmlIgnore] SubRefZeroOffset = SubRefZeroOffsets,
        SubRefZeroOffsets           = 1,
        RefZeroOffsetABC            = 2,
        SubRefZeroOffsetABC         = 3,
        [XmlIgnore] PivotDistance = PivotLength,
        PivotLength                 = 4,
        LoadProbeWithM423           = 5,
        HasSubSpindle               = 6,
        IsTwoTurrets                = 7,
	    HasSameSpindleID            = 8,
        [XmlIgnore] SubRotCenter = RotCenterValsSubSpindle,
        RotCenterValsSubSpindle     = 9,
	    RotCenterVals               = 10,
        PrimRotCenter = RotCenterVals,
	    OffsetRotCenter             = 11,
        RotOffset = OffsetRotCenter,
	    IsReadCenterOK              = 12,
        IsReadOK = IsReadCenterOK,
	    MachineName                 = 13,
        MachineTypeName = MachineName,
	    IsAxisXRadius               = 14,
	    HorizontalStrokeLimits      = 15,
        [XmlIgnore] AxisLimits = VerticalAxisLimits,
        VerticalAxisLimits          = 16,
        [XmlIgnore] DecimalDigitOffsets = DecimalPlaces,
        DecimalPlaces               = 17,
        FiveAxisDefinition          = 18,
        Version                     = 19,
        ControlMachineApiVersion = Version,
        PelvavelMacroDup               = 20,
        PelvavelMacroVariablesForMachineMaker = 21,
        PelvavelMacrosForMachineMaker = PelvavelMacroVariablesForMachineMaker
    };
}
