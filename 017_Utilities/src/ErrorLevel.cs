using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum ErrorLevel
    {
        /// <summary>
        /// Non-zero levels are powers of two. Info is 1 though declared last, so source order is
        /// not severity order.
        /// </summary>
        None = 0,
        Warning = 2,
        Error = 4,
        Fatal = 8,
        Info = 1
    }
}
