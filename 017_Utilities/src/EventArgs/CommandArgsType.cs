using System;
using System.Xml.Serialization;

namespace Utilities.EventArgs
{
    /// <summary>
    /// Enumeration for the different command event types
    /// </summary>
    [Serializable]
    public enum CommandArgsType
    {
        /// <summary>
        /// None is 0, so an unset event type means no command.
        /// </summary>
        None,
        UpdateInput,
        ManualTrigger,
        UpdateValidAxes
    }
}
