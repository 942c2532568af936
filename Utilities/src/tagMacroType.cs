using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Each value is a single bit from 1 to 64, so sets can be combined. nomacros is 1, not 0, so a
    /// default 0 matches no member.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// Enumeration for the macro types. 
    /// In older softwares, macro actually mean condtional program, we implemented the conditional macro for lathe and rotary features.
    /// Only those features can have conditional macro loaded.
    /// </summary>
    public enum tagMacroType
    {
        nomacros = 1,
        inspectplus = 2,
        inspectplusMP700 = 4,
        blum = 8,
        snkmacros = 16,
        heller = 32,
        wilcox = 64
    };
}
