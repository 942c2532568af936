/*
 * Owner-drawn tree view that paints its own rows, title band and secondary band, and keeps its own
 * selection list in place of the base TreeView selection. Mouse clicks (OnMouseDown) and Up/Down
 * keys (ProcessKey) edit m_selectedNodes under three modes: single selection, multiple contiguous
 * selection, and inserting mode, where only valid, insert-allowed and uncut nodes can be picked;
 * paste-buffer mode ignores clicks. OnPaint walks the expanded tree with NodeEnumerator from
 * topNode and places each row from ItemHeight, Indent and the image list. The same paint creates,
 * sizes or removes the scroll bars. The vertical bar's value is a row index that GetTopNode maps
 * back to topNode, and the horizontal bar sets _xOffset in 3-pixel steps.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using NCLiteUI.Schema;

namespace NCLiteUI.Forms.CustomControl
{
	public class PCDTreeView : System.Windows.Forms.TreeView
	{
        /// <summary>
        /// Pixels moved per horizontal scroll step; hScrollBar_ValueChanged multiplies the bar
        /// value by it and SetupHScrollBar divides widths by it, so content 600 pixels wide gives a
        /// bar maximum of 200.
        /// </summary>
        private const int HSCROLL_BAR_PIXELS_SCROLLED = 3;
        /// <summary>
        /// Gap in pixels added after the indent before the node image; GetImageRectangle and
        /// GetNodeRectangle both use it, so changing it moves the image, the text and the measured
        /// row width together.
        /// </summary>
        private static int _imagePad	= 2;
		/// <summary>
		/// Gap between the image's right edge and the start of the text in GetTextPoint, also
		/// counted in GetNodeRectangle's width.
		/// </summary>
		private static int _txtPad		= 2;
		/// <summary>
		/// Extra x shift of the dashed connector column and its ball in DrawDotLine.
		/// </summary>
		private static int _xPadding	= 2;
		/// <summary>
		/// Horizontal scroll offset in pixels; it is static, so every instance shares one value.
		/// DrawNCGNode shifts drawing left by it, GetNodeBounds subtracts it, and SetupHScrollBar
		/// reduces it when rows stop overflowing.
		/// </summary>
		private static int _xOffset		= 0;
        /// <summary>
        /// Created lazily in DrawNodes when rows overflow vertically and disposed there or in Clear
        /// when not needed; null means no vertical scrolling and MoveVScrollBar does nothing.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.HScrollBar hScrollBar;		
		/// <summary>
		/// First displayed row. DrawNodes starts painting at it, GetNodeAt and InvalidateNode
		/// measure rows relative to it, GetTopNode sets it from the vertical bar value, and null
		/// means start again at the first root.
		/// </summary>
		internal System.Windows.Forms.TreeNode topNode;
        /// <summary>
        /// Created in the constructor and not added to Nodes here; OnPaint passes it to DrawNodes
        /// as a marker meaning "draw from topNode" rather than from a given node.
        /// </summary>
        internal NCGTreeNode root;
        private bool m_bmultiSelected=false;
        /// <summary>
        /// Any assignment, true or false, reserves 30 pixels; node rectangles, VisibleCount,
        /// GetNodeAt and both bars' heights all use this reserve.
        /// </summary>
        public bool EnableTitleBar { set { this.m_allowTitleBar = value; this._clientReservedTitle = 30; } }
        /// <summary>
        /// Stores the text and repaints; InsertingMode also writes m_titleText directly, without a
        /// repaint.
        /// </summary>
        public string Title { set { this.m_titleText = value; Invalidate();} }
        internal string m_titleText;
        /// <summary>
        /// Pixels above the rows kept for the title band; CustomizedDrawBar also uses it as the
        /// height of both the title and the secondary band.
        /// </summary>
        private int _clientReservedTitle = 0;

        /// <summary>
        /// Selection kept by this control in place of the base selection. The last element is the
        /// current node returned by SelectedNode, and in multiple mode the list is a run extended
        /// or shrunk from that last element, in the order picked.
        /// </summary>
        private List<TreeNode> m_selectedNodes = new List<TreeNode>();
        /// <summary>
        /// Nodes last taken by TransfertoCopiedBuffer; they are drawn with a red ball, and when the
        /// cut flag is set they are italic, grayed during insertion and skipped by clicks and keys.
        /// </summary>
        private List<TreeNode> m_copiedBufferNodes = new List<TreeNode>();
        /// <summary>
        /// Nodes drawn with a dark red line through their text by DrawIllegalLine.
        /// </summary>
        private List<TreeNode> m_illegalNodes = new List<TreeNode>();
        private bool m_bInsertingMode = false;

        /// <summary>
        /// Marks the copied buffer as cut, which changes its drawing and makes it unselectable
        /// during insertion; only setting true triggers a repaint.
        /// </summary>
        public bool CutSelectedNodes 
        {
            set
            {
                this.m_setSelectedNodesCut = value;
                if (m_setSelectedNodesCut)
                {
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Turns the view into a display of buffered nodes: OnMouseDown ignores clicks and every
        /// ball is drawn red. The multiple and insertion flags are cleared on the fields directly,
        /// so the InsertingMode and MultipleSelected setters and their title updates do not run.
        /// </summary>
        public bool WorkAsPasteBuffer { set
            {
                this.m_WorkAsPasteBuffer = value;
                if (m_WorkAsPasteBuffer)
                {
                    m_bmultiSelected = false;
                    m_bInsertingMode = false;
                }
            }
        }
        /// <summary>
        /// Entering insertion clears the selection so the next click or key picks the insert point,
        /// and shows the insertion title. Leaving only rewrites m_titleText for the current
        /// selection mode, without a repaint.
        /// </summary>
        public bool InsertingMode
        {
            get { return m_bInsertingMode; }
            set 
            {
                m_bInsertingMode = value;
                if (m_bInsertingMode)
                {
                    if (m_selectedNodes.Count > 0)
                    {
                        m_selectedNodes.Clear();
                    }
                    this.Title = GlobalResource.StringRes.MSG_INSERT_SELECT;
                }
                else
                {
                    this.m_titleText = m_bmultiSelected ? GlobalResource.StringRes.MSG_EDT_PRG_MULTIPLE_SEL : GlobalResource.StringRes.PCD_SINGLE_SELECT_MODE;                    
                }
            }
        }
        /// <summary>
        /// Both branches end insertion before storing the value; turning multiple selection off
        /// outside insertion also empties the copied buffer. m_bmultiSelected is assigned last, so
        /// the title text chosen when insertion ends follows the mode in force before this call.
        /// </summary>
        public bool MultipleSelected 
        { 
            get { return m_bmultiSelected; }
            set 
            {
                if (value)
                {
                    if (m_bInsertingMode) InsertingMode = false;
                }
                else
                {
                    if (!m_bInsertingMode)
                    {
                        m_copiedBufferNodes.Clear();
                    }
                    if (m_bInsertingMode) InsertingMode = false;
                }
                this.m_bmultiSelected = value;  
            }            
        }
        
        /// <summary>
        /// The setter copies the elements into the existing list, so a list returned earlier by the
        /// getter stays the live selection; null is ignored.
        /// </summary>
        public List<TreeNode> SelectedNodes { 
            get { return m_selectedNodes; } 
            set{
                if(value == null) return;
                m_selectedNodes.Clear();
                foreach(TreeNode treenode in value)
                    m_selectedNodes.Add(treenode);
            }
        }
        /// <summary>
        /// Returns the live buffer list, not a copy.
        /// </summary>
        public List<TreeNode> CopiedNodes { get { return m_copiedBufferNodes; } }
        /// <summary>
        /// The getter returns the last pick or null when nothing is selected. In single or
        /// insertion mode the setter replaces the selection; in multiple mode it appends, so the
        /// new node becomes current. Null throws.
        /// </summary>
        public TreeNode SelectedNode 
        { 
            get 
            {
                TreeNode result = null;
                if (m_selectedNodes.Count > 0)
                {
                    result = m_selectedNodes[m_selectedNodes.Count - 1];
                }
                return result; 
            }
            set
            {
                if (value == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                if (!m_bmultiSelected || m_bInsertingMode) m_selectedNodes.Clear();
                m_selectedNodes.Add(value); 
            }
        }
        /// <summary>
        /// Replaces the contents of m_illegalNodes with the given nodes; null throws, and no
        /// repaint is requested here.
        /// </summary>
        public List<TreeNode> IllegalNodes
        {
            set
            {
                if (value == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                m_illegalNodes.Clear();
                foreach(TreeNode node in value)
                    m_illegalNodes.Add(node);
            }
        }
        
        internal bool m_WorkAsPasteBuffer = false;
        internal bool m_setSelectedNodesCut = false;

        internal bool m_allowTitleBar = false;
        /// <summary>
        /// Any assignment reserves 30 pixels at the top for the secondary band, which DrawNodes
        /// paints at y 0 above the title band.
        /// </summary>
        public bool ShowSubSpindleBar { set { this.m_showSubSpindleBar = value; this._clientReservedSub = 30; } }
        internal bool m_showSubSpindleBar = false;
        private int _clientReservedSub = 0;

        /// <summary>
        /// Public delegate field called after each click that passes OnMouseDown's checks and after
        /// every ProcessKey call, with the node in question; from ProcessKey it can be null.
        /// </summary>
        public PCDTreeView.TreeViewEventHandler SelectedIndexChanged = null;
		/// <summary>
		/// Scrollable is turned off so the base control shows no scroll bars of its own; DrawNodes
		/// adds its own. UserPaint routes all drawing through OnPaint and double buffering lets
		/// DrawNodes repaint the whole surface without flicker.
		/// </summary>
		public PCDTreeView()
		{
			root = new NCGTreeNode(this.ToString());
			
			this.Scrollable = false;

            this.SetStyle(
                     ControlStyles.UserPaint |
                     ControlStyles.StandardClick |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
		}

        /// <summary>
        /// Clicks are ignored in paste-buffer mode, outside any row, and in insertion mode on rows
        /// that are invalid, disallow insertion, or are cut buffer nodes. Single and insertion
        /// modes replace the selection; multiple mode extends, shrinks or restarts the run.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
		{
            if (m_WorkAsPasteBuffer) return;
            MouseEventArgs mea = e;
            NCGTreeNode clickedNode = GetNodeAt(mea.Location) as NCGTreeNode;
            // True means the click is ignored; the null test comes first so the later member calls
            // only run for a real row.
            bool treatClickAt =   (clickedNode == null) ||
                             (m_bInsertingMode && (!clickedNode.isInsertAllow() || !clickedNode.Valid)) ||
                             (m_bInsertingMode && IsNodeInCopiedBuffer(clickedNode) && m_setSelectedNodesCut);
            
            if (treatClickAt) return;
            // In multiple mode the selection is left for the block below, which decides between
            // extending and restarting the run.
            if(!m_bmultiSelected || m_bInsertingMode) SelectedNode = clickedNode;

            // In multiple mode SelectedNode is still the previous last pick here, so a click on a
            // different node repaints.
            if (SelectedNode != null && !SelectedNode.Equals(clickedNode))
            {
                this.Invalidate();
            }

            // NextNode and PrevNode are siblings, not visible rows, so a run can only grow along
            // one sibling list. Example: with [A] selected, clicking sibling B gives [A,B];
            // clicking A again (B.PrevNode, already selected) removes B, leaving [A].
            if (clickedNode.isInsertAllow() && this.m_bmultiSelected && !m_bInsertingMode)
            {
                if (m_selectedNodes!=null && m_selectedNodes.Count > 0) 
                {
                    int index = m_selectedNodes.Count;
                    TreeNode lastSelect = m_selectedNodes[index - 1];
                    if (clickedNode.Equals(lastSelect.NextNode))
                    {
                        if (IsNodeSelected(clickedNode))
                        {
                            m_selectedNodes.Remove(lastSelect);
                        }
                        else
                        {
                            if (clickedNode == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                            m_selectedNodes.Add(clickedNode);
                            InvalidateNode(clickedNode);
                        }
                    }
                    else if (clickedNode.Equals(lastSelect.PrevNode))
                    {
                        if (IsNodeSelected(clickedNode))
                        {
                            m_selectedNodes.Remove(lastSelect);
                        }
                        else
                        {
                            if (clickedNode == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                            m_selectedNodes.Add(clickedNode);
                            InvalidateNode(clickedNode);
                        }
                    }
                    else
                    {
                        // A click on a node not next to the last pick starts a new run holding
                        // only that node.
                        m_selectedNodes.Clear();
                        if (clickedNode == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                        m_selectedNodes.Add(clickedNode);
                        this.Invalidate();
                    }
                }
                else
                {
                    if (clickedNode == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                    m_selectedNodes.Add(clickedNode);
                    this.Invalidate();
                }
            }
            else
            {
                // Rows that disallow insertion, and clicks in single or insertion mode, only
                // repaint.
                this.Invalidate();
            }

            if (SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(clickedNode);
            }
		}

		/// <summary>
		/// Only bare Up and Down reach ProcessKey; base.OnKeyDown is not called, so the base
		/// TreeView key handling does not run here.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
            switch (e.KeyCode)
            {
                case Keys.Down:
                    ProcessKey(Keys.Down);
                    break;
                case Keys.Up:
                    ProcessKey(Keys.Up);
                    break;
            }
        }

        /// <summary>
        /// keyData may carry modifier bits; with Alt held no movement happens but the event is
        /// still raised and the view repainted. LocateRandomNode first makes sure a current node
        /// exists.
        /// </summary>
        public void ProcessKey(Keys keyData)
        {
            if ((Keys.Alt & keyData) == 0)
            {
                Keys keys = keyData & Keys.KeyCode;
                bool shiftPressed = (keyData & Keys.Shift) != 0;
                bool controlPressed = (keyData & Keys.Control) != 0;

                this.LocateRandomNode();
                switch (keys)
                {
                    case Keys.Up:
                        // Multiple mode moves the end of the run. Example: [C], Up with valid B
                        // above gives [C,B], Up again [C,B,A]; Down then finds B below A already
                        // selected and removes A, leaving [C,B].
                        if (m_bmultiSelected && !m_bInsertingMode)
                        {
                            int index = m_selectedNodes.Count;
                            if (index > 0)
                            {
                                TreeNode lastSelect = m_selectedNodes[index-1];
                                NCGTreeNode PrevVisiNode = lastSelect.PrevVisibleNode as NCGTreeNode;
                                if (PrevVisiNode!= null && IsNodeSelected(PrevVisiNode))
                                {
                                    RemoveSelectedNode(lastSelect);
                                    MoveVScrollBar(lastSelect);
                                }
                                else 
                                {
                                    if (PrevVisiNode != null && PrevVisiNode.Valid && !m_bInsertingMode) 
                                    {
                                        if (lastSelect == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                                        m_selectedNodes.Add(PrevVisiNode);
                                        MoveVScrollBar(PrevVisiNode);
                                    }
                                 }
                            }
                        }
                        else
                        {
                            // In insertion mode the move skips invalid rows and, when the cut flag
                            // is set, buffered rows; if none remains in that direction, the
                            // selection stays put.
                            if (m_bInsertingMode)
                            {
                                if (SelectedNode != null)
                                {
                                    NCGTreeNode prevNode = SelectedNode.PrevVisibleNode as NCGTreeNode;
                                    while (prevNode != null)
                                    {
                                        if (m_setSelectedNodesCut && IsNodeInCopiedBuffer(prevNode)) prevNode = prevNode.PrevVisibleNode as NCGTreeNode;
                                        else if(prevNode.Valid) 
                                        {
                                            break;                                            
                                        }
                                        else
                                            prevNode = prevNode.PrevVisibleNode as NCGTreeNode;
                                    }
                                    if (prevNode != null)
                                    {
                                        SelectedNode = prevNode;
                                        MoveVScrollBar(prevNode);
                                    }
                                }
                            }
                            else
                            {
                                // In single mode the move only goes to the adjacent visible row,
                                // and only if it is valid; an invalid neighbour blocks movement.
                                if (SelectedNode != null)
                                {
                                    NCGTreeNode prevNode = SelectedNode.PrevVisibleNode as NCGTreeNode;
                                    if (prevNode != null && prevNode.Valid)
                                    {
                                        SelectedNode = prevNode;
                                        MoveVScrollBar(prevNode);
                                    }
                                }
                            }
                        }
                        break;
                    case Keys.Down:
                        if (m_bmultiSelected && !m_bInsertingMode )
                        {
                            int index = m_selectedNodes.Count;
                            if (index > 0)
                            {
                                TreeNode lastSelect = m_selectedNodes[index-1];
                                NCGTreeNode NextVisiNode = lastSelect.NextVisibleNode as NCGTreeNode;
                                if (NextVisiNode != null && IsNodeSelected(NextVisiNode))
                                {
                                    RemoveSelectedNode(lastSelect);
                                    MoveVScrollBar(lastSelect);
                                }
                                else 
                                {
                                    if (NextVisiNode != null && NextVisiNode.Valid && !m_bInsertingMode) 
                                    {
                                        if (lastSelect == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                                        m_selectedNodes.Add(NextVisiNode);
                                        MoveVScrollBar(NextVisiNode);
                                    }
                                }
                            }
                        }
                        else 
                        {
                            if (m_bInsertingMode)
                            {
                                if (SelectedNode != null)
                                {
                                    NCGTreeNode nextNode = SelectedNode.NextVisibleNode as NCGTreeNode;
                                    while (nextNode != null)
                                    {
                                        if (m_setSelectedNodesCut && IsNodeInCopiedBuffer(nextNode)) nextNode = nextNode.NextVisibleNode as NCGTreeNode;
                                        else if(nextNode.Valid) 
                                        {
                                            break;                                            
                                        }
                                        else 
                                            nextNode = nextNode.NextVisibleNode as NCGTreeNode;
                                    }
                                    if (nextNode != null)
                                    {
                                        SelectedNode = nextNode;
                                        MoveVScrollBar(nextNode);
                                    }                                    
                                }
                            }
                            else
                            {
                                if (SelectedNode != null)
                                {
                                    NCGTreeNode nextNode = SelectedNode.NextVisibleNode as NCGTreeNode;
                                    if (nextNode != null && nextNode.Valid)
                                    {
                                        SelectedNode = nextNode;
                                        MoveVScrollBar(nextNode);
                                    }
                                }
                            }
                        }
                        break;
                 }
            }

            // Raised even when no key moved the selection, with the current node or null.
            if(SelectedIndexChanged != null)
            {
                NCGTreeNode selectednode = SelectedNode as NCGTreeNode;
                SelectedIndexChanged(selectednode);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Counts rows from topNode to the given node, then repaints from that row's top to the
        /// bottom of the control. Example: ItemHeight 20, node three rows below topNode: from 60,
        /// so y 59 downward is invalidated. A node above topNode leaves the count at -1, which
        /// covers the whole client area.
        /// </summary>
        internal void InvalidateNode(TreeNode node)
		{
			if (this.Nodes == null)
				return;

			int    nodeFromTop = -1;
			NodeEnumerator e = new NodeEnumerator(this.Nodes);

			// calculate the number of nodes from the top
			while(e.MoveNext())
			{
				if (e.currentNode == this.topNode)
					nodeFromTop = 0;

				if (e.currentNode == node)
					break;

				if (nodeFromTop >= 0)
					nodeFromTop++;
			}
			int from = nodeFromTop*this.ItemHeight;
			this.Invalidate(new Rectangle(0, from-1, this.ClientRectangle.Width, this.ClientRectangle.Height - from + 1));
		}     

		/// <summary>
		/// Paints the full view each time: DrawNodes with the root marker draws every row from
		/// topNode down.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			this.DrawNodes(pe.Graphics, this.root);
		}
        
        /// <summary>
        /// check if the indicate node is already selected
        /// </summary>
        /// <param name="node">node to check</param>
        /// <returns>true if the node is in the selected list, false otherwise</returns>
        private bool IsNodeSelected(TreeNode node)
        {
            // Linear search with Equals; node must not be null when the list has elements.
            bool result = false;
            if (m_selectedNodes != null && m_selectedNodes.Count > 0)
            {
                foreach (TreeNode select in m_selectedNodes)
                {
                    if (node.Equals(select))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same linear search as IsNodeSelected, over the copied buffer.
        /// </summary>
        private bool IsNodeInCopiedBuffer(TreeNode node)
        {
            bool result = false;
            if (m_copiedBufferNodes != null && m_copiedBufferNodes.Count > 0)
            {
                foreach (TreeNode selected in m_copiedBufferNodes)
                {
                    if (node.Equals(selected))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same search over any list; DrawNCGNode uses it for m_illegalNodes.
        /// </summary>
        private bool IsElemInCollection(TreeNode elem, List<TreeNode> collection)
        {
            bool result = false;
            foreach (TreeNode _elem in collection)
            {
                if (elem.Equals(_elem))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Removes only the first matching entry.
        /// </summary>
        private void RemoveSelectedNode(TreeNode node)
        {
            if (m_selectedNodes.Count > 0 && IsNodeSelected(node))
            {
                m_selectedNodes.Remove(node);
            }
        }

		/// <summary>
		/// Draws the secondary band at y 0 and the title band below it first, then decides on the
		/// vertical bar. It walks every expanded row: rows before topNode are only counted, and
		/// from topNode on each row is measured for horizontal overflow and drawn while height
		/// remains. Finally it sizes or removes both bars.
		/// </summary>
		protected void DrawNodes(Graphics g, NCGTreeNode startNode)
		{
            if (m_showSubSpindleBar)
            {
                DrawSubSpindleBar(g, 0);
            }

            if(m_allowTitleBar )
                DrawTitle(g, _clientReservedSub);
            
            Rectangle rec = this.ClientRectangle;
			// Height left for rows; each drawn row takes ItemHeight from it, and a new horizontal
			// bar takes its height.
			int viewableHeight = rec.Height -_clientReservedTitle - _clientReservedSub;
			int viewableWidth = rec.Width - _xOffset;
			bool needsHScrollBar = false;
			bool needsVScrollBar = GetNeedVScrollBar();
			bool createdVScrollBar = false;
			bool createdHScrollBar = false;

			// check to see if we need a vscroll bar
			if (needsVScrollBar)
			{
				if (this.vScrollBar == null)
				{
					this.vScrollBar = new VScrollBar();  
					createdVScrollBar = true;
				}
				// Rows lose the bar's width, and the bar's strip is excluded from the clip so row
				// painting does not cover the child control.
				viewableWidth -= this.vScrollBar.Width;

				// clip the area where the control is to be displayed
				Rectangle vclipRect = new Rectangle(viewableWidth + _xOffset, 0, this.vScrollBar.Width,  rec.Height);
				g.ExcludeClip(vclipRect);
			}
			else
			{
                // When all rows fit but the view is still scrolled, topNode is cleared and the
                // paint ends here; the requested repaint then draws from the first root.
                if (this.Nodes.Count > 0 && topNode!=null && !this.topNode.Equals(this.Nodes[0]))
				{
					this.topNode = null;
					this.Invalidate();
					return;
				}

				// remove the scroll bar if we have one
				if (this.vScrollBar != null)
				{
					this.Controls.Remove(vScrollBar);
					this.vScrollBar.Dispose();
					this.vScrollBar = null;
				}
			}

			bool foundTop = false;
			int  nodeFromTop = -1;
			int nodeCount = 0;
			// Holds the row index at which topNode was found; SetupVScrollBar writes it back as
			// the bar's value so the bar matches the drawn view.
			int selectedNodePosition = 0;
			int maxWidth = 0;
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);

			// First paint, or paint after a reset: start at the first root.
			if (this.topNode == null && this.Nodes.Count > 0)
			{
				this.topNode = this.Nodes[0];
			}

			Rectangle r = Rectangle.Empty;
			NodeEnumerator e = new NodeEnumerator(this.Nodes);
			Pen TextPen = new Pen(System.Drawing.SystemColors.ControlLight);
			TextPen.DashStyle= System.Drawing.Drawing2D.DashStyle.Dot;

			while(e.MoveNext())
			{
				if (!foundTop)
				{
					// start drawing from this node
					if (e.currentNode == this.topNode)
					{
						nodeFromTop = 0;
						selectedNodePosition = nodeCount;
					}
					// Clears the background once, from the first drawn row down, so leftover
					// pixels from earlier rows below the last row disappear.
					if (nodeFromTop >= 0 && (e.currentNode == startNode || startNode == root))
					{
                        int y = this.ItemHeight * nodeFromTop + _clientReservedTitle + _clientReservedSub;

						using(SolidBrush b = new System.Drawing.SolidBrush(this.BackColor))
						{
							g.FillRectangle(b,0, y, this.ClientSize.Width, this.ClientSize.Height - y);                           
							b.Dispose();
						}
						foundTop = true;
					}
				}
				
				// Each row from topNode is measured while height remains. The first row whose
				// right edge passes the viewable width creates the horizontal bar. Example: width
				// 300 and a row ending at 340 bring in the bar, whose height comes off
				// viewableHeight and whose strip is clipped.
				if (nodeFromTop >= 0 && viewableHeight > 0)
				{
					r = GetNodeBounds(g, (e.currentNode as NCGTreeNode), nodeFromTop);
					
					if (r.Right > viewableWidth && !needsHScrollBar)
					{
						needsHScrollBar = true;
						if (this.hScrollBar == null)
						{
							this.hScrollBar = new HScrollBar();
							createdHScrollBar = true;
						}
						viewableHeight -= this.hScrollBar.Height;

						// clip the area where the control is to be displayed
						Rectangle hclipRect = new Rectangle(0, rec.Height - this.hScrollBar.Height, rec.Width, this.hScrollBar.Height);
					    g.ExcludeClip(hclipRect);
					}

					// maxWidth covers only rows measured in this paint, so the horizontal range
					// follows the rows on screen, not the whole tree.
					if (r.Right > maxWidth)
						maxWidth = r.Right;
				}

				// A row is drawn while any height remains, so a partly visible last row is drawn
				// too. Example: 100 pixels and ItemHeight 20 draw 5 rows; 110 pixels draw 6.
				if (foundTop && viewableHeight > 0)
				{
					if (viewableHeight > 0)
					{
						NCGTreeNode currNode = (e.currentNode as NCGTreeNode);
						DrawNCGNode(g, currNode, nodeFromTop);
					}

					viewableHeight -= this.ItemHeight;
				}

				if (nodeFromTop >= 0)
					nodeFromTop++;

				// nodeCount ends as the number of rows in the expanded tree, which sets the
				// vertical bar's maximum.
				nodeCount++;
			}
			TextPen.Dispose();

            if (needsVScrollBar)
			{
				SetupVScrollBar(nodeCount, needsHScrollBar, createdVScrollBar, selectedNodePosition);
			}
			if (needsHScrollBar)
			{
				SetupHScrollBar(needsVScrollBar, maxWidth, createdHScrollBar, g);
			}
			else if (this.hScrollBar != null)
			{
				if (_xOffset != 0)
				{
					_xOffset = 0;
					this.Invalidate();
				}

				this.Controls.Remove(this.hScrollBar);
				this.hScrollBar.Dispose();
				this.hScrollBar = null;
			}
		}
        
     	/// <summary>
     	/// Shifts drawing left by _xOffset for this row and shifts back at the end. Layers are
     	/// painted in order: gray background, connector and ball, image, text, strike line,
     	/// insertion arrow.
     	/// </summary>
     	private void DrawNCGNode(Graphics g, NCGTreeNode ncgNode, int nodeFromTop)
		{
            g.TranslateTransform(-_xOffset, 0);
            // && binds tighter than ||, so a row is grayed when it is neither valid nor
            // insert-allowed, or when it is a cut buffer node during insertion.
            if (!(ncgNode.Valid || ncgNode.isInsertAllow()) || m_bInsertingMode && IsNodeInCopiedBuffer(ncgNode) && this.m_setSelectedNodesCut)
            {
				// gray out the node
				DisableNode(g, ncgNode, nodeFromTop);                
            }
			DrawDotLine(g,ncgNode,nodeFromTop);
			DrawImage(g, ncgNode, nodeFromTop);
			DrawText(g, ncgNode, nodeFromTop);
			if (IsElemInCollection(ncgNode,m_illegalNodes))
			{
                DrawIllegalLine(g, ncgNode, nodeFromTop);
			}
			if (m_bInsertingMode)
			{
				// The arrow only marks the current node during insertion, and only if it accepts
				// insertion.
				if (SelectedNode != null && SelectedNode.Equals(ncgNode) && ncgNode.isInsertAllow())
				{
					DrawInsertArrow(g, ncgNode, nodeFromTop);
				}
			}
			g.TranslateTransform(_xOffset, 0);
		}	
		
		/// <summary>
		/// Fills a strip 20 pixels wide, 2 pixels in from the row's left edge and as tall as the
		/// row, with the node's CylinderColor.
		/// </summary>
		private void FillCylinder(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle imageRect = GetNodeRectangle(g, node, nodeFromTop);
			Rectangle cylinderRect = new Rectangle(imageRect.X + 2, imageRect.Y, 20,imageRect.Height);
			using(SolidBrush b = new SolidBrush(node.CylinderColor))
			{
				g.FillRectangle(b,cylinderRect);
				b.Dispose();
			}
		}

		/// <summary>
		/// Covers the node rectangle from x 0 to the end of the text, so the indent, connector,
		/// image and text area all get the gray background.
		/// </summary>
		private void DisableNode(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle imageRect = GetNodeRectangle(g, node, nodeFromTop);
			g.FillRectangle(System.Drawing.SystemBrushes.InactiveBorder, imageRect);			
		}

		/// <summary>
		/// Draws a solid dark red line across the middle of the row, starting at the text and
		/// running for the node rectangle's full width.
		/// </summary>
		private void DrawIllegalLine(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle nodeRect = GetNodeRectangle(g,node, nodeFromTop);
			Point txtPt = GetTextPoint(g, node, nodeFromTop);
			int x = txtPt.X;
			int y = nodeRect.Y;
			System.Drawing.Pen Pen = new System.Drawing.Pen(Color.DarkRed);
			Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			g.DrawLine(Pen,x,y+nodeRect.Height/2,x+nodeRect.Width,y+nodeRect.Height/2);
			Pen.Dispose();
		}
		
		/// <summary>
		/// ImageList must be assigned: the node picks its image from it and the rectangle uses its
		/// ImageSize. The image is drawn at its own size from the rectangle's corner.
		/// </summary>
		private void DrawImage(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle imageRect = GetImageRectangle(g, node, nodeFromTop);
			System.Drawing.Image image = node.GetNodeImage(this.ImageList);
			g.DrawImage(image, imageRect.X, imageRect.Y);
		}

		/// <summary>
		/// The brush depends on selection and state: selected rows use caption text colors,
		/// unselected rows that are neither valid nor insert-allowed use gray, others use the style
		/// color. Cut buffer nodes are italic. In single mode only SelectedNode gets the highlight
		/// band; in multiple mode every listed node does.
		/// </summary>
		private void DrawText(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Point txtPt = GetTextPoint(g, node, nodeFromTop);
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			//ForeColor
            System.Drawing.Brush textBrush = new SolidBrush(NCStyle.Instance().ProgramTreeForeColor);
			if(IsNodeSelected(node))
			{
                if (!node.Valid && !node.isInsertAllow())
                {
                    textBrush = System.Drawing.SystemBrushes.InactiveCaptionText; 
                }
                else
				{
					textBrush = System.Drawing.SystemBrushes.ActiveCaptionText;
				}
			}
			else
			{
				if (!node.Valid && !node.isInsertAllow())
				{
					textBrush = SystemBrushes.GrayText; 
				}
			}
			
			Font nodefont = this.Font;
			if (this.m_setSelectedNodesCut && IsNodeInCopiedBuffer(node))
			{
				nodefont = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Italic);
			}

			if (!this.m_bmultiSelected)
			{
				if(this.SelectedNode!=null && this.SelectedNode.Equals(node))
				{
					g.FillRectangle(System.Drawing.SystemBrushes.Highlight, GetTextRectangle(g, node, nodeFromTop));
					g.DrawString(node.Text, nodefont, textBrush, txtPt, sf);
				}
				else
				{
					g.DrawString(node.Text, nodefont, textBrush, txtPt, sf);
				}
			}
			else
			{
				if (IsNodeSelected(node))
				{
					g.FillRectangle(System.Drawing.SystemBrushes.Highlight, GetTextRectangle(g, node, nodeFromTop));
					g.DrawString(node.Text, nodefont, textBrush, txtPt, sf);
				}
				else
				{
					g.DrawString(node.Text, nodefont, textBrush, txtPt, sf);
				}
			}
		}

        /// <summary>
        /// The connector column sits at Level*Indent + Indent/2 + 2, or Indent/2 + 2 at root level;
        /// with Indent 19 that is 11 for roots and 30 for level 1. It draws the upper half line, a
        /// full-height root-column line, the ball, the lower half line and a horizontal stub to the
        /// image.
        /// </summary>
        private void DrawDotLine(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle nodeRect = GetNodeRectangle(g, node, nodeFromTop);
            int x = node.Level > 0 ? node.Level * this.Indent + Indent / 2 + _xPadding : Indent / 2 + _xPadding;
			int y = nodeRect.Y;
			
			System.Drawing.Pen Pen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlText);
			Pen.DashStyle= System.Drawing.Drawing2D.DashStyle.Dash;

            // Level-0 nodes get an upper half line except the first root, so the tree starts at
            // its first ball; paste-buffer mode draws it for every row. IndexOf is -1 for child
            // nodes, which the Level test covers.
            if (this.Nodes.IndexOf(node) > 0 || m_WorkAsPasteBuffer || node.Level > 0)
			{
                //the top portion up 
                g.DrawLine(Pen, x, y, x, y + nodeRect.Height /2 );

                // For a child row whose command has NextMoveRotaryAxes set, a full-height line in
                // the root column continues the root connector past it.
                if (node.Level > 0 && node.NCCommand.NextMoveRotaryAxes!= null)
                    g.DrawLine(Pen, Indent / 2 + _xPadding, y, Indent / 2 + _xPadding, y + nodeRect.Height);
			}            
			
			//draw a small ball to indicate if the NCGTreeNode is selected or not or if it is in the buffer
			System.Drawing.SolidBrush Br=new System.Drawing.SolidBrush(System.Drawing.Color.Green);
			// Ball colors in order of precedence: gray for invalid, red for buffered, yellow for
			// selected, green otherwise; paste-buffer mode makes every ball red.
			if(!node.Valid)
			{
				Br.Color = System.Drawing.Color.Gray;
			}
            else if (m_setSelectedNodesCut && IsNodeInCopiedBuffer(node) || IsNodeInCopiedBuffer(node))
            {
                Br.Color = System.Drawing.Color.Red;
            }
            else if(IsNodeSelected(node) && (!m_setSelectedNodesCut || !IsNodeInCopiedBuffer(node)))
			{
				Br.Color = System.Drawing.Color.Yellow;
			}
            
            if (m_WorkAsPasteBuffer) Br.Color = System.Drawing.Color.Red;

			g.FillEllipse(Br, x-5, y+nodeRect.Height/2-5, 10, 10);

            // The lower half line links to the row below: for a root when its command has
            // NextMoveRotaryAxes, for a child when its command has NextCommand.
            if (node.Level == 0 && node.NCCommand.NextMoveRotaryAxes != null || 
                node.Level > 0 && node.NCCommand.NextCommand != null)
                g.DrawLine(Pen, x, y + nodeRect.Height/2, x, y + nodeRect.Height);
             
			g.DrawLine(Pen, x, y+nodeRect.Height / 2, x+Indent/2, y+nodeRect.Height/2);
			
			Br.Dispose();
			Pen.Dispose();
		}

        /// <summary>
        /// Draws a red arrow 40 pixels long, its head at the left end, 5 pixels above the row's
        /// bottom. It starts where the text ends unless that is too close to the right edge.
        /// Example: width 300, bar 17: limit 242, so a row ending at 200 starts there and one
        /// ending at 260 starts at 242. Antialiasing stays on for the rest of the paint.
        /// </summary>
        private void DrawInsertArrow(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle rect = GetNodeRectangle(g,node, nodeFromTop);
			// ScrollBar should be taken into account for getting the endPoint.x
			int WidthAvailable = this.Width;
			int vScrollBarWidth = 0;
			if (this.vScrollBar!=null)
			{
				vScrollBarWidth = vScrollBar.Width;
			}

			int beginX,beginY;
			if (rect.X + rect.Width < WidthAvailable - 40 - 1 - vScrollBarWidth)
				beginX = rect.X + rect.Width;
			else beginX = rect.X + (WidthAvailable - 40 - 1 - vScrollBarWidth);
			beginY = rect.Y + rect.Height - 5;
			
			int endX,endY;
			endX = beginX + 40;
			endY = beginY;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			Pen Pen = new Pen(Color.Red, 5f);
			Pen.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			Pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			g.DrawLine(Pen,beginX,beginY,endX,endY);
			Pen.Dispose();
			
		}

		/// <summary>
		/// Draws the title band at y _clientReservedSub, directly below the secondary band when
		/// that band is reserved, with a lavender background.
		/// </summary>
		private void DrawTitle(Graphics g, int nodeFromTop)
		{
            System.Drawing.Brush bktitle = new System.Drawing.SolidBrush(Color.Lavender);
            CustomizedDrawBar(g, _clientReservedSub,bktitle, SystemBrushes.HotTrack, m_titleText);
            bktitle.Dispose();
		}

        /// <summary>
        /// The band text depends on the OEM setting; its colors come from NCStyle and it is drawn
        /// at y 0.
        /// </summary>
        private void DrawSubSpindleBar(Graphics g, int nodeFromTop) 
        {
            string subsp = Utilities.NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.VoutVoutier?
                           GlobalResource.StringRes.PCD_SECOND_SPINDLE_ACTIVE:
                           GlobalResource.StringRes.PCD_SUB_SPINDLE_TITLE;

            System.Drawing.Brush bksub = new System.Drawing.SolidBrush(NCStyle.Instance().ProgramSubBackColor);
            System.Drawing.Brush textsub = new System.Drawing.SolidBrush(NCStyle.Instance().FontColor);
            CustomizedDrawBar(g, 0, bksub, textsub, subsp);
            bksub.Dispose();
            textsub.Dispose();
        }

        /// <summary>
        /// Fills a band as wide as the control and _clientReservedTitle tall from startHeight, then
        /// centers the text in it. Example: width 200, text 80 by 14, band 30: text at x 60, y
        /// startHeight+8.
        /// </summary>
        private void CustomizedDrawBar(Graphics g, int startHeight, System.Drawing.Brush backBrush, System.Drawing.Brush textBrush, string drawText)
        {            
            Rectangle topRec = new Rectangle(0, startHeight, this.Width, _clientReservedTitle);            
            g.FillRectangle(backBrush, topRec);            
            System.Drawing.SizeF sizeText = g.MeasureString(drawText, this.Font);
            Rectangle recText = new Rectangle((this.Width - (int)sizeText.Width) / 2, ((_clientReservedTitle - (int)sizeText.Height) / 2) + startHeight , (int)sizeText.Width + 10, (int)sizeText.Height);
            g.DrawString(drawText, this.Font, textBrush, recText);
        }

		/// <summary>
		/// x is just past the image plus _txtPad; y centers the measured text height in ItemHeight.
		/// Example: row y 70, ItemHeight 20, text 14 high: y 73.
		/// </summary>
		private Point GetTextPoint(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle image=GetImageRectangle(g, node, nodeFromTop);
			Rectangle rect=GetNodeRectangle(g, node, nodeFromTop);

            int txtHeight = (int)g.MeasureString(node.Text, this.Font).Height;
            int y = rect.Y + (this.ItemHeight - txtHeight) / 2;

            return new Point(image.X + image.Width + PCDTreeView._txtPad, y);
		}

		/// <summary>
		/// Runs from the text start to the node rectangle's right end, which is where the highlight
		/// band is drawn.
		/// </summary>
		private Rectangle GetTextRectangle(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle rect = GetNodeRectangle(g,node, nodeFromTop);
			Point txtPt = GetTextPoint(g, node, nodeFromTop);
			return new Rectangle(txtPt.X, rect.Y, rect.Width-txtPt.X,rect.Height);
		}

		/// <summary>
		/// Gives the row's right edge on screen. The text start carries no scroll shift, so
		/// _xOffset is subtracted. Example: text at 60, 300 wide, offset 30: right edge 330,
		/// compared with the viewable width in DrawNodes.
		/// </summary>
		private Rectangle GetNodeBounds(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle tr = GetTextRectangle(g, node, nodeFromTop);
			int txtWidth = (int) g.MeasureString(node.Text, this.Font).Width;

			return new Rectangle(0,tr.Y, tr.X + txtWidth - _xOffset, tr.Height);
		}


		/// <summary>
		/// The image sits after (Level+1) indents plus the pad and is centered vertically in the
		/// row. Example: Indent 19, level 1: x = 2*19+2 = 40.
		/// </summary>
		private Rectangle GetImageRectangle(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			Rectangle nodeRect=GetNodeRectangle(g,node, nodeFromTop);
            int y = nodeRect.Y + (nodeRect.Height - this.ImageList.ImageSize.Height) / 2;
            int x = (node.Level + 1) * this.Indent + PCDTreeView._imagePad;
			return new Rectangle(x, y, this.ImageList.ImageSize.Width, this.ImageList.ImageSize.Height);
		}

		/// <summary>
		/// y counts rows from topNode below both bands, and the width covers indent, image, both
		/// pads and the text. Example: ItemHeight 20, title reserve 30, third row on screen
		/// (nodeFromTop 2): y 70.
		/// </summary>
		private Rectangle GetNodeRectangle(Graphics g, NCGTreeNode node, int nodeFromTop)
		{
			int height = this.ItemHeight;
            int y = height * nodeFromTop + _clientReservedTitle + _clientReservedSub;
			
			int width = this.Indent * (node.Level+1);
			width += (this.ImageList.ImageSize.Width + PCDTreeView._imagePad + PCDTreeView._txtPad);

			int txtWidth=(int)g.MeasureString(node.Text, this.Font).Width;
			width += txtWidth;
			
			return new Rectangle(0,y, width, height);
		}
		
		/// <summary>
		/// Counts expanded rows and returns true once the count reaches VisibleCount, so a tree
		/// exactly filling the space also gets a bar. Example: VisibleCount 5 and 5 rows give true.
		/// When VisibleCount is 0 or less the count never hits 0, giving false.
		/// </summary>
		private bool GetNeedVScrollBar()
		{
			int viewableNodeCount = this.VisibleCount;
			NodeEnumerator e = new NodeEnumerator(this.Nodes);
			while(e.MoveNext())
			{
				if ((--viewableNodeCount) == 0)
				{
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Scrolls so the node's row becomes visible. It works only while the bar exists and is
		/// visible, and first refreshes topNode from the bar value. Setting Value raises
		/// ValueChanged, which updates topNode again. Example: VisibleCount 10, top row 0, node row
		/// 10: 10 ≥ 10, so the value becomes 10-10+2 = 2.
		/// </summary>
		private void MoveVScrollBar(TreeNode node)
		{
			if ((this.vScrollBar!= null)&&(this.vScrollBar.Visible) && (node!=null))
			{
				GetTopNode();
				int topNodeIndex = GetRowIndex(this.topNode);
				// Uses row indexes, counting expanded children, as the bar value does.
				int currentNodeIndex = GetRowIndex(node);
				int final = currentNodeIndex - topNodeIndex;

				if (final >= VisibleCount)
				{
					this.vScrollBar.Value = currentNodeIndex-VisibleCount+2;
				}
				else 
				{
					if ((currentNodeIndex - topNodeIndex) < 0)
					{	
						// For a row above the view, the bar moves back by the gap, or to 0 when
						// the result would be 10 rows or fewer. Example with VisibleCount 10:
						// value 20, top 20, node 15 gives 15; value 8, top 8, node 6 gives 0.
						int dif = this.vScrollBar.Value - (topNodeIndex - currentNodeIndex);
						if (dif>VisibleCount)
						{
							this.vScrollBar.Value = dif;
						}
						else
						{
							this.vScrollBar.Value = 0;
						}
					}
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Runs only when nothing is selected. Without topNode it calls Update so a pending paint
		/// can set it, and no node is picked on this call. Otherwise it picks the first valid row
		/// after topNode, not topNode itself, or failing that the first valid row from the first
		/// root.
		/// </summary>
		private void LocateRandomNode()
		{
			if (SelectedNode == null)
			{
				if (this.topNode==null)
				{
					this.Update();
				}
				else
				{
					//find next visible
					NCGTreeNode node = this.topNode.NextVisibleNode as NCGTreeNode;
					while (node!=null && !node.Valid)
					{
						node = node.NextVisibleNode as NCGTreeNode;
					}

					if (node !=null)
					{
						SelectedNode = node;
						MoveVScrollBar(node);
					}
					else
					{ //find first visible 
						if (this.Nodes.Count > 0)
						{
							node = this.Nodes[0] as NCGTreeNode;
							while (node!=null && !node.Valid)
							{
								node = node.NextVisibleNode as NCGTreeNode;
							}

							if (node != null)
							{
								SelectedNode = node; 
								MoveVScrollBar(node);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps the vertical bar's value, a row index, to its node in expanded order; the bar must
		/// exist. If the value is at or past the last row, topNode keeps its old value.
		/// </summary>
		private System.Windows.Forms.TreeNode GetTopNode()
		{
			int count=0;
			NodeEnumerator e = new NodeEnumerator(this.Nodes);
			while(e.MoveNext())
			{
				if (count == this.vScrollBar.Value)
				{
					this.topNode = e.currentNode;
					break;
				}
				count++;
			}
			return this.topNode;
		}
		
		/// <summary>
		/// Row position in expanded display order, or -1 when the node is absent or hidden under a
		/// collapsed parent.
		/// </summary>
		private int GetRowIndex(TreeNode node)
		{
			int index = 0;
			NodeEnumerator e = new NodeEnumerator(this.Nodes);
			while (e.MoveNext())
			{
				if (e.currentNode == node)
					return index;
				index++;
			}
			return -1;
		}

		public System.Windows.Forms.TreeNode TopNode { get { return topNode; } }
		
		/// <summary>
		/// Whole rows that fit below both bands and above a visible horizontal bar. Example: height
		/// 230, title 30, bar 17, ItemHeight 20: 183/20 = 9.
		/// </summary>
		public int VisibleCount
		{
			get
			{
                int h = this.ClientRectangle.Height - _clientReservedTitle - _clientReservedSub;

				if (this.hScrollBar != null && this.hScrollBar.Visible)
				{
					h-= this.hScrollBar.Height;
				}
				return h / this.ItemHeight;
			}
		}

		/// <summary>
		/// Same as VisibleCount but counts the band heights as row space.
		/// </summary>
		internal int VisibleCountActual
		{
			get
			{
                int h = this.ClientRectangle.Height;
				
				if (this.hScrollBar != null && this.hScrollBar.Visible)
				{
					h-= this.hScrollBar.Height;
				}
				return h / this.ItemHeight;
			}
		}

		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
            }
        }
        
        /// <summary>
        /// Forwards to the (x, y) overload in this class; OnMouseDown uses this one.
        /// </summary>
        public System.Windows.Forms.TreeNode GetNodeAt(System.Drawing.Point pt)
		{
			return this.GetNodeAt(pt.X, pt.Y);			
        }
        
        /// <summary>
        /// Hit test in rows of ItemHeight below the reserved bars. Every displayed row is
        /// checked, and offset shifts y by the rows scrolled above topNode. Example: ItemHeight 20,
        /// title bar 30, topNode at row 3, y 45: 45+60 &lt; 20*4+30, so the row at index 3 is returned.
        /// </summary>
        public System.Windows.Forms.TreeNode GetNodeAt(int x, int y)
        {
            int itemHeight = this.ItemHeight; // optimization

            // ndx is the 1-based row number whose bottom edge is tested. x plays no part, so a
            // point anywhere across a row's width hits it, and a point below the last row gives
            // null.
            int ndx = 1;
            int offset = 0;
            // offset turns the on-screen y into a y over the whole expanded list by adding the
            // rows scrolled above topNode.
            if (Nodes.Count > 0 && topNode != Nodes[0])
            {
                offset = ItemHeight * GetRowIndex(topNode);
            }

            // calculate visible node, taking the vertical scroll position into account,
            // ignoring the title bar and the sub-spindle bar if active.

            if (y <= _clientReservedTitle + _clientReservedSub) 
                return null;

            NodeEnumerator en = new NodeEnumerator(this.Nodes);
            while (en.MoveNext())
            {
                TreeNode node = en.currentNode;
                if (ndx > 0)
                {
                    if (y + offset < (itemHeight * ndx + _clientReservedTitle + _clientReservedSub))
                        return node;

                    ndx++;
                }
            }
            return null;
        }
                
        /// <summary>
        /// Replaces the buffer with the selection in multiple mode, or with SelectedNode otherwise;
        /// only the multiple path repaints. The foreach casts each entry to NCGTreeNode.
        /// </summary>
        public void TransfertoCopiedBuffer()
        {
            m_copiedBufferNodes.Clear();
            if (m_bmultiSelected)
            {
                if (m_selectedNodes != null)
                {
                    foreach (NCGTreeNode node in m_selectedNodes)
                    {
                        m_copiedBufferNodes.Add(node);
                    }
                    this.Invalidate();
                }
            }
            else m_copiedBufferNodes.Add(SelectedNode);
        }

        /// <summary>
        /// Empties the tree and drops the scroll state and both bars; the selection, the buffers
        /// and _xOffset are left as they are.
        /// </summary>
        public void Clear()
		{
            if (this.Nodes != null) this.Nodes.Clear();
			this.topNode = null;
			if (!(this.vScrollBar==null))
			{
				this.Controls.Remove(this.vScrollBar);
				this.vScrollBar.Dispose();
				this.vScrollBar = null;
			}
			if (!(this.hScrollBar==null))
			{
				this.Controls.Remove(this.hScrollBar);
				this.hScrollBar.Dispose();
				this.hScrollBar = null;
			}
        }

        /// <summary>
        /// Empties the selection without requesting a repaint.
        /// </summary>
        public void ClearHighlightSelectedNodes() 
        {
            this.m_selectedNodes.Clear(); 
        }

        /// <summary>
        /// In paste-buffer mode this empties the whole tree. Otherwise it ends insertion through
        /// the setter, which resets the title text, drops the cut flag, keeps only the first pick
        /// in multiple mode, empties the buffer and repaints.
        /// </summary>
        public void ClearSelect()
        {
            if(this.m_WorkAsPasteBuffer)            
            {
                topNode = null;
                this.Nodes.Clear();
                this.Invalidate();
            }
            else
            {                
                this.InsertingMode = false;
                this.m_setSelectedNodesCut = false;
                if (m_bmultiSelected)
                {
                    if (m_selectedNodes.Count > 0)
                    {
                        TreeNode first = m_selectedNodes[0];
                        m_selectedNodes.Clear();
                        if (first == null) throw new Exception("Set Null Pointer to Selected Nodes.");
                        m_selectedNodes.Add(first);
                    }
                }
                if (m_copiedBufferNodes.Count > 0)
                {
                    m_copiedBufferNodes.Clear();
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// Like the non-buffer branch of ClearSelect but leaves the selection alone and does not
        /// repaint.
        /// </summary>
        public void ClearCopiedBuffer()
        {
            this.InsertingMode = false;
            this.m_setSelectedNodesCut = false;
            if (m_copiedBufferNodes.Count > 0)
            {
                m_copiedBufferNodes.Clear();
            }
        }
        /// <summary>
        /// Matches by Text, so the first row in expanded display order with the same text is
        /// removed, which may be a different node with equal text; the walk stops right after the
        /// removal.
        /// </summary>
        public void RemoveNode(TreeNode node)
        {
            if (Nodes != null && Nodes.Count > 0)
            {
                NodeEnumerator e = new NodeEnumerator(this.Nodes);
                while (e.MoveNext())
                {
                    TreeNode t = e.Current as TreeNode;
                    if (t.Text == node.Text)
                    {
                        Nodes.Remove(t); break;
                    }
                }
            }
        }
        #region scrolling purpose

        /// <summary>
        /// Sets the maximum to the row count plus one and the page size to rows fitting in the
        /// client height. Example: 40 rows, height 200, ItemHeight 20: maximum 41, large change 10.
        /// On first setup the value is set before the handler is attached, so that assignment does
        /// not trigger ValueChanged; the handler is attached only once.
        /// </summary>
        private void SetupVScrollBar(int nodeCount, bool needsHScrollBar,
            bool createNew, int selectedNodePosition)
        {
            Rectangle rec = this.ClientRectangle;
            vScrollBar.Maximum = nodeCount + 1;
            int viewableHeight = rec.Height;
            if (needsHScrollBar)
            {
                viewableHeight -= hScrollBar.Height;
            }

            vScrollBar.LargeChange = viewableHeight / this.ItemHeight;
            vScrollBar.Value = selectedNodePosition;
            vScrollBar.SetBounds(rec.Width - vScrollBar.Width, 0,
                vScrollBar.Width, viewableHeight);

            if (createNew)
            {
                this.Controls.Add(this.vScrollBar);
                vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
            }
        }

        /// <summary>
        /// When the widest visible row fits with 6 pixels to spare, the offset shrinks by the free
        /// width and another paint follows. Example: viewable 283, widest 250: _xOffset drops by
        /// 33. Otherwise the range is set in 3-pixel steps: widest 400 with offset 30 gives maximum
        /// 430/3 = 143 and large change 283/3 = 94.
        /// </summary>
        private void SetupHScrollBar(bool needsVScrollBar, int maxWidth,
            bool createNew, Graphics g)
        {
            Rectangle rec = this.ClientRectangle;
            int viewableWidth = rec.Width;
            if (needsVScrollBar)
            {
                viewableWidth -= vScrollBar.Width;
            }
            if (maxWidth < viewableWidth - 6)
            {
                // the xoffset is too big, so reduce it to get rid of unnecessary h scrollbar
                _xOffset -= (viewableWidth - maxWidth);
                this.Invalidate();
            }
            else
            {
                hScrollBar.Maximum = (maxWidth + _xOffset) / HSCROLL_BAR_PIXELS_SCROLLED;
                hScrollBar.LargeChange = viewableWidth / HSCROLL_BAR_PIXELS_SCROLLED;
                hScrollBar.SetBounds(0, rec.Height - hScrollBar.Height,
                    viewableWidth, hScrollBar.Height);
                this.hScrollBar.Invalidate();

                if (createNew)
                {
                    hScrollBar.ValueChanged += new EventHandler(hScrollBar_ValueChanged);
                    this.Controls.Add(this.hScrollBar);
                }

                if (needsVScrollBar)
                {
                    // With both bars shown, the square between them is filled so no row pixels
                    // show there.
                    Rectangle corner = new Rectangle(hScrollBar.Right, hScrollBar.Top, vScrollBar.Width, hScrollBar.Height);
                    g.FillRectangle(System.Drawing.SystemBrushes.Control, corner);
                }
            }
        }

        /// <summary>
        /// Moves topNode to the row at the bar's value and repaints.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            topNode = GetTopNode();
            if (this.topNode != null)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Converts the bar value to pixels, for example 10 gives an offset of 30, and repaints.
        /// </summary>
        private void hScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            _xOffset = this.hScrollBar.Value * HSCROLL_BAR_PIXELS_SCROLLED;
            this.Invalidate();
        }
        #endregion	    

        /// <summary>
        /// Depth-first walk over expanded nodes in the order rows appear on screen; children of
        /// collapsed nodes are skipped. level follows the depth change from the starting
        /// collection.
        /// </summary>
        internal class NodeEnumerator : System.Collections.IEnumerator
        {
            private System.Windows.Forms.TreeNodeCollection nodes;
            internal System.Windows.Forms.TreeNode currentNode;
            private bool first;
            internal int level = 0;

            public NodeEnumerator(System.Windows.Forms.TreeNodeCollection nodes)
            {
                this.nodes = nodes;
                Reset();
            }

            #region IEnumerator Members

            /// <summary>
            /// The first call yields the first node of the collection. Later calls descend into an
            /// expanded node's first child, else move to the next sibling, else climb parents. Once
            /// the last row is passed it returns false and currentNode stays on that last row.
            /// </summary>
            public bool MoveNext()
            {
                if (first)
                {
                    if (nodes.Count == 0)
                    {
                        return false;
                    }
                    else
                    {
                        currentNode = nodes[0];
                        first = false;
                        return true;
                    }
                }
                else if (currentNode == null)
                {
                    return false;
                }
                else
                {
                    if ((currentNode.Nodes.Count > 0) && (currentNode.IsExpanded))
                    {
                        currentNode = currentNode.Nodes[0];
                        level++;
                    }
                    else
                    {
                        TreeNode nextNode = currentNode.NextNode;
                        TreeNode parentNode = currentNode;

                        // Climbs parents until one has a next sibling; reaching a root without one
                        // ends the walk. After the last child of a node the walk moves on to the
                        // next sibling of the nearest parent that has one.
                        while (nextNode == null)
                        {
                            if (parentNode.Parent == null)
                            {
                                nextNode = currentNode;
                                return false;
                            }
                            else
                            {
                                parentNode = parentNode.Parent;
                                nextNode = parentNode.NextNode;
                                level--;
                            }
                        }
                        currentNode = nextNode;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Puts the walk back before the first node, so the next MoveNext starts again at
            /// nodes[0].
            /// </summary>
            public void Reset()
            {
                first = true;
                currentNode = null;
                level = 0;
            }

            /// <summary>
            /// Throws before the first MoveNext; after the end it still returns the last row.
            /// </summary>
            public object Current
            {
                get
                {
                    if (currentNode == null)
                    {
                        throw new System.InvalidOperationException();
                    }
                    return currentNode;
                }
            }

            public void Dispose()
            {

            }

            #endregion
        }

        /// <summary>
        /// Receives the affected node; ProcessKey passes null when nothing is selected or the
        /// current node is not an NCGTreeNode.
        /// </summary>
        public delegate void TreeViewEventHandler(NCGTreeNode e);
    }
}
