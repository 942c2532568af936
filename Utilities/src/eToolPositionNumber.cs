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
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        BASE_A_ZERO_MAIN = BaseA0Main,
        BaseB0Main,
        BASE_B_ZERO_MAIN = BaseB0Main,
        [XmlIgnore] BASE_A_FORTY_FIVE_MAIN = BaseA45Main,
        BaseA45Main = 2,
        BaseB45Main,
        BASE_B_FORTY_FIVE_MAIN = BaseB45Main,
        VertA0Main,
        VERT_A_ZERO_MAIN = VertA0Main,
        [XmlIgnore] VERT_B_ZERO_MAIN = VertB0Main,
        VertB0Main = 5,
        BaseA0Sub,
        BASE_A_ZERO_SUB = BaseA0Sub,
        BaseB0Sub,
        BASE_B_ZERO_SUB = BaseB0Sub,
        [XmlIgnore] BASE_A_FORTY_FIVE_SUB = BaseA45Sub,
        BaseA45Sub = 8,
        BaseB45Sub,
        BASE_B_FORTY_FIVE_SUB = BaseB45Sub,
        VertA0Sub,
        VERT_A_ZERO_SUB = VertA0Sub,
        VertB0Sub
    };
}
