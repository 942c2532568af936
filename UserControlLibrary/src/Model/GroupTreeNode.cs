using Utilities;
using NCLiteCore;

namespace UserControlLibrary.Model
{
    /// <summary>
    /// Node that holds other nodes: a titled group of properties (theoretical and actual values)
    /// under a command.
    /// </summary>
    public class GroupTreeNode : ProgramTreeNode
    {
        public GroupTreeNode(string name, string imageKey) : base(name, imageKey)
        {
        }

        public override bool IsLeaf()
        {
            return false;
        }

        public void Add(ProgramTreeNode node)
        {
            Children.Add(node);
        }

        public void AddProperty(string name, string value, string imageKey)
        {
            Add(new PropertyTreeNode(name, value, imageKey));
        }

        /// <summary>
        /// A point is shown as its X, Y and Z, each formatted by the conversion type.
        /// </summary>
        public void AddProperty(string name, double[] pt, string imageKey, ConvertType convType = ConvertType.LENGTH)
        {
            string xStr = Core.GlobalManager.FormatValue(pt[0], false, convType);
            string yStr = Core.GlobalManager.FormatValue(pt[1], false, convType);
            string zStr = Core.GlobalManager.FormatValue(pt[2], false, convType);

            AddProperty(name, string.Format(GlobalResource.StringRes.PCD_TREE_NODE_TOGGLE_FORMAT_POINT, xStr, yStr, zStr), imageKey);
        }
    }
}
