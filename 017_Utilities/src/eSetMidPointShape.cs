using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eSetMidPointShape
    {
        /// <summary>
        /// eWeb is 0 and is the default shape.
        /// </summary>
        eWeb,
        ePocket,
        eStep
    }
}
