using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eProbeCalibrationStatus
    {
       /// <summary>
       /// No is 0, so default means not calibrated.
       /// </summary>
       No,
       Yes,

       // Other spellings the callers use for the members above.
       NotCalibrated = No,
       Calibrated = Yes,
       PROBE_CALIBRATED = Yes
    };
}
