/*
 * A leaf node whose text joins a name and a value through a shared resource format string, shown
 * with the given icon.
 */
using ImageResource;

namespace UserControlLibrary.Model
{
    public class PropertyTreeNode : ProgramTreeNode
    {
        public PropertyTreeNode(string name, string value, string imagekey) :
            base(string.Format(GlobalResource.StringRes.PCD_TREE_NODE_TOGGLE_FORMAT_STRING, name, value), imagekey)
        {

        }

        public override bool IsLeaf()
        {
            return true;
        }
    }
}
