/*
 * Drives the screen that shows the current measurement program as a tree, shows details for the
 * selected command, and runs all or part of the program on the machine. An execute button records
 * the execution type, and PrepareMachineRunning works out the index range into m_BeginEnd. When
 * motion is needed it restarts the machine monitor and starts MonitorCheckThread, which waits for
 * the monitor and then either asks for the probe to be loaded or calls MotionStart, which runs
 * ExecCommands. Progress comes back through ProgramEventPool, which moves the tree selection,
 * writes status text, redraws the report and, on the last command, sets m_bExecCompleted and may
 * start AutoSaveFile on a pool thread. A shared 500 ms timer polls that flag on the UI thread to
 * restore the screen, and its Enabled state is the "execution running" signal read by TriggerUI,
 * InitControlStates, StopExec and the error handler.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib;
using HelperLib.Constant;
using ImageResource;
using LicenseModelLib;
using NCLiteCore;
using NCLiteCore.Aqdef;
using NCLiteCore.Commands;
using NCLiteCore.Errors;
using NCLiteUI.Code;
using NCLiteUI.Code.Move;
using NCLiteUI.Forms;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.ProgramView;
using NCLiteUI.Forms.CustomControl.ReportControl;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;

using CommandType = Utility.NC.Metrology.CommandType;

namespace NCLiteUI.Code
{
  /// <summary>
  /// Controller for the program screen: holds the form, the execution state and the timer, and
  /// swaps itself out for other screens through Destroy and OpenNewFormNotify.
  /// </summary>
  public class CProgram : baseCode
  {
    /// <summary>
    /// Timer that checked for the motion is completed.
    /// </summary>
    private static System.Timers.Timer t_ExecStatusTimer = new System.Timers.Timer(500.0);

    /// <summary>
    /// Button type of the probe/setup step button.
    /// </summary>
    private const eButtonType PROBE_BUTTON_TYPE = (eButtonType)34;

    /// <summary>
    /// Currently command is executing or failed to execute.
    /// </summary>
    private string m_executingCmd;

    /// <summary>
    /// Set to true by ProgramEventPool when the last command succeeds. The timer tick reads it,
    /// restores the UI and resets it, and ExecCommands clears it before each run. While a run is
    /// active and the flag is false, ShowCommandInfo shows the command before the selected one.
    /// </summary>
    private bool m_bExecCompleted = false;

    /// <summary>
    /// Program estimator.
    /// </summary>
    private EstimateTime m_estimate = new EstimateTime();

    /// <summary>
    /// Execution selection option type.
    /// </summary>
    private ExecutionType m_execType = ExecutionType.None;

    /// <summary>
    /// Execution part of the program is required motion or execute all command
    /// </summary>
    private bool m_executeNeedMotion = true;

    /// <summary>
    /// reference to the form Form_Program
    /// </summary>
    private Form_Program m_frm = null;

    /// <summary>
    /// Command that was loaded by clicking on probe repetition
    /// </summary>
    private NCLiteCore.Commands.Command m_InsertCmdFeat = null;

    /// <summary>
    /// NCG Report
    /// </summary>
    private NCGReportView m_reportObj = null;

    /// <summary>
    /// Thread for loading incorrect probe when executing
    /// </summary>
    private Thread loadProbeThread = null;

    /// <summary>
    /// Is set when the movement will result in a breach of hardware limits
    /// </summary>
    private bool m_bHasStrokeEndError = false;

    /// <summary>
    /// Is manually selected a command when it's executing
    /// </summary>
    public bool m_bManualSelectInExecution = false;

    /// <summary>
    /// Measure object
    /// </summary>
    private CMeasure m_Measure = null;

    /// <summary>
    /// File Manager object
    /// </summary>
    private CFileManager m_fileManager = null;

    /// <summary>
    /// Handle to the clearance plane command.
    /// </summary>
    private baseFeature m_Move = null;

    /// <summary>
    /// Tree view has focused
    /// </summary>
    private bool m_bTreeFocused = false;

    /// <summary>
    /// Report Manager
    /// </summary>
    private ReportManager m_reportManager = null;

    /// <summary>
    /// Previous selected program
    /// </summary>
    private string m_prevSelected = "";

    /// <summary>
    /// Serialises Destroy: the teardown runs only if this mutex is acquired within 500 ms,
    /// otherwise the call does nothing.
    /// </summary>
    private Mutex gMutex = new Mutex();
    /// <summary>
    /// Inclusive execution range, [0] = start index and [1] = end index. getExecBlock fills it in
    /// PrepareMachineRunning, and MotionStart reads it later, possibly from the monitor-check
    /// thread; for example, ExecuteAll on a 5-command program stores {0, 4}.
    /// </summary>
    private int[] m_BeginEnd = new int[2];

    /// <summary>
    /// Thread for checking whether the monitor program is running.
    /// Then the main thread will continue if the monitor program has been confirmed to run.
    /// </summary>
    private Thread chkMonitorThread = null;

    /// <summary>
    /// Constructor
    /// </summary>
    public CProgram()
    {
      // Cached once here and used by DisplayReport to load the report template after each
      // successful command.
      m_reportManager = Core.ReportManager;
      // Help topic anchor stored in the base-class field for this screen.
      m_helpContent = "Start.htm#Viewing_and_Executing_Measurement_Routin";
    }

    /// <summary>
    /// Hooked to the machine manager's error report in ShowForm and unhooked in Destroy; it only
    /// forwards the text to the status area, unlike the error-manager handler, which also aborts a
    /// running execution.
    /// </summary>
    private void mgr_hMgr_ErrorReport(ErrorReportArgs arg)
    {
      m_frm.UpdateMachineStatusInfo(arg.errmsg);
    }

    /// <summary>
    /// Display form
    /// </summary>
    public override void ShowForm(baseCode pParent)
    {
      // A new form is built when none exists or when its window handle is gone, which is the state
      // Destroy leaves after closing it.
      if (m_frm == null || !m_frm.IsHandleCreated)
        m_frm = new Form_Program();
      base.ShowForm(pParent);

      // The current program is dereferenced below without a null check, so a program must already
      // be loaded when this screen opens.
      Program program = ProgramsManager.GetCurrentProgram();
      ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();

      // Cleared so that the first selection always fills the detail panel, because
      // m_prgFrm_SelectedNodeChanged skips names equal to m_prevSelected.
      m_prevSelected = String.Empty;

      // Events are wired only while the form has no handle yet, that is before m_frm.Show. Destroy
      // removes the program, machine and error handlers, so they are attached again each time a
      // new form is made.
      if (!m_frm.IsHandleCreated)
      {
        MachineManager machineMgr = Core.MachineManager;
        machineMgr.hMgr_ErrorReport = mgr_hMgr_ErrorReport;
        program.programEventHandler += ProgramEventPool;
        treeViewObj.programNodeChange = m_prgFrm_SelectedNodeChanged;

        t_ExecStatusTimer.Elapsed += t_ExecStatusTimer_Tick;
        t_ExecStatusTimer.AutoReset = true;
        // Setting the form as SynchronizingObject makes Elapsed run on the UI thread, so the tick
        // handler can touch controls and button state directly.
        t_ExecStatusTimer.SynchronizingObject = m_frm;

        ErrorManager errMgr = Core.ErrorManager;
        errMgr.err_mgr_passingerrorhandler = errmgr_err_mgr_passingerrorhandler;
      }

      m_frm.Show();

      // Restores the selection the tree already holds, or picks a default when it holds none.
      string commandName = treeViewObj.SelectedCommand;

      if (!String.IsNullOrEmpty(commandName))
      {
        // When the last node is already selected under the same name, the node-change handler is
        // called directly with that node instead of selecting it again, so the detail panel is
        // still filled.
        if (treeViewObj.isLastNodeSelected && commandName == treeViewObj.SelectedNode.Text)
            treeViewObj.programNodeChange(new TreeViewEventArgs(treeViewObj.SelectedNode));
        else
          treeViewObj.SelectNode(commandName);
      }
      else
      {
        // With no selection, the first command is chosen; an empty program selects the last tree
        // node instead.
        if (program.CommandsCount > 0)
        {
          NCLiteCore.Commands.Command cmdObj = program.GetCommand(0);
          treeViewObj.SelectNode(cmdObj.DisplayName);
        }
        else
          treeViewObj.SelectLastNode();
      }

      m_frm.SetDefaultFocus();

      // The hidden report view exists only when auto-save is available. AutoSaveFile saves the
      // report through it and skips the report file when it is null.
      if (globalManager.AutoSaveAvailable)
      {
        m_reportObj = new NCGReportView();
        m_reportObj.Visible = false;
      }

      // Sets the button states to match whether an execution is running.
      TriggerUI();
    }

    private void errmgr_err_mgr_passingerrorhandler(ErrorReportArgs arg)
    {
      // The timer being enabled means a run is in progress. The error stops polling first, then
      // aborts the core and stops the program, and the message is shown in every case.
      if (t_ExecStatusTimer.Enabled)
      {
          t_ExecStatusTimer.Enabled = false;
          t_ExecStatusTimer.Stop();

        Core.Abort();
        ProgramsManager.GetCurrentProgram().Stop();
      }

      m_frm.UpdateMachineStatusInfo(arg.errmsg);
    }

    /// <summary>
    /// Writes the form's comment text back to whatever was selected before. If that name is a
    /// program command, the comment goes on the command; otherwise it goes on the program, except
    /// for the "Probe" and "Setup" nodes, which get nothing.
    /// </summary>
    private void SaveComment()
    {
      Program program = ProgramsManager.GetCurrentProgram();

      if (m_prevSelected != String.Empty)
      {
        NCLiteCore.Commands.Command cmd = program.GetCommand(m_prevSelected);
        if (cmd != null)
        {
          cmd.Comment = m_frm.GetCommentString();
        }
        else
        {
          if (m_prevSelected != "Probe" &&
              m_prevSelected != "Setup")
          {
            program.Comment = m_frm.GetCommentString();
          }
        }
      }
    }

    /// <summary>
    /// Handle node select event
    /// </summary>
    /// <param name="e">argument that tree view event</param>
    private void m_prgFrm_SelectedNodeChanged(TreeViewEventArgs e)
    {
      // Events without a node are ignored.
      if (e.Node == null)
        return;
      string displayName = e.Node.Text;

      ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();
      // While executing, any node other than the one currently executing counts as a manual pick,
      // and the tree view is told so it can treat the selection accordingly.
      if (ProgramsManager.GetCurrentProgram().Executing)
      { // select other node of executing program
        m_bManualSelectInExecution = !displayName.Equals(m_executingCmd);
      }
      else
      {
        m_bManualSelectInExecution = false;
      }
      if (treeViewObj != null)
      {
        treeViewObj.SetManualSelectInExecution(m_bManualSelectInExecution);
      }

      // Re-selecting the node already shown does not redraw the detail panel.
      if (m_prevSelected != displayName)
      {
        ShowCommandInfo(displayName);
      }
    }
    private void ShowCommandInfo(string cmdname)
    {
      Program program = ProgramsManager.GetCurrentProgram();

      // Automatic selection during a run shows the preceding command, falling back to the selected
      // one when it is first. For example, when the tree is moved to command 3 it shows command
      // 2's data.
      if (ProgramsManager.GetCurrentProgram().Executing && !m_bExecCompleted &&
        !m_bManualSelectInExecution)
      {
        NCLiteCore.Commands.Command cmd = program.GetCommand(cmdname);
        NCLiteCore.Commands.Command previousCmd = program.GetPrevCommand(cmd);

        if (previousCmd != null)
        {
          m_frm.ShowFeatureInfo(previousCmd);
        }
        else
        {
          m_frm.ShowFeatureInfo(cmd);
        }

        m_prevSelected = cmdname;
      }
      else
      {
        // find command in program first
        NCLiteCore.Commands.Command cmd = program.GetCommand(cmdname);
        // Names that are not program commands get the alternative right-hand panel.
        if (cmd != null)
        {
          m_frm.ShowFeatureInfo(cmd);
        }
        else
        { // other type right side UI
          m_frm.ShowOtherInfo(cmdname);
        }
        m_prevSelected = cmdname;
      }
    }

    /// <summary>
    /// Check execution status after the motion has been done.
    /// </summary>
    private void t_ExecStatusTimer_Tick(object sender, EventArgs e)
    {
        // Each 500 ms tick does nothing until completion is flagged. Then it stops the timer
        // before TriggerUI, so that InitControlStates re-enables the buttons instead of returning
        // early, refreshes the tree, advances it past the last executed command, shows that
        // command and clears the flag.
        if (m_bExecCompleted)
        {
            t_ExecStatusTimer.Stop();
            t_ExecStatusTimer.Enabled = false;
            programViewObj.UpdateProgramTreeView();

            ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();
            if (!String.IsNullOrEmpty(m_executingCmd))
            {
                treeViewObj.LoopNext(m_executingCmd);
                ShowCommandInfo(m_executingCmd);
            }

            TriggerUI();
            m_bExecCompleted = false;
        }
    }

    private bool IsSupportSelectSpindle()
    {
      MachineManager machineMgr = Core.MachineManager;
      // Spindle selection needs both a machine with more than three axes and a sub-spindle.
      return machineMgr.IsAxesMoreThan3Machine && machineMgr.HasSubSpindle;
    }
    private bool IsInSelectSpindleMode()
    {
      Program program = ProgramsManager.GetCurrentProgram();
      // The spindle step is required only when it is supported and the loaded program has no
      // spindle yet; with no program loaded this returns false.
      return IsSupportSelectSpindle() && program != null && !program.HasSpindle;
    }

    /// <summary>
    /// Add icons to form buttons
    /// </summary>
    protected override void  InitializeIcons()
    {
      // The single setup-step button is the first missing prerequisite in a fixed order: spindle,
      // probe file, work offset, rotary axes (only when needed, licensed and not yet defined),
      // clearance plane, and otherwise Measure. For example, a program with a probe file and work
      // offset, no rotary need and no clearance plane gets the ClearancePlane button.
      ButtonDefinition btnProbe;

      Program program = ProgramsManager.GetCurrentProgram();
      if (IsInSelectSpindleMode())
      {
        btnProbe = new ButtonDefinition(eButtonNames.SelectSpindle.ToString(), ImageResource.IconResource.SPINDLE_SELECTION, PROBE_BUTTON_TYPE,
            StringRes.PCD_TITLE_SELECT_SPINDLE, SelectSpindle_Click);
      }
      else
      {
        if (string.IsNullOrEmpty(Core.DefaultSetting.LastUsedProbeFileName))
        {
          btnProbe = new ButtonDefinition(eButtonNames.ProbeSetup.ToString(), ImageResource.IconResource.PROBE, PROBE_BUTTON_TYPE, StringRes.PCD_SELECT_PROBE, ProbeSetup_Click);
        }
        else if (!program.HasWorkOffset)
        {
          btnProbe = new ButtonDefinition(eButtonNames.SelectWKO.ToString(), ImageResource.IconResource.WORKOFFSET_SELECT_96, PROBE_BUTTON_TYPE, StringRes.PCD_WORK_OFFSET, SelectWorkOffset_Click);
        }
        else if (ProgramsManager.NeedDefineRotaryAxes && LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eRotaryAxes, LicenseCategory.Instance.FunctionLevel) && !program.HasRotaryAxes)
        {
          btnProbe = new ButtonDefinition(eButtonNames.MoveRotaryAxes.ToString(), ImageResource.IconResource.MoveRotaryAxis, PROBE_BUTTON_TYPE, StringRes.PCD_MOVE_ROTARY_AXES,
                DefineMoveRotaryAxes_Click);
        }
        else if (!program.HasClearancePlane)
        {
          btnProbe = new ButtonDefinition(CMove.eMoveButtons.ClearancePlane.ToString(), ImageResource.IconResource.Move_clearancePlane_96, PROBE_BUTTON_TYPE, StringRes.PCD_CLEARANCE_PLANE,
                ClearancePlane_Click);
        }
        else
        {
          btnProbe = new ButtonDefinition(eButtonNames.Measure.ToString(), ImageResource.IconResource.Main_measure_96, PROBE_BUTTON_TYPE, StringRes.PCD_MEASURE, Measure_Click);
        }
      }

      // Button order here is the order shown; the setup button sits between Stop and the grouped
      // navigation buttons.
      SetupFormIcons(new ButtonDefinition[]
        {
          new ButtonDefinition(eButtonNames.Executeblock.ToString(), IconResource.Program_executeBlock_96, eButtonType.eCommon, StringRes.PCD_PROGRAM_BLOCK, ExecuteBlock_Click),
          new ButtonDefinition(eButtonNames.ExecuteToEnd.ToString(), IconResource.Program_executeToEnd_74, eButtonType.eCommon, StringRes.PCD_PROGRAM_EXECUTE_TO_END, ExecuteToEnd_Click),
          new ButtonDefinition(eButtonNames.ExecuteAll.ToString(), IconResource.Program_executeProgram_96, eButtonType.eCommon, StringRes.PCD_PROGRAM_RUN, ExecuteAll_Click),
          new ButtonDefinition(eButtonNames.Stop.ToString(), IconResource.Program_stop_96, eButtonType.eCommon, StringRes.PCD_PROGRAM_STOP, Stop_Click),
          btnProbe,
          new ButtonDefinition(eButtonNames.EditProgram.ToString(), IconResource.Main_program_96, eButtonType.eGrouped, StringRes.PCD_PROGRAM, EditProgram_Click),
          new ButtonDefinition(eButtonNames.FileManager.ToString(), IconResource.Main_fileManager_96, eButtonType.eGrouped, StringRes.PCD_FILE_MANAGER, FileManager_Click),
          new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, String.Empty, ViewHelp_Click),
          new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click)
        });

      base.CustomizeIcons();
    }

    #region button click event

    /// <summary>
    /// Execute block click
    /// </summary>
    /// <returns></returns>
    private eEventType ExecuteBlock_Click()
    {
      // Each execute button only records the execution type; PrepareMachineRunning reads it
      // through getExecBlock and CheckExecutePartNeedMotion.
      m_execType = ExecutionType.ExecuteOne;
      PrepareMachineRunning();
      return eEventType.eNone;
    }

    /// <summary>
    /// Execute to end click
    /// </summary>
    /// <returns></returns>
    private eEventType ExecuteToEnd_Click()
    {
      m_execType = ExecutionType.ExecuteToEnd;
      PrepareMachineRunning();
      return eEventType.eNone;
    }

    /// <summary>
    /// Execute all click
    /// </summary>
    /// <returns></returns>
    private eEventType ExecuteAll_Click()
    {
      m_execType = ExecutionType.ExecuteAll;
      PrepareMachineRunning();
      return eEventType.eNone;
    }

    /// <summary>
    /// Execute stop click
    /// </summary>
    /// <returns></returns>
    private eEventType Stop_Click()
    {
      // Stops whatever is running, or just refreshes the buttons when nothing is.
      StopExec();
      return eEventType.eNone;
    }



    /// <summary>
    /// Measure click
    /// </summary>
    /// <returns></returns>
    private eEventType Measure_Click()
    {
      // Each navigation handler first destroys this screen, which unhooks its program and error
      // handlers and closes the form. It then shows the next controller with this one as parent
      // and announces it.
      Destroy();
      m_Measure = new CMeasure();
      m_Measure.ShowForm(this);
      OpenNewFormNotify(m_Measure);
      return eEventType.eNone;
    }

    /// <summary>
    /// Edit program click
    /// </summary>
    /// <returns></returns>
    private eEventType EditProgram_Click()
    {
      Destroy();
      EditProgram prgEditor = new EditProgram();
      prgEditor.ShowForm(this);
      OpenNewFormNotify(prgEditor);
      return eEventType.eNone;
    }

    /// <summary>
    /// File Manager click
    /// </summary>
    /// <returns></returns>
    private eEventType FileManager_Click()
    {
      Destroy();
      m_fileManager = new CFileManager();
      m_fileManager.ShowForm(this);
      OpenNewFormNotify(m_fileManager);
      return eEventType.eNone;
    }


    /// <summary>
    /// Switch focus click
    /// </summary>
    /// <returns></returns>
    private eEventType SwitchFocus_Click()
    {
      // Toggles focus between the tree and the detail panel; the flag records which one was given
      // focus last.
      if (!m_bTreeFocused)
      { // focus on tree view
        programViewObj.get_TreeViewObj().SetFocus();
      }
      else
      { // focus on measured data
        m_frm.SetDefaultFocus();
      }
      m_bTreeFocused = !m_bTreeFocused;
      return eEventType.eNone;
    }

    /// <summary>
    /// Select spindle 
    /// </summary>
    /// <returns></returns>
    private eEventType SelectSpindle_Click()
    {
      Destroy();
      NCLiteUI.Code.CFeature cFeatObj = null;
      cFeatObj = new NCLiteUI.Code.CFeature();
      cFeatObj.ShowFeature(this, CommandType.ePNTCommandSelectSpindle, EditingStatus);
      OpenNewFormNotify(cFeatObj);
      return eEventType.eNone;
    }

    /// <summary>
    /// Clearance plane click
    /// </summary>
    ///  <returns></returns>
    private eEventType ClearancePlane_Click()
    {
      Destroy();
      NCLiteUI.Code.CFeature cFeatObj = new Code.CFeature();
      // The feature returned by ShowFeature is kept in m_Move.
      m_Move = cFeatObj.ShowFeature(this, CommandType.ePNTCommandDefineClearancePlane, EditingStatus);
      OpenNewFormNotify(cFeatObj);
      return eEventType.eNone;
    }

    /// <summary>
    /// Move Rotary Axes handling
    /// </summary>
    private eEventType DefineMoveRotaryAxes_Click()
    {
      Destroy();
      NCLiteUI.Code.CFeature cFeatObj = new NCLiteUI.Code.CFeature();
      cFeatObj.ShowFeature(this, CommandType.eNCGCommandRotaryAxesDefinition, EditingStatus);
      OpenNewFormNotify(cFeatObj);
      return eEventType.eNone;
    }

    private eEventType SelectWorkOffset_Click()
    {
      Destroy();
      NCLiteUI.Code.CFeature cFeatObj = null;
      cFeatObj = new NCLiteUI.Code.CFeature();
      cFeatObj.ShowFeature(this, CommandType.ePNTCommandSelectWko, EditingStatus);
      OpenNewFormNotify(cFeatObj);
      return eEventType.eNone;
    }

    /// <summary>
    /// Probe Setup click
    /// </summary>
    /// <returns></returns>
	  private eEventType ProbeSetup_Click()
    {
        Destroy();
        NCLiteUI.Code.CFeature cFeatObj = new NCLiteUI.Code.CFeature();
        cFeatObj.ShowFeature(this, CommandType.ePNTCommandSelectProbe, EditingStatus);
        OpenNewFormNotify(cFeatObj);
        return eEventType.eNone;
    }

	  private eEventType ViewHelp_Click()
	  {
	    ShowHelp();
	    return eEventType.eNone;
	  }
    #endregion

    /// <summary>
    /// Return click
    /// </summary>
    protected override eEventType Return_Click()
    {
      // Returning leaves through GoHome, the same path as the home action.
      BackToParentForm();
      return eEventType.eNone;
    }

    /// <summary>
    /// Back to parent form
    /// </summary>
    private void BackToParentForm()
    {
      GoHome();
    }

    protected override void ShowErrorMessage(ErrorReportArgs e)
    {
      // Messages are dropped when the form no longer has a handle, and empty messages never
      // overwrite the status.
      if (GetFormObject() == null || !GetFormObject().IsHandleCreated)
        return;
      if (!String.IsNullOrEmpty(e.errmsg)) m_frm.UpdateMachineStatusInfo(e.errmsg);
    }

    /// <summary>
    /// Confirmed home: the program is stopped and the timer disabled before the core is cleared and
    /// this screen is destroyed, then the default screen is shown.
    /// </summary>
    protected override eEventType HomeYesAction()
    {
      Program program = ProgramsManager.GetCurrentProgram();
      program.Stop();
      t_ExecStatusTimer.Enabled = false;
      Core.Clear();
      Destroy();
      baseCode defUI = Global.gDefaultUI;
      defUI.ShowForm(null);
      OpenNewFormNotify(defUI);
      Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "###Close form and Show Main UI.");
      return eEventType.eNone;
    }


    private void DisplayReport()
    {
      // The template path is the install folder string directly followed by the file-name
      // constant, with no separator inserted here.
      string templatePath = Utilities.NCGUtility.AppInstalledFolder + ConstantDef.PCD_REPORT_TEMPLATE_FILE_NAME;
      m_reportManager.LoadTemplate(templatePath);

      m_frm.DrawReport();
    }

    /// <summary>
    /// Program event
    /// </summary>
    void ProgramEventPool(CommonEventArgs e)
    {
      // Only command-execution events are handled; any other event type is ignored.
      CommandExecutingArgs execEvent = e as CommandExecutingArgs;
      string msg = String.Empty;
      if (execEvent != null)
      {
        // Remembered for manual-selection detection and for the timer tick, which continues from
        // this command after completion.
        m_executingCmd = execEvent.CommandText;

        ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();
        string tvName = treeViewObj.SelectedCommand;
        // Keeps the tree on the command being executed; the name check avoids re-selecting the
        // same node.
        if (!tvName.Equals(execEvent.CommandText))
        {
          treeViewObj.SelectNode(execEvent.CommandText);
        }

        switch (execEvent.ExecutingStatus)
        {
          case CommandStatus.eDone:
            msg = String.Format("{0} {1}", execEvent.CommandText, StringRes.MSG_DONE);

            Program program = ProgramsManager.GetCurrentProgram();
            NCLiteCore.Commands.Command cmd = program.GetCommand(execEvent.CommandText);
            if (cmd != null)
            {
              // Each eDone event for a measure command increases the license counter once.
              CommandType cmdType = cmd.Type;
              if ((int)cmdType < 100)
              {
                // only measure commands
                IncreaseLicenseCounter();
              }
            }
            break;
          case CommandStatus.eFailed: msg = StringRes.MSG_FAILED_TO_MEASURE + execEvent.CommandText;
            break;
          case CommandStatus.eExecuting: msg = StringRes.MSG_MEASURING + execEvent.CommandText;
            break;
          case CommandStatus.ePending: msg = StringRes.MSG_PENDING + execEvent.CommandText;
            break;
          case CommandStatus.ePcdNotReady: msg = String.Format("{0} {1}", execEvent.CommandText, StringRes.MSG_ORIGINAL_FEATURE_NOT_READY);
            break;
          case CommandStatus.eCommon: msg = StringRes.MSG_FAILED_TO_MEASURE + execEvent.CommandText;
            break;
        }

        // A failed event replaces the status text chosen above with the event's own message.
        if (execEvent.IsFailed)
        {
          msg = execEvent.MessageText;
        }
        else
        { // success excution command
          // Every successful event reloads the report template and redraws the report.
          DisplayReport();

          // On the last command the monitor is suspended if it is running, and completion is
          // flagged for the timer tick, which restores the UI.
          if (execEvent.IsLastCommand)
          {
            MachineManager machineManager = Core.MachineManager;
            if (machineManager.IsMonitorRunning())
              machineManager.SuspendMonitor();
            Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "Execution is completed. Monitor is stopped.");
            msg = StringRes.PCD_MSG_EXECUTION_COMPLETED;
            m_bExecCompleted = true;            
            NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_PROGRAM_EXECUTED_ON_DATETIME, ProgramsManager.GetCurrentProgram().Name, NCGUtility.InfoManager.CurrentTime);

            // export xmlstat for last executed command only
            ReportManager reportMgr = Core.ReportManager;
            // Auto-save runs only once the report manager reports that all commands have executed
            // and at least one output is enabled. It runs on a pool thread so the UI thread is not
            // blocked by file writing.
            if (reportMgr.AllCommandsExecuted)
            {
                // Statistics output are only set during program execution, make sure they are enabled before excution
                if (globalManager.AutoSaveTypeReport != AutoSaveType.None || globalManager.AutoSaveTypeStat != AutoSaveType.None || StatisticsParameters.Instance.EnableOutputDFX)
                {
                    Thread thAutoSaveFile = null;
                    NCGThreadPool.Instance.CreateThread(ref thAutoSaveFile, this.AutoSaveFile, "Auto save file", System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.CultureInfo.CurrentCulture);
                }
            }
            m_frm.ResetScrolltoEnd();
          }
        }

        // Statuses not listed in the switch leave the text empty unless the event failed, and
        // empty text leaves the status unchanged.
        if (!String.IsNullOrEmpty(msg))
          m_frm.UpdateMachineStatusInfo(msg);
      }
    }

    /// <summary>
    /// Auto generate xml or report when program execution is done, and SaveTo folder is not empty.
    /// </summary>
    private void AutoSaveFile()
    {
      // Runs on a pool thread and keeps the pool's thread count up to date, with the decrement in
      // finally. Report, statistics and DFQ output each have their own catch, so one failing does
      // not stop the others.
      try
      {
        NCGThreadPool.Instance.IncremetalThread();
        Bugout.LogThread("[CProgram]AutoSaveFile");
        #region Report file
        try
        {
          if (globalManager.AutoSaveTypeReport != AutoSaveType.None)
          {
            // The recovery file is still created when no hidden report view exists.
            if (m_reportObj != null)
            {
              string reportFile;
              m_reportObj.SaveAsFile(out reportFile);
              NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_REPORT_AUTO_SAVED_PATH, reportFile);
            }

            Global.CreateRecoveryFile();
          }
        }
        catch
        {
          // failed, don't exit excution, let it go
          Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "The report is failed to generated automatically.");
        }
        #endregion

        #region Statistic file
        try
        {
          if (globalManager.AutoSaveTypeStat != AutoSaveType.None)
          {
            ReportManager reportMgr = Core.ReportManager;
            // The XML statistics file is always written first; in CSV mode it is then converted
            // from that same path.
            XmlOutputData docs = new XmlOutputData();

            string statFile = reportMgr.StatFilePath;
            // xmlstat
            docs.ExportToXML(statFile);
            if (globalManager.StatFileFormat == OutputFormat.eCSV)
            {
              docs.XmlToCSV(statFile);
            }
            NCGUtility.InfoManager.AddBasicInformation(StringRes.MSG_STAT_AUTO_SAVE_PATH, statFile);
          }
        }
        catch
        {
          // failed, don't exit excution, let it go
          Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "The stat file is failed to generated automatically.");
        }
        #endregion

        #region DFQ
        try
        {
          // DFD and DFX export is controlled by the statistics settings, and DFQ transmission by
          // the machine manager; both can run in one pass.
          if (StatisticsParameters.Instance.EnableOutputDFX)
          {
            AutoCreateDFD();
          }
          if (Core.MachineManager.EnableDFQTransmission)
          {
            string dfqFolder = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_DFQ_FOLDER;
            // The DFQ file name is a local year-to-second timestamp plus the DFQ extension, so two
            // saves within the same second produce the same name.
            AutoCreateDFQ(Path.Combine(dfqFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + NCGApplication.DFQExtension));
          }
        }
        catch
        {
          // failed, don't exit excution, let it go
          Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "The DFQ file is failed to generated automatically.");
        }
        #endregion
      }

      catch (Exception e)
      {
        // Only errors outside the three inner blocks reach here; the message is shown on the form
        // from this worker thread.
        m_frm.UpdateMachineStatusInfo(e.Message);
        Bugout.CreateException(e);
      }
      finally
      {
        NCGThreadPool.Instance.DecrementalThread();
      }
    }

    /// <summary>
    /// Errors are logged here and not rethrown, so AutoSaveFile's DFQ catch does not see them.
    /// </summary>
    private void AutoCreateDFQ(string filePath)
    {
      try
      {
        AqdefManager aqdefMgr = new AqdefManager(ProgramsManager.GetCurrentProgram());
        aqdefMgr.ExportDFQ(filePath);
      }
      catch (Exception e)
      {
        Bugout.CreateException(e);
      }
    }

    /// <summary>
    /// DFD is exported before DFX from one manager instance; an error in DFD skips DFX and is only
    /// logged.
    /// </summary>
    private void AutoCreateDFD()
    {
      try
      {
        AqdefManager aqdefMgr = new AqdefManager(ProgramsManager.GetCurrentProgram());
        aqdefMgr.ExportDFD();
        aqdefMgr.ExportDFX();
      }
      catch (Exception e)
      {
        Bugout.CreateException(e);
      }
    }


    /// <summary>
    /// Get current form object
    /// </summary>
    /// <returns></returns>
    public override ancestorForm GetFormObject()
    {
      // The base class uses this to reach the form, for example in ShowErrorMessage.
      return m_frm;
    }

    private void ExecCommands(int start, int end)
    {
      Program program = ProgramsManager.GetCurrentProgram();
      // The flag is cleared before the timer starts so that a tick cannot act on a stale
      // completion from an earlier run.
      m_bExecCompleted = false;
      t_ExecStatusTimer.Start();
      // start and end are inclusive indices, since getExecBlock sets end to CommandsCount - 1.
      bool isExecOk = program.Execute(start, end);
        // With the timer now running, TriggerUI shows the execution layout, with only Stop
        // enabled.
        TriggerUI();
    }

    /// <summary>
    /// Computes the inclusive range for m_execType, but only when the probe is calibrated. For
    /// example, with 5 commands and the third selected, ExecuteOne gives 2..2 and ExecuteToEnd
    /// gives 2..4, while ExecuteAll gives 0..4 regardless of selection. It returns false and leaves
    /// start and end untouched when nothing fits.
    /// </summary>
    private bool getExecBlock(ref int start, ref int end)
    {
      bool ret = false;

      if (CheckProbeCalibrated())
      {
        MachineManager machineMgr = Core.MachineManager;
        Program program = ProgramsManager.GetCurrentProgram();
        ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();
        string cmdName = treeViewObj.SelectedCommand;
        NCLiteCore.Commands.Command command = null;
        if (cmdName != string.Empty)
        {
          command = program.GetCommand(cmdName);
        }

        switch (m_execType)
        {
          case ExecutionType.ExecuteOne:
            if (command != null)
            {                
              start = program.GetCommandIndex(command);
              end = start;
              ret = true;
            }

            break;
          case ExecutionType.ExecuteToEnd:
            if (command != null && program.CommandsCount > 0)
            {
              start = program.GetCommandIndex(command);
              end = program.CommandsCount - 1;
              ret = true;
            }

            break;
          case ExecutionType.ExecuteAll:
            if (program.CommandsCount > 0)
            {
              start = 0;
              end = program.CommandsCount - 1;
              ret = true;
            }
            break;
        }
      }
      else
      {
        m_frm.UpdateMachineStatusInfo(StringRes.MSG_PROBE_NOT_CALIBRATED);
      }

      return ret;
    }

    /// <summary>
    /// Event-handler form of StopExec, so it can be hooked to an external event.
    /// </summary>
    public void ProgramStop(object sender, EventArgs e)
    {
      StopExec();
    }

    private void StopExec()
    {
      // Clearing this flag is how Stop leaves the stroke-end lockout. That lockout disables the
      // buttons without enabling the timer, so the early return below just rebuilds the normal
      // layout.
      m_bHasStrokeEndError = false; // clear it
      if (!t_ExecStatusTimer.Enabled)
      {
          TriggerUI();
          return;
      }

      Program program = ProgramsManager.GetCurrentProgram();
      t_ExecStatusTimer.Stop();
      // the monitor is being checked
      if (chkMonitorThread != null && chkMonitorThread.IsAlive)
      {
        // interrupt the thread
        chkMonitorThread.Abort();
        if (chkMonitorThread != null)
          chkMonitorThread.Join(100);
        // The monitor-wait thread is aborted and joined for at most 100 ms. Its catch block sees
        // the ThreadAbortException and restores the UI.
        chkMonitorThread = null;
      }

      // Machine motion is stopped only when the program has commands.
      if (program.CommandsCount > 0)
      {
        StopMotion();
      }

      TriggerUI();
    }


    /// <summary>
    /// Kills monitor
    /// Stop program
    /// Stops machine
    /// </summary>
    private void StopMotion()
    {
      //stop execute thread.
      ProgramsManager.GetCurrentProgram().Stop();

      // The program is stopped first, then polling, then the core command, and finally the monitor
      // is killed and the stop is reported.
      t_ExecStatusTimer.Stop();
      t_ExecStatusTimer.Enabled = false;

      // Cancel Command
      Core.Abort();
      MachineManager machineManager = Core.MachineManager;
      machineManager.KillMonitor(); // needed as the monitor can lock if stopped mid program
      m_frm.UpdateMachineStatusInfo(StringRes.PCD_MSG_EXECUTION_STOP);
    }

    /// <summary>
    /// Selects the first command, or the last one when beginning is false; nothing changes when no
    /// command is found or the tree view is missing.
    /// </summary>
    private void JumpTo(bool beginning)
    {
      Program program = ProgramsManager.GetCurrentProgram();

      if (program == null)
        return;

      int index = 0;
      if (!beginning)
      {
        index = program.CommandsCount - 1;
      }

      NCLiteCore.Commands.Command command = program.GetCommand(index);

      ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();

      if (treeViewObj != null && command != null)
        treeViewObj.SelectNode(command.DisplayName);
    }

    /// <summary>
    /// Check if need to insert additional probe
    /// </summary>
    /// <param name="cmd">which probe command is called</param>
    private void CheckProbeForInsert(NCLiteCore.Commands.Command cmd)
    {
      // When selected probe ball is wrong, then call this function
      m_InsertCmdFeat = cmd;

      // Keeps the command for a later answer and switches the button bar to a Confirm/Cancel
      // query.
      m_frm.UpdateMachineStatusInfo(StringRes.MSG_INSERT_ADDITIONAL_PROBE);
      CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM, StringRes.PCD_CANCEL);
      RefreshButtonLayout();
    }

    #region abstract function
    public override void Destroy()
    {
      // A call from a worker thread is re-posted to the form's UI thread, and the teardown then
      // runs there.
      if (m_frm.InvokeRequired)
      {
        DestroyCALLBACK d = Destroy;
        m_frm.Invoke(d);
      }
      else
      {
        if (gMutex.WaitOne(500, false))
        {
          Program program = ProgramsManager.GetCurrentProgram();
          // Unhooked first so that no further execution events reach this screen after the form
          // closes.
          program.programEventHandler -= ProgramEventPool;

          ProgramViewManager prgViewMgr = Global.get_ProgramView();
          ProgramTreeView treeViewObj = prgViewMgr.get_TreeViewObj();

          treeViewObj.clearTreeNode();

          MachineManager machineMgr = Core.MachineManager;
          if (machineMgr != null)
            machineMgr.hMgr_ErrorReport = null;
          ErrorManager errMgr = Core.ErrorManager;
          if (errMgr != null)
            errMgr.err_mgr_passingerrorhandler = null;

          // After Close the form has no handle, so the next ShowForm builds a new one and wires
          // the handlers again.
          m_frm.Close();

          gMutex.ReleaseMutex();
        }
      }
    }

    private delegate void DestroyCALLBACK();

    /// <summary>
    /// Returns immediately while a run is active, so the execution layout set by TriggerUI is kept.
    /// With commands present, all buttons are enabled, then the execute buttons are gated by
    /// license, Stop is disabled, and outside offline mode an uncalibrated probe disables
    /// execution.
    /// </summary>
    public override void InitControlStates()
    {
      Program program = ProgramsManager.GetCurrentProgram();

      if (t_ExecStatusTimer.Enabled) // To Avoid Disable during the Execution Process Like Help
        return;

      if (program.CommandsCount > 0)
      {
        SetAllButtonsEnabled(true);

        // During the probe-load query all buttons stay enabled and the execute and Stop settings
        // below are skipped.
        if (m_operation == OperationType.LoadProbe)
          return;

        // When the execute buttons are not in the current layout, the remaining settings are
        // skipped.
        if (searchButtonBy(eButtonNames.Executeblock.ToString()) == null)
          return;

        searchButtonBy(eButtonNames.Executeblock.ToString()).Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eExecuteBlock);
        searchButtonBy(eButtonNames.ExecuteToEnd.ToString()).Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eExecuteToEnd);
        searchButtonBy(eButtonNames.ExecuteAll.ToString()).Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eExecuteAll);
        searchButtonBy(eButtonNames.Stop.ToString()).Enabled = false;

        if (!CheckProbeCalibrated() && !Core.GlobalManager.OfflineMode)
        {
          DisableExecuteButtons();
          CheckProbeBeforeSelectWKO();
        }
      }
      else
      {
        MachineManager machineMgr = Core.MachineManager;
        // With no commands, machines without a sub-spindle are checked for the calibrated probe
        // being in the spindle. A missing tip manager, a different tool pocket or an uncalibrated
        // probe shows the warning, and execution stays disabled in every case.
        if (!machineMgr.HasSubSpindle)
        {
          int toolNo = -1;
          machineMgr.GetCurrentTool(ref toolNo);

          TipManager tipMgr = Core.TipManager;
          if (tipMgr == null || toolNo != tipMgr.PocketNumber || !CheckProbeCalibrated())
          {
            CheckProbeBeforeSelectWKO();
          }
        }

        DisableExecuteButtons();
      }
    }

    private void CheckProbeBeforeSelectWKO()
    {
      // Shows the calibration warning and disables the work-offset button when it is present.
      m_frm.UpdateMachineStatusInfo(StringRes.MSG_CALIBRATED_PROBE_REQUIRED);

      if (searchButtonBy(eButtonNames.SelectWKO.ToString()) != null)
      {
        searchButtonBy(eButtonNames.SelectWKO.ToString()).Enabled = false;
      }
    }

    /// <summary>
    /// Disable all buttons that related to execute.
    /// </summary>
    private void DisableExecuteButtons()
    {
      EnableButton(eButtonNames.Executeblock.ToString(), false);
      EnableButton(eButtonNames.ExecuteToEnd.ToString(), false);
      EnableButton(eButtonNames.ExecuteAll.ToString(), false);
      EnableButton(eButtonNames.Stop.ToString(), false);
    }

    /// <summary>
    /// UI trigger for execution
    /// </summary>
    protected override void TriggerUI()
    {
      // Both a running execution and a stroke-end error lead to the locked layout: everything is
      // disabled except Stop, and Help and Return are also turned off.
      if (t_ExecStatusTimer.Enabled || m_bHasStrokeEndError) // avoid repeat disable the buttons
      {
        SetAllButtonsEnabled(false);
        searchButtonBy(eButtonNames.Stop.ToString()).Enabled = true;
        searchButtonBy(eButtonNames.Help.ToString()).Enabled = false;  
        EnableButton(eButtonNames.Return.ToString(), false);
      }
      else
      {
        InitControlStates();
      }

      RefreshButtonLayout();
    }

    /// <summary>
    /// Check the execute part is consist of motion
    /// </summary>
    private bool CheckExecutePartNeedMotion(int start, int end)
    {
      // ExecuteAll is always treated as needing motion; other ranges are checked by the program.
      if (m_execType == ExecutionType.ExecuteAll)
        return true;

      Program program = ProgramsManager.GetCurrentProgram();
      return program.CheckExecutePartNeedMotion(start, end);
    }

    private bool PrepareMachineRunning()
    {
      // Report settings are reset before any check, even when the run is then refused.
      m_frm.InitialReportSettings();
      bool isRun = false;

      // When the axes are outside the stroke-end range, the run is refused and the screen is
      // locked with only Stop enabled; StopExec clears this state.
      if (!Core.MachineManager.IsInStrokeEndRange())
      {
        m_bHasStrokeEndError = true;
        string errmsg = StringRes.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES;
        m_frm.SetStatusText(errmsg);
        TriggerUI(); // disable all buttons, leave Stop button.

        return isRun;
      }

      isRun = getExecBlock(ref m_BeginEnd[0], ref m_BeginEnd[1]);
      if (isRun)
      {
        // The timer is enabled before any monitor work, so TriggerUI shows the running layout and
        // the error handler can abort. Every failure path below disables it again.
        t_ExecStatusTimer.Enabled = true;

        m_executeNeedMotion = CheckExecutePartNeedMotion(m_BeginEnd[0], m_BeginEnd[1]);
        if (m_executeNeedMotion)
        {
          try
          {
            Console.WriteLine("Killing monitor and waiting for proceeding...");
            MachineManager machineMgr = Core.MachineManager;
            machineMgr.CleanMachine();
            // The monitor is cleaned, killed and re-initialised. If it still reports running
            // afterwards, the run is abandoned with a message naming the monitor program.
            machineMgr.KillMonitor();
            machineMgr.InitMonitor();

            string msg = "";
            if (machineMgr.IsMonitorRunning())
            {
              msg = String.Format(StringRes.MSG_STOP_MACHINE_MONITOR, Core.MachineManager.MonitorProgram);
              m_frm.SetStatusText(msg);

              t_ExecStatusTimer.Enabled = false;
              IsMonitorStart = false;
              TriggerUI();
              return false;
            }
            machineMgr.LoadMonitor();
            machineMgr.SetUnit(Core.GlobalManager.MeasurementUnit);
            // The run continues only if the pocket value is written.
            bool isOK = machineMgr.WriteCurrentPocketToMonitor(9999); // clear pocket number

            if (isOK)
            {
              IsMonitorStart = false;
              TriggerUI();

              msg = StringRes.MSG_START_MACHINE_MONITOR;
              m_frm.SetStatusText(msg);
              // Wait for the monitor to be run.
              NCGThreadPool.Instance.DestroyThread(ref chkMonitorThread);

              // Any earlier wait thread held in the same field is destroyed before a new one is
              // created, so StopExec can always find and abort the current one.
              GlobalManager globalMgr = Core.GlobalManager;
              NCGThreadPool.Instance.CreateThread(ref chkMonitorThread, MonitorCheckThread, globalMgr.CurrentUICulture, globalMgr.CurrentCulture);

              isRun = true;
            }
            else
            {
              msg = StringRes.MSG_WRITE_POCKET_VARIABLE_ERROR;
              m_frm.SetStatusText(msg);
              t_ExecStatusTimer.Enabled = false;
              isRun = false;
              TriggerUI();
            }
          }
          catch (Exception e)
          {
            Console.WriteLine(e.Message);
            Bugout.CreateException(e);
            t_ExecStatusTimer.Enabled = false;
            isRun = false;
            TriggerUI();
          }
        }
        else
        { // as kinematics transfer not need, so not start monitor.
        // With no motion needed the monitor is not started, and the commands run directly on the
        // calling thread.
        IsMonitorStart = false;
          MotionStart();
        }
      }
      return isRun;
    }

    /// <summary>
    /// Thread function for loding probe
    /// </summary>
    private void LoadProbeThread()
    {
      // Switches to the probe-load query with Yes disabled. In this mode InitControlStates keeps
      // the query buttons, ButtonYes_Click starts motion and ButtonNo_Click cancels the run.
      try
      {
        m_operation = OperationType.LoadProbe;
        m_frm.UpdateMachineStatusInfo(StringRes.MSG_LOAD_WRONG_PROBE);

        CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM, StringRes.PCD_CANCEL);
        // disable yes in limit
        searchButtonBy(eButtonNames.Yes.ToString()).Enabled = false;

        RefreshButtonLayout(true);
      }
      catch (Exception e)
      {
        Bugout.CreateException(e);
      }
    }

    /// <summary>
    /// Monitor check thread
    /// </summary>
    private void MonitorCheckThread()
    {
      // Polls every 500 ms with no limit until the monitor runs; only an abort from StopExec or an
      // exception ends the wait early.
      if (System.Threading.Thread.CurrentThread.Name == null)
        System.Threading.Thread.CurrentThread.Name = "CProgramMonitorCheckThread";

      Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "##### CProgram.MonitorCheckThread Thread Started " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + System.Threading.Thread.CurrentThread.Name);

      MachineManager machineMgr = Core.MachineManager;
      try
      {
        Bugout.WriteFileTimer(DebugLevels.NotifyAndTraceUsers, "Start of MonitorCheckThread");

        // waiting until Monitor go to run.
        Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "Before Monitor Check Loop");
        while (!machineMgr.IsMonitorRunning())
        {
          Thread.Sleep(500);
        }

        Bugout.WriteFileTimer(DebugLevels.NotifyAndTraceUsers, "End of MonitorCheckThread");
        IsMonitorStart = true;

        int curTool = -1;
        machineMgr.GetCurrentTool(ref curTool);

        TipManager tipMgr = Core.TipManager;
        // calibrated probe is not loaded
        if (tipMgr == null || curTool != tipMgr.PocketNumber)
        {
          // When no tip manager exists or the tool in the spindle differs from the calibrated
          // probe's pocket, a probe-load prompt is raised on another thread. Otherwise the
          // commands start from this worker thread.
          GlobalManager globalMgr = Core.GlobalManager;
          // load wrong probe
          NCGThreadPool.Instance.CreateThread(ref loadProbeThread, LoadProbeThread, globalMgr.CurrentUICulture, globalMgr.CurrentCulture);
        }
        else
        {
          MotionStart();
        }
        Bugout.WriteFileTimer(DebugLevels.NotifyAndTraceUsers, "After MotionStart");
        Console.WriteLine("Monitor program has started execution... Loop over!");
        Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "##### CProgram.MonitorCheckThread Thread Is Ending " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + System.Threading.Thread.CurrentThread.Name);
      }
      catch (Exception e)
      {
        Bugout.CreateException(e);

        // A ThreadAbortException is rethrown automatically at the end of this catch, so the
        // EndExecutionThread call after it runs only on normal exit or other exceptions.
        machineMgr.EndExecutionThread();
        Bugout.WriteFile(DebugLevels.NotifyAndTraceUsers, "##### CProgram.MonitorCheckThread Thread Is Ending with Exception " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " " + System.Threading.Thread.CurrentThread.Name);
        Bugout.WriteException(e);

        if (e is ThreadAbortException)
        {
          // After an abort from StopExec, the monitor is marked as started, the status text is
          // cleared and the buttons are rebuilt.
          IsMonitorStart = true;
          m_frm.SetStatusText(String.Empty);
          TriggerUI();
        }
      }

      machineMgr.EndExecutionThread();
      Bugout.WriteFileTimer(DebugLevels.NotifyAndTraceUsers, "After EndExecutionThread");
    }

    /// <summary>
    /// Thread function for starting motion
    /// </summary>
    public override void MotionStart()
    {
      // Runs the range stored by PrepareMachineRunning. It is reached from the UI thread (the
      // no-motion path or the Yes button) or from the monitor-check thread.
      ExecCommands(m_BeginEnd[0],m_BeginEnd[1]);
    }

    public override void ResizeForm()
    {
      // Matches the form to the global frame size.
      m_frm.Size = new System.Drawing.Size(Global.get_FrameWidth(), Global.get_FrameHeight());
    }

    protected void ExecuteLoadProbe()
    {
      // Creates a select-probe command bound to the current tip manager and executes it at once.
      CommandSelectProbe cmdSelProb = Core.ProgramsManager.CreateCommand(CommandType.ePNTCommandSelectProbe,
        false, true, null) as CommandSelectProbe;
      cmdSelProb.ProbeObject = Core.TipManager;
      cmdSelProb.Execute(false);
      m_frm.UpdateMachineStatusInfo(StringRes.MSG_EXECUTING);
    }

    protected override eEventType ButtonYes_Click()
    {
      eEventType retVal = eEventType.eButtonChanged;
      // Rebuilding the icons replaces the Yes/No query with the normal button bar before the
      // chosen action runs.
      InitializeIcons();
      if (m_operation == OperationType.LoadProbe)
      {
        m_operation = OperationType.None;
        MotionStart();
      }
      else if (m_operation == OperationType.Save)
      {
        m_frm.UpdateMachineStatusInfo(String.Empty);
        Destroy();
        CFileManager saveFile = new CFileManager();
        saveFile.ShowForm(this);
        OpenNewFormNotify(saveFile);
      }
      return retVal;
    }

    protected override eEventType ButtonNo_Click()
    {
      eEventType retVal = eEventType.eButtonChanged;

      // During a save query, No leaves the screen. Otherwise it cancels the pending run: polling
      // stops, the machine is cleaned, the monitor is killed and the normal layout returns.
      if (m_operation == OperationType.Save)
      {
        // back to the previous form
        BackToParentForm();
      }
      else
      {
        InitializeIcons();
        m_operation = OperationType.None;
        m_frm.UpdateMachineStatusInfo(String.Empty);
          t_ExecStatusTimer.Stop();
        MachineManager machineMgr = Core.MachineManager;
        machineMgr.CleanMachine();
        machineMgr.KillMonitor();
        TriggerUI();
      }

      return retVal;
    }
    /// <summary>
    /// Refresh color and message
    /// </summary>
    public override void RefreshTreeView()
    {
      // Re-colours and refreshes the tree nodes only when the tree view exists.
      ProgramTreeView treeViewObj = programViewObj.get_TreeViewObj();

      if (treeViewObj != null)
      {
        treeViewObj.RefrenshTreeNodes();
      }
    }
    #endregion

  }
}
