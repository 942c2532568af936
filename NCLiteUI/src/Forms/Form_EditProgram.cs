/*
 * Hosts the program editor: a tree of the current program's commands, a paste buffer tree, a
 * detail panel for the selected command, a probe counter view and a program comment box. Edits go
 * through the tree first and then into the current Program. Copy or cut fills pcdCopiedBuffer and
 * puts the tree into inserting mode, UpdateTree marks which nodes are legal targets, and
 * PasteCopiedNodes writes the commands into the Program and the tree together. Load, paste and
 * delete each record a snapshot of tree, buffer, selection and modes in _undoRedo; Undo and Redo
 * restore a snapshot and rebuild the Program in tree order. Hosts learn of changes through
 * TriggerUIUpdate and query the Can* properties to enable actions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;
using NCLiteUI.Forms.CommandInfo;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Schema;
using NCLiteCore.Commands.Move;
using GlobalResource;
using Kinematics;
using Utility.NC.Metrology;
using KeyBoard;
using ImageResource;
using System.Collections;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Commands.External;
using NCLiteCore.Commands.SetMachine;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteUI.Forms.CustomControl.Counter;

namespace NCLiteUI.Forms
{
    public partial class Form_EditProgram : baseForm
    {
        /// <summary>
        /// Parameterless callback type for TriggerUIUpdate, so a listener gets no details and has
        /// to query the form's properties for the new state.
        /// </summary>
        public delegate void EditCommandEventHandler();
        /// <summary>
        /// The one detail widget shown inside gb_showcmd. ShowFeatureInfo removes and disposes it
        /// before building the next one.
        /// </summary>
        CommandInfo.BaseCmdInfo m_cmdInfo = null;
        /// <summary>
        /// Backing value of ToggleMode. Set it through the property when the tree's title,
        /// selection mode and buffers must follow, as UpdateToggleMode and LoadEditOp do.
        /// </summary>
        internal EditToggleMode _toggleMode = EditToggleMode.Regular;
        /// <summary>
        /// True from a cut until the paste. It makes UpdateTree apply the cut rules and makes
        /// PasteCopiedNodes move the original commands instead of cloning them; it is reset to
        /// false after each paste.
        /// </summary>
        internal bool _bCutNodes = false;
        /// <summary>
        /// Holds the snapshots taken at load, paste and delete. It is cleared on load and by
        /// EditNodeTodo.
        /// </summary>
        internal UndoRedoClass _undoRedo = new UndoRedoClass();
        /// <summary>
        /// Raised after a selection change and after DeleteNodes, whether or not the delete
        /// succeeded, so a host can refresh its toolbar.
        /// </summary>
        public EditCommandEventHandler TriggerUIUpdate = null;
        /// <summary>
        /// Command whose info widget is currently shown. SelectedIndexChanged compares its
        /// DisplayName to skip rebuilding the same widget, and ShowFeatureInfo sets it to null when
        /// a type has no widget.
        /// </summary>
        NCLiteCore.Commands.Command m_ShownCmd = null;

        /// <summary>
        /// Builds the designer layout and localized captions. Only when a global CounterManager
        /// exists does it embed the manager's small view to fill gb_probeLocation and record that a
        /// counter view is present. SetTopLevel(false) lets the form sit as a child window under
        /// the parent handle supplied in CreateParams.
        /// </summary>
        public Form_EditProgram()
        {
            InitializeComponent();
            InitialResourceString();

            rtb_comment.CommentTitle = StringRes.PCD_COMMENT_PROGRAM;

            // set counter on form for test, in refactor version, this should be refine
            NCLiteUI.Forms.CustomControl.Counter.CounterManager counterManager = Global.CounterManager;
            if (counterManager != null)
            {
                m_counterView = eView.eView_Small;
                System.Windows.Forms.Control theView = counterManager.set_View(m_counterView);
                m_bHasCounterView = true;
                this.gb_probeLocation.Controls.Add(theView);
                theView.Dock = System.Windows.Forms.DockStyle.Fill;
                // Tab stop is turned off so Tab navigation does not land on the counter view.
                theView.TabStop = false;
            }
            this.SetTopLevel(false);
        }
        /// <summary>
        /// Fills the three group box captions from the string resources. The constructor calls it
        /// right after InitializeComponent, so these captions take effect after the designer's
        /// resource values.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_probeLocation.Text = GlobalResource.StringRes.PCD_PROBE;
            gb_showcmd.Text = GlobalResource.StringRes.PCD_COMMAND_INFO;
            groupBox1.Text = GlobalResource.StringRes.PCD_COPIED_COMMANDS;

        }

        /// <summary>
        /// Places the window at 0,0 inside Global.MainHandle with the global frame size, so the
        /// editor fills the host frame. Style is replaced outright with a fixed value, not combined
        /// with the base style bits.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.Style = 0x44000000;
                param.Height = Global.FrameHeight;
                param.Width = Global.FrameWidth;
                param.X = 0;
                param.Y = 0;
                param.Parent = Global.MainHandle;
                return param;
            }
        }

        /// <summary>
        /// Always false: the program editor is not treated as a feature form.
        /// </summary>
        public override bool IsFeature()
        {
            return false;
        }

        /// <summary>
        /// Puts the tree into single-select, non-inserting state, loads the current program and
        /// records an eAfterLoad snapshot as the undo baseline. The undo history is cleared before
        /// loading, so no snapshot from an earlier session can be popped onto the new tree.
        /// </summary>
        private void Form_EditProgram_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, StringRes.PCD_PROGRAM);
            SetFormImage(this, Global.LogoImageList.Images["PROGRAM"]);
            UpdateMachineStatusInfo("");

            pcdTreeView.ImageList = Global.CommandImageList;
            // Multiple selection is switched off even though the designer turned it on, to match
            // the Regular starting mode.
            pcdTreeView.MultipleSelected = false;
            pcdTreeView.InsertingMode = false;
            pcdTreeView.SelectedIndexChanged = new PCDTreeView.TreeViewEventHandler(this.SelectedIndexChanged);
            _undoRedo.Clear();
            pcdTreeView.Font = NCStyle.Instance().TextFont;
            gb_showcmd.Visible = false;
            
            // Sub spindle programs get the sub spindle bar and a different back color from main
            // spindle programs.
            if (Core.GlobalManager.IsSubSpindle)
            {
                pcdTreeView.ShowSubSpindleBar = true;
                pcdTreeView.BackColor = NCStyle.Instance().ProgramSubBackColor;
            }
            else
                pcdTreeView.BackColor = NCStyle.Instance().ProgramTreeBackColor;

            pcdTreeView.EnableTitleBar = true;
            // The title starts with the single-select text, matching the initial Regular value of
            // _toggleMode.
            pcdTreeView.Title = StringRes.PCD_SINGLE_SELECT_MODE;
            pcdTreeView.Focus();
            // With no current program the tree stays empty, but the baseline snapshot below is
            // still taken.
            Program program = ProgramsManager.GetCurrentProgram();
            if (program != null)
            {
                LoadTree(pcdTreeView, program.CommandList);
            }
            // The snapshot captures tree nodes, buffer nodes, selection, toggle mode, cut flag and
            // inserting mode, the same set PushUndoStack passes.
            _undoRedo.CreateEditCmd(eOpType.eAfterLoad, pcdTreeView.Nodes, pcdCopiedBuffer.Nodes, pcdTreeView.SelectedNodes, _toggleMode, _bCutNodes, pcdTreeView.InsertingMode);
            pcdCopiedBuffer.WorkAsPasteBuffer = true;
            pcdCopiedBuffer.ImageList = Global.CommandImageList;
            if (program != null)
                rtb_comment.CommentText = program.Comment;
            // The handler is attached only after the program comment is assigned, so loading the
            // comment does not reach rtb_comment_TextChanged and mark the program dirty.
            rtb_comment.TextObject.TextChanged += rtb_comment_TextChanged;
        }

        /// <summary>
        /// Pass-through to the comment box text.
        /// </summary>
        public string CommandComment
        {
            get
            {
                return rtb_comment.CommentText;
            }
            set
            {
                rtb_comment.CommentText = value;
            }
        }

        /// <summary>
        /// Shows the detail panel for cmd from outside the tree's selection path. A null command
        /// leaves the panel as it is. Unlike SelectedIndexChanged, it does not skip a command whose
        /// name is already shown.
        /// </summary>
        public void RefreshEditFeatureInfo(NCLiteCore.Commands.Command cmd)
        {
            if (cmd != null)
            {
                gb_showcmd.Visible = true;
                ShowFeatureInfo(cmd);
            }
        }

        /// <summary>
        /// Tree selection callback, wired in Form_EditProgram_Load. It shows the new command's
        /// details and then raises TriggerUIUpdate so a host can query the Can* properties again.
        /// </summary>
        private void SelectedIndexChanged(NCGTreeNode node)
        {
            if (node == null)
                return;

            // The check that follows compares by DisplayName, so a different command object with
            // the same name also counts as already shown.
            NCLiteCore.Commands.Command cmd = node.NCCommand;

            ///
            /// prevent two same widget onece on the form and crash program
            /// and this bug happens on the form edit program only
            /// 
            if (m_ShownCmd != null && cmd.DisplayName == m_ShownCmd.DisplayName)
                return;

            // shows selected node's feature info in group box
            if (cmd != null)
            {
                gb_showcmd.Visible = true;
                ShowFeatureInfo(cmd);
            }


            List<NCLiteCore.Commands.Command> selectedCmdList = new List<NCLiteCore.Commands.Command>();
            IEnumerator enumerator = pcdTreeView.SelectedNodes.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                selectedCmdList.Add(onenode.NCCommand);
            }
            // Reached only when the early return was not taken, so selecting the command that is
            // already shown raises no update.
            if (TriggerUIUpdate != null)
                TriggerUIUpdate();
        }

        /// <summary>
        /// Rebuilds tv from cmdList in order, one NCGTreeNode per command, then picks a default
        /// selection. An empty list returns false before the tree is cleared, so existing nodes
        /// stay.
        /// </summary>
        private bool LoadTree(System.Windows.Forms.TreeView tv, List<NCLiteCore.Commands.Command> cmdList)
        {
            bool fRet = true;
            if (tv == null || cmdList.Count < 1)
            {
                fRet = false;
                return fRet;
            }
            tv.Nodes.Clear();

            IEnumerator it = cmdList.GetEnumerator();
            while (it.MoveNext() == true)
            {

                NCLiteCore.Commands.Command onecmd = it.Current as NCLiteCore.Commands.Command;
                // The icon key comes from the command type. Spindle select commands instead get a
                // main or sub spindle icon, based on SelectedSpindle.
                string strImageName = Global.get_CommandImageKey(onecmd.Type);

                if (onecmd.Type == CommandType.CMD_TYPE_ROTARY)
                {
                    if (onecmd.SelectedSpindle == eSpindleType.eSubSpindle)
                        strImageName = IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB; // the icon of command is set before add it to tree view
                    else
                    strImageName = IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN;
                }
                    

                NCGTreeNode node = EditProgramRule.CreateNCGNode(onecmd, strImageName);
                // Validity is judged in Regular mode here whatever _toggleMode is; UpdateTree
                // judges it again with the current mode.
                node.Valid = EditProgramRule.CheckCommandStatus(EditToggleMode.Regular, onecmd);
                tv.Nodes.Add(node);
            }

            // With null, SetDefaultSelected keeps a valid node from the current selection or falls
            // back to the first usable node.
            SetDefaultSelected(null);
            return fRet;
        }

        /// <summary>
        /// Finds a node to select. Selection changes only when defaultnode is given; that node is
        /// then selected and shown, and true is returned. Otherwise it searches in this order: the
        /// first valid node among SelectedNodes, the nearest valid node above the first selected,
        /// the nearest valid node below the last selected, or, with nothing selected, the first
        /// valid top-level node. It returns false when nothing qualifies. Example: among nodes 0..6
        /// only 1 and 6 are valid and 4 is selected; walking up from 4 passes 3 and 2 and stops at
        /// 1.
        /// </summary>
        bool FindDefaultSelected(NCGTreeNode defaultnode, out NCGTreeNode selectedNode)
        {
            bool fsuccess = true;
            selectedNode = null;

            if (defaultnode != null)
            {
                pcdTreeView.SelectedNode = defaultnode;
                gb_showcmd.Visible = true;
                ShowFeatureInfo(defaultnode.NCCommand);

                selectedNode = defaultnode;
                return fsuccess;
            }

            else
            {
                if (pcdTreeView.SelectedNodes.Count > 0)
                {
                    IEnumerator enumerator = pcdTreeView.SelectedNodes.GetEnumerator();
                    while (enumerator.MoveNext() == true)
                    {
                        NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                        if (onenode != null && onenode.Valid == true)
                        {
                            selectedNode = onenode;
                            break;
                        }
                    }

                    // Walking up is tried before walking down, so a valid node above the selection
                    // wins over a nearer one below it.
                    if (selectedNode == null)
                    {
                        // the preceding node
                        NCGTreeNode prenode = null;
                        prenode = pcdTreeView.SelectedNodes[0] as NCGTreeNode;
                        prenode = prenode.PrevVisibleNode as NCGTreeNode;

                        while (prenode != null)
                        {
                            if (prenode.Valid == true)
                            {
                                selectedNode = prenode;
                                break;
                            }
                            prenode = prenode.PrevVisibleNode as NCGTreeNode;
                        }

                        //the following node.
                        if (selectedNode == null)
                        {
                            prenode = pcdTreeView.SelectedNodes[pcdTreeView.SelectedNodes.Count - 1] as NCGTreeNode;
                            prenode = prenode.NextVisibleNode as NCGTreeNode;

                            while (prenode != null)
                            {
                                if (prenode.Valid == true)
                                {
                                    selectedNode = prenode;
                                    break;
                                }

                                prenode = prenode.NextVisibleNode as NCGTreeNode;
                            }
                        }
                    }

                }
                else
                {
                    // Unlike SetDefaultSelected, this fallback accepts only Valid nodes, not nodes
                    // that merely allow insertion.
                    IEnumerator enumerator = pcdTreeView.Nodes.GetEnumerator();
                    while (enumerator.MoveNext() == true)
                    {
                        NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                        if (onenode.Valid == true)
                        {
                            selectedNode = onenode;
                            break;
                        }
                    }
                }
                

            }
            if (selectedNode == null)
            {
                fsuccess = false;
            }

            return fsuccess;
        }

        
        /// <summary>
        /// Runs the same search as FindDefaultSelected but also applies the result: it clears
        /// highlighted selections, selects the found node and shows its details. If nothing is
        /// found, the highlights are still cleared, nothing new is selected, and the detail panel
        /// keeps whatever it last showed.
        /// </summary>
        private void SetDefaultSelected(NCGTreeNode defaultnode)
        {
            NCGTreeNode selectedNode = null;

            if (defaultnode != null)
            {
                // A given node is selected directly, with no validity check and without clearing
                // other highlights.
                pcdTreeView.SelectedNode = defaultnode;
                gb_showcmd.Visible = true;
                ShowFeatureInfo(defaultnode.NCCommand);
            }

            else
            {
                if (pcdTreeView.SelectedNodes.Count > 0)
                {
                    IEnumerator enumerator = pcdTreeView.SelectedNodes.GetEnumerator();
                    while (enumerator.MoveNext() == true)
                    {
                        NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                        if (onenode != null && onenode.Valid == true)
                        {
                            selectedNode = onenode;
                            break;
                        }
                    }

                    if (selectedNode == null)
                    {
                        // the preceding node
                        NCGTreeNode prenode = null;
                        prenode = pcdTreeView.SelectedNodes[0] as NCGTreeNode;
                        prenode = prenode.PrevVisibleNode as NCGTreeNode;

                        while (prenode != null)
                        {
                            if (prenode.Valid == true)
                            {
                                selectedNode = prenode;
                                break;
                            }
                            prenode = prenode.PrevVisibleNode as NCGTreeNode;
                        }

                        //the following node.
                        if (selectedNode == null)
                        {
                            prenode = pcdTreeView.SelectedNodes[pcdTreeView.SelectedNodes.Count - 1] as NCGTreeNode;
                            prenode = prenode.NextVisibleNode as NCGTreeNode;

                            while (prenode != null)
                            {
                                if (prenode.Valid == true)
                                {
                                    selectedNode = prenode;
                                    break;
                                }

                                prenode = prenode.NextVisibleNode as NCGTreeNode;
                            }
                        }
                    }

                }
                else
                {
                    IEnumerator enumerator = pcdTreeView.Nodes.GetEnumerator();
                    while (enumerator.MoveNext() == true)
                    {
                        NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                        // This fallback also accepts a node that is not Valid but allows
                        // insertion, so a tree with no valid node can still get a selection.
                        if (onenode.Valid == true || onenode.isInsertAllow() == true)
                        {
                            selectedNode = onenode;
                            break;
                        }
                    }
                }
                // clear select
                pcdTreeView.ClearHighlightSelectedNodes();

                if (selectedNode != null)
                {
                    pcdTreeView.SelectedNode = selectedNode;
                    gb_showcmd.Visible = true;
                    ShowFeatureInfo(selectedNode.NCCommand);
                }

            }

        }


        /// <summary>
        /// Recomputes every node's Valid flag, then either moves the selection to a default node or
        /// refreshes the details of the current one. In inserting mode Valid means the node may
        /// receive the buffered commands; otherwise it means the command is selectable under
        /// _toggleMode. Invalidate at the end repaints the tree with the new flags.
        /// </summary>
        void UpdateTree(bool needDefaultSelect)
        {
            Program program = ProgramsManager.GetCurrentProgram();
            if (pcdTreeView.InsertingMode == true)
            {
                // Each candidate target is checked against the commands in the paste buffer, in
                // buffer order.
                List<NCLiteCore.Commands.Command> cmdlist = new List<NCLiteCore.Commands.Command>();
                IEnumerator enumerator = pcdCopiedBuffer.Nodes.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    NCGTreeNode ncgnode = enumerator.Current as NCGTreeNode;
                    cmdlist.Add(ncgnode.NCCommand);
                }

                enumerator = pcdTreeView.Nodes.GetEnumerator();
                if (_bCutNodes)
                {
                    // Once set, isFollow marks every later node invalid, since the nodes are
                    // checked from top to bottom and the flag never resets.
                    bool isFollow = false;
                    while (enumerator.MoveNext() == true)
                    {
                        NCGTreeNode enumeratorNode = enumerator.Current as NCGTreeNode;
                        // A node being cut can never be a paste target.
                        if (EditProgramRule.IsTargetInCollection(enumeratorNode.NCCommand, cmdlist) || isFollow == true)
                        {
                            enumeratorNode.Valid = false;
                            continue;
                        }

                        // check current enumerator command type
                        if ((enumeratorNode.NCCommand.Type == CommandType.CMD_TYPE_PROBE_SET))
                        {
                            enumeratorNode.Valid = EditProgramRule.InsertAllowed(enumeratorNode.NCCommand, cmdlist, true);
                            continue;
                        }

                        // Rotary move commands are treated the same way as probe select commands.
                        if ((enumeratorNode.NCCommand.Type == CommandType.CMD_TYPE_MOVE_ROTARY))
                        {
                            enumeratorNode.Valid = EditProgramRule.InsertAllowed(enumeratorNode.NCCommand, cmdlist, true);
                            continue;
                        }

                        //check other command
                        NCLiteCore.Commands.Command effectiveClearencePlane = program.SearchEffectiveClearancePlane(enumeratorNode.NCCommand);
                        // Any other target needs a clearance plane in effect; without one it
                        // cannot take the paste.
                        if (effectiveClearencePlane == null)
                        {
                            enumeratorNode.Valid = false;
                            continue;
                        }

                        // The clearance plane in effect before the one just found, searched from
                        // the command that precedes it.
                        NCLiteCore.Commands.Command preCmd = program.SearchEffectiveClearancePlane(effectiveClearencePlane.PrevCommand);

                        // if target is in selected collection and the predecents is empty
                        // later nodes are set to invalid status
                        if (EditProgramRule.IsTargetInCollection(effectiveClearencePlane, cmdlist) && preCmd == null)
                        {
                            // If node 3's effective plane is a plane at 2 that is being cut, and
                            // no plane is found before it, node 3 is invalid. Every node after it
                            // is invalid too, even past another plane at 8, because isFollow stays
                            // set.
                            enumeratorNode.Valid = false;
                            isFollow = true;
                        }
                        else
                            enumeratorNode.Valid = EditProgramRule.InsertAllowed(enumeratorNode.NCCommand, cmdlist, true);
                    }
                }// end cut nodes
                else
                {
                    // For a plain copy, each node is checked by InsertAllowed with cut rules off;
                    // nodes holding buffered commands are not excluded.
                    while (enumerator.MoveNext() == true)
                    {

                        NCGTreeNode enumeratorNode = enumerator.Current as NCGTreeNode;
                        enumeratorNode.Valid = EditProgramRule.InsertAllowed(enumeratorNode.NCCommand, cmdlist, false);

                    }
                }
            }
            else
            {
                
                
                // Outside inserting mode, validity depends only on the command and _toggleMode.
                IEnumerator enumerator = pcdTreeView.Nodes.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                    onenode.Valid = EditProgramRule.CheckCommandStatus(_toggleMode, onenode.NCCommand);
                }
            }

            if (needDefaultSelect)
            {
                NCGTreeNode defaultnode = null;
                // FindDefaultSelected only locates a node. When it finds none, the copied-command
                // warning is shown, and SetDefaultSelected with null then runs its own search,
                // which can still pick a node that only allows insertion.
                bool fsuccess1 = FindDefaultSelected(null, out defaultnode);
                if (fsuccess1 == false)
                {
                    SetStatusText(StringRes.PCD_WARNING_COPIED_CMD_ERR);
                }

                SetDefaultSelected(defaultnode);
            }
            else  // update current command info
            {
                // Otherwise the current selection stays, and its details are refreshed only if it
                // is still valid.
                NCGTreeNode selNode = pcdTreeView.SelectedNode as NCGTreeNode;
                if (selNode != null && selNode.Valid == true)
                {
                    gb_showcmd.Visible = true;
                    ShowFeatureInfo(selNode.NCCommand);
                }
            }

            pcdTreeView.Invalidate();
        }

        /// <summary>
        /// Maps nodes to their commands in list order. Null or empty input gives an empty list, and
        /// a node that is not an NCGTreeNode throws instead of being skipped.
        /// </summary>
        private List<NCLiteCore.Commands.Command> GetCommands(List<TreeNode> nodelist)
        {
            List<NCLiteCore.Commands.Command> cmdlist = new List<NCLiteCore.Commands.Command>();
            if (nodelist == null || nodelist.Count == 0)
            {
                return cmdlist;
            }

            System.Collections.IEnumerator enumerator = nodelist.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                if (onenode != null)
                {
                    cmdlist.Add(onenode.NCCommand);
                }
                else
                {
                    throw new Exception("node is null!");
                }
            }

            return cmdlist;
        }

        
        /// <summary>
        /// Starts a copy or cut: it fills pcdCopiedBuffer with clones of the selected nodes in
        /// top-to-bottom order, enters inserting mode and checks the tree again for paste targets.
        /// It does nothing while already inserting or when nothing is selected. No undo snapshot is
        /// taken here; the next one comes from the paste.
        /// </summary>
        public void CopySelectedCollection(bool isCutNodes)
        {
            if (pcdTreeView.InsertingMode == true || (pcdTreeView.SelectedNode == null && pcdTreeView.SelectedNodes.Count == 0))
                return;

            _bCutNodes = isCutNodes;
            // A copy leaves CutSelectedNodes as it was; PasteCopiedNodes and LoadEditOp reset it.
            if (_bCutNodes == true)
                pcdTreeView.CutSelectedNodes = true;

            // Earlier buffer contents are dropped, so only this selection gets pasted.
            pcdCopiedBuffer.Clear();

            // In single-select mode only SelectedNode is copied.
            if (pcdTreeView.MultipleSelected == false)
            {
                NCGTreeNode onenode = pcdTreeView.SelectedNode as NCGTreeNode;
                pcdCopiedBuffer.Nodes.Add(onenode.Clone());
            }
            else
            {
                if (pcdTreeView.SelectedNodes.Count > 0)
                {
                    bool IsSeletedNodesFromUpToDown = true;

                    // The tree positions of the first and last selected nodes decide the
                    // direction. Example: nodes clicked at indices 7, 5, 3 give start 7 > end 3,
                    // so the list is walked backwards and the buffer holds 3, 5, 7.
                    int nStartIndex = pcdTreeView.Nodes.IndexOf(pcdTreeView.SelectedNodes[0]);
                    int nEndIndex = pcdTreeView.Nodes.IndexOf(pcdTreeView.SelectedNodes[pcdTreeView.SelectedNodes.Count - 1]);
                    if (nStartIndex > nEndIndex)
                        IsSeletedNodesFromUpToDown = false;

                    if (IsSeletedNodesFromUpToDown == true)
                    {
                        IEnumerator enumerator = pcdTreeView.SelectedNodes.GetEnumerator();
                        while (enumerator.MoveNext() == true)
                        {
                            NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                            pcdCopiedBuffer.Nodes.Add(onenode.Clone());
                        }
                    }
                    else
                    {
                        int nRealItems = pcdTreeView.SelectedNodes.Count;

                        for (int i = nRealItems - 1; i >= 0; i--)
                        {
                            NCGTreeNode onenode = pcdTreeView.SelectedNodes[i] as NCGTreeNode;
                            pcdCopiedBuffer.Nodes.Add(onenode.Clone());
                        }
                    }



                }
            }
            // The tree records the copied nodes and enters inserting mode before UpdateTree runs,
            // because UpdateTree applies its paste-target rules only in inserting mode.
            pcdTreeView.TransfertoCopiedBuffer();
            pcdTreeView.InsertingMode = true;
            UpdateTree(true);
        }

        /// <summary>
        /// Inserts the buffered commands right after the selected node, in buffer order, into both
        /// the Program and the tree. It then clears selection and buffer, resets the cut flag,
        /// checks validity again and records an eAfterPaste snapshot. It needs inserting mode and a
        /// selected target.
        /// </summary>
        public void PasteCopiedNodes()
        {
            if (!pcdTreeView.InsertingMode || pcdTreeView.SelectedNode == null)
                return;

            // A cut first removes the original commands from the Program and their nodes from the
            // tree, so they are moved rather than duplicated.
            if (_bCutNodes == true)
            {
                IEnumerator enumerator = pcdCopiedBuffer.Nodes.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                    NCLiteCore.Commands.Command cmd = onenode.NCCommand;
                    ProgramsManager.GetCurrentProgram().RemoveCommand(cmd);
                    pcdTreeView.RemoveNode(onenode);
                }
                pcdTreeView.CutSelectedNodes = false;
            }

            NCGTreeNode node = pcdTreeView.SelectedNode as NCGTreeNode;

            // The insert position is read after any removal, so it reflects the shorter list.
            // Example: commands A B C D, cut B, target D; after removal D sits at 2, so insertion
            // starts at 3, the end, where reading it before removal would have given 4.
            int startINProgram = ProgramsManager.GetCurrentProgram().GetCommandIndex(node.NCCommand) + 1;
            int startINTree = pcdTreeView.Nodes.IndexOf(node) + 1;

            IEnumerator enumerator2 = pcdCopiedBuffer.Nodes.GetEnumerator();
            while (enumerator2.MoveNext() == true)
            {
                NCGTreeNode onenode = enumerator2.Current as NCGTreeNode;
                NCLiteCore.Commands.Command cmd = null;
                // A copy pastes a clone that gets a fresh name from the Program; a cut pastes the
                // original object back.
                if (!_bCutNodes)
                {
                    cmd = onenode.NCCommand.Clone();
                    cmd.DisplayName = ProgramsManager.GetCurrentProgram().get_CommandName(cmd);
                }
                else
                {
                    cmd = onenode.NCCommand;
                }
                // Only accepted commands advance both insert positions, so a refused command
                // leaves no gap and the tree keeps matching the Program.
                if (ProgramsManager.GetCurrentProgram().AddCommand(startINProgram, cmd) == true)
                {
                    startINProgram++;
                    pcdTreeView.Nodes.Insert(startINTree++, onenode.Clone(cmd));
                }
            }
            pcdTreeView.ClearSelect();
            pcdCopiedBuffer.Clear();
            _bCutNodes = false;
            UpdateTree(true);
            PushUndoStack(eOpType.eAfterPaste);

        }


        /// <summary>
        /// Finds the first top-level node whose command has the same DisplayName as cmd. A null cmd
        /// or no match gives null.
        /// </summary>
        private NCGTreeNode GetTreeNode(NCLiteCore.Commands.Command cmd)
        {
            NCGTreeNode retNode = null;
            IEnumerator it = pcdTreeView.Nodes.GetEnumerator();
            while (it.MoveNext() == true && cmd != null)
            {
                NCGTreeNode onenode = it.Current as NCGTreeNode;
                if (onenode.NCCommand.DisplayName.Equals(cmd.DisplayName) == true)
                {
                    retNode = onenode;
                    break;
                }
            }
            return retNode;
        }

        /// <summary>
        /// Removes every selected command from the Program and its node from the tree, stopping at
        /// the first command the Program refuses. It does nothing on an empty tree, in inserting
        /// mode, or while the tree still holds copied nodes.
        /// </summary>
        public void DeleteNodes()
        {
            if (pcdTreeView.Nodes.Count < 1 || pcdTreeView.InsertingMode == true || pcdTreeView.CopiedNodes.Count > 0)
                return;

            IEnumerator enumerator = pcdTreeView.SelectedNodes.GetEnumerator();
            // Tracks the lowest Program index among the deleted commands, which decides what gets
            // selected afterwards; -1 means none has been seen yet.
            int indexPostion = -1;
            NCLiteCore.Commands.Command failCmd = null;
            while (enumerator.MoveNext() == true)
            {
                NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                int temp = ProgramsManager.GetCurrentProgram().GetCommandIndex(onenode.NCCommand);
                // A node whose command is not in the Program is skipped without being removed.
                if (temp == -1)
                    continue;
                if (temp < indexPostion || indexPostion < 0)
                {
                    indexPostion = temp;
                }
                if (ProgramsManager.GetCurrentProgram().RemoveCommand(onenode.NCCommand) == true)
                    pcdTreeView.RemoveNode(onenode);
                else
                {
                    // Commands removed before the failing one stay removed, and no snapshot is
                    // taken on this path.
                    failCmd = onenode.NCCommand;
                    break;
                }
            }
            if (failCmd == null)
            {
                pcdTreeView.SelectedNodes.Clear();
                // Selects the command just above the first deleted one. Example: deleting indices
                // 3 and 5 leaves indexPostion at 3, so the command now at 2 is looked up and its
                // node becomes the selection.
                NCLiteCore.Commands.Command previouCmd = ProgramsManager.GetCurrentProgram().GetCommand(indexPostion - 1);
                NCGTreeNode defaultnode = GetTreeNode(previouCmd);

                SetDefaultSelected(defaultnode);
                PushUndoStack(eOpType.eAfterDelete);

            }
            else
            {
                // The status line names the command that could not be removed.
                string strInfo = string.Format(GlobalResource.StringRes.MSG_FMT_NOT_ALLOW_REMOVE_CHK_DEPENDENT, failCmd.DisplayName);
                UpdateMachineStatusInfo(strInfo);
            }
            //updata top toolbar buttons
            if (TriggerUIUpdate != null)
                TriggerUIUpdate();
        }

        /// <summary>
        /// Asks the ProgramsManager for inconsistent commands, marks the tree nodes holding them as
        /// IllegalNodes, and returns true only when that list is empty. IllegalNodes is replaced on
        /// every call, with an empty list when everything is consistent.
        /// </summary>
        public bool CheckProgramConsistency()
        {
            bool retVal = true;

            ProgramsManager programsManager = Core.ProgramsManager;
            List<NCLiteCore.Commands.Command> cmdlist = programsManager.CheckProgramConsistency();
            if (cmdlist.Count > 0)
                retVal = false;

            List<TreeNode> iillegalNodes = new List<TreeNode>();
            IEnumerator enumerator = pcdTreeView.Nodes.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                NCGTreeNode onenode = enumerator.Current as NCGTreeNode;
                if (onenode != null && onenode.NCCommand != null)
                {
                    if (IsElemInCollection(onenode.NCCommand, cmdlist) == true)
                    {
                        iillegalNodes.Add(onenode);
                    }
                }
            }
            pcdTreeView.IllegalNodes = iillegalNodes;
            return retVal;
        }

        /// <summary>
        /// Linear search using the command's Equals, so a match follows however Command defines
        /// equality.
        /// </summary>
        private bool IsElemInCollection(NCLiteCore.Commands.Command elem, List<NCLiteCore.Commands.Command> collection)
        {
            bool fRet = false;
            IEnumerator enumerator = collection.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                if (elem.Equals(enumerator.Current) == true)
                {
                    fRet = true;
                    break;
                }
            }
            return fRet;
        }

        /// <summary>
        /// Clears the selection in both trees, then checks validity again and picks a default node.
        /// </summary>
        public void ClearSelect()
        {
            pcdTreeView.ClearSelect();
            pcdCopiedBuffer.ClearSelect();
            UpdateTree(true);
        }

        /// <summary>
        /// Passes the key press on to the tree's own key handling.
        /// </summary>
        public void PressKeyUpDn(Keys key)
        {
            pcdTreeView.ProcessKey(key);
        }

        /// <summary>
        /// Flips between Regular and Multiple through the ToggleMode property so that its title,
        /// selection and buffer resets run. Any other mode value is left unchanged.
        /// </summary>
        public void UpdateToggleMode()
        {
            if (_toggleMode == EditToggleMode.Regular)
            {
                ToggleMode = EditToggleMode.Multiple;
            }
            else if (_toggleMode == EditToggleMode.Multiple)
            {
                ToggleMode = EditToggleMode.Regular;
            }
        }

        /// <summary>
        /// Clears _undoRedo; the next snapshot comes from a paste or delete.
        /// </summary>
        public void EditNodeTodo()
        {
            _undoRedo.Clear();
        }

        /// <summary>
        /// Records the current tree, buffer, selection and modes as one undo step and marks the
        /// program dirty, so each paste and delete is both undoable and flagged as an unsaved
        /// change.
        /// </summary>
        private void PushUndoStack(eOpType type)
        {
            _undoRedo.CreateEditCmd(type, pcdTreeView.Nodes, pcdCopiedBuffer.Nodes,
                pcdTreeView.SelectedNodes, _toggleMode, _bCutNodes, pcdTreeView.InsertingMode);
            Core.GlobalManager.SetDirty();
        }

        private void PushUndoStack(eOpType type, bool isCutting)
        {
            _undoRedo.CreateEditCmd(type, pcdTreeView.Nodes, pcdCopiedBuffer.Nodes,
                pcdTreeView.SelectedNodes, _toggleMode, isCutting, pcdTreeView.InsertingMode);
            Core.GlobalManager.SetDirty();
        }

        /// <summary>
        /// Replaces the tree's top-level nodes with the snapshot's nodes, in order, and restores
        /// the snapshot selection. An empty snapshot selection clears the current one.
        /// </summary>
        private void RecoverBaseTree(List<TreeNode> basetree, List<TreeNode> selected)
        {
            IEnumerator enumerator = basetree.GetEnumerator();
            pcdTreeView.Nodes.Clear();
            while (enumerator.MoveNext() == true)
            {
                TreeNode onenode = enumerator.Current as TreeNode;
                pcdTreeView.Nodes.Add(onenode);
            }
            if(selected.Count > 0)
            {
                pcdTreeView.SelectedNodes = selected;
            }
            else
            {
                pcdTreeView.SelectedNodes.Clear();
            }

        }

        /// <summary>
        /// Clears both the visible paste buffer and the tree's CopiedNodes list, then adds each
        /// snapshot node to both.
        /// </summary>
        private void RecoverCopiedBuffer(List<TreeNode> copiedbuffer)
        {
            pcdTreeView.CopiedNodes.Clear();
            pcdCopiedBuffer.Clear();
            if (copiedbuffer.Count > 0)
            {
                IEnumerator enumerator = copiedbuffer.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    TreeNode onenode = enumerator.Current as TreeNode;
                    pcdCopiedBuffer.Nodes.Add(onenode);
                    pcdTreeView.CopiedNodes.Add(onenode);
                }
            }
        }

        /// <summary>
        /// Restores one snapshot into the form and the Program. Order matters: the ToggleMode
        /// setter clears the buffers and resets InsertingMode, so inserting mode, tree, buffer and
        /// cut flag are restored after it. SynchronizeProgram runs last to rebuild the Program from
        /// the restored tree.
        /// </summary>
        private void LoadEditOp(EditOp op)
        {
            List<TreeNode> baselist = op.BaseList;
            List<TreeNode> copiedlist = op.TargetList;
            List<TreeNode> selectedlist = op.SelectedList;
            bool insertingmode = op.InsertingMode;
            bool isCut = op.IsCuttingNode;
            EditToggleMode toggle = op.ToggleMode;
            switch (op.type)
            {
                case eOpType.eAfterCopy:
                    break;

                case eOpType.eAfterCut:
                    break;

                case eOpType.eAfterPaste:
                    break;

                case eOpType.eAfterDelete:
                    break;

                case eOpType.eAfterSelected:
                    break;

                case eOpType.eAfterClearSelect:
                    break;

                case eOpType.eAfterInsertPoint:
                    break;

                case eOpType.eAfterLoad:
                    break;
            }
            ToggleMode = toggle;
            pcdTreeView.InsertingMode = insertingmode;
            RecoverBaseTree(baselist, selectedlist);
            RecoverCopiedBuffer(copiedlist);
            pcdTreeView.CutSelectedNodes = isCut;
            SynchronizeProgram();
        }

        /// <summary>
        /// Empties the current Program and adds back the commands of the top-level NCGTreeNodes in
        /// tree order, so after an undo or redo the Program follows the tree.
        /// </summary>
        private void SynchronizeProgram()
        {
            Program program = ProgramsManager.GetCurrentProgram();
            program.RemoveAll();
            IEnumerator enumerator = pcdTreeView.Nodes.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                NCGTreeNode node = enumerator.Current as NCGTreeNode;
                if (node != null)
                {
                    program.AddCommand(node.NCCommand);
                }
            }
        }

        /// <summary>
        /// Restores the previous snapshot. After a selection or insert point step the current
        /// selection is kept; otherwise UpdateTree picks a default node.
        /// </summary>
        public void Undo()
        {
            if (!_undoRedo.CanUndo)
                return;

            EditOp op = _undoRedo.PopOp();
            LoadEditOp(op);
            if (op.type == eOpType.eAfterSelected || op.type == eOpType.eAfterInsertPoint)
                UpdateTree(false);
            else
                UpdateTree(true);
        }

        /// <summary>
        /// Works like Undo but on the redo side of _undoRedo, with the same selection rule.
        /// </summary>
        public void Redo()
        {
            if (!_undoRedo.CanRedo)
                return;

            EditOp op = _undoRedo.PopRedoOp();
            LoadEditOp(op);
            if (op.type == eOpType.eAfterSelected || op.type == eOpType.eAfterInsertPoint)
                UpdateTree(false);
            else
                UpdateTree(true);
        }

        /// <summary>
        /// True only with two or more selected nodes.
        /// </summary>
        public bool IsMultiSelected
        {
            get
            {
                if (pcdTreeView.SelectedNodes.Count > 1)
                    return true;
                return false;
            }
        }

        public bool CanUndo
        {
            get
            {
                return _undoRedo.CanUndo;
            }
        }

        public bool CanRedo
        {
            get
            {
                return _undoRedo.CanRedo;
            }
        }

        /// <summary>
        /// Read-only view of the tree's inserting mode, which CopySelectedCollection turns on and
        /// snapshots restore.
        /// </summary>
        public bool InsertingMode
        {
            get
            {
                return pcdTreeView.InsertingMode;
            }
        }

        /// <summary>
        /// Setting Regular or Multiple leaves inserting mode and empties both the tree's copied
        /// nodes and the paste buffer, so a pending copy or cut is dropped.
        /// </summary>
        public EditToggleMode ToggleMode
        {
            get
            {
                return _toggleMode;
            }
            set
            {
                switch (value)
                {
                    case EditToggleMode.Regular:
                        _toggleMode = EditToggleMode.Regular;
                        pcdTreeView.Title = StringRes.PCD_SINGLE_SELECT_MODE;
                        pcdTreeView.InsertingMode = false;
                        pcdTreeView.MultipleSelected = false;
                        pcdTreeView.ClearCopiedBuffer();
                        pcdCopiedBuffer.Clear();

                        // Only Regular picks a default node again; Multiple leaves the current
                        // selection as it is.
                        SetDefaultSelected(null);

                        break;
                    case EditToggleMode.Multiple:
                        _toggleMode = EditToggleMode.Multiple;
                        pcdTreeView.Title = StringRes.MSG_EDT_PRG_MULTIPLE_SEL;
                        pcdTreeView.InsertingMode = false;
                        pcdTreeView.MultipleSelected = true;
                        pcdTreeView.ClearCopiedBuffer();
                        pcdCopiedBuffer.Clear();
                        break;
                }
            }
        }

        /// <summary>
        /// Text of the selected node, or an empty string when nothing is selected.
        /// </summary>
        public string CurrentCommand
        {
            get
            {
                if (pcdTreeView.SelectedNode != null)
                    return pcdTreeView.SelectedNode.Text;
                return string.Empty;
            }
        }

        private void ShowOtherInfo(string nodetext)
        {
            if (nodetext == StringRes.PCD_UNIT_MM || nodetext == StringRes.PCD_UNIT_INCH)
            {
                Point position = new Point(gb_showcmd.Location.X + 2, gb_showcmd.Location.Y + 2);
                m_cmdInfo = new SetupInfo(position);
                m_cmdInfo.Show();
                gb_showcmd.Controls.Clear();
                gb_showcmd.Controls.Add(m_cmdInfo);
                m_cmdInfo.Dock = DockStyle.Fill;
                m_cmdInfo.TabStop = false;
                Update();
            }
        }

        /// <summary>
        /// Replaces the detail widget in gb_showcmd with one built for the command's type, casting
        /// the command to the matching class, then sets the group box caption to the command's
        /// name. A null command returns before anything changes.
        /// </summary>
        private void ShowFeatureInfo(NCLiteCore.Commands.Command cmdfeature)
        {
            Point position = new Point(gb_showcmd.Location.X, gb_showcmd.Location.Y);

            if (cmdfeature == null)
                return;

            // The old widget is removed and disposed before the switch, so a type with no view
            // still ends with that widget gone from the panel.
            if (m_cmdInfo != null)
            {
                gb_showcmd.Controls.Remove(m_cmdInfo);
                m_cmdInfo.Dispose();
            }

            // load the feature info to group box according to the feature type
            switch (cmdfeature.Type)
            {
				case CommandType.CMD_TYPE_CIRCLE_INNER:
				case CommandType.CMD_TYPE_CIRCLE_OUTER:
                    CommandCircle feature = (CommandCircle)cmdfeature;
                    m_cmdInfo = new MeasureCircleInfo(feature, position);
                    break;
                case CommandType.CMD_TYPE_SHAFT:
                    CommandShaft shaft = (CommandShaft)cmdfeature;
                    m_cmdInfo = new MeasureShaftInfo(shaft, position);
                    break;
                case CommandType.CMD_TYPE_PLANE:
                    CommandPlane plane = (CommandPlane)cmdfeature;
                    m_cmdInfo = new MeasurePlaneInfo(plane, position);
                    break;
                case CommandType.CMD_TYPE_POINT:
                case CommandType.CMD_TYPE_SRP_POINT:
                    // Point types use as, so a command of another class would reach the widget as
                    // null instead of throwing as the direct casts do.
                    CommandPoint point = cmdfeature as CommandPoint;
                    m_cmdInfo = new MeasurePointInfo(point, position);
                    break;
                case CommandType.CMD_TYPE_MOVE_POINT:
                    CommandMovePoint movepoint = cmdfeature as CommandMovePoint;
                    m_cmdInfo = new MovePointInfo(movepoint, position);
                    break;
                case CommandType.CMD_TYPE_LINE:
                    CommandLine line = (CommandLine)cmdfeature;
                    m_cmdInfo = new MeasureLineInfo(line, position);
                    break;
                case CommandType.CMD_TYPE_KEYWAY:
                    CommandKeyway keyway = (CommandKeyway)cmdfeature;
                    m_cmdInfo = new MeasureKeywayInfo(keyway, position);
                    break;
                case CommandType.CMD_TYPE_KEY:
                    CommandKey key = (CommandKey)cmdfeature;
                    m_cmdInfo = new MeasureKeyInfo(key, position);
                    break;
                case CommandType.CMD_TYPE_FLAT:
                    CommandFlat flat = (CommandFlat)cmdfeature;
                    m_cmdInfo = new MeasureFlatInfo(flat, position);
                    break;
                case CommandType.CMD_TYPE_CURVE3D:
                    Measure3DCurveCommand curve = (Measure3DCurveCommand)cmdfeature;
                    m_cmdInfo = new Measure3DCurveInfo(curve, position);
                    break;
                case CommandType.CMD_TYPE_CYLINDER_INNER:
                case CommandType.CMD_TYPE_CYLINDER_OUTER:
                    CommandCylinder cylinder = (CommandCylinder)cmdfeature;
                    m_cmdInfo = new MeasureCylinderInfo(cylinder, position);
                    break;
                case CommandType.CMD_TYPE_CONE_INNER:
                case CommandType.CMD_TYPE_CONE_OUTER:
                    CommandCone cone = (CommandCone)cmdfeature;
                    m_cmdInfo = new MeasureConeInfo(cone, position);
                    break;
                case CommandType.CMD_TYPE_WEB:
                case CommandType.CMD_TYPE_POCKET:
                    CommandFeature webfeature = cmdfeature as CommandFeature;
                    m_cmdInfo = new MeasureWebPocketInfo(webfeature, position);
                    break;
				case CommandType.CMD_TYPE_CORNER_INNER:
				case CommandType.CMD_TYPE_CORNER_OUTER:
                    CommandCorner corner = (CommandCorner)cmdfeature;
                    m_cmdInfo = new MeasureCornerInfo(corner, position);
                    break;
                case CommandType.CMD_TYPE_SPHERE:
                    CommandSphere sphere = (CommandSphere)cmdfeature;
                    m_cmdInfo = new MeasureSphereInfo(sphere, position);
                    break;
                case CommandType.CMD_TYPE_CLEARANCEPLANE:
                    CommandClearancePlane plane2 = (CommandClearancePlane)cmdfeature;
                    m_cmdInfo = new ClearancePlaneInfo(plane2, position);
                    break;
                case CommandType.CMD_TYPE_OFFSET_SET:
                    CommandSelectWorkOffset offset1 = (CommandSelectWorkOffset)cmdfeature;
                    m_cmdInfo = new SelectWorkOffsetInfo(offset1, position);
                    break;
                case CommandType.CMD_TYPE_ROTARY:
                    CommandSelectSpindle spindle1 = (CommandSelectSpindle)cmdfeature;
                    m_cmdInfo = new SelectSpindleInfo(spindle1, position);
                    break;
                case CommandType.CMD_TYPE_PROBE_SET:
                    CommandSelectProbe probe1 = (CommandSelectProbe)cmdfeature;
                    m_cmdInfo = new ProbeInfo(probe1, position);
                    break;
                case CommandType.CMD_TYPE_CONSTRUCT_CIRCLE:
                    CommandConstructCircle circle = cmdfeature as CommandConstructCircle;
                    m_cmdInfo = new ConstructedCircleInfo(circle, position);
                    break;
                case CommandType.CMD_TYPE_CONSTRUCT_LINE:
                    CommandConstructLine line2 = cmdfeature as CommandConstructLine;
                    m_cmdInfo = new ConstructLineInfo(line2, position);
                    break;
                case CommandType.CMD_TYPE_CONSTRUCT_POINT:
                    CommandConstructPoint point2 = cmdfeature as CommandConstructPoint;
                    m_cmdInfo = new ConstructPointInfo(point2, position);
                    break;
                case CommandType.CMD_TYPE_CONSTRUCT_CYINDER:
                    CommandConstructCylinder cylinder2 = cmdfeature as CommandConstructCylinder;
                    m_cmdInfo = new ConstructedCylinderInfo(cylinder2, position);
                    break;
                case CommandType.CMD_TYPE_DIMENSION_ANGLEBETWEEN:
                    CommandAngleBetween angle = cmdfeature as CommandAngleBetween;
                    m_cmdInfo = new DimensionAngleInfo(angle, position);
                    break;
                case CommandType.CMD_TYPE_DIMENSION_PARALLELISM:
                    CommandParallelism para = cmdfeature as CommandParallelism;
                    m_cmdInfo = new DimensionParallelismInfo(para, position);
                    break;
                case CommandType.CMD_TYPE_DIMENSION_PERPENDICULARITY:
                    CommandPerpendicularity perpendicularity = cmdfeature as CommandPerpendicularity;
                    m_cmdInfo = new DimensionPerpendicularityInfo(perpendicularity, position);
                    break;
                case CommandType.CMD_TYPE_DIMENSION_DISTANCE:
                    CommandDistance distance = cmdfeature as CommandDistance;
                    m_cmdInfo = new DiemensionDistanceInfo(distance, position);
                    break;
                case CommandType.CMD_TYPE_LOCATION_CONCENTRICITY:
                    CommandConcentricity concentricity = cmdfeature as CommandConcentricity;
                    m_cmdInfo = new LocationConcentricityInfo(concentricity, position);
                    break;
                case CommandType.CMD_TYPE_UPDATE_WORKOFFSET:
                    CommandUpdateWorkOffset offset2 = cmdfeature as CommandUpdateWorkOffset;
                    m_cmdInfo = new UpdateWorkOffsetInfo(offset2, position);
                    break;
                case CommandType.CMD_TYPE_UPDATE_ROTARYCENTER:
                    CommandG68 center = cmdfeature as CommandG68;
                    m_cmdInfo = new UpdateWorkOffsetInfo(center, position);
                    break;
                case CommandType.CMD_TYPE_MOVE_ROTARY:
                    CommandMoveRotaryAxes moverotary = cmdfeature as CommandMoveRotaryAxes;
                    m_cmdInfo = new MoveRotaryAxesInfo(moverotary, position);
                    break;
                case CommandType.CMD_TYPE_WRITE_VARIABLE:
                    CommandWriteVariable write = cmdfeature as CommandWriteVariable;
                    m_cmdInfo = new WriteVariableInfo(write, position);
                    break;
                case CommandType.CMD_TYPE_READ_VARIABLE:
                    CommandReadVariable read = cmdfeature as CommandReadVariable;
                    m_cmdInfo = new ReadVariableInfo(read, position);
                    break;
                case CommandType.CMD_TYPE_UPDATETOOLLENGTH:
                    NCLiteCore.Commands.Command toollengthInfo = cmdfeature;
                    m_cmdInfo = new UpdateToolLengthInfo(toollengthInfo, position);
                    break;
                // For a command type that has no info view, the method returns before the title
                // is updated. m_ShownCmd is cleared, because its widget was disposed above.
                default:
                    m_ShownCmd = null;
                    return;
            }
            // Widget setup failures are logged and swallowed, and the caption and m_ShownCmd are
            // still updated afterwards.
            if (m_cmdInfo != null)
            {
                try
                {
                    m_cmdInfo.Show();
                    gb_showcmd.Controls.Add(m_cmdInfo);
                    m_cmdInfo.Dock = DockStyle.Fill;
                    m_cmdInfo.TabStop = false;
                    // The style visitor is applied once the widget is inside the group box.
                    NCStyleVisitor _visitor = new NCStyleVisitor();
                    _visitor.Apply(m_cmdInfo);
                    Update();
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.Error, "ShowFeatureInfo m_cmdInfo exception message :" + ex.Message, false);
                }
            }
            this.gb_showcmd.Text = cmdfeature.DisplayName;
            m_ShownCmd = cmdfeature;
        }

        /// <summary>
        /// True when at least one top-level node allows insertion; the scan stops at the first such
        /// node.
        /// </summary>
        public bool HasAvailableNodes
        {
            get
            {
                bool retval = false;
                IEnumerator enumerator = pcdTreeView.Nodes.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    NCGTreeNode node = enumerator.Current as NCGTreeNode;
                    if (node.isInsertAllow() == true)
                    {
                        retval = true;
                        break;
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Never while inserting; otherwise EditProgramRule judges the selected commands for
        /// copying.
        /// </summary>
        public bool CanCopy
        {
            get
            {
                if (pcdTreeView.InsertingMode == true)
                    return false;
                return EditProgramRule.CheckifCopyOK(GetCommands(pcdTreeView.SelectedNodes));
            }
        }

        /// <summary>
        /// Never while inserting; otherwise the cut rule judges the selected commands.
        /// </summary>
        public bool CanCut
        {
            get
            {
                if (pcdTreeView.InsertingMode == true)
                    return false;
                return EditProgramRule.CheckifCuttingOK(GetCommands(pcdTreeView.SelectedNodes));
            }
        }

        /// <summary>
        /// Paste needs inserting mode and exactly one selected node, the target that
        /// PasteCopiedNodes inserts after.
        /// </summary>
        public bool CanPaste
        {
            get
            {
                if (pcdTreeView.InsertingMode == true && pcdTreeView.SelectedNodes.Count == 1)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Editing needs one selected node outside inserting mode, in Regular or Multiple mode, and
        /// the edit rule's approval of that command.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                if (pcdTreeView.InsertingMode == true)
                    return false;
                if ((_toggleMode == EditToggleMode.Regular || _toggleMode == EditToggleMode.Multiple) && pcdTreeView.SelectedNodes.Count == 1)
                {
                    return EditProgramRule.CheckifEditingOK(GetCommands(pcdTreeView.SelectedNodes));
                }
                return false;
            }
        }

        /// <summary>
        /// Switching modes is blocked only while a copy or cut waits for its paste.
        /// </summary>
        public bool CanToggle
        {
            get
            {
                if (pcdTreeView.InsertingMode == true)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Never while inserting; otherwise EditProgramRule decides for the selected commands, and
        /// DeleteNodes applies its own guards on top.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                if (pcdTreeView.InsertingMode == true)
                    return false;
                return EditProgramRule.CheckifDeleteOK(GetCommands(pcdTreeView.SelectedNodes));
            }
        }

        /// <summary>
        /// Any change to the comment text marks the program dirty without adding an undo step.
        /// </summary>
        private void rtb_comment_TextChanged(object sender, EventArgs e)
        {
            Core.GlobalManager.SetDirty();
        }
    } 
}
