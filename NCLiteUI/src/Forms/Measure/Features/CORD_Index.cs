namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// Index of each coordinate in an X, Y, Z array.
    /// </summary>
    public enum CORD_Index
    {
        INDEX_X = 0,
        INDEX_Y = 1,
        INDEX_Z = 2,
    }
}
