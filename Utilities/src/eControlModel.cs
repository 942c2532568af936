using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eControlModel
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] eFanuc = Fanuc,
        [XmlIgnore] FANUC_MODEL = Fanuc,
        [XmlIgnore] FANUC = Fanuc,
        /// <summary>
        /// The first model is pinned to 0 and the rest follow by position. None is last, at 9, so
        /// it is not the default.
        /// </summary>
        Fanuc = 0,
        [XmlIgnore] eLorvelio = Lorvelio,
        [XmlIgnore] LORVELIO_MODEL = Lorvelio,
        [XmlIgnore] DIONYSUS = Lorvelio,
        Lorvelio = 1,
        SingleClearImage = Lorvelio,
        eSeriNN = Lorvelio,
        Siemens,
        Mitsubishi = 3,
        eMitsubishi = Mitsubishi,
        MITSUBISHI_MODEL = Mitsubishi,
        [XmlIgnore] ePelvavel = Pelvavel,
        [XmlIgnore] PELVAVEL_MODEL = Pelvavel,
        Pelvavel = 4,
        Vision = Pelvavel,
        eSeriNNN = Pelvavel,
        [XmlIgnore] TNC640 = Heidenhain,
        Heidenhain = 5,
        iTNC530 = Heidenhain,
        Selvotro = 6,
        eSelvotro = Selvotro,
        Okamoto,
        [XmlIgnore] eMoriSeiki = MoriSeiki,
        MoriSeiki = 8,
        [XmlIgnore] ENUM_LAST = None,
        None = 9,
        eWracNC = None,
        eNumeric = None,
        Manual = None,
        Setup_Call = None,
    };
}
