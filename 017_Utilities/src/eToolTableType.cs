using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eToolTableType
    {
        /// <summary>
        /// EIAToolOffset is 0 and is the default table type.
        /// </summary>
        EIAToolOffset,
        MazatrolToolData
    };
}
