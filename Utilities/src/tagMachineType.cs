using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// *Obsolete* 
    /// Enumeration for the 3 different machine type
    /// </summary>
    [Serializable]
    public enum tagMachineType
    {
        /// <summary>
        /// vertical is pinned to 0, and the others follow as 1 and 2.
        /// </summary>
        vertical = 0,
        horizontal,
        lathe
    };
}
