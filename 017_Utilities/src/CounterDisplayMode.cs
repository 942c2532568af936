using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum CounterDisplayMode
    {
        /// <summary>
        /// AlwaysToolLength is 0 and is the default for an unset field.
        /// </summary>
        AlwaysToolLength,
        NoToolLength,
        ProbeTipCenter,
        MatchMachine
    }
}
