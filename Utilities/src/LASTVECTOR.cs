namespace Utilities
{
    /// <summary>
    /// Vector components i, j, k.
    /// </summary>
    public struct LASTVECTOR
    {
        /// <summary>
        /// These are plain doubles. Nothing here keeps them normalized to unit length.
        /// </summary>
        public double i;
        public double j;
        public double k;
    }
}
