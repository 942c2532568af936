using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the different variables checking
    /// </summary>
    [Serializable]
    public enum VariableNumberCheck
    {
        [XmlIgnore] ExistVariableCheckOk = Okay,
        /// <summary>
        /// Values are pinned to 0, 1 and 2 in rising severity.
        /// </summary>
        Okay = 0,
        Warning = 1,
        Error = 2
    };
}
