using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration list for measurement modes, learn only, learn then measure and measure only
    /// </summary>
    [Serializable()]
    public enum MeasurementMode
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // LearnOnly: the screens' and the setup's mode while teaching (the learn ends in a suspend).
        [XmlIgnore] LEARN = LearnOnly,
        [XmlIgnore] Learn = LearnOnly,
        [XmlIgnore] eLearn = LearnOnly,
        [XmlIgnore] NONE = LearnOnly,
        [XmlIgnore] SINGLE = LearnOnly,
        [XmlIgnore] measOnMachine = LearnOnly,
        [XmlIgnore] Static = LearnOnly,
        [XmlIgnore] kMeasurementModeTwoSided = LearnOnly,
        [XmlIgnore] Auto = LearnOnly,
        [XmlIgnore] eToleranceBased = LearnOnly,
        [XmlIgnore] UseMachinePoints = LearnOnly,
        [XmlIgnore] Normal = LearnOnly,
        [XmlIgnore] Manual = LearnOnly,
        /// <summary>
        /// Learning mode - program is executed once
        /// </summary>
        LearnOnly = 0,
        eManual = LearnOnly,
        MeasureOutside = LearnOnly,
        Far = LearnOnly,
        Touch = LearnOnly,
        aiTouchMode = LearnOnly,
        FullMeasurement = LearnOnly,
        Free = LearnOnly,
        PointMeasurement = LearnOnly,
        // LearnThenMeasure: read while learning where the learned feature is measured at once.
        [XmlIgnore] LEARN_AND_MEASURE = LearnThenMeasure,
        [XmlIgnore] Continuous = LearnThenMeasure,
        [XmlIgnore] CONTINUOUS = LearnThenMeasure,
        [XmlIgnore] AlignmentjointFind = LearnThenMeasure,
        [XmlIgnore] LEARN_ONLY = LearnThenMeasure,
        /// <summary>
        /// Learn mode - program is executed twice, once for learning, and once for measurement
        /// </summary>
        LearnThenMeasure = 1,
        GRAPHICAL = LearnThenMeasure,
        MODE_MEASURE = LearnThenMeasure,
        cmCommandMeasAgainInSynch = LearnThenMeasure,
        Scanning = LearnThenMeasure,
        measurement = LearnThenMeasure,
        MEASURE = LearnThenMeasure,
        SCAN = LearnThenMeasure,
        ContinuousMeasure = LearnThenMeasure,
        FIND_MEASURE = LearnThenMeasure,
        measOnFly = LearnThenMeasure,
        DUAL_POINT_MEASUREMENT = LearnThenMeasure,
        Dynamic = LearnThenMeasure,
        kMeasurementModeOneSided = LearnThenMeasure,
        // MeasureOnly: what Execute sets for a program run.
        /// <summary>
        /// Measure mode - program is executed once using given learn values
        /// </summary>
        MeasureOnly = 2,
        MEAS_ONLY = MeasureOnly,
        Execute = MeasureOnly,
        EXECUTE = MeasureOnly,
        Revalidation = MeasureOnly,
        NOT_GRAPHICAL = MeasureOnly,
        MODE_POSITION = MeasureOnly,
        cmCommandMeasOnce = MeasureOnly,
        execution = MeasureOnly,
        RUN = MeasureOnly,
        REPEAT_ONLY = MeasureOnly,
        CONTACT = MeasureOnly,
        DRIVE_AND_MEASURE = MeasureOnly,
        ExecMeasure = MeasureOnly
    };

}
