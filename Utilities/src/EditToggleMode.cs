using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumerate the number of sequences under the Measurement View that can be opened at a time that use the edit toggle button 
    /// Edit toggle is an arrow button that expands that sequences that it is associated to, it will then show you the details that are found in those sequences
    /// </summary>
    [Serializable()]
    public enum EditToggleMode
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // Regular/None and Multiple/CutMode are the edit screen's two selection modes, under which
        // EditProgramRule.CheckCommandStatus marks a command valid.
        [XmlIgnore] Regular = SingleSelect,
        [XmlIgnore] None = SingleSelect,
        /// <summary>
        /// Only one sequence can be expand at a time 
        /// </summary>
        SingleSelect = 0,
        [XmlIgnore] Multiple = MultipleSelect,
        /// <summary>
        /// Multiple sequences can be expanded at at time
        /// </summary>
        MultipleSelect = 1,
        CutMode = MultipleSelect
    }
}
