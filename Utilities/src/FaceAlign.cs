using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum FaceAlign
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] FACE_RIGHT = Right,
        [XmlIgnore] PositiveX = Right,
        [XmlIgnore] X_POSITIVE = Right,
        /// <summary>
        /// Values are pinned from 0 to 6: six axis faces, then Skew for any other orientation.
        /// </summary>
        Right = 0,
        [XmlIgnore] FACE_BACK = Back,
        [XmlIgnore] PositiveY = Back,
        [XmlIgnore] Y_POSITIVE = Back,
        Back = 1,
        [XmlIgnore] FACE_TOP = Top,
        [XmlIgnore] PositiveZ = Top,
        [XmlIgnore] Z_POSITIVE = Top,
        Top = 2,
        [XmlIgnore] FACE_LEFT = Left,
        Left = 3,
        NegativeX = Left,
        X_NEGATIVE = Left,
        Front = 4,
        FACE_FRONT = Front,
        NegativeY = Front,
        Y_NEGATIVE = Front,
        Bottom = 5,
        FACE_BOTTOM = Bottom,
        NegativeZ = Bottom,
        Z_NEGATIVE = Bottom,
        [XmlIgnore] FACE_3D = Skew,
        Skew = 6,
        List = Skew,
        Up = Skew,
        FACEYZ,
        FACEXZ,
        FACEXY,
        YZ = 13,
        ZX,
        XY
    };
}
