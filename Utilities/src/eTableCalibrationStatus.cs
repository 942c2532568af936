using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eTableCalibrationStatus
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] NonCalTable = None,
        [XmlIgnore] NA = None,
        [XmlIgnore] NotExist = None,
        /// <summary>
        /// None is 0, and each setup has a No followed directly by its Yes. Yes is always No plus
        /// one.
        /// </summary>
        None = 0,
        // CAL_COMPLETED_FOR_MTMsmooth_VTC and _HTC are cases of the dashboard's image switch that
        // keep its default image; they stand on the two states no other case of it names.
        CAL_COMPLETED_FOR_MTMsmooth_VTC = None,
        [XmlIgnore] FirstSpindleNotCalibrated = Spindle1No,
        [XmlIgnore] MILLTURN_TABLE1_NOTCALIBRATED = Spindle1No,
        // CDefault.isAllCalibrated reads the states GetCalibrationStatus gives under these names.
        [XmlIgnore] EccentricityMeasured = Spindle1No,
        Spindle1No = 1,
        [XmlIgnore] FirstSpindleCalibrated = Spindle1Yes,
        Spindle1Yes = 2,
        MILLTURN_TABLE1_CALIBRATED = Spindle1Yes,
        [XmlIgnore] SecondSpindleNotCalibrated = Spindle2No,
        Spindle2No = 3,
        MILLTURN_TABLE2_NOTCALIBRATED = Spindle2No,
        EccentricityNeededUnavailable = Spindle2No,
        [XmlIgnore] SecondSpindleCalibrated = Spindle2Yes,
        [XmlIgnore] MILLTURN_TABLE2_CALIBRATED = Spindle2Yes,
        Spindle2Yes = 4,
        [XmlIgnore] FirstSecondSpindleNotCalibrated = TwoSpindleNo,
        TwoSpindleNo = 5,
        [XmlIgnore] FirstSecondSpindleCalibrated = TwoSpindleYes,
        [XmlIgnore] CAL_COMPLETED_FOR_MTMsmooth_HTC = TwoSpindleYes,
        TwoSpindleYes = 6,
        [XmlIgnore] FirstTableNotCalibrated = StackedTable1No,
        StackedTable1No = 7,
        TABLE_NOT_CALIBRATED = StackedTable1No,
        NotCalibrated = StackedTable1No,
        StackedTable1Yes = 8,
        FirstTableCalibrated = StackedTable1Yes,
        TABLE_CALIBRATION_COMPLETED = StackedTable1Yes,
        [XmlIgnore] SecondTableNotCalibrated = StackedTable2No,
        [XmlIgnore] TABLE2_NOT_CALIBRATED = StackedTable2No,
        StackedTable2No = 9,
        Outdated = StackedTable2No,
        StackedTable2Yes = 10,
        SecondTableCalibrated = StackedTable2Yes,
        TABLE2_CALIBRATION_COMPLETED = StackedTable2Yes
    };
}
