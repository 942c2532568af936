/*
 * Wraps a WinForms TreeView that lists the commands of an NC program, with a header label above it
 * that can flag an active second spindle. Callers on any thread add, insert, remove, find and
 * select nodes by their text, and most public members marshal to the UI thread through Invoke
 * before touching the tree. Nodes are looked up by exact text among the roots and one level of
 * children. A node added without a parent is placed under the last root whose text contains the
 * rotary-axes move string. Selection changes are forwarded through programNodeChange; holding
 * Shift blocks selection, expansion and collapse, while Shift+Left/Right scrolls sideways, and for
 * OEMs other than Garrolor EnableOEMSettings switches to owner-drawn text with separate selection
 * colours.
 */
using Garrolor.Software.NCGage.HelperLib;
using LicenseModelLib;
using NCLiteCore;
using NCLiteCore.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utilities;
using GlobalResource;
using Utility.NC.Metrology;
using NCLiteUI.Schema;

namespace NCLiteUI.Forms.CustomControl
{
    public partial class ProgramTreeView : UserControl
    {
        #region Constructors and Destructor

        /// <summary>
        /// Builds the designer controls first, because Init and the ImageList assignment both use
        /// tv_prg and lblSubspindle, which InitializeComponent creates.
        /// </summary>
        public ProgramTreeView()
        {
            InitializeComponent();

            Init();

            tv_prg.ImageList = Global.CommandImageList;
        }

        /// <summary>
        /// Applies the shared NCStyle colours and header font over the designer defaults, then
        /// records the tree's styled back colour in _OriginalColor.
        /// </summary>
        private void Init()
        {
            tv_prg.BackColor = NCStyle.Instance().ProgramTreeBackColor;
            lblSubspindle.ForeColor = NCStyle.Instance().ProgramTreeForeColor;
            lblSubspindle.Font = NCStyle.Instance().HeaderFont;
            _OriginalColor = tv_prg.BackColor;
        }
        /// <summary>
        /// Creates both selection brushes before DrawNode is hooked, so the handler finds them
        /// assigned. Garrolor keeps the default drawing; every other OEM gets OwnerDrawText, and
        /// HideSelection false keeps the selected node highlighted when the tree loses focus.
        /// </summary>
        public void EnableOEMSettings()
        {
            m_backColor = new SolidBrush(NCStyle.Instance().ExecutingItemHighlightColor);
            m_foreColor = new SolidBrush(NCStyle.Instance().ProgramTreeForeColor);
            if (NCGUtility.OEM != eOEMType.Garrolor)
            {
                tv_prg.HideSelection = false;
                tv_prg.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
                tv_prg.DrawNode += new DrawTreeNodeEventHandler(treeview_DrawNode);
            }
        }
        /// <summary>
        /// Draws only the text area of each node, since OwnerDrawText leaves lines, icons and
        /// expand buttons to the control. A selected node gets a white fill and black text while
        /// m_bManualSelectInExecution is set on a Zeiss OEM, and m_backColor with m_foreColor
        /// otherwise. An unselected node is filled with the tree's back colour and written in the
        /// style's tree fore colour. The node's own font is used when set, else the tree font.
        /// </summary>
        private void treeview_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // DrawDefault false stops the control from painting its own text over what this
            // handler draws.
            e.DrawDefault = false;
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                if (m_bManualSelectInExecution && NCGUtility.OEM == eOEMType.Zeiss)
                {
                    e.Graphics.FillRectangle(m_backColorInManulSelectionInExecution, e.Bounds);
                    System.Drawing.Font font = e.Node.NodeFont == null ? ((TreeView)sender).Font : e.Node.NodeFont;
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, System.Drawing.Color.Black, TextFormatFlags.VerticalCenter);
                }
                else
                {
                    e.Graphics.FillRectangle(m_backColor, e.Bounds);
                    System.Drawing.Font font = e.Node.NodeFont == null ? ((TreeView)sender).Font : e.Node.NodeFont;
                    // m_foreColor is read as a SolidBrush here, so any other brush type assigned
                    // through SelectedNodeForeColor makes painting a selected node throw
                    // InvalidCastException.
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, ((SolidBrush)m_foreColor).Color, TextFormatFlags.VerticalCenter);
                }
            }
            else
            {
                SolidBrush brush = new SolidBrush(((TreeView)sender).BackColor);
                e.Graphics.FillRectangle(brush, e.Bounds);
                System.Drawing.Font font = e.Node.NodeFont == null ? ((TreeView)sender).Font : e.Node.NodeFont;
                brush = new SolidBrush(NCStyle.Instance().ProgramTreeForeColor);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, brush.Color, TextFormatFlags.VerticalCenter);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Receives the selected node after each completed selection, whether the user made it or
        /// code set SelectedNode.
        /// </summary>
        public delegate void InvokeDelegateNodeChange(TreeViewEventArgs e);
        /// <summary>
        /// Null means selection changes are not reported; as a public field, callers assign it
        /// directly.
        /// </summary>
        public InvokeDelegateNodeChange programNodeChange = null;

        private Brush m_backColor = null;
        private Brush m_foreColor = null;
        /// <summary>
        /// Fill for a selected node while the manual-selection flag is set on a Zeiss OEM; its text
        /// is then drawn in black.
        /// </summary>
        private Brush m_backColorInManulSelectionInExecution = new SolidBrush(Color.White);
        /// <summary>
        /// Mirrors whether Shift is held, as last reported by KeyDown or KeyUp on the tree; while
        /// true, the Before handlers cancel expand, collapse and select.
        /// </summary>
        private bool m_shiftKeyDown = false;
        /// <summary>
        /// Set through SetManualSelectInExecution and read only by treeview_DrawNode. Changing it
        /// does not repaint by itself; RefrenshTreeNodes invalidates the control on a Zeiss OEM so
        /// the new colours appear.
        /// </summary>
        private bool m_bManualSelectInExecution = false;
        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces the selected-node fill of the owner-drawn tree. It only shows once
        /// EnableOEMSettings has turned owner drawing on, and a later EnableOEMSettings call
        /// overwrites it.
        /// </summary>
        public Brush SelectedNodeBackColor
        {
            set
            {
                m_backColor = value;
            }
        }

        public Brush SelectedNodeForeColor
        {
            set
            {
                m_foreColor = value;
            }
        }

        /// <summary>
        /// Returns the selected node's text, or an empty string when nothing is selected or the
        /// selection is not an NCGTreeNode. Only the read of SelectedNode is marshalled to the UI
        /// thread.
        /// </summary>
        public string SelectedCommand
        {
            get
            {
                string cmd = string.Empty;

                NCGTreeNode nd = null;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        nd = tv_prg.SelectedNode as NCGTreeNode;
                    }));
                }
                else
                    nd = tv_prg.SelectedNode as NCGTreeNode;

                if (nd != null)
                {
                    cmd = nd.Text;
                }

                return cmd;
            }
        }
        /// <summary>
        /// Not marshalled, and it can change the selection: with nothing selected and at least one
        /// root, it selects the last root and reports true. A node with a command is last when that
        /// command has no NextCommand. A command-less root counts as last only when it is the final
        /// root. A command-less child is judged by its parent: if the parent also has no command,
        /// the parent must be the final root; if the parent has a command, the result is true. With
        /// an empty tree, IndexOf(null) is -1 and Count - 1 is -1, so the test -1 &lt; -1 fails and
        /// the result is true.
        /// </summary>
        public bool isLastNodeSelected
        {
            get
            {
                TreeNode nd = tv_prg.SelectedNode;

                if (nd == null && tv_prg.Nodes.Count > 0)
                {
                    tv_prg.SelectedNode = tv_prg.Nodes[tv_prg.Nodes.Count - 1];
                    return true;
                }

                Program p = ProgramsManager.GetCurrentProgram();
                if (!(nd is NCGTreeNode) || ((nd as NCGTreeNode).NCCommand == null))
                {
                    if (nd != null && nd.Level > 0)
                    {
                        nd = nd.Parent;
                        if ((nd as NCGTreeNode).NCCommand == null)
                        {
                            if (tv_prg.Nodes.IndexOf(nd) < tv_prg.Nodes.Count - 1)
                                return false;
                        }
                    }
                    else
                    {
                        if (tv_prg.Nodes.IndexOf(nd) < tv_prg.Nodes.Count - 1)
                            return false;
                    }
                }
                else
                {
                    if ((nd as NCGTreeNode).NCCommand.NextCommand != null)
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Win32 scroll-bar calls that OnKeyDown uses to read and set the tree's horizontal scroll
        /// position; SB_HORZ selects the horizontal bar.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetScrollPos(int hWnd, int nBar);
        [DllImport("user32.dll")]
        private static extern int SetScrollPos(System.IntPtr hWnd, int nBar, int nPos, bool bRedraw);
        private const int SB_HORZ = 0x0;

        /// <summary>
        /// Marshals to the UI thread so the tree is read there. The result is -1 when nothing is
        /// selected, otherwise the root index of the selection's top-level node, as
        /// get_SelectedIndex works it out.
        /// </summary>
        public int SelectedNodeIndex
        {
            get
            {

                int index = -1;

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        index = get_SelectedIndex();
                    }));
                }
                else
                {
                    index = get_SelectedIndex();
                }

                return index;
            }
        }

        /// <summary>
        /// Example: with the second child of the third root selected, the loop climbs to that root
        /// and the result is 2.
        /// </summary>
        private int get_SelectedIndex()
        {
            int index = -1;

            NCGTreeNode nd = null;
            nd = tv_prg.SelectedNode as NCGTreeNode;

            if (nd != null)
            {
                // A child node is walked up to its root, so IndexOf searches the root collection
                // for that root.
                if (nd.Level > 0)
                {
                    for (; nd.Parent != null; nd = nd.Parent as NCGTreeNode)
                    {
                    }
                }

                index = tv_prg.Nodes.IndexOf(nd);
                // A node not found among the roots reports 1; with nothing selected the result
                // stays -1.
                index = index < 0 ? 1 : index;
            }

            return index;
        }

        /// <summary>
        /// Counts only the root nodes; children of a root are not included.
        /// </summary>
        public int Count
        {
            get
            {
                return tv_prg.Nodes.Count;
            }
        }


        /// <summary>
        /// Removes the node that GetNode finds for the text; a text that matches nothing leaves the
        /// tree unchanged.
        /// </summary>
        public void Remove(string strNode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    NCGTreeNode nd = GetNode(strNode);
                    if (nd != null)
                    {
                        tv_prg.Nodes.Remove(nd);
                    }
                }));
            }
            else
            {
                NCGTreeNode nd = GetNode(strNode);
                if (nd != null)
                {
                    tv_prg.Nodes.Remove(nd);
                }
            }
        }

        /// <summary>
        /// Matches by exact, case-sensitive text. Each root is compared first. A root that does not
        /// match but has an NCCommand and children also has its direct children compared, so nodes
        /// two or more levels down are never found. Returns null when nothing matches.
        /// </summary>
        public NCGTreeNode GetNode(string name)
        {
            NCGTreeNode foundNode = null;
            foreach (NCGTreeNode nd in tv_prg.Nodes)
            {
                if (nd.Text.Equals(name))
                {
                    foundNode = nd;
                    break;
                }
                else if (nd.NCCommand != null && nd.Nodes.Count > 0)
                {
                    IEnumerator enumerator = nd.Nodes.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        NCGTreeNode nd1 = enumerator.Current as NCGTreeNode;
                        if (nd1 != null && nd1.Text.Equals(name))
                        {
                            foundNode = enumerator.Current as NCGTreeNode;
                            // This break ends only the child scan, so the root loop goes on and a
                            // later root or child with the same text replaces foundNode.
                            break;
                        }
                    }
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Rewraps the event around the node cast to NCGTreeNode, so a handler sees null when the
        /// selected node is another TreeNode type, and the original Action is not passed on.
        /// </summary>
        private void tv_prg_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (programNodeChange != null)
            {
                NCGTreeNode nd = e.Node as NCGTreeNode;
                TreeViewEventArgs eArgs = new TreeViewEventArgs(nd);
                programNodeChange.Invoke(eArgs);

            }
        }
        /// <summary>
        /// Moves the selection one root forward from the node with the given text and returns the
        /// new node's text. Example: with five roots and currentCmd naming the one at index 2,
        /// index becomes 3, that root is selected by its text and its text is returned. For the
        /// root at index 4, nothing changes and an empty string comes back.
        /// </summary>
        public string LoopNext(string currentCmd)
        {
            string nextCmd = "";
            int index = -1;
            NCGTreeNode cmd = GetNode(currentCmd);
            // The index after the current node is taken as the "next" index; index > 0 excludes
            // any node found only as a child (-1).
            index = tv_prg.Nodes.IndexOf(cmd) + 1;
            if (cmd != null && index > 0)
            {
                // After the last root there is no following node to select.
                if (index < tv_prg.Nodes.Count)
                {
                    nextCmd = tv_prg.Nodes[index].Text;
                    SelectNode(nextCmd);
                }
            }

            return nextCmd;
        }

        /// <summary>
        /// Gives the position among the roots only: -1 for null and for a node that sits under
        /// another node.
        /// </summary>
        public int getIndex(NCGTreeNode nd)
        {
            int index = -1;

            if (nd != null)
                index = tv_prg.Nodes.IndexOf(nd);

            return index;
        }

        /// <summary>
        /// Same as getIndex(NCGTreeNode) after a GetNode lookup, so a child's text or an unknown
        /// text gives -1.
        /// </summary>
        public int getIndex(string ndtxt)
        {
            NCGTreeNode nd = GetNode(ndtxt);

            return getIndex(nd);
        }

        delegate void SelectNodeCALLBACK(string nodeText);
        /// <summary>
        /// This method is to help select a particular node in the documentTreeview and it handles the cross threading issue.
        /// </summary>
        /// <param name="nodeText">Node text</param>
        public void SelectNode(string nodeText)
        {
            // Both the lookup and the selection run on the UI thread. A failure is written to the
            // console and handed to Bugout.CreateException, not rethrown. A text that matches no
            // node sets SelectedNode to null and clears the selection.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        NCGTreeNode nd = GetNode(nodeText);
                        SelectNode(nd);
                    }));
                }
                else
                {
                    NCGTreeNode nd = GetNode(nodeText);
                    SelectNode(nd);
                }
            }
            catch (Exception e)
            {
                string strError = e.StackTrace;
                Console.WriteLine(strError);
                Bugout.CreateException(e);
            }
        }
        /// <summary>
        /// Sets whether a node was selected manually during execution; it handles the cross threading issue.
        /// </summary>
        /// <param name="bflag">True when selected manually during execution</param>
        public void SetManualSelectInExecution(bool bflag)
        {
            // The flag only changes drawing on a Zeiss OEM and takes effect at the next repaint,
            // which RefrenshTreeNodes forces.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    m_bManualSelectInExecution = bflag;
                }));
            }
            else
            {
                m_bManualSelectInExecution = bflag;
            }
        }
        /// <summary>
        /// This method is to help select a particular node in the documentTreeview and it handles the cross threading issue.
        /// </summary>
        /// <param name="nd">Node</param>
        public void SelectNode(NCGTreeNode nd)
        {
            // Setting SelectedNode raises BeforeSelect, which OnBeforeSelect cancels while Shift
            // is held, and then AfterSelect, which reaches programNodeChange; passing null clears
            // the selection.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    tv_prg.SelectedNode = nd;
                }));
            }
            else
            {
                tv_prg.SelectedNode = nd;
            }
        }

        /// <summary>
        /// Marshalled entry point for SelectLast.
        /// </summary>
        public void SelectLastNode()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SelectLast();
                }));
            }
            else
            {
                SelectLast();
            }
        }

        /// <summary>
        /// Prefers the node named after the current program's last command, found by display name
        /// through GetNode, so a child node can be selected too. Only when GetCommand returns null
        /// does it fall back to the last root. A display name that matches no node clears the
        /// selection.
        /// </summary>
        private void SelectLast()
        {
            Program p = ProgramsManager.GetCurrentProgram();

            Command cmd = p.GetCommand(p.CommandsCount - 1);
            if (cmd != null)
            {
                tv_prg.SelectedNode = GetNode(cmd.DisplayName);
            }
            else
            {
                if (tv_prg.Nodes.Count > 0)
                    tv_prg.SelectedNode = tv_prg.Nodes[tv_prg.Nodes.Count - 1];
            }
        }

        /// <summary>
        /// Inserts nd among the roots at pos, marshalled to the UI thread.
        /// </summary>
        public void AddNode(int pos, NCGTreeNode nd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    tv_prg.Nodes.Insert(pos, nd);
                }));
            }
            else
            {
                tv_prg.Nodes.Insert(pos, nd);
            }
        }

        /// <summary>
        /// Reads SelectedNode on the calling thread. With nothing selected, or a selection that is
        /// not an NCGTreeNode, insertAfter is null and InsertAfterNode throws ArgumentException.
        /// </summary>
        public void InsertAfterSelectedNode(NCGTreeNode nd)
        {
            NCGTreeNode nodeInsertAfter = tv_prg.SelectedNode as NCGTreeNode;
            InsertAfterNode(nd, nodeInsertAfter);
        }

        /// <summary>
        /// After a sub-program, nd becomes that node's first child. Otherwise a node with a
        /// RotaryAxisDef goes under the node named by that definition's DisplayName, right after
        /// insertAfter. A plain node on a machine with at most three axes goes among the roots
        /// right after insertAfter. Anything else is not inserted, including a rotary parent that
        /// is not found and a plain node on a machine with more axes. Only the root insert goes
        /// through the marshalled AddNode.
        /// </summary>
        public void InsertAfterNode(NCGTreeNode nd, NCGTreeNode insertAfter)
        {
            if (nd == null || insertAfter == null)
            {
                throw new ArgumentException("The node and insert after node should not be null.");
            }

            // insertAfter.NCCommand is read without a null check, so insertAfter must carry a
            // command; nd's command is read too unless this branch is taken.
            if (insertAfter.NCCommand.Type == global::Utility.NC.Metrology.CommandType.SubProg)
            {
                insertAfter.Nodes.Insert(0, nd);
            }
            else
            {
                MachineManager mm = Core.MachineManager;
                if (nd.NCCommand.RotaryAxisDef != null)
                {
                    TreeNode parent = GetNode(nd.NCCommand.RotaryAxisDef.DisplayName);
                    if (parent != null)
                    {
                        // Example: with children [R, S] and insertAfter S, the index is 2 and nd
                        // lands after S. If insertAfter is not a child of this parent, IndexOf
                        // gives -1 and nd goes in at position 0.
                        parent.Nodes.Insert(parent.Nodes.IndexOf(insertAfter) + 1, nd);
                    }
                }
                else if (!mm.IsAxesMoreThan3Machine)
                {
                    // Likewise, an insertAfter that is not a root yields -1 + 1 = 0, and nd
                    // becomes the first root.
                    int index = tv_prg.Nodes.IndexOf(insertAfter) + 1;
                    AddNode(index, nd);
                }
            }
        }

        /// <summary>
        /// Compares the text with each root only, so a child with the same text does not count;
        /// null gives false.
        /// </summary>
        private bool IsNodeExist(NCGTreeNode node)
        {
            if (node == null)
                return false;

            bool flag = false;

            TreeView tvTemp = tv_prg;

            if (tvTemp.Nodes.Count > 0)
            {
                for (int i = 0; i < tvTemp.Nodes.Count; i++)
                {
                    if (tvTemp.Nodes[i].Text == node.Text)
                    {
                        flag = true;
                        break;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// Passes a null parent so add_Node chooses where the node goes.
        /// </summary>
        public void AddNode(NCGTreeNode node)
        {
            AddNode(null, node);
        }
        /// <summary>
        /// To add the node in the treeview to another node.
        /// </summary>
        /// <param name="parentObj">Parent node in which node needs to add.</param>
        /// <param name="node">Node which needs to be add</param>
        public void AddNode(TreeNode parentObj, TreeNode node)
        {
            // Marshals to the UI thread; a null parentObj leaves placement to add_Node's
            // rotary-axes rule.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    add_Node(parentObj, node);
                }));
            }
            else
            {
                add_Node(parentObj, node);
            }
        }

        /// <summary>
        /// Marshalled wrapper for ShowSubSpindleBar, which sets the label directly.
        /// </summary>
        public void ShowSubSpindleBardelegate(bool isVisible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowSubSpindleBar(isVisible);
                }));
            }
            else
            {
                ShowSubSpindleBar(isVisible);
            }
        }
        /// <summary>
        /// Showing puts an OEM-specific title on the label over the sub back colour. Hiding blanks
        /// the text and gives the label the tree's back colour, so the header row blends into the
        /// tree.
        /// </summary>
        public void ShowSubSpindleBar(bool isVisible)
        {
            if (isVisible)
            {
                lblSubspindle.Text = (NCGUtility.OEM == eOEMType.Zeiss) ? StringRes.PCD_SECOND_SPINDLE_ACTIVE : StringRes.PCD_SUB_SPINDLE_TITLE;
                lblSubspindle.BackColor = NCStyle.Instance().ProgramSubBackColor;
            }
            else
            {
                lblSubspindle.Text = string.Empty;
                lblSubspindle.BackColor = NCStyle.Instance().ProgramTreeBackColor;

            }
        }

        /// <summary>
        /// With a parent, node is simply appended to it. Without one, node is appended under the
        /// last root whose text contains StringRes.PCD_MOVE_ROTARY_AXES. It becomes a root instead
        /// when no such root exists or when node is itself such a move or a probe. Example: with
        /// roots [A, M1, B, M2], where M1 and M2 contain the rotary string, a new node N becomes
        /// the last child of M2.
        /// </summary>
        private void add_Node(TreeNode parentObj, TreeNode node)
        {
            if (parentObj == null)
            {
                List<NCGTreeNode> nodes = SearchNodes(StringRes.PCD_MOVE_ROTARY_AXES);
                bool probe = false;

                // The probe test compares the first five characters with StringRes.PCD_PROBE, so
                // it matches only when that resource is exactly five characters long, and only for
                // texts longer than five.
                if (node.Text.Length > 5)
                    if (node.Text.Substring(0, 5) == StringRes.PCD_PROBE)
                        probe = true;

                if (nodes.Count > 0 && !node.Text.Contains(StringRes.PCD_MOVE_ROTARY_AXES) && !probe)
                {
                    parentObj = nodes[nodes.Count - 1];
                    parentObj.Nodes.Add(node);
                }
                else
                {
                    tv_prg.Nodes.Add(node);
                }
            }
            else
                parentObj.Nodes.Add(node);
        }


        /// <summary>
        /// Focuses the tree on the calling thread, unlike the marshalled setfocusControl.
        /// </summary>
        public void SetFocus()
        {
            tv_prg.Focus();
        }

        /// <summary>
        /// Scans roots only with a case-sensitive substring test. Matches come back in tree order,
        /// and the list is empty when none match.
        /// </summary>
        private List<NCGTreeNode> SearchNodes(string containedName)
        {
            List<NCGTreeNode> foundNodes = new List<NCGTreeNode>();

            if (tv_prg.Nodes.Count > 0)
            {
                IEnumerator enumerator = tv_prg.Nodes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    NCGTreeNode nd = enumerator.Current as NCGTreeNode;
                    if (nd != null && nd.Text.Contains(containedName))
                    {
                        foundNodes.Add(nd);
                    }
                }
            }
            return foundNodes;
        }
        /// <summary>
        /// Expands each root whose text contains the rotary-axes move string, the roots that
        /// add_Node uses as parents, so their children show.
        /// </summary>
        private void ExpandRTDefNodesAction()
        {
            if (tv_prg.Nodes.Count > 0)
            {
                List<NCGTreeNode> foundNodes = SearchNodes(StringRes.PCD_MOVE_ROTARY_AXES);

                if (foundNodes.Count > 0)
                {
                    IEnumerator enumerator = foundNodes.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        NCGTreeNode nd = enumerator.Current as NCGTreeNode;

                        nd.Expand();
                    }
                }
            }
        }
        public void ExpandRTDefNodes()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ExpandRTDefNodesAction();
                }));
            }
            else
            {
                ExpandRTDefNodesAction();
            }
        }

        /// <summary>
        /// Read directly without marshalling; null when nothing is selected or the selection is
        /// another TreeNode type.
        /// </summary>
        public NCGTreeNode SelectedNode
        {
            get
            {
                return tv_prg.SelectedNode as NCGTreeNode;
            }
        }

        /// <summary>
        /// Invalidate(true) repaints the control and all its children, which reruns
        /// treeview_DrawNode with the current manual-selection flag. This happens only on a Zeiss
        /// OEM, and only once the tree's handle exists.
        /// </summary>
        public void RefrenshTreeNodes()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (tv_prg.IsHandleCreated && NCGUtility.OEM == eOEMType.Zeiss)
                    {
                        this.Invalidate(true);
                    }
                }));
            }
            else
            {
                if (tv_prg.IsHandleCreated && NCGUtility.OEM == eOEMType.Zeiss)
                {
                    this.Invalidate(true);
                }
            }
        }
        #endregion
        #region EventHandlers

       
        /// <summary>
        /// Any key event with Shift held sets m_shiftKeyDown, which blocks expand, collapse and
        /// select. When Shift is the only modifier, Left and Right move the horizontal scroll
        /// position 3 units from its current value, between BeginUpdate and EndUpdate.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            m_shiftKeyDown = e.Shift;
            if (m_shiftKeyDown)
            {
                // CompareTo(Keys.Shift) == 0 holds only when Modifiers equals Shift exactly, so
                // Ctrl+Shift or Alt+Shift combinations do not scroll.
                if (e.Modifiers.CompareTo(Keys.Shift) == 0 && (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left))
                {
                    if (tv_prg != null)
                    {
                        int pos = GetScrollPos((int)tv_prg.Handle, SB_HORZ);
                        int shift = e.KeyCode == Keys.Right ? 3 : -3;
                        tv_prg.BeginUpdate();
                        SetScrollPos(tv_prg.Handle, SB_HORZ, pos + shift, true);
                        tv_prg.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Releasing Shift reports e.Shift as false, which lifts the blocking.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            m_shiftKeyDown = e.Shift;
        }
        /// <summary>
        /// While Shift is held, expand requests are cancelled whatever their source.
        /// </summary>
        private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (m_shiftKeyDown)
            {
                e.Cancel = true;
            }
        }

        private void OnBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (m_shiftKeyDown)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Also cancels selection set by code through SelectNode or selectTreeNode while Shift is
        /// held, so AfterSelect and programNodeChange do not fire.
        /// </summary>
        private void OnBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_shiftKeyDown)
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Focuses the given control on the UI thread.
        /// </summary>
        protected void setfocusControl(Control myControl)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    myControl.Focus();
                }));
            }
            else
            {
                myControl.Focus();
            }
        }

        protected void enableControl(Control myControl, bool bEnabled)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    myControl.Enabled = bEnabled;
                }));
            }
            else
            {
                myControl.Enabled = bEnabled;
            }
        }

        protected void visibleControl(Control myControl, bool bVisible)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    myControl.Visible = bVisible;
                }));
            }
            else
            {
                myControl.Visible = bVisible;
            }
        }

        /// <summary>
        /// With bDel false, node is appended as a root; with bDel true, it is removed from the
        /// roots. Both run on the UI thread.
        /// </summary>
        protected void makeTreeNode(NCGTreeNode node, bool bDel)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (!bDel)
                    {
                        tv_prg.Nodes.Add(node);
                    }
                    else
                    {
                        tv_prg.Nodes.Remove(node);
                    }
                }));
            }
            else
            {
                if (!bDel)
                {
                    tv_prg.Nodes.Add(node);
                }
                else
                {
                    tv_prg.Nodes.Remove(node);
                }
            }
        }

        protected void selectTreeNode(NCGTreeNode node)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    tv_prg.SelectedNode = node;
                }));
            }
            else
            {
                tv_prg.SelectedNode = node;
            }
        }

        /// <summary>
        /// Clears only once the tree's handle exists; before that, the nodes are kept.
        /// </summary>
        public void clearTreeNode()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (tv_prg.IsHandleCreated)
                    {
                        tv_prg.Nodes.Clear();
                    }
                }));
            }
            else
            {
                if (tv_prg.IsHandleCreated)
                    tv_prg.Nodes.Clear();
            }
        }

        /// <summary>
        /// Enables or disables only the tree, not the header label.
        /// </summary>
        public void enableTreeView(bool bEnabled)
        {
            enableControl(tv_prg, bEnabled);
        }

        /// <summary>
        /// Hides the tree and then expands and collapses every node, leaving all collapsed. It then
        /// scrolls the first root to the top and shows the tree again. visibleControl marshals
        /// itself, so only the middle part needs its own Invoke.
        /// </summary>
        public void RefreshTreeView()
        {
            visibleControl(tv_prg, false);

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    tv_prg.ExpandAll();
                    tv_prg.CollapseAll();

                    NCGTreeNode node = tv_prg.TopNode as NCGTreeNode;
                    // Nodes[0] is only read when the tree holds nodes.
                    if (tv_prg.Nodes.Count > 0 && node != tv_prg.Nodes[0])
                    {
                        tv_prg.TopNode = tv_prg.Nodes[0];
                    }

                    if (tv_prg.TopNode != null)
                        tv_prg.TopNode.EnsureVisible();
                }));
            }
            else
            {
                tv_prg.ExpandAll();
                tv_prg.CollapseAll();

                NCGTreeNode node = tv_prg.TopNode as NCGTreeNode;
                if (tv_prg.Nodes.Count > 0 && node != tv_prg.Nodes[0])
                {
                    tv_prg.TopNode = tv_prg.Nodes[0];
                }

                if (tv_prg.TopNode != null)
                    tv_prg.TopNode.EnsureVisible();
            }
            visibleControl(tv_prg, true);
        }
        #endregion
    }
}
