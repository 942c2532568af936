using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the different learn points
    /// Probe - learn point by probing, read - learn point by reading the machine coordinates
    /// </summary>
    [Serializable()]
    public enum LearnPointType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // Probe: a touch; with manual points on, CommandFeature queues a manual measure for it (kManual).
        [XmlIgnore] Measure = Probe,
        [XmlIgnore] Hit = Probe,
        [XmlIgnore] LEARN_MEASURE = Probe,
        [XmlIgnore] MEASURED = Probe,
        [XmlIgnore] MEASURED_POINT = Probe,
        [XmlIgnore] LPTMEASURE = Probe,
        [XmlIgnore] MeasurePoint = Probe,
        [XmlIgnore] Measurement = Probe,
        [XmlIgnore] manual = Probe,
        [XmlIgnore] MANUAL = Probe,
        /// <summary>
        /// Probe touches the part, while Read takes the current machine coordinates. None is 2, so
        /// the default is Probe.
        /// </summary>
        Probe = 0,
        kManual = Probe,
        HitPlane = Probe,
        RegularPoint = Probe,
        PointFeatureOrPart = Probe,
        LEARN_TOUCH_LOCATION = Probe,
        Continuous = Probe,
        SINGLE = Probe,
        InProcess = Probe,
        Non = Probe,
        // Read: a position; the trigger button reads the counters (kMachine).
        [XmlIgnore] position = Read,
        Read = 1,
        LPTPOSITION = Read,
        Positioning = Read,
        POSITION_POINT = Read,
        kMachine = Read,
        Move = Read,
        POINT = Read,
        saftey_point = Read,
        RelativeMove = Read,
        Runout = Read,
        Discrete = Read,
        Traveral = Read,
        LEARN_JOG = Read,
        SlideFeatureOrPart = Read,
        LEARN_MOVE_LOCATION = Read,
        POINT_LEARNED = Read,
        Approach = Read,
        cmLearnPointTypeNoSpecificPoint = Read,
        AtFeature = Read,
        MachineSurface = Read,
        DCC_WIZARD = Read,
        SENSOR_LEFT_PT = Read,
        None = 2
    };
}
