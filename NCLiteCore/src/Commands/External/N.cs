namespace NCLiteCore.Constants
{
    /// <summary>
    /// Lengths of the coordinate arrays: XYZ for a point or vector, ABC for the rotary angles.
    /// </summary>
    public static class N
    {
        public const int XYZ = 3;
        public const int ABC = 3;
    }
}
