using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    ///  *Obsolete* Structure that contains Specifics about Tool Information used by NC.Metrology
    /// </summary>
    public struct Tool
    {
        /// <summary>
        /// A plain value struct: copying it copies all four fields. A default suffix is the null
        /// character.
        /// </summary>
        public string name;		/* Name of tool */
        public string part;			/* Part Number of tool */
        public double nominal;			/* nominal size of this tool */
        public char suffix;			/* single character (suffix for YASDA tools */
    };
    
}
