using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum ShaftMeasureType
    {
        /// <summary>
        /// WithRotation is 0 and is the default.
        /// </summary>
        WithRotation,
        WithOutRotation
    };
}
