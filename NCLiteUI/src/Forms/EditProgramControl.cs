/*
 * Decides whether editing operations (insert, delete, cut, copy, edit) may be applied to a group
 * of program commands, and keeps undo/redo snapshots of the command tree. The EditProgramRule
 * checks read the current program from ProgramsManager and ask it about probe, work offset,
 * clearance plane and dependency links between commands. UndoRedoClass holds EditOp snapshots in
 * two stacks plus one current snapshot outside both stacks. CreateEditCmd records a new snapshot
 * before each edit. PopOp (undo) and PopRedoOp (redo) swap the current snapshot with the top of
 * the opposite stack, so callers must check CanUndo or CanRedo first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using NCLiteCore;
using NCLiteCore.Commands;
using Utility.NC.Metrology;
using GraphicHelpControl;

using GlobalResource;
using ImageResource;
using Utilities;

namespace NCLiteUI.Forms
{
    public class EditProgramRule
    {
        /// <summary>
        /// Builds a tree node for a command, using its display name as the text. The icon is looked
        /// up by key in the shared command image list, and ImageList.IndexOfKey gives -1 when the
        /// key is absent.
        /// </summary>
        public static NCGTreeNode CreateNCGNode(Command cmd, string imgKey)
        {
            int cmdIcon = Global.CommandImageList.Images.IndexOfKey(imgKey);
            return new NCGTreeNode(cmd.DisplayName, cmdIcon, cmd);

        }

        /// <summary>
        /// Returns true only for the None and CutMode toggle modes with a non-null command; every
        /// other mode yields false.
        /// </summary>
        public static bool CheckCommandStatus(EditToggleMode toggleMode, Command cmd)
        {
            bool b = false;
            
            if (cmd == null) return b;

           switch (toggleMode)
            {
                case EditToggleMode.None:
                    b = true;
                    break;

                case EditToggleMode.CutMode:
                    b = true;

                    break;

               default:
                     break;

            }

           return b;

        }

        /// <summary>
        /// Requires a non-empty targetList, since both the probe and work-offset checks index its
        /// last element. If insertafter is itself in the list, it must be the list's last element.
        /// The checks run against the leading run of ordinary commands (see
        /// ExtractIncompletedCommands), or the whole list if that run is empty. Example: [F1, F2,
        /// Homing] checks probe and work offset against F2 and clearance plane against F1 and F2.
        /// Dependency checking is optional via beCheckDependent.
        /// </summary>
        public static bool InsertAllowed(Command insertafter, List<Command> targetList, bool beCheckDependent = true)
        {
            bool b = false;
            
            IEnumerator ie = targetList.GetEnumerator();
            while (ie.MoveNext())
            {
                Command command = ie.Current as Command;
                if (command.Equals(insertafter))
                {
                    if (!targetList[targetList.Count - 1].Equals(insertafter)) return b;
                } 
            }


            Program prog = ProgramsManager.GetCurrentProgram();

            // Collects the prefix of targetList that stops at the first Homing, PitchCompensation,
            // ComeTo or Rule command.
            List<Command> clist = ExtractIncompletedCommands(targetList);

            Command itemForCheck = null;

            if (clist.Count == 0)
            {
                itemForCheck = targetList[targetList.Count - 1];
                if (!prog.IsProbeOK(insertafter, itemForCheck)) return b;
            }
            else
            {
                itemForCheck = clist[clist.Count - 1];
                if (!prog.IsProbeOK(insertafter, itemForCheck)) return b;
            }

            if (clist.Count == 0)
            {
                itemForCheck = targetList[targetList.Count - 1];
                if (!prog.IsWorkOffsetOK(insertafter, itemForCheck)) return b; 
            }
            else
            {
                itemForCheck = clist[clist.Count - 1];
                if (!prog.IsWorkOffsetOK(insertafter, itemForCheck)) return b;
            }

            // This shortcut returns true early and skips the clearance-plane and dependency
            // checks. It applies when inserting after a ComeTo a block whose first command is
            // Homing.
            if (insertafter.Type == CommandType.ComeTo)
            {
                if (clist.Count == 0)
                {
                    if (targetList.Count > 0)
                    {
                        if (targetList[0].Type == CommandType.Homing)
                        {
                            b = true;
                            return b;
                        }
                    }
                }
            }

            if (clist.Count == 0)
            {
                if (!CheckClearancePlaneOK(insertafter, targetList)) return b;
                b = true;
            }
            else
            {
                if (!CheckClearancePlaneOK(insertafter, clist)) return b;
                b = true;
            }

            if (b && beCheckDependent)
                b = CheckDependent(insertafter, targetList);

            return b;
        }

        /// <summary>
        /// Fails on an empty list. Otherwise it fails in two cases: insertafter or any earlier
        /// command reports HasDependent on a target command, or a later command outside the targets
        /// is reported by a target's HasDependent.
        /// </summary>
        private static bool CheckDependent(Command insertafter, List<Command> targetList)
        {
            //check if any command directed before insert is breakoffby targetList
            bool b = true;

            if (targetList.Count == 0) return false;
                                    
            for (Command c = insertafter; c != null; c = c.PrevCommand)
            {
                foreach (Command cmd in targetList)
                {
                    // The break only leaves the inner loop. The walk back continues, but b stays
                    // false once set.
                    if (c.HasDependent(cmd))
                    {
                        b = false;
                        break;
                    }
                }
            }

            if (b)
            {
                //check if any command directed after insert is breakoffby targetList
                for (Command c = insertafter.NextCommand; c != null; c = c.NextCommand)
                {
                    // Commands that are themselves being inserted are skipped, so links inside the
                    // moved block don't count.
                    if (!IsTargetInCollection(c, targetList))
                    {
                        foreach (Command cmd in targetList)
                        {
                            if (cmd.HasDependent(c))
                            {
                                b = false;
                                break;
                            }
                        }
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Linear search by Equals that ignores null entries.
        /// </summary>
        public static bool IsTargetInCollection(Command target, List<Command> collection)
        {
            IEnumerator ie = collection.GetEnumerator();
            while (ie.MoveNext())
            {
                Command inCmd = ie.Current as Command;
                if (inCmd != null && inCmd.Equals(target))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks only at the first command of the collection. It returns true when that command's
        /// next command is a CommandFeature whose type is not DynamicFeature.
        /// </summary>
        public static bool IsFeatureUnderCP(Command target, List<Command> collection)
        {
            IEnumerator ie = collection.GetEnumerator();
            // On an empty collection MoveNext fails, so firstCmd is null and the method
            // returns false.
            Command firstCmd = ie.MoveNext() ? ie.Current as Command : null;

            if (firstCmd != null && firstCmd.NextCommand != null)
            {
                if (firstCmd.NextCommand is CommandFeature && firstCmd.NextCommand.Type!=CommandType.DynamicFeature )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An empty list gives false. Otherwise every command must pass the program's
        /// clearance-plane check against insertafter, and the loop stops at the first failure.
        /// </summary>
        private static bool CheckClearancePlaneOK(Command insertafter, List<Command> targetList)
        {
            bool b = true;

            if (targetList.Count == 0) b = false;

            Program prog = ProgramsManager.GetCurrentProgram();
            IEnumerator ie = targetList.GetEnumerator();
            while (ie.MoveNext())
            {
                Command cmd = ie.Current as Command;
                if (!prog.IsClearancePlaneOK(insertafter, cmd))
                {
                    b = false;
                    break;
                }
            }

            return b;
        }

        /// <summary>
        /// Example: [F1, F2, ComeTo, F3] gives [F1, F2]. F3 is not included because scanning stops
        /// at the first listed type.
        /// </summary>
        private static List<Command> ExtractIncompletedCommands(List<Command> cmdList)
        {
            List<Command> retList = new List<Command>();
            IEnumerator ie = cmdList.GetEnumerator();
            while (ie.MoveNext())
            {
                Command cmd = ie.Current as Command;

                if (cmd.Type != CommandType.Homing && cmd.Type != CommandType.PitchCompensation && cmd.Type != CommandType.ComeTo && cmd.Type != CommandType.Rule)
                    retList.Add(cmd);
                else
                    break;
            }

            return retList;
        }

        /// <summary>
        /// For every program command except ComeTo, PitchCompensation and Rule, it looks up the
        /// probe, work offset, clearance plane and rotary-axes commands the program's Search
        /// methods return for it. It returns true as soon as one of those lies in targetList while
        /// the command itself does not.
        /// </summary>
        private static bool hasDependantInCollection(List<Command> targetList)
        {
            Program prog = ProgramsManager.GetCurrentProgram();
            Command nextcmd;

            for (int i = 0; i < prog.CommandsCount; i++)
            {
                Command cmd = prog.GetCommand(i);
                if (cmd.Type == CommandType.ComeTo || cmd.Type == CommandType.PitchCompensation || cmd.Type == CommandType.Rule)
                    continue;
                //search probe
                nextcmd = prog.SearchProbeForCommand(cmd);
                if (nextcmd != null)
                {
                    if (IsTargetInCollection(nextcmd, targetList) && !IsTargetInCollection(cmd, targetList))
                    {
                        return true;
                    }
                }
                    
                //search work offset
                nextcmd = prog.SearchWorkOffsetForCommand(cmd);
                if (nextcmd != null)
                {
                    if (IsTargetInCollection(nextcmd, targetList) && !IsTargetInCollection(cmd, targetList))
                    {
                        return true;
                    }
                }

                //search clearance plane
                nextcmd = prog.SearchEffectiveClearancePlane(cmd);
                if (nextcmd != null)
                {
                    if (IsTargetInCollection(nextcmd, targetList) && !IsTargetInCollection(cmd, targetList))
                    {
                        return true;
                    }
                }

                //search move rotary axes
                nextcmd = prog.SearchEffectiveMoveRotaryAxes(i);
                if (nextcmd != null)
                {
                    if (IsTargetInCollection(nextcmd, targetList) && !IsTargetInCollection(cmd, targetList))
                    {
                        return true;
                    }
                }

                // Construct commands also count when they report HasDependent on a target of a
                // different display name. The inner loop stops at the first null entry in
                // targetList.
                if (cmd is NCLiteCore.Commands.ConstructedFeature.ConstructCommand)
                {
                    for (int j = 0; j < targetList.Count && targetList[j] != null; j++)
                    {
                        Command c = targetList[j];
                        if ((String.Compare(cmd.DisplayName, c.DisplayName) != 0) && cmd.HasDependent(c) && !IsTargetInCollection(cmd, targetList))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Deletion is refused if any Rule command is among the targets, or if a command outside
        /// the targets depends on one inside them.
        /// </summary>
        public static bool CheckifDeleteOK(List<Command> targetList)
        {
            bool v_bResult = false;

            Program prog = ProgramsManager.GetCurrentProgram();
            List<Command> list = GetCommandByType(targetList,  CommandType.Rule);
            if (list.Count > 0) return v_bResult;

            if (hasDependantInCollection(targetList))
                return v_bResult;

            return true;
        }

        /// <summary>
        /// Cutting is refused when the targets include any PitchCompensation, Rule, ComeTo,
        /// DynamicFeature or Homing command.
        /// </summary>
        public static bool CheckifCuttingOK(List<Command> targetList)
        {
            bool v_bResult = false;

            Program prog = ProgramsManager.GetCurrentProgram();
            List<Command> list = GetCommandByType(targetList,  CommandType.PitchCompensation);
            if (list.Count > 0) return v_bResult;

            list = GetCommandByType(targetList,  CommandType.Rule);
            if (list.Count > 0) return v_bResult;

            list = GetCommandByType(targetList,  CommandType.ComeTo);
            if (list.Count > 0) return v_bResult;

            list = GetCommandByType(targetList,  CommandType.DynamicFeature);
            if (list.Count > 0) return v_bResult;

            list = GetCommandByType(targetList,  CommandType.Homing);
            if (list.Count > 0) return v_bResult;

            v_bResult = true;
            return v_bResult;

        }

        /// <summary>
        /// Editing is refused only when a Rule command is among the targets.
        /// </summary>
        public static bool CheckifEditingOK(List<Command> targetList)
        {
            bool v_bResult = false;

            Program prog = ProgramsManager.GetCurrentProgram();
            List<Command> list = GetCommandByType(targetList, CommandType.Rule);
            if (list.Count > 0) return v_bResult;

            v_bResult = true;
            return v_bResult;
        }

        /// <summary>
        /// Copying is refused for the same five command types that block cutting.
        /// </summary>
        public static bool CheckifCopyOK(List<Command> targetList)
        {
            Program prog = ProgramsManager.GetCurrentProgram();
            List<Command> list = GetCommandByType(targetList,  CommandType.ComeTo);
            if (list.Count > 0) return false;

            list = GetCommandByType(targetList,  CommandType.PitchCompensation);
            if (list.Count > 0) return false;

            list = GetCommandByType(targetList,  CommandType.DynamicFeature);
            if (list.Count > 0) return false;

            list = GetCommandByType(targetList,  CommandType.Homing);
            if (list.Count > 0) return false;

            list = GetCommandByType(targetList,  CommandType.Rule);
            if (list.Count > 0) return false;

            return true;
        }

        /// <summary>
        /// Returns the commands of the given type, in list order. An empty result means none are
        /// present.
        /// </summary>
        static List<Command> GetCommandByType(List<Command> targetList,CommandType type)
        {
            List<Command> retList = new List<Command>();

            IEnumerator ie = targetList.GetEnumerator();
            while (ie.MoveNext())
            {
                Command cmd = ie.Current as Command;
                if (cmd.Type == type)
                {
                    retList.Add(cmd);
                }
            }

            return retList;
        }

    }

    public class UndoRedoClass
    {
        /// <summary>
        /// Undo history; the top is the snapshot restored by the next PopOp.
        /// </summary>
        internal Stack<EditOp> opStack = new Stack<EditOp>();
        /// <summary>
        /// Redo history; it is emptied whenever a new edit is recorded.
        /// </summary>
        internal Stack<EditOp> opUndoBuffer = new Stack<EditOp>();
        /// <summary>
        /// Counter appended to each new EditOp's name; it restarts at 0 on Clear.
        /// </summary>
        internal int _IncrementalID = 0;
        /// <summary>
        /// Snapshot of the state the user is currently at. It is kept outside both stacks until the
        /// next edit, undo or redo moves it.
        /// </summary>
        internal EditOp _CurrentOp = null;
        /// <summary>
        /// Last snapshot pushed by CreateEditCmd, compared by OpString so that an identical state
        /// is not pushed twice in a row.
        /// </summary>
        internal EditOp _LastPushedOp = null;


        /// <summary>
        /// Resets both stacks, the current snapshot and the id counter, so the next recorded
        /// operation is numbered 0.
        /// </summary>
        public void Clear()
        {
            opStack.Clear();
            opUndoBuffer.Clear();
            _CurrentOp = null;
            _IncrementalID = 0;
        }

        /// <summary>
        /// Only the undo stack counts here; the current snapshot alone does not make undo possible.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                if (opStack.Count > 0) return true;
                return false;
            }
        }

        public bool CanRedo
        {
            get
            {
                if (opUndoBuffer.Count > 0) return true;
                return false;
            }
        }

        /// <summary>
        /// Stack.Pop throws InvalidOperationException on an empty stack, so callers must check
        /// CanRedo first. The current snapshot goes back onto the undo stack, and the popped one
        /// becomes current.
        /// </summary>
        public EditOp PopRedoOp()
        {
            EditOp ret = opUndoBuffer.Pop();
            if (_CurrentOp != null)
            {
                opStack.Push(_CurrentOp);
                _CurrentOp = null;
            }
            _CurrentOp = ret;
            return ret;
        }


        private void PushOp(EditOp op)
        {
            opStack.Push(op);
            return;
        }

        /// <summary>
        /// Mirror of PopRedoOp, and it needs CanUndo first. Clearing _LastPushedOp makes the next
        /// CreateEditCmd push the current snapshot even if its OpString matches the last one
        /// pushed.
        /// </summary>
        public EditOp PopOp()
        {
            EditOp ret = opStack.Pop();
            if (_CurrentOp != null)
            {
                opUndoBuffer.Push(_CurrentOp);
                _CurrentOp = null;
                _LastPushedOp = null;
            }
            _CurrentOp = ret;
            return ret;
        }

        /// <summary>
        /// Call this before each edit. The previous current snapshot is pushed unless it repeats
        /// the last pushed one. Redo history is dropped, and a new snapshot of the tree, the copy
        /// buffer and the selection becomes current. Example: the first call after Clear with type
        /// eAfterLoad creates "eAfterLoad_0".
        /// </summary>
        public void CreateEditCmd(eOpType type, TreeNodeCollection origTree, TreeNodeCollection cpBuffer, List<TreeNode> selectedList, EditToggleMode togglemode, bool isCutting, bool isInserting)
        {
            if (_CurrentOp != null)
            {
                if (_LastPushedOp == null || !_LastPushedOp.OpString.Equals(_CurrentOp.OpString))
                {
                    PushOp(_CurrentOp);
                    _LastPushedOp = _CurrentOp;
                }
            }

            opUndoBuffer.Clear();
            EditOp op = new EditOp(type, _IncrementalID++);
            op.RecordBaseList(origTree);
            op.RecordTargetList(cpBuffer, isCutting);
            op.RecordSelectedList(togglemode, selectedList);
            op.InsertingMode = isInserting;

            _CurrentOp = op;
        }

    }

    /// <summary>
    /// One undo/redo snapshot. It holds references to the tree nodes, not copies, together with the
    /// toggle mode and the cut and insert flags at that moment.
    /// </summary>
    public class EditOp
    {
        internal eOpType _optype = eOpType.eAfterLoad;
        internal List<TreeNode> _targetList = new List<TreeNode>();
        internal List<TreeNode> _baseList = new List<TreeNode>();
        internal List<TreeNode> _selectedList = new List<TreeNode>();
        internal EditToggleMode _togglemode = EditToggleMode.None;
        internal bool _bInsertingMode = false;
        internal bool _bCuttingNode = false;
        internal string _opID = string.Empty;
        public EditOp(eOpType type, int id)
        {
            _optype = type;
            // Example: type eAfterLoad with id 3 gives the name "eAfterLoad_3".
            _opID = string.Format("{0}_{1}", _optype.ToString(), id);
        }

        /// <summary>
        /// Combines the operation type with each selected node's text and command display name. Two
        /// snapshots with the same type and selection therefore compare equal in CreateEditCmd.
        /// Each selected node must be an NCGTreeNode, or cmdNode.NCCommand is read through a null
        /// reference.
        /// </summary>
        public string OpString
        {
            get {
                string strInfo = string.Empty;
                if (_selectedList.Count > 0)
                {
                    IEnumerator stor = _selectedList.GetEnumerator();
                    while (stor.MoveNext())
                    {
                        NCGTreeNode cmdNode = stor.Current as NCGTreeNode;
                        strInfo += string.Format("<NodeName:{0}, CommandName:{1}>", cmdNode.Text, cmdNode.NCCommand.DisplayName);
                    }
                }
                return string.Format("OpType:{0}_", _optype.ToString()) + strInfo;  
            }
        }

        public string Name
        {
            get { return _opID; }
        }

        public bool IsCuttingNode
        {
            get { return _bCuttingNode; }
        }

        public eOpType type
        {
            get { return _optype; }
        }

        public List<TreeNode> BaseList
        {
            get { return _baseList; }
        }

        public List<TreeNode> TargetList
        {
            get { return _targetList; }
        }

        public List<TreeNode> SelectedList
        {
            get { return _selectedList; }
        }

        public bool InsertingMode
        {
            get { return _bInsertingMode; }
            set { _bInsertingMode = value; }
        }

        public EditToggleMode ToggleMode
        {
            get { return _togglemode; }
            set { _togglemode = value; }
        }

        /// <summary>
        /// The "as" cast stores null for any entry that is not an NCGTreeNode.
        /// </summary>
        public void RecordTargetList(System.Windows.Forms.TreeNodeCollection Copiednodes, bool isCutting)
        {
            _bCuttingNode = isCutting;
            _targetList.Clear();
            IEnumerator stor = Copiednodes.GetEnumerator();
            while (stor.MoveNext())
            {
                NCGTreeNode cmdNode = stor.Current as NCGTreeNode;
                _targetList.Add(cmdNode);
            }
        }

        public void RecordBaseList(System.Windows.Forms.TreeNodeCollection Basenodes)
        {
            _baseList.Clear();
            IEnumerator stor = Basenodes.GetEnumerator();
            while (stor.MoveNext())
            {
                NCGTreeNode cmdNode = stor.Current as NCGTreeNode;
                _baseList.Add(cmdNode);
            }
        }

        /// <summary>
        /// Replaces the selection and the toggle mode together, so they always describe the same
        /// moment.
        /// </summary>
        public void RecordSelectedList(EditToggleMode togglemode, List<TreeNode> selectedList)
        {
            _selectedList.Clear();
            _togglemode = togglemode;
            IEnumerator stor = selectedList.GetEnumerator();
            while (stor.MoveNext())
            {
                NCGTreeNode cmdNode = stor.Current as NCGTreeNode;
                _selectedList.Add(cmdNode);
            }
        }

        /// <summary>
        /// Single-node form. It stores the node as given, without the NCGTreeNode cast.
        /// </summary>
        public void RecordSelectedList(EditToggleMode togglemode, TreeNode selectedNode)
        {
            _selectedList.Clear();
            _togglemode = togglemode;
            _selectedList.Add(selectedNode);

        }

    }
}
