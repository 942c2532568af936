using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum CommandTestStage
    {
        /// <summary>
        /// Stages are numbered 0 to 3 in declaration order. Reordering them changes any stored
        /// number.
        /// </summary>
        SetWorkOffsetStart,
        LearnCommand,
        ExecuteCommand,
        SaveCommand
    }
}
