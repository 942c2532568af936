using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum FileType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] PROGRAM = ProgramFile,
        /// <summary>
        /// ProgramFile is 0 and is the default.
        /// </summary>
        ProgramFile = 0,
        [XmlIgnore] PROBE = ProbeFile,
        ProbeFile = 1,
        Probe_File = ProbeFile,
        ePROBE = ProbeFile,
        Probe = ProbeFile
    };
}
