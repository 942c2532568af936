/*
 * Message tagged EventType.CreateNode that describes a tree node: the TreeNode, its command, a
 * form status, a delete flag, two insert permissions and a count tied to the selected work offset.
 * NeedCreate starts true and becomes false for good once NodeText is assigned, so setting a text
 * switches the message away from creation.
 */
using System.Windows.Forms;

namespace NCLiteUI
{
    public class CreateNodeEventArgs : PCDBaseEventArgs
    {
        private TreeNode nodeinfo = null;
        /// <summary>
        /// Only the NodeText setter changes this, and nothing sets it back to true.
        /// </summary>
        private bool m_IsCreating = true;
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int refreshNumberUnderSelectWorkOffset;
        private string m_NodeText = "";
        private NCLiteCore.Commands.Command m_cmd = null;
        /// <summary>
        /// Starts as FormStatus.eEmpty.
        /// </summary>
        private FormStatus m_Status = FormStatus.eEmpty;
        private bool m_Del = false;

        // Insert form to create NC program creates a temporary NC program that doesn't containt the Inner Diameter
        // and Outer Diameter. This flag is needed to use the temporary NC program on inserting the NC Program.
        private bool m_bInsert = false;

        /// <summary>
        /// Companion to m_bInsert, exposed through IsInsertAdditionalProbeAllowed and false by
        /// default.
        /// </summary>
        private bool m_bInsertAdditionalProbe = false;

        public CreateNodeEventArgs()
        {
            type = EventType.CreateNode;
        }

        public bool IsInsertAllowed
        {
            set 
            { 
                m_bInsert = value; 
            }
            get 
            { 
                return m_bInsert; 
            }            
        }

        public bool IsInsertAdditionalProbeAllowed
        {
            set 
            { 
                m_bInsertAdditionalProbe = value; 
            }
            get
            {
                return m_bInsertAdditionalProbe;
            }            
        }


        public TreeNode Node
        {
            set
            {
                nodeinfo = value;
            }
            get
            {
                return nodeinfo;
            }
        }
        public bool NeedCreate
        {
            get
            {
                return m_IsCreating;
            }
        }
        public string NodeText
        {
            set
            {
                // Any assignment clears NeedCreate, including an empty string or the same text.
                m_NodeText = value;
                m_IsCreating = false;
            }
            get
            {
                return m_NodeText;
            }
        }
        public NCLiteCore.Commands.Command CurrentCommand
        {
            set { m_cmd = value; }
            get { return m_cmd; }
        }
        public FormStatus Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        /// <summary>
        /// False unless the sender sets it.
        /// </summary>
        public bool DEL
        {
            set { m_Del = value; }
            get { return m_Del; }
        }

        /// <summary>
        /// Refresh the number under selected work offset.
        /// </summary>
        public int RefreshNumberUnderSelectWorkOffset
        {
            set { refreshNumberUnderSelectWorkOffset = value; }
            get { return refreshNumberUnderSelectWorkOffset; }
        }
    };

}
