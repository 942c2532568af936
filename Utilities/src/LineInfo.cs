namespace Utilities
{
    #region Enumeration
    /// <span class="code-SummaryComment"><summary></span>
    /// LineInfo define the text and color level of machine status.
    /// <span class="code-SummaryComment"></summary></span>
    public struct LineInfo
    {
        /// <summary>
        /// clrLevel is a bare int with no range set here. LineText holds the shown line.
        /// </summary>
        public string LineText;
        public int clrLevel;
    }
    #endregion
}
