namespace UserControlLibrary.Model
{
    /// <summary>
    /// The node of one program command; its children are the command's groups and properties,
    /// and for a rotary-axis move also the commands that follow it.
    /// </summary>
    public class CommandTreeNode : GroupTreeNode
    {
        public CommandTreeNode(string name, string imageKey) : base(name, imageKey)
        {
        }
    }
}
