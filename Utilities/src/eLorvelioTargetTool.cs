using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eLorvelioTargetTool
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] LATHE_TOOL = LatheTool,
        /// <summary>
        /// LatheTool is 0 and is the default.
        /// </summary>
        LatheTool = 0,
        RotaryTool
    };
}
