using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Utilities
{
    #region Enumeration
    /// <span class="code-SummaryComment"><summary></span>
    /// ErrMsgStruct define the text and forecolor infomation of the message.
    /// <span class="code-SummaryComment"></summary></span>
    [StructLayoutAttribute(LayoutKind.Sequential)]
    public struct ErrMsgStruct
    {
        /// <summary>
        /// Sequential layout keeps the fields in declared order: the text first, then the color it
        /// is drawn in.
        /// </summary>
        public string text;
        public System.Drawing.Color forecolor;
    }
    #endregion
}
