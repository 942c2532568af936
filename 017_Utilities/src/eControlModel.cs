using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eControlModel
    {
        /// <summary>
        /// The first model is pinned to 0 and the rest follow by position. None is last, at 9, so
        /// it is not the default.
        /// </summary>
        Fanuc = 0,
        Lorvelio,
        Siemens,
        Mitsubishi,
        Pelvavel,
        Heidenhain,
        Selvotro,
        Okamoto,
        MoriSeiki,
        None
    };
}
