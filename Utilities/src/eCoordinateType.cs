using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the 6 different axis coordinate options
    /// Used primarily in the TouchProbe View under the coordinate frame grouping.
    /// </summary>
    [Serializable]
    public enum eCoordinateType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] MCX = Machine,
        [XmlIgnore] eCoordinateTypeMachine = Machine,
        /// <summary>
        /// Numbered by position, from Machine at 0 to Remain at 5. Machine is the default.
        /// </summary>
        Machine = 0,
        CT_MACHINE = Machine,
        MACHINE_COORDINATE = Machine,
        [XmlIgnore] WKO = WorkOffset,
        WorkOffset = 1,
        eCoordinateTypeWorkoffset = WorkOffset,
        // The counters' probe-setting, probe-calibration and geometry coordinates, and the actual
        // position, are the work offset's, the part's and the position.
        eCoordinateTypeProbeSetting = WorkOffset,
        CT_WORKOFFSET = WorkOffset,
        WORK_COORDINATE = WorkOffset,
        [XmlIgnore] RCS = Part,
        [XmlIgnore] CT_PART = Part,
        Part = 2,
        PART_COORDINATE = Part,
        eCoordinateTypeProbeCalibration = Part,
        eCoordinateTypeGeometry = Part,
        [XmlIgnore] Pos = Position,
        [XmlIgnore] CT_DISTANCE_TO_TARGET = Position,
        [XmlIgnore] eCoordinateTypeActual = Position,
        Position = 3,
        [XmlIgnore] Buff = Buffer,
        [XmlIgnore] CT_COORDINATE_BUFFER = Buffer,
        Buffer = 4,
        [XmlIgnore] Rem = Remain,
        Remain = 5,
        CT_DISTANCE_TO_GO = Remain,
    };
}
