using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eWristCalibrationStatus
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] NonCalWrist = None,
        [XmlIgnore] NA = None,
        [XmlIgnore] NotSet = None,
        [XmlIgnore] NotExist = None,
        /// <summary>
        /// None is 0, distinct from No at 1.
        /// </summary>
        None = 0,
        [XmlIgnore] ProbeNotCalibrated = No,
        [XmlIgnore] NotCalibrated = No,
        No = 1,
        Yes,
        ProbeCalibrated = Yes
    };
}
