using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum FeatureFrameOriginType
    {
        /// <summary>
        /// Part is 0 and is the default frame origin.
        /// </summary>
        Part,
        RotatedWorkOffset,

        // Other spellings the callers use for the members above; a new command's frame with no
        // origin of its own keeps the rotated work offset's, as files without one load.
        ePart = Part,
        RWO = RotatedWorkOffset,
        eWKO = RotatedWorkOffset,
        fNoOrigin = RotatedWorkOffset

    }
}
