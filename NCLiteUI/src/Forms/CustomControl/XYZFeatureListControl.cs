namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The feature lists of the three linear axes only.
    /// </summary>
    public class XYZFeatureListControl : FeatureGroupListControl
    {
    }
}
