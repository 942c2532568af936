/*
 * Tree node that carries an NC Command and a validity flag. The command's type sets the node's
 * Level: 0 for Operation, MCS and Cylinder, and 1 for anything else, including no command. It also
 * decides whether insertion is allowed, while validity picks green or red for CylinderColor. Every
 * constructor applies the shared style's font and color, and the Clone overloads build fresh nodes
 * from text or a command plus the validity flag.
 */
using System;
using System.Windows.Forms;
using NCLiteCore.Commands;
using NCLiteCore;
using Utility.NC.Metrology;
using System.Drawing;

namespace NCLiteUI.Forms.CustomControl
{
    public class NCGTreeNode : TreeNode
    {
        private bool _validNode = true;
        private Command _ncCommand = null;
        
        /// <summary>
        /// This hides TreeNode.Level, so code holding the node as a plain TreeNode still gets the
        /// tree depth instead of this command-based value.
        /// </summary>
        public int Level
        {
            get
            {
                int iLevel = 0;

                if (NCCommand != null && (NCCommand.Type == global::Utility.NC.Metrology.CommandType.Operation || NCCommand.Type == global::Utility.NC.Metrology.CommandType.MCS || NCCommand.Type == global::Utility.NC.Metrology.CommandType.Cylinder) )
                {
                    iLevel = 0;
                }
                else
                {
                    iLevel = 1;
                }
                return iLevel;
            }
        }

        public Command NCCommand
        {
            get { return _ncCommand; }
            set { _ncCommand = value; }
        }
        public System.Drawing.Color CylinderColor
        {
            get
            {
                if(_validNode)
                {
                    return System.Drawing.Color.Green;
                }
                else
                {
                    return System.Drawing.Color.Red;
                }
            }
        }
        public bool Valid
        {
            get { return _validNode; }
            set { _validNode = value; }
        }
        /// <summary>
        /// Style values are read when the node is constructed; nodes already created keep the font
        /// and color they got then.
        /// </summary>
        private void InitNode()
        {
            this.ForeColor = NCLiteUI.Schema.NCStyle.Instance().FontColor;
            this.NodeFont = NCLiteUI.Schema.NCStyle.Instance().TextFont;
        }

        public NCGTreeNode(string name, int imageIndex, Command cmd)
            : base(name, imageIndex, imageIndex)
        {
            _ncCommand = cmd;
            InitNode();
        }
        public NCGTreeNode(string name)
            : base(name)
        {
            InitNode();
        }
        public NCGTreeNode(string name, int imageIndex)
            : base(name, imageIndex, imageIndex)
        {
            InitNode();
        }
        public System.Drawing.Image GetNodeImage(ImageList imgList)
        {
            return imgList.Images[this.ImageIndex];
        }
        /// <summary>
        /// Only text, image index, command and validity are carried over. The copy has no child
        /// nodes and refers to the same Command object.
        /// </summary>
        public NCGTreeNode Clone()
        {
            NCGTreeNode cloneNode = new NCGTreeNode(this.Text, ImageIndex, _ncCommand);
            cloneNode.Valid = this._validNode;
            return cloneNode;
        }
        /// <summary>
        /// Text comes from the given command's DisplayName, while the image index and validity come
        /// from this node.
        /// </summary>
        public NCGTreeNode Clone(Command cmd)
        {
            NCGTreeNode cloneNode = new NCGTreeNode(cmd.DisplayName, ImageIndex, cmd);
            cloneNode.Valid = this._validNode;
            return cloneNode;
        }
        /// <summary>
        /// Returns false for Operation, Decades, MCS and Cylinder commands, and true otherwise,
        /// including when no command is attached.
        /// </summary>
        public bool isInsertAllow()
        {
            bool ret = true;
            if (_ncCommand != null)
            {
                if (_ncCommand.Type == global::Utility.NC.Metrology.CommandType.Operation || 
                    _ncCommand.Type == global::Utility.NC.Metrology.CommandType.Decades ||
                    _ncCommand.Type == global::Utility.NC.Metrology.CommandType.MCS ||
                    _ncCommand.Type == global::Utility.NC.Metrology.CommandType.Cylinder
                    )
                {
                    ret = false;
                }
            }
            return ret;
        }
    }
}
