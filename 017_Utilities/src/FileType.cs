using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum FileType
    {
        /// <summary>
        /// ProgramFile is 0 and is the default.
        /// </summary>
        ProgramFile,
        ProbeFile
    };
}
