using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum DirectionType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] X_TYPE = X,
        [XmlIgnore] DIR_X = X,
        /// <summary>
        /// X is 0, so an unset direction reads as X.
        /// </summary>
        X = 0,
        DIR_TYPE_X = X,
        [XmlIgnore] Y_TYPE = Y,
        Y = 1,
        DIR_TYPE_Y = Y,
        [XmlIgnore] Z_TYPE = Z,
        Z = 2,
        DIR_TYPE_Z = Z,
        /// <summary>
        /// The probe along the tool axis (the teaching picture's wrist at 0 degrees).
        /// </summary>
        Axial = Z
    }
}
