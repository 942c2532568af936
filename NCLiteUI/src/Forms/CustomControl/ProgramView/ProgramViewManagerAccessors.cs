namespace NCLiteUI.Forms.CustomControl.ProgramView
{
    /// <summary>
    /// The program tree in the form most callers read it: a property beside ProgramViewManager's
    /// get_TreeViewObj(), which stays (C# reserves that name for a property of the same class).
    /// </summary>
    public class ProgramViewManagerAccessors
    {
        public ProgramTreeView TreeViewObj
        {
            get { return ((ProgramViewManager)this).get_TreeViewObj(); }
        }
    }
}
