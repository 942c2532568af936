using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eExecuteStatus
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] EXEC_DONE_SUCCESSFULLY = completed,
        /// <summary>
        /// completed is 0, so a default status reads as completed, not pending.
        /// </summary>
        completed = 0,
        Start = completed,
        executing,
        pending = 2,
        ExecuteStatus_Pending = pending,
        error,
        ready,
        dataReturned
    };
}
