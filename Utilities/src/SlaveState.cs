using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum SlaveState
    { 
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The screens write them to the controller's status variable: ready (NCLite_SetupComplete,
        // IDLE), the last command done (NCLite_MacroCompleted, COMMAND_DONE), and a failure that
        // stops the run (NCLite_IOWarning, ERROR_SKIP, INUSE).
        /// <summary>
        /// NONE is -1, so the default 0 is START. States run START, EXECUTE, then DONE or ERROR.
        /// </summary>
        NONE = -1,
        IDLE = NONE,
        NCLite_SetupComplete = NONE,
        UNKNOW = NONE,
        START = 0,
        EXECUTE = 1,
        DONE = 2,
        COMMAND_DONE = DONE,
        NCLite_MacroCompleted = DONE,
        [XmlIgnore] NCLite_IOWarning = ERROR,
        ERROR = 3,
        ERROR_SKIP = ERROR,
        INUSE = ERROR
    }
}
