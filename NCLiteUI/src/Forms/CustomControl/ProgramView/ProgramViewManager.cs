/*
 * Owns the program tree control and fills it from the current program. UpdateProgramTreeView
 * clears the tree and then adds, in order, the program node, an optional comment node, the setup
 * node built from global settings, and one node per command. Commands tied to a rotary-axes
 * definition are nested under that definition's node. Node children come from
 * CommandTreeNodeCreator, which calls back into CreateSubNode and AddProperty. AddNode, UpdateNode
 * and RemoveNode keep the current program's command list and the tree in step. Several lookups go
 * by node text, so a command's DisplayName must match the text its node was given.
 */
namespace NCLiteUI.Forms.CustomControl.ProgramView
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    using Garrolor.Software.NCGage.HelperLib;

    using Utilities;
    using global::Utility.NC.Metrology;

    using ImageResource;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using Kinematics;

    public class ProgramViewManager : ProgramViewManagerAccessors
    {
        #region Class Member Declarations
        /// <summary>
        /// Every node operation in this class goes through this one control instance.
        /// </summary>
        private ProgramTreeView tv_prg = new ProgramTreeView();
        #endregion

        #region Constructor
        public ProgramViewManager()
        {               
        }
        #endregion
       
        #region Program Node Creation
       
        // UI get the ProgramTreeView object control.
        public ProgramTreeView get_TreeViewObj()
        {          
            // A disposed control is replaced with a fresh, empty one, so callers always get a live
            // control. The replacement holds no nodes until UpdateProgramTreeView runs again.
            if (tv_prg != null && !tv_prg.IsDisposed)
            {            
                return tv_prg;
            }            
            tv_prg = new ProgramTreeView();
            return tv_prg;
        }
       
        #endregion         
    
    #region tree node UI related
    /// <summary>
    /// Adds a top-level node labelled with the current measurement unit. Under it are groups for
    /// feed rates, probing distances, snap values and tolerances, each read from the global manager
    /// at the time of the call.
    /// </summary>
    private void CreateSetupNode()
        {
            NCGTreeNode rootNode;

            GlobalManager instance = Core.GlobalManager;
            // Any unit other than millimetres is labelled as inches.
            string mesureUnit = instance.MeasurementUnit == MeasurementUnits.MILITMETERS ? GlobalResource.StringRes.PCD_UNIT_MM : GlobalResource.StringRes.PCD_UNIT_INCH;
            rootNode = CreateNode(mesureUnit, IMGKeyResource.IMG_KEY_SETUP);

            NCGTreeNode childNode;

            //Feed rate
            childNode = CreateSubNode(rootNode, GlobalResource.StringRes.PCD_FEED_RATE,IMGKeyResource.IMG_KEY_FEEDRATE);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_FEED_TRAVERSE, 
                instance.TraverseFeedRate,
                IMGKeyResource.IMG_KEY_TRAVERSE,
                ConvertType.DIMENSIONAL);
            AddProperty(childNode,
                GlobalResource.StringRes.PCD_FINDING,
                instance.FindingFeedRate,
                 IMGKeyResource.IMG_KEY_FIND,
                ConvertType.DIMENSIONAL);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_ROTATION,
                instance.RotationSpeed,
                 IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES,
                ConvertType.DIMENSIONAL);            

            //Probing distance
            childNode = CreateSubNode(rootNode, GlobalResource.StringRes.PCD_PROBING_DISTANCE, IMGKeyResource.IMG_KEY_PROBE_DISTANCE);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_PROBING_PREHIT, 
                instance.PreHit, 
                IMGKeyResource.IMG_KEY_PREHIT,
                ConvertType.DIMENSIONAL);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_PROBING_SEARCH ,
                instance.SearchDistance, 
                IMGKeyResource.IMG_KEY_SEARCH,
                ConvertType.DIMENSIONAL);

            //Snap value
            childNode = CreateSubNode(rootNode, GlobalResource.StringRes.PCD_SNAP_VALUE,IMGKeyResource.IMG_KEY_SNAP_VALUE);
            // The snap dimension is formatted as a position, while the snap angle uses angular
            // formatting.
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_SNAP_DIMENSION, 
                instance.SnapValue,
                IMGKeyResource.IMG_KEY_SNAP_DIM, 
                ConvertType.POSITION);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_ANGLE, 
                instance.SnapAngleValue, 
                IMGKeyResource.IMG_KEY_SNAP_ANG, 
                ConvertType.ANGULAR);

            //Tolerance
            childNode = CreateSubNode(rootNode, GlobalResource.StringRes.PCD_TOLERANCE, IMGKeyResource.IMG_KEY_TOLERANCE);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_TOLERANCE_PLUS, 
                instance.PlusTol, 
                IMGKeyResource.IMG_KEY_TOL_PLUS,
                ConvertType.DIMENSIONAL);
            AddProperty(childNode, 
                GlobalResource.StringRes.PCD_TOLERANCE_MINUS, 
                instance.MinusTol, 
                IMGKeyResource.IMG_KEY_TOL_MINUS,
                ConvertType.DIMENSIONAL);

        }

        public void UpdateProgramTreeView()
        {

            // The timer started here is stopped at the end of the method, which gives the duration
            // of a full rebuild.
            TestToolkit.SetTestTimer("UpdateProgramTreeView");

            NCGTreeNode rootNode = null;

            // The sub-spindle bar is shown or hidden to match the global sub-spindle flag before
            // the nodes are rebuilt.
            if (Core.GlobalManager.IsSubSpindle)
                tv_prg.ShowSubSpindleBardelegate(true);
            else
                tv_prg.ShowSubSpindleBardelegate(false);

            // The whole tree is rebuilt from scratch, so all node text and children come from the
            // program's current state.
            tv_prg.clearTreeNode();

            // get directly from Programs
            Program prg = ProgramsManager.GetCurrentProgram();
            rootNode = CreateNode(prg.Name, IMGKeyResource.IMG_KEY_PROGRAM);
            //update the comment.
            if (!string.IsNullOrEmpty(prg.Comment))
                CreateSubNode(rootNode, prg.Comment, IMGKeyResource.IMG_KEY_SETUP);

            // update the Setup
            CreateSetupNode();
                        
            List<Command> cmds =  prg.CommandList;

            // The loop also ends early once NCGUtility.ApplicationRunning becomes false, which
            // stops the rebuild during shutdown.
            for (int m = 0; m < cmds.Count && NCGUtility.ApplicationRunning; m++)
            {                 
                rootNode = null;

                Command cmd = cmds[m];
                string imgKey = Global.get_CommandImageKey(cmd.Type);

                // Probe-select nodes get a "not available" image when there is no probe object or
                // the probe has no calibrated tip.
                if (cmd.Type == CommandType.PROBE_SELECT)
                {
                    if ((cmd as CommandSelectProbe).ProbeObject == null ||
                        (cmd as CommandSelectProbe).ProbeObject.GetCalibratedTip() == null)
                        imgKey = IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE;
                    else
                        imgKey = IMGKeyResource.IMG_KEY_PROBE;

                    // Setting the tip manager is a side effect of drawing the tree. After the
                    // loop, it holds the probe of the last probe-select command in the list.
                    Core.TipManager = (cmd as CommandSelectProbe).ProbeObject;
                }

                // Work offset, probe select and spindle select are always top-level nodes and are
                // never nested under a rotary-axes definition.
                if (cmd.Type == CommandType.WORK_OFFSET
                    || cmd.Type == CommandType.PROBE_SELECT
                    || cmd.Type == CommandType.SELECT_SPINDLE)
                {
                    if (cmd.Type == CommandType.SELECT_SPINDLE)
                    {
                        if (cmd.SelectedSpindle == eSpindleType.SUBSPINDLE)
                            imgKey = IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB;
                        else
                            imgKey = IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN;
                    }
                    rootNode = CreateNode(cmd.DisplayName, imgKey);
                }
                else if (cmd.Type == CommandType.MOVE_ROTARY_AXES)
                {
                    // Every non-digit character is stripped, and the command is renamed to the
                    // resource prefix followed by those digits. For example, "RT12a" keeps "12".
                    // The rename is stored on the command itself.
                    string numberonly = Regex.Replace(cmd.DisplayName, "[^\\d]", "");
                    cmd.DisplayName = GlobalResource.StringRes.PCD_MOVE_ROTARY_AXES + numberonly.ToString();
                    rootNode = CreateNode(cmd.DisplayName, imgKey);
                }
                else
                {
                    //check if the node is the subnode of RT def
                    CommandMoveRotaryAxes mraDef = prg.getRotaryAxesDefByCommand(cmd);

                    // Commands belonging to a rotary-axes definition are nested under the node
                    // whose text equals the definition's DisplayName.
                    if (mraDef != null)
                    {
                        // If no node has that text, the parent is null and CreateSubNode returns a
                        // detached node, so the command is built but not shown.
                        rootNode = tv_prg.GetNode(mraDef.DisplayName);
                        rootNode = CreateSubNode(rootNode, cmd.DisplayName, imgKey);
                    }
                    else
                        rootNode = CreateNode(cmd.DisplayName, imgKey);
                }

                if (rootNode != null)
                {
                    rootNode.NCCommand = cmd;
                    CommandTreeNodeCreator.InsertSubNodes(cmd, this, rootNode);
                }
            }

            // Rotary-axes definition nodes are expanded and the last node is selected once all
            // commands have been added.
            tv_prg.ExpandRTDefNodes();
            tv_prg.SelectLastNode();

            TestToolkit.StopTestTimer(true, "UpdateProgramTreeView");            
        }


        #region Node CRUD 
        // Create a tree node and add it to the control
        public NCGTreeNode CreateNode(string name, string imgKey)
        {
            // ImageList's IndexOfKey returns -1 when the key is missing, and the node is then
            // created with that index.
            int index = Global.get_CommandImageList().Images.IndexOfKey(imgKey);

            NCGTreeNode newNode = new NCGTreeNode(name, index);

            // A null parent makes the new node top-level.
            tv_prg.AddNode(null, newNode);

            return newNode;
        }

        // The created node can be hold for later usage
        public NCGTreeNode CreateSubNode(TreeNode parent, string name, string imgKey)
        {
            int index = Global.get_CommandImageList().Images.IndexOfKey(imgKey);

            // Sub-nodes carry no command, so they cannot be used to find a command.
            NCGTreeNode newNode = new NCGTreeNode(name, index, null);

            // With a null parent, the node is returned without being added to the tree.
            if (parent != null)
                tv_prg.AddNode(parent, newNode);

            return newNode;
        }

        // Create a node without referencing the top NCGTreeNode
        public NCGTreeNode CreateSingleNode(string name, string imgKey,Command cmd)
        {            
            // The node is tagged with its command but is not added to the tree. The caller must
            // insert it.
            int index = Global.get_CommandImageList().Images.IndexOfKey(imgKey);

            return new NCGTreeNode(name, index,cmd);
        }

        public void AddProperty(TreeNode parent, string name, string value, string imgKey)
        {
            int index = Global.get_CommandImageList().Images.IndexOfKey(imgKey);

            // The label is built from the resource format string with name and value. The node is
            // not returned, so property nodes cannot be changed later.
            string property = string.Format(GlobalResource.StringRes.PCD_TREE_NODE_TOGGLE_FORMAT_STRING, name, value);

            TreeNode stepNode = new NCGTreeNode(property, index);

            // With a null parent, the property node is discarded.
            if (parent != null)
                tv_prg.AddNode(parent, stepNode);
        }

        public void AddProperty(TreeNode parent, string name, double[] pt, string imgKey, ConvertType convType=ConvertType.DIMENSIONAL)
        {
            // The array must have at least three elements, read as X, Y and Z. Each coordinate is
            // formatted with the same conversion type.
            string xStr = Core.GlobalManager.FormatValue(pt[0], false, convType);
            string yStr = Core.GlobalManager.FormatValue(pt[1], false, convType);
            string zStr = Core.GlobalManager.FormatValue(pt[2], false, convType);

            string property = string.Format(GlobalResource.StringRes.PCD_TREE_NODE_TOGGLE_FORMAT_POINT, xStr, yStr, zStr);

            // The composed point string goes through the string overload, so the name and value
            // format is applied once.
            AddProperty(parent, name, property, imgKey);
        }

        public void AddProperty(TreeNode parent, string name, double value, string imgKey, ConvertType convType = ConvertType.DIMENSIONAL)
        {

            int index = Global.get_CommandImageList().Images.IndexOfKey(imgKey);

            // Dimensional, position and distance values use FormatValue, angular values use
            // FormatAngleValue, and any other conversion type is formatted as a vector value.
            string fmtVal = (convType == ConvertType.DIMENSIONAL || convType== ConvertType.POSITION || convType == ConvertType.DISTANCE) ? Core.GlobalManager.FormatValue(value, false, convType) :
                            (convType == ConvertType.ANGULAR) ? Core.GlobalManager.FormatAngleValue(value, false) : Core.GlobalManager.FormatVectorValue(value, false);

            string property = fmtVal.ToString();
                       
            AddProperty(parent, name, property, imgKey);
        }

        public void RemoveNode(Command cmd)
        {
            // remove the command from the corresponding program.
            Program prg = ProgramsManager.GetCurrentProgram();

            // The tree node is removed by this text, not by the command object, so the name is
            // read before the command is removed from the program.
            string cmdName = cmd.DisplayName;

            prg.RemoveCommand(cmd);

            tv_prg.Remove(cmdName);
        }

        public NCGTreeNode AddNode(Command cmd,Code.baseFeature bf)
        {
            Bugout.WriteFile(DebugLevels.LEVEL1, "[Program view Manager] AddNode is going to create the command type {0}",cmd.Type);

            // The node is built with the command's current name and is renamed below once the
            // program assigns the final name.
            NCGTreeNode newNode = CreateSingleNode(cmd.DisplayName, Global.get_CommandImageKey(cmd.Type),cmd);

            // Children are built only when a feature is supplied. Without one, the node is added
            // with no property nodes.
            if (bf != null)
                CommandTreeNodeCreator.InsertSubNodes(cmd, this, newNode);

            Program prg = ProgramsManager.GetCurrentProgram();

            // set the Command display name            
            cmd.DisplayName = ProgramsManager.GetCurrentProgram().get_CommandName(cmd);
            Bugout.WriteFile(DebugLevels.LEVEL1, "[Program view Manager] AddNode create the command name {0}", cmd.DisplayName);

            // The node text must equal the final DisplayName, because later lookups such as
            // GetNode and GetCommandIndex match by text.
            newNode.Text = cmd.DisplayName;

            // Rotary-axes definitions are always appended, as is any command added while the last
            // node is selected. Otherwise the command is inserted after the selected node.
            if (tv_prg.isLastNodeSelected || cmd.Type== CommandType.MOVE_ROTARY_AXES)
            {
                bool b = prg.AddCommand(cmd);

                if (b)
                    tv_prg.AddNode(newNode);
                else
                    Bugout.WriteFile(DebugLevels.LEVEL1, "[program view Manager] Add command to the program failed. Target command is {0}",cmd.DisplayName);
            }
            else
            {
                // The position comes from the selected node's text, so a node must be selected.
                // For example, if the selected command is at index 3, the new command goes in at
                // 4.
                int index = prg.GetCommandIndex(tv_prg.SelectedNode.Text);
                bool b = prg.AddCommand(index + 1, cmd);
                if (b)
                {
                    tv_prg.InsertAfterSelectedNode(newNode);
                }
            }
            tv_prg.SelectNode(newNode);          

            return newNode;
        }

        public void UpdateNode(Code.baseFeature bFeature)
        {
            Command newcmd = bFeature.m_command;
            // The node is found by the command's current name. A miss means the command was
            // renamed during editing.
            TreeNode node = tv_prg.GetNode(newcmd.DisplayName);

            if (node == null)
            {
                //2022.11.09 The node name is been changed, select the new command name
                Command oldCmd = bFeature.GetBackupCommand();
                // Without a backup command, the old node cannot be found and nothing is updated.
                if (oldCmd == null)
                {                  
                    return;
                }
                node = tv_prg.GetNode(oldCmd.DisplayName);
                // A type change replaces the node and command. If the type is the same, the old
                // node is kept and only its children are rebuilt.
                if (node != null && newcmd.Type!= oldCmd.Type)
                {
                    //2023.02.27:Remove old command and setup new command at correct position
                    Program prg = ProgramsManager.GetCurrentProgram();
                    // Replacement needs a previous sibling to position against. If the old node is
                    // first, no replacement happens and the old node is refreshed with the new
                    // command's children.
                    NCGTreeNode prevNode = node.PrevNode as NCGTreeNode;
                    if (prevNode != null)
                    {
                        // For example, a previous command at index 4 puts the new command at 5. An
                        // old command that sat at 5 moves to 6 and is then removed by RemoveNode.
                        int cmdindex = prg.GetCommandIndex(prevNode.NCCommand) + 1 ;
                        NCGTreeNode newNode = CreateSingleNode(newcmd.DisplayName, Global.get_CommandImageKey(newcmd.Type), newcmd);
                        if (newNode != null && prg.AddCommand(cmdindex, newcmd))
                        {
                            tv_prg.InsertAfterNode(newNode, prevNode);
                            // The old command is removed only once the new one has been added.
                            RemoveNode(oldCmd);
                            node = newNode;
                        }
                    }
                }                
            }
            if (node != null)
            {
                // Existing children are cleared before rebuilding so that property nodes are not
                // duplicated. The node is then selected by its text.
                node.Nodes.Clear();
                CommandTreeNodeCreator.InsertSubNodes(newcmd, this, node);
                tv_prg.SelectNode(node.Text);
            }
        }
        #endregion                
        #endregion
    }
}
