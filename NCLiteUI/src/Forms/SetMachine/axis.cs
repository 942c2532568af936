namespace NCLiteUI.Forms.SetMachine
{
    /// <summary>
    /// Index of each linear axis in the tool length screen's part-coordinate rows.
    /// </summary>
    public enum axis
    {
        X = 0,
        Y = 1,
        Z = 2,
    }
}
