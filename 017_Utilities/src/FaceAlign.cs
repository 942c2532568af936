using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum FaceAlign
    {
        /// <summary>
        /// Values are pinned from 0 to 6: six axis faces, then Skew for any other orientation.
        /// </summary>
        Right = 0,
        Back = 1,
        Top = 2,
        Left = 3,
        Front = 4,
        Bottom = 5,
        Skew = 6
    };
}
