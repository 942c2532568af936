using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum ShaftMeasureType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The shaft screen's "rotation: yes" (Clockwise) measures the outside diameter around a
        // full turn; "no" (AntiClockWise) probes half a turn without rotating.
        [XmlIgnore] Rotation = WithRotation,
        [XmlIgnore] Clockwise = WithRotation,
        [XmlIgnore] OD = WithRotation,
        /// <summary>
        /// WithRotation is 0 and is the default.
        /// </summary>
        WithRotation = 0,
        eOutsideDiameter = WithRotation,
        WithOutRotation = 1,
        NoRotation = WithOutRotation,
        AntiClockWise = WithOutRotation
    };
}
