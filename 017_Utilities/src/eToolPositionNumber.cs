using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eToolPositionNumber
    {
        /// <summary>
        /// Main positions run 0 to 5 and Sub positions 6 to 11 in the same order, so Sub = Main +
        /// 6.
        /// </summary>
        BaseA0Main,
        BaseB0Main,
        BaseA45Main,
        BaseB45Main,
        VertA0Main,
        VertB0Main,
        BaseA0Sub,
        BaseB0Sub,
        BaseA45Sub,
        BaseB45Sub,
        VertA0Sub,
        VertB0Sub
    };
}
