using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum MemoryType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The config tool offers LocalFile, Registry, SSD and Management (R, its fresh-setup choice, is
        // Registry); the engine's tool offsets handle A to D: the tool's names are those memory types.
        [XmlIgnore] TypeA = A,
        [XmlIgnore] TYPE_A = A,
        /// <summary>
        /// Values start at 1, so a default 0 is not a named memory type.
        /// </summary>
        A = 1,  // = 1 Memory Type A
        LocalFile = A,
        [XmlIgnore] TypeB = B,
        B = 2,  // = 2 Memory Type B
        TYPE_B = B,
        Registry = B,
        R = B,
        [XmlIgnore] TYPE_C = C,
        [XmlIgnore] TypeC = C,
        C = 3,  // = 3  Memory Type C
        CType = C,
        SSD = C,
        [XmlIgnore] TypeD = D,
        [XmlIgnore] TYPE_D = D,
        [XmlIgnore] Management = D,
        D = 4,  // = 4 Memory Tyep D
        E = 5, // = 5 Memory Type E
        Wear = E,
        eNew,
        MachineAxes,
        PPC
    };
}
