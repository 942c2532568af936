using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum CounterDisplayMode
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] TOOL_END = AlwaysToolLength,
        [XmlIgnore] DM_ALWAYSTOOLLENGTH = AlwaysToolLength,
        [XmlIgnore] COUNTER_MODE_TIP_END = AlwaysToolLength,
        /// <summary>
        /// AlwaysToolLength is 0 and is the default for an unset field.
        /// </summary>
        AlwaysToolLength = 0,
        ToolEnd = AlwaysToolLength,
        // The counter's probe location without tool length is the point on the tool axis.
        [XmlIgnore] NO_TOOL = NoToolLength,
        [XmlIgnore] DM_NOTOOLLENGTH = NoToolLength,
        NoToolLength = 1,
        COUNTER_MODE_PROBE_LOCATION = NoToolLength,
        ToolAxis = NoToolLength,
        [XmlIgnore] TIP_CENTER = ProbeTipCenter,
        ProbeTipCenter = 2,
        DM_PROBETIPCENTER = ProbeTipCenter,
        COUNTER_MODE_TIP_CENTER = ProbeTipCenter,
        ToolCenter = ProbeTipCenter,
        MatchMachine = 3
    }
}
