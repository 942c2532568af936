using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enum for Mechanical Unit Type
    /// </summary>
    [Serializable]
    public enum eMechanicalUnitType
    {
        /// <summary>
        /// Values are sparse: -1 unavailable, 0 no rotation, then 2, 12 and 21. Do not use them as
        /// indexes.
        /// </summary>
        NotAvailable = -1,
        NoRotationAxis = 0,
        DualWrists = 2,
        [XmlIgnore] RotaryTable = StackedTables,
        StackedTables = 12,
        WristTable = 21,

        // Other spellings the callers use for the members above.
        NoMechanicalType = NotAvailable,
    };
}
