namespace NCLiteUI.Forms.WorkOffset
{
    partial class SetWorkOffsetContainer
    {
    }
}
