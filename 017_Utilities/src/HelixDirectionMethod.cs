using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum HelixDirectionMethod
    {
        LeftDirection,
        RightDirection
    };
}
