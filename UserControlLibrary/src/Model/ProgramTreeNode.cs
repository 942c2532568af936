/*
 * Base for the nodes of the program tree: each node carries a display name, an icon URI, a child
 * collection, and selection and expansion flags. Changes to these are raised through
 * NotificationObject, so a bound tree view updates when any of them is set.
 */
using System.Collections.ObjectModel;
using GlobalResource;
using ImageResource;
using NCLiteCore.Commands;
using UserControlLibrary;
using MvvmBase.Base;

namespace UserControlLibrary.Model
{
    public abstract class ProgramTreeNode : NotificationObject
    {
        /// <summary>
        /// Implemented by each subclass; PropertyTreeNode returns true.
        /// </summary>
        public abstract bool IsLeaf();
        private string _nodeIcon;
        private string _name;
        private ObservableCollection<ProgramTreeNode> _children = new ObservableCollection<ProgramTreeNode>();
        private bool _isSelected = false;
        private bool _isExpanded = false;


        public ProgramTreeNode(string name, string imageKey)
        {
            Name = name;
            // The key is resolved through the shared icon map, so an unknown key throws
            // KeyNotFoundException and a null key throws ArgumentNullException, and the node is
            // never built.
            NodeIcon = ProgramTree.TreeIconHelper.ImageKeyToImageMap[imageKey];
        }


        public string NodeIcon
        {
            get
            {
                return _nodeIcon;
            }
            set
            {
                _nodeIcon = value;
                RaisePropertyChanged("NodeIcon");
            }
        }


        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;

                RaisePropertyChanged("Name");
            }
        }


        public ObservableCollection<ProgramTreeNode> Children
        {
            get
            {
                return _children;
            }
            // Replacing the collection raises Children so bound views switch to the new one;
            // additions and removals inside the collection are reported by ObservableCollection
            // itself.
            set
            {
                _children = value;
                RaisePropertyChanged("Children");
            }
        }

        public bool IsSelected
        {
            set
            {
                // Raises only on a real change, so setting the same value twice sends one
                // notification, whereas NodeIcon, Name and Children raise on every set.
                if (value != this._isSelected)
                {
                    this._isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
            get
            {
                return this._isSelected;
            }
        }


        public bool IsExpanded
        {
            set
            {
                if (value != this._isExpanded)
                {
                    this._isExpanded = value;
                    RaisePropertyChanged("IsExpanded");
                }
            }
            get
            {
                return this._isExpanded;
            }
        }
    }

}
