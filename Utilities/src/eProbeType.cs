using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eProbeType
    {
        // A single probe is defined by the nominal tip radius typed in New probe.
        [XmlIgnore] PROBE_DEFINE = eSingle,
        /// <summary>
        /// Values are pinned: eSingle is 0 and eStar is 1.
        /// </summary>
        eSingle = 0,
        eStar = 1
    };
}
