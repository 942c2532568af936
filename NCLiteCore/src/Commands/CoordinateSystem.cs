namespace NCLiteCore.Commands
{
    /// <summary>
    /// Dimension and axis indices of a point or vector held as double[3].
    /// </summary>
    public static class CoordinateSystem
    {
        public const int N_DIM = 3;
        public const int X = 0;
        public const int Y = 1;
        public const int Z = 2;
    }
}
