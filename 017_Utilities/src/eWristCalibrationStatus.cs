using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eWristCalibrationStatus
    {
        /// <summary>
        /// None is 0, distinct from No at 1.
        /// </summary>
        None,
        No,
        Yes
    };
}
