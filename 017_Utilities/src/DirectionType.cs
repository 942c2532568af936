using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum DirectionType
    {
        /// <summary>
        /// X is 0, so an unset direction reads as X.
        /// </summary>
        X,
        Y,
        Z
    }
}
